/*
 * Holds the designer's component container for the main form, which starts out null.
 */
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class MainForm : Form
    {
        private System.ComponentModel.IContainer components = null;
    }
}
