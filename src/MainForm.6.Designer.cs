namespace Dashboard_Professional
{
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
    }
}
