using System;
using System.Data;

namespace Dashboard_Professional
{
    /// <summary>
    /// Data set edits run by the chart window's workers on the interval [intStart, intEnd]
    /// (filetime seconds) of job jobuid (jobRow: its jobtable row), in place or, with a newName,
    /// as a new job; doAction is left false when the edit fails.
    /// </summary>
    public static class MainFormActions
    {
        public static void cropdata(long intStart, long intEnd, string jobuid, DataTable jobRow, string newName, ref bool doAction)
        {
            throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print");
        }

        public static void offset_data(long intStart, long intEnd, string jobuid, DataTable jobRow, string newName, ref bool doAction)
        {
            throw new NotImplementedException("Chart window (PlotForm) jobs: plot, zoom, edit data, depth, difference, events, gradients, print");
        }
    }
}
