using System.Drawing;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class WaitForm : Form
    {
        #region FORM CODE
        
        public WaitForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set the text before centering, because the position uses the label's current width.
        /// </summary>
        public void DisplayLabel(string text)
        {
            this.label1.Text = text;
            this.label1.Location = new Point((int)((this.ClientSize.Width - label1.Size.Width) / 2.0f), this.label1.Location.Y);
        }

        #endregion
    }
}
