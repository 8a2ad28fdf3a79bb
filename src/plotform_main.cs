using System.Windows.Forms;
// charting libraries
using System.Windows.Forms.DataVisualization.Charting;
// sqlite libraries
using System.Data.SQLite;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
    }
}
