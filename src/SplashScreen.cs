using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    /// <summary>
    /// Start-up window shown on its own thread (ShowSplashScreen is its ThreadStart) while MainForm
    /// is built. UdpateStatusText may be called before the window exists; the last text is kept
    /// and shown when it opens.
    /// </summary>
    public static class SplashScreen
    {
        private static Form splash;
        private static Label status;
        private static string statusText = "";
        private static bool closed;
        private static readonly object sync = new object();

        public static void ShowSplashScreen()
        {
            Form form = new Form();
            form.FormBorderStyle = FormBorderStyle.None;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowInTaskbar = false;
            form.BackColor = Color.White;
            form.ClientSize = new Size(420, 140);
            Label title = new Label();
            title.Text = new AboutForm().AssemblyProduct;
            title.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold);
            title.ForeColor = Color.FromArgb(180, 0, 0);
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.SetBounds(0, 25, 420, 40);
            Label label = new Label();
            label.ForeColor = Color.FromArgb(64, 64, 64);
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.SetBounds(0, 90, 420, 25);
            form.Controls.Add(title);
            form.Controls.Add(label);
            lock (sync)
            {
                if (closed) return;
                label.Text = statusText;
                splash = form;
                status = label;
            }
            Application.Run(form);
        }

        public static void UdpateStatusText(string text)
        {
            lock (sync)
            {
                statusText = text;
                if (splash != null && splash.IsHandleCreated)
                    splash.BeginInvoke(new Action(() => status.Text = text));
            }
        }

        public static void CloseSplashScreen()
        {
            lock (sync)
            {
                closed = true;
                if (splash == null) return;
                // The window may still be opening on its thread; wait until it can take the close.
                while (!splash.IsHandleCreated) Monitor.Wait(sync, 10);
                Form form = splash;
                form.BeginInvoke(new Action(() => form.Close()));
                splash = null;
            }
        }
    }
}
