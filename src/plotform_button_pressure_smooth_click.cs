using System.Data.SQLite;
using System.Windows.Forms;
// charting libraries
using System.Windows.Forms.DataVisualization.Charting;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
    }
}
