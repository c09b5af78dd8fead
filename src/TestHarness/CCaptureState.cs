/*
 * Records control state into dictionaries supplied by the caller, keyed by control ID, through one
 * shared instance and three overloads: colour strings, integer values, and on/off arrays for
 * fifteen rotary LED segments. It keeps no data of its own; each call writes a single entry into
 * the dictionary it is given.
 */
using System.Collections.Generic;
using System.Windows.Media;
using VirtualUserControlLib.ViewModels;
using VirtualPerformer.Common;
using VirtualPerformer.Models;

namespace VirtualPerformer.TestHarness
{
    public class CCaptureState
    {
        /// <summary>
        /// Singleton Instance
        /// </summary>
        private static readonly CCaptureState m_cCaptureState = new CCaptureState();
        /// <summary>
        /// Private constructor for singleton class
        /// </summary>
        private CCaptureState()
        {
        }
        /// <summary>
        /// Capture Color State
        /// </summary>
        public void vCaptureState(Dictionary<int,string> dictCapture,int nControlID, string strColorData)
        {
            // The indexer adds a new key or overwrites the earlier capture for the same control,
            // so capturing the same control again never throws.
            dictCapture[nControlID] = strColorData;
        }

        public void vCaptureState(Dictionary<int, int> dictCapture, int nControlID, int nValueData)
        {
            dictCapture[nControlID] = nValueData;
        }
        /// <summary>
        /// Capture Rotary LED State
        /// </summary>
        public void vCaptureState(Dictionary<int, int[]> dictCapture, int nControlID, SolidColorBrush scbDefaultFill, CRotaryLEDViewModel[] RotaryLED)
        {
            // Exactly 15 segments are read, so RotaryLED must hold at least 15 entries or the loop
            // throws. Each segment becomes 0 when its fill equals scbDefaultFill and 1 otherwise;
            // for example, only the first two lit gives [1,1,0,...,0].
            int[] nSegmentStatus = new int[15];
            for (int nCount = 0; nCount < 15; ++nCount)
            {
                nSegmentStatus[nCount] = (scbDefaultFill == RotaryLED[nCount].LEDFillColor) ? 0 : 1;
            }
            dictCapture[nControlID] = nSegmentStatus;
        }
        /// <summary>
        /// Returns the component instance
        /// </summary>
        public static CCaptureState CaptureStateInstance
        {
            get
            {
                return m_cCaptureState;
            }
        }
    }
}
