// Left out of the build: these field declarations repeat ones kept elsewhere (see README, "Left out").
namespace Dashboard_Professional
{
    partial class PlotForm
    {
        private Chart chartDifference;
        private DataGridView dataGridViewDifference;
    }
}
