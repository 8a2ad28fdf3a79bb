using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Same two fields as ef, but a separate type, so values are not shared between them.
        /// </summary>
        private sealed class ek {
            public long intStart;
            public long intEnd;
        }

        /// <summary>
        /// Per-run state: loop counter, outcome flag, target name, main command and job table.
        /// </summary>
        private sealed class el {
            public int i;
            public bool doAction;
            public string newName;
            public System.Data.SQLite.SQLiteCommand mycommand;
            public System.Data.DataTable dt;
        }

        private sealed partial class em {
            public Dashboard_Professional.PlotForm.el aay;
            public Dashboard_Professional.PlotForm.ek aaz;
            public WaitForm wt;
            public Dashboard_Professional.PlotForm aba;
        }
    }
}
