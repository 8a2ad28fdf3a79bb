/*
 * Builds the whole dialog in code. The constructor sets fixed-dialog window options and places two
 * labels and two buttons at absolute pixel positions. The label texts come from the two
 * properties, which query the executing assembly's metadata each time they are read.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    /// <summary>
    /// About box: product name and version from the assembly. "Check for Updates" closes it with
    /// DialogResult.Yes, which the caller takes as the request to check for updates.
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = "About " + AssemblyProduct;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(340, 150);
            Label product = new Label();
            product.Text = AssemblyProduct;
            product.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            product.SetBounds(20, 20, 300, 25);
            Label version = new Label();
            version.Text = "Version " + AssemblyVersion;
            version.SetBounds(20, 55, 300, 20);
            Button update = new Button();
            update.Text = "Check for Updates";
            // Because the button carries a DialogResult, clicking it closes a modal dialog and
            // returns Yes from ShowDialog without any click handler.
            update.DialogResult = DialogResult.Yes;
            update.SetBounds(20, 105, 140, 28);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.SetBounds(240, 105, 80, 28);
            Controls.AddRange(new Control[] { product, version, update, ok });
            // Enter presses OK. No CancelButton is set, so Esc does not close the dialog.
            AcceptButton = ok;
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Without an AssemblyProductAttribute the product text is empty, so the title
                // reads just "About ".
                return attributes.Length == 0 ? "" : ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyVersion
        {
            // The version prints in four parts, major.minor.build.revision, for example 1.2.0.0.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
