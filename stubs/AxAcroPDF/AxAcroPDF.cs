// Stand-in for AxAcroPDFLib.AxAcroPDF, the Adobe Reader ActiveX control: Mono's AxHost can't be created.
// A plain control that takes the file set in `src` and shows which PDF it holds.
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    public class AxAcroPDF : Control, ISupportInitialize
    {
        private string source;

        public AxHost.State OcxState { get; set; }

        public string src
        {
            get { return source; }
            set { source = value; Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(Color.White);
            if (source == null) return;
            string text = Path.GetFileName(source) + (File.Exists(source) ? "  (" + new FileInfo(source).Length + " bytes)" : "  (missing)");
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
