using System;
using System.Runtime.InteropServices;

namespace DWMLib
{
    /// <summary>
    /// P/Invoke declarations for the Desktop Window Manager functions in dwmapi.dll.
    /// </summary>
    public class DwmApi
    {
        /// <summary>
        /// Tells whether desktop composition is enabled; a failed HRESULT is thrown as an exception.
        /// </summary>
        [DllImport("dwmapi.dll", PreserveSig = false)]
        public static extern bool DwmIsCompositionEnabled();

        /// <summary>
        /// Extends the window frame into the client area by the given margins.
        /// </summary>
        /// <returns>The HRESULT of the call.</returns>
        [DllImport("dwmapi.dll")]
        public static extern int DwmExtendFrameIntoClientArea(IntPtr hWnd, MARGINS pMarInset);

        /// <summary>
        /// The native MARGINS structure, passed by pointer since this is a class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class MARGINS
        {
            public int cxLeftWidth;
            public int cxRightWidth;
            public int cyTopHeight;
            public int cyBottomHeight;

            public MARGINS(int left, int top, int right, int bottom)
            {
                cxLeftWidth = left;
                cyTopHeight = top;
                cxRightWidth = right;
                cyBottomHeight = bottom;
            }
        }
    }
}
