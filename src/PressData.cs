using System.Collections.Generic;

namespace Dashboard_Professional
{
    /// <summary>
    /// Rows of live samples handed to PlotDialog.UpdatePlot, one int array a row.
    /// </summary>
    public class PressData
    {
        public List<int[]> array = new List<int[]>();
    }
}
