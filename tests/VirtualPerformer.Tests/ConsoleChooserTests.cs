/*
 * Subscribes the test class itself to a fresh Caliburn.Micro event aggregator, clicks two console
 * buttons on a CConsoleChooserViewModel, and checks what was published. HandleAsync stores each
 * ClickEventArgs in a list, and the assertions read only that list. Exactly one event is expected,
 * for the first click.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caliburn.Micro;
using VCommonConsoleLib.Common;
using VCommonConsoleLib.Events;
using VirtualPerformer.Common;
using VirtualPerformer.Models;
using VirtualPerformer.ViewModels;
using Xunit;

namespace VirtualPerformer.Tests
{
    /// <summary>
    /// Choosing a desk on the console chooser publishes the chosen console.
    /// </summary>
    public class ConsoleChooserTests : IHandle<ClickEventArgs>
    {
        private readonly List<ClickEventArgs> m_listReceived = new List<ClickEventArgs>();

        Task IHandle<ClickEventArgs>.HandleAsync(ClickEventArgs message, CancellationToken cancellationToken)
        {
            m_listReceived.Add(message);
            return Task.FromResult(0);
        }

        [Fact]
        public void ChoosingPerformer2PublishesItOnceOnly()
        {
            IEventAggregator iEvent = new EventAggregator();
            // SubscribeOnPublishedThread runs HandleAsync on whatever thread publishes, so no
            // dispatcher is needed for the handler to run.
            iEvent.SubscribeOnPublishedThread(this);
            CConsoleChooserViewModel cChooser = new CConsoleChooserViewModel(iEvent);

            cChooser.vOnConsoleBtnClick(EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_2);
            // This second click, for a different variant, must publish nothing; Assert.Single
            // fails if two events arrived.
            cChooser.vOnConsoleBtnClick(EConsoleVariant.E_CONSOLE_VARIANT_SI_PERFORMER_3);

            ClickEventArgs cClick = Assert.Single(m_listReceived);
            // Variant PERFORMER_2 must give console type SI_PERFORMER_2. The cast requires the
            // published Console to be a CVirtualConsole.
            Assert.Equal(EConsoleType.E_CONSOLE_TYPE_SI_PERFORMER_2, ((CVirtualConsole)cClick.Console).ConsoleType);
        }
    }
}
