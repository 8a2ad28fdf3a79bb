using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Same two fields as PruneRange, but a separate type, so values are not shared between them.
        /// </summary>
        private sealed class PruneOldRange {
            public long intStart;
            public long intEnd;
        }

        /// <summary>
        /// Per-run state: loop counter, outcome flag, target name, main command and job table.
        /// </summary>
        private sealed class PruneOldState {
            public int i;
            public bool doAction;
            public string newName;
            public System.Data.SQLite.SQLiteCommand mycommand;
            public System.Data.DataTable dt;
        }

        private sealed partial class PruneOldTask {
            public Dashboard_Professional.PlotForm.PruneOldState state;
            public Dashboard_Professional.PlotForm.PruneOldRange range;
            public WaitForm wt;
            public Dashboard_Professional.PlotForm form;
        }
    }
}
