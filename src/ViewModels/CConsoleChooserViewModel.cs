/*
 * Turns a console button click into one published click event that carries a new virtual console
 * built from the chosen variant. The variant is mapped to a console type, then the event goes out
 * through the injected event aggregator on the current thread. A static flag lets only the first
 * click, across every instance, publish.
 */
using Caliburn.Micro;
using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Events;
using VCommonConsoleLib.Interfaces;

namespace VirtualPerformer.ViewModels
{
    /// <summary>
    /// Class responsible for creating console insatnce
    /// </summary>
    public class CConsoleChooserViewModel : ISiConsoleVariant, ISiConsole
    {
        #region Variables
        private readonly IEventAggregator       m_iEvent;
        /// <summary>
        /// Static, so it is shared by all instances, and no shown code resets it: after one
        /// publish, every later click does nothing.
        /// </summary>
        private static bool                     m_bConsoleSelected;
        private EConsoleType                    m_eConsoleType;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iEvent"></param>
        public CConsoleChooserViewModel(IEventAggregator iEvent)
        {
            m_iEvent = iEvent;
        }
        #endregion

        #region Methods         
        /// <summary>
        /// Method called when console button is click - create insatnce of virtual or not virtual console
        /// </summary>
        /// <param name="eConsoleVariant"></param>
        public void vOnConsoleBtnClick(EConsoleVariant eConsoleVariant)
        {
            if (false == m_bConsoleSelected)
            {
                m_bConsoleSelected = true;
                switch (eConsoleVariant)
                {
                    case EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_1:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_1;
                        break;

                    case EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_2:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_2;
                        break;

                    case EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_3:
                        m_eConsoleType = EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_3;
                        break;
                }

                // A variant outside the three cases leaves the type at its previous value, or at
                // its default value if never set.
                m_iEvent.PublishOnCurrentThreadAsync(new ClickEventArgs(new CVirtualConsole(m_eConsoleType, eConsoleVariant)));
            }
        }
        #endregion
    }
}
