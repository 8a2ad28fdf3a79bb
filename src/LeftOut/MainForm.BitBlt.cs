// Left out of the build (see README, "Left out"): parts of MainForm taken out of MainForm.GaugeSetup.cs.
namespace Dashboard_Professional
{
    partial class MainForm
    {
        // ---- repeat of BitBlt (kept in MainForm.cs)
        [DllImport("gdi32.dll")]
        public static extern long BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
    }
}
