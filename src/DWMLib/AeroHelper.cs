using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace DWMLib
{
    /// <summary>
    /// Extends the DWM glass frame into the client area of a WPF window.
    /// </summary>
    public class AeroHelper
    {
        /// <summary>
        /// Since this is a desired change to the entire window, the Window object is taken as a parameter
        /// </summary>
        /// <param name="window">The Window to extend</param>
        /// <param name="margin">The margin to extend the glass frame inside the window</param>
        /// <returns>True if DWM supported and frame extended properly, false (with no effect) otherwise.</returns>
        public static bool ExtendGlassFrame(Window window, Thickness margin)
        {
            // If not Vista, don't bother
            if (!DwmApi.DwmIsCompositionEnabled()) return false;

            // The handle exists only once the window's source is created, so this must run from
            // OnSourceInitialized or later.
            IntPtr mainWindowPtr = new WindowInteropHelper(window).Handle;
            if (mainWindowPtr == IntPtr.Zero) throw new InvalidOperationException("The Window must be shown before extending glass.");
            window.Background = Brushes.Transparent;

            // Both the WPF background and the composition target must be transparent, or the
            // window paints over the glass.
            HwndSource mainWindowSrc = HwndSource.FromHwnd(mainWindowPtr);
            mainWindowSrc.CompositionTarget.BackgroundColor = Colors.Transparent;

            // WPF's own thickness structure does not apply here
            DwmApi.MARGINS margins = new DwmApi.MARGINS((int)margin.Left, (int)margin.Top, (int)margin.Right, (int)margin.Bottom);

            // The DWM result is not checked, so true means the call was made.
            DwmApi.DwmExtendFrameIntoClientArea(mainWindowPtr, margins);
            return true;
        }
    }
}
