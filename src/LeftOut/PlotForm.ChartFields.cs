// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class PlotForm
    {
        private Chart chartLinear;
        private TabControl tabControlDGV;
        public List<DataGridView> dgv;
        public string repuid;
        public string basicRepuid;
        private DataGridView dataGridViewEvents;
        private DataGridView dataGridEvents;
    }
}
