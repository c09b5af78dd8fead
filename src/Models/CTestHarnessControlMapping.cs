/*
 * Holds one process-wide CControlMapping behind a single shared instance, so every caller that
 * reads Instance.ControlMapping works on the same mapping object.
 */
using VirtualUserControlLib.ViewModels;
using VirtualPerformer.Models;
using VirtualPerformer.Common;

namespace VirtualPerformer.Models
{
    public class CTestHarnessControlMapping
    {
        private CControlMapping m_ControlMapping;

        /// <summary>
        /// The constructor is private, so the static field below holds the only instance; the
        /// mapping is created here once, and no member replaces it.
        /// </summary>
        private  CTestHarnessControlMapping()
        {
            m_ControlMapping = new CControlMapping();
        }

        /// <summary>
        /// returns the  Instance
        /// </summary>
        public static CTestHarnessControlMapping Instance
        {
            get
            {
                 return m_cTHMapping;
            }
        }
        /// <summary>
        /// Returns the Control Mapping
        /// </summary>
        public CControlMapping ControlMapping
        {
            get
            {
                return m_ControlMapping;
            }
        }
        /// <summary>
        /// Instance Initialisation
        /// </summary>
        private static readonly CTestHarnessControlMapping m_cTHMapping = new CTestHarnessControlMapping();
        
    }
}
