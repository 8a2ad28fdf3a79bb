using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {

    }
}
