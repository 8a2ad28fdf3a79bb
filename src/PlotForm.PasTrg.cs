/*
 * Exports one report, picked by the form's repuid, as a comma-separated PAS-TRG text file whose
 * path the user chooses in a save dialog. It reads from database.db the report row, the report's
 * production intervals, its gauge-job links and its events sorted by filetime. From these it
 * writes the well and test header records, and most summary fields are written empty. For each
 * linked gauge it opens that job's own SQLite file under the data folder, reads calctable and
 * writes one data line per reading with time, cumulative hours, pressure and temperature. One
 * command object is reused for every query. It keeps @repuid throughout, and @jobuid is added once
 * and then updated for each gauge, so the order of the queries matters.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SQLite;
using AxAcroPDFLib;

namespace Dashboard_Professional
{
    public partial class PlotForm : Form
    {
        /// <summary>
        /// Builds the whole export in one pass. A file is written only when the save dialog is
        /// accepted, but the database connection opened below is closed either way.
        /// </summary>
        private void createPAS_TRG()
        {
            // Any exception ends the export and is reported only through the message box in the
            // catch below. Causes include a missing report row, a report with no gauge links, a
            // missing job row, an empty calctable or a non-numeric stored value.
            try
            {
                // has_shutin records whether at least one shut-in line was written, so the empty
                // TISI record goes out only when none was. has_depth does the same for each
                // gauge's run depth.
                bool has_shutin = false;
                bool has_depth = false;

                // l_cur holds the first calctable filetime of the current gauge, which is the zero
                // point of the cumulative-hours column.
                long l_cur = 0;
                long l_sv = 0;
                long l_fv = 0;

                string sLine = null;
                
                // Carries the current gauge's run depth from the event search to the RDGAL line.
                // It is written only when has_depth is set, so a value left over from an earlier
                // gauge is never printed.
                double depth_elevation = 0;

                DataTable jtb2 = null;
                DataTable calctb = null;

                // The file name is appended straight onto MainForm.cur_dir, so that path must
                // already end with a separator.
                var cnn = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "database.db");
                cnn.Open();

                var cmd = new SQLiteCommand(cnn);
                // @repuid is added once and stays on cmd for every later query, including the
                // jobtable queries that only use @jobuid.
                cmd.Parameters.AddWithValue("@repuid", repuid);
                var ttb = new DataTable();

                // Report columns are read by position from here on, and the labels written beside
                // each one show which position they mean. Changing the column order of reptable
                // changes what lands in each field.
                cmd.CommandText = "select * from reptable where repuid = @repuid";
                var rdr = cmd.ExecuteReader();
                ttb.Load(rdr);
                rdr.Close();
                rdr.Dispose();

                var saveFileDialog1 = new SaveFileDialog();
                // The suggested file name is column 5 with every '/' turned into '_', plus _TRG,
                // so a value of A/B/C gives A_B_C_TRG. Rows[0] throws when no report row matched.
                saveFileDialog1.FileName = ttb.Rows[0].ItemArray[5].ToString().Replace('/', '_') + "_TRG";
                saveFileDialog1.Filter = "PAS file|*.PAS";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The chosen file is created, or overwritten if it already exists.
                    StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);

                    // Every record has the same shape: section, then mnemonic with unit, then
                    // value, then description. The first three records give the file type, the
                    // unit flag and the format version.
                    sw.WriteLine("~VERSION,PASTYPE.,PAS-TRG,DIGITAL DATA - AOF/TRANSIENT TEST DATA");
                    sw.WriteLine("~VERSION,UNIT.,M,UNITS FLAG");
                    sw.WriteLine("~VERSION,VERS.,4.00,AER DIGITAL WELL TEST DATA");
                    sw.WriteLine("~WELL INFORMATION,UWI.," + ttb.Rows[0].ItemArray[5] + ",UNIQUE WELL ID");
                    // The drilling leg is padded to two digits, so a stored 3 becomes 03.
                    sw.WriteLine("~WELL INFORMATION,DRILLEG.," + Convert.ToInt32(ttb.Rows[0].ItemArray[15]).ToString("00") + ",DRILLING LEG");

                    sw.WriteLine("~WELL INFORMATION,WLIC.," + ttb.Rows[0].ItemArray[8] + ",AER WELL LICENSE NUMBER");
                    sw.WriteLine("~WELL INFORMATION,FORM.," + ttb.Rows[0].ItemArray[7] + ",FORMATION NAME");

                    // Each switch maps a stored label to its PAS code. A value that matches no
                    // case writes no line at all for that field, not even an empty one.
                    switch (ttb.Rows[0].ItemArray[12].ToString())
                    {
                        case "Oil":
                            sw.WriteLine("~WELL INFORMATION,WSFL.,01,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Gas":
                            sw.WriteLine("~WELL INFORMATION,WSFL.,02,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Water":
                            sw.WriteLine("~WELL INFORMATION,WSFL.,06,WELL FLUID TYPE AT TEST DATE");
                            break;
                        case "Crude Bitumen":
                            sw.WriteLine("~WELL INFORMATION,WSFL.,17,WELL FLUID TYPE AT TEST DATE");
                            break;
                    }

                    switch (ttb.Rows[0].ItemArray[13].ToString())
                    {
                        case "Vertical":
                            sw.WriteLine("~WELL INFORMATION,WTYP.,V,WELL TYPE INDICATOR");
                            break;
                        case "Deviated":
                            sw.WriteLine("~WELL INFORMATION,WTYP.,D,WELL TYPE INDICATOR");
                            break;
                        case "Horizontal":
                            sw.WriteLine("~WELL INFORMATION,WTYP.,H,WELL TYPE INDICATOR");
                            break;
                    }

                    switch (ttb.Rows[0].ItemArray[17].ToString())
                    {
                        case "Yes":
                            sw.WriteLine("~WELL INFORMATION,PACKER.,Y,PACKER INDICATOR FLAG");
                            break;
                        case "No":
                            sw.WriteLine("~WELL INFORMATION,PACKER.,N,PACKER INDICATOR FLAG");
                            break;
                    }

                    switch (ttb.Rows[0].ItemArray[16].ToString())
                    {
                        case "Yes":
                            sw.WriteLine("~WELL INFORMATION,TULD.,Y,TUBING IN WELL");
                            break;
                        case "No":
                            sw.WriteLine("~WELL INFORMATION,TULD.,N,TUBING IN WELL");
                            break;
                    }

                    switch (ttb.Rows[0].ItemArray[14].ToString())
                    {
                        case "Annular":
                            sw.WriteLine("~WELL INFORMATION,AFLO.,A,FLOW PATH");
                            break;
                        case "Casing":
                            sw.WriteLine("~WELL INFORMATION,AFLO.,C,FLOW PATH");
                            break;
                        case "Tubing":
                            sw.WriteLine("~WELL INFORMATION,AFLO.,T,FLOW PATH");
                            break;
                        case "Both (Casing and Tubing)":
                            sw.WriteLine("~WELL INFORMATION,AFLO.,B,FLOW PATH");
                            break;
                    }

                    // An empty diameter still writes its record, with an empty value. A non-empty
                    // value must parse as a number and is written with one decimal, so 60.325
                    // becomes 60.3.
                    if (ttb.Rows[0].ItemArray[18].ToString() != "")
                        sw.WriteLine("~WELL INFORMATION,TUBS.MM," + Convert.ToDouble(ttb.Rows[0].ItemArray[18]).ToString("0.0") + ",INSIDE DIAMETER OF PRODUCTION TUBING");
                    else
                        sw.WriteLine("~WELL INFORMATION,TUBS.MM,,INSIDE DIAMETER OF PRODUCTION TUBING");

                    if (ttb.Rows[0].ItemArray[19].ToString() != "")
                        sw.WriteLine("~WELL INFORMATION,PCID.MM," + Convert.ToDouble(ttb.Rows[0].ItemArray[19]).ToString("0.0") + ",INSIDE DIAMETER OF PRODUCTION CASING");
                    else
                        sw.WriteLine("~WELL INFORMATION,PCID.MM,,INSIDE DIAMETER OF PRODUCTION CASING");

                    if (ttb.Rows[0].ItemArray[20].ToString() != "")
                        sw.WriteLine("~WELL INFORMATION,PTOD.MM," + Convert.ToDouble(ttb.Rows[0].ItemArray[20]).ToString("0.0") + ",OUTSIDE DIAMETER OF PRODUCTION TUBING");
                    else
                        sw.WriteLine("~WELL INFORMATION,PTOD.MM,,OUTSIDE DIAMETER OF PRODUCTION TUBING");
                    
                    switch (ttb.Rows[0].ItemArray[22].ToString())
                    {
                        case "Initial Test":
                            sw.WriteLine("~TEST DATA,PRPS.,I,TEST PURPOSE");
                            break;
                        case "Annual Pressure":
                            sw.WriteLine("~TEST DATA,PRPS.,A,TEST PURPOSE");
                            break;
                        case "Other":
                            sw.WriteLine("~TEST DATA,PRPS.,O,TEST PURPOSE");
                            break;
                    }

                    sw.WriteLine("~TEST DATA,SERCO.," + ttb.Rows[0].ItemArray[24] + ",SERVICE COMPANY CODE");

                    switch (ttb.Rows[0].ItemArray[23].ToString())
                    {
                        case "Yes":
                            sw.WriteLine("~TEST DATA,H2SIND.,Y,H2S INDICATOR");
                            break;
                        case "No":
                            sw.WriteLine("~TEST DATA,H2SIND.,N,H2S INDICATOR");
                            break;
                    }

                    // Interpretation is always reported as not present.
                    sw.WriteLine("~TEST DATA,INTRP.,N,TEST INTERPRETATION PRESENT");
                    
                    var ltb = new DataTable();
                    cmd.CommandText = "select name, top_md, top_tvd, bot_md, bot_tvd from prodtable where repuid = @repuid";
                    var rdr1 = cmd.ExecuteReader();
                    ltb.Load(rdr1);
                    rdr1.Close();
                    rdr1.Dispose();

                    double toplog = 0;
                    double botlog = 0;
                    double toptvd = 0;
                    double bottvd = 0;
                    
                    // The test interval runs from the shallowest top to the deepest base over all
                    // production rows, and each TVD is taken from the same row as its measured
                    // depth. For rows (top 1200, base 1250) and (top 1190, base 1240), the top is
                    // 1190 from the second row and the base is 1250 from the first. With no rows,
                    // all four fields are written empty.
                    if (ltb.Rows.Count != 0)
                    {
                        toplog = Convert.ToDouble(ltb.Rows[0].ItemArray[1]);
                        toptvd = Convert.ToDouble(ltb.Rows[0].ItemArray[2]);
                        botlog = Convert.ToDouble(ltb.Rows[0].ItemArray[3]);
                        bottvd = Convert.ToDouble(ltb.Rows[0].ItemArray[4]);

                        for (int i = 0; i < ltb.Rows.Count; i++)
                        {
                            if (toplog > Convert.ToDouble(ltb.Rows[i].ItemArray[1]))
                            {
                                toplog = Convert.ToDouble(ltb.Rows[i].ItemArray[1]);
                                toptvd = Convert.ToDouble(ltb.Rows[i].ItemArray[2]);
                            }

                            if (botlog < Convert.ToDouble(ltb.Rows[i].ItemArray[3]))
                            {
                                botlog = Convert.ToDouble(ltb.Rows[i].ItemArray[3]);
                                bottvd = Convert.ToDouble(ltb.Rows[i].ItemArray[4]);
                            }
                        }

                        // Interval depths are written with two decimals.
                        sw.WriteLine("~TEST DATA,TTOPL.M," + toplog.ToString("0.00") + ",TEST/PROD.INTERVAL TOP M KB (LOG)");
                        sw.WriteLine("~TEST DATA,TBASL.M," + botlog.ToString("0.00") + ",TEST/PROD.INTERVAL BASE M KB (LOG)");
                        sw.WriteLine("~TEST DATA,TTOPT.M," + toptvd.ToString("0.00") + ",TEST/PROD.INTERVAL TOP M KB (TVD)");
                        sw.WriteLine("~TEST DATA,TBAST.M," + bottvd.ToString("0.00") + ",TEST/PROD.INTERVAL BASE M KB (TVD)");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,TTOPL.M,,TEST/PROD.INTERVAL TOP M KB (LOG)");
                        sw.WriteLine("~TEST DATA,TBASL.M,,TEST/PROD.INTERVAL BASE M KB (LOG)");
                        sw.WriteLine("~TEST DATA,TTOPT.M,,TEST/PROD.INTERVAL TOP M KB (TVD)");
                        sw.WriteLine("~TEST DATA,TBAST.M,,TEST/PROD.INTERVAL BASE M KB (TVD)");
                    }

                    var btb = new DataTable();
                    cmd.CommandText = "select * from repjobtable where repuid = @repuid";
                    var rdr2 = cmd.ExecuteReader();
                    btb.Load(rdr2);
                    rdr2.Close();
                    rdr2.Dispose();

                    // The final test date comes from the first gauge link's job. btb.Rows[0]
                    // throws when the report has no gauge links. AddWithValue is used only here;
                    // the per-gauge queries below overwrite its value, because adding the same
                    // name again would give the command a duplicate parameter.
                    var jtb = new DataTable();
                    cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                    cmd.Parameters.AddWithValue("@jobuid", btb.Rows[0].ItemArray[2].ToString());
                    var rdr3 = cmd.ExecuteReader();
                    jtb.Load(rdr3);
                    rdr3.Close();
                    rdr3.Dispose();
                    if (jtb.Rows.Count != 0)
                    {
                        // The jobtable value in column 19 goes to DateTime.FromBinary unchanged.
                        // Event and reading times below are different: they are stored as seconds
                        // and multiplied up to ticks first.
                        sw.WriteLine("~TEST DATA,FTDT.DAY/HR," + DateTime.FromBinary(Convert.ToInt64(jtb.Rows[0].ItemArray[19])).ToString("yyyy MM dd HHmm") + ",FINAL TEST DATE/TIME");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,FTDT.DAY/HR,,FINAL TEST DATE/TIME");
                    }

                    if (ttb.Rows[0].ItemArray[28].ToString() != "")
                    {
                        // Stored pressures are multiplied by 6.894757, the kPa-per-psi factor, so
                        // a stored 1000 is written as 6894.76 in the KPAA field. An empty stored
                        // value leaves the field empty.
                        sw.WriteLine("~TEST DATA,TUPS.KPAA," + (Convert.ToDouble(ttb.Rows[0].ItemArray[28]) * 6.894757).ToString("0.00") + ",INITIAL TUBING PRESSURE");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,TUPS.KPAA,,INITIAL TUBING PRESSURE");
                    }

                    if (ttb.Rows[0].ItemArray[29].ToString() != "")
                    {
                        sw.WriteLine("~TEST DATA,CSPS.KPAA," + (Convert.ToDouble(ttb.Rows[0].ItemArray[29]) * 6.894757).ToString("0.00") + ",INITIAL CASING PRESSURE");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,CSPS.KPAA,,INITIAL CASING PRESSURE");
                    }

                    if (ttb.Rows[0].ItemArray[30].ToString() != "")
                    {
                        sw.WriteLine("~TEST DATA,FTUPS.KPAA," + (Convert.ToDouble(ttb.Rows[0].ItemArray[30]) * 6.894757).ToString("0.00") + ",FINAL TUBING PRESSURE");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,FTUPS.KPAA,,FINAL TUBING PRESSURE");
                    }

                    if (ttb.Rows[0].ItemArray[31].ToString() != "")
                    {
                        sw.WriteLine("~TEST DATA,FCSPS.KPAA," + (Convert.ToDouble(ttb.Rows[0].ItemArray[31]) * 6.894757).ToString("0.00") + ",FINAL CASING PRESSURE");
                    }
                    else
                    {
                        sw.WriteLine("~TEST DATA,FCSPS.KPAA,,FINAL CASING PRESSURE");
                    }

                    // From here the flowing-pressure, AOF, production-summary, pressure-summary
                    // and analysis records are written with empty values. ~DTSUM is the
                    // column-header line of a table that receives no rows.
                    sw.WriteLine("~TEST DATA,PFWH.KPAA,,FINAL FLOWING WELLHEAD PRESSURE");
                    sw.WriteLine("~TEST DATA,TSUR.DEGC,,SURFACE TEMPERATURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFTY.,,AOF TYPE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,SGPTAU.,,SINGLE-POINT AUTHORIZATION");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AIN.,,INLINE AOF INDICATOR FLAG");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,LIT.,,LIT ANALYSIS INDICATOR FLAG");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,QGLM.E3M3/D,,LAST MEASURED GAS RATE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,QGST.E3M3/D,,STABALIZED GAS RATE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,NSF.,,INVERSE SLOPE OF SANDFACE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFEXT.E3M3/D,,EXTENDED SANDFACE AOF");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFSF.E3M3/D,,STABILIZED SANDFACE AOF");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,NWH.,,INVERSE SLOPE AT WELLHEAD");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFWEX.E3M3/D,,EXTENDED WELLHEAD AOF");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFWH.E3M3/D,,STABILIZED WELLHEAD AOF");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,QOLM.M3/D,,LAST MEASURED OIL RATE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,QOST.M3/D,,STABILIZED OIL RATE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,IPRST.M3/D,,STABILIZED OIL IPR");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,IPRMAX.M3/D,,MAXIMUM OIL IPR (M3/D)");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,PFSF.KPAA,,STABILIZED FLOWING SANDFACE PRESSURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,LMPFSF.KPAA,,LAST MEASURED FLOWING SANDFACE PRESSURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,PFWH.KPAA,,STABILIZED FLOWING WELLHEAD PRESSURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,WPRE.KPAA,,STATIC WELLHEAD PRESSURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,LMPFWH.KPAA,,LAST MEASURED FLOWING WELLHEAD PRESSURE");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,PAVG.KPAA,,AVERAGE RESERVOIR PRESSURE AT MPP");
                    sw.WriteLine("~AOF / IPR RESULTS SUMMARY,AOFC.,,AOF COMMENT");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,RTNUM.,,RATE NO. (1) (2) .....(E)XTENDED");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,FDUR.HR,,FLOW DURATION HOURS");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,QOIL.M3/D,,OIL PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,QGAS.E3M3/D,,GAS PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,QCON.M3/D,,CONDENSATE PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,CONGR.M3/E-3M3,,CONDENSATE TO GAS RATIO");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,GEQV.E3M3/D,,GAS EQUIVALENT OF CONDENSATE");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,QRGAS.E3M3/D,,RECOMBINED GAS PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - PRODUCTION SUMMARY,QWTR.M3/D,,WATER PRODUCTION RATE");
                    sw.WriteLine("~DTSUM,RTNUM,FDUR,QOIL,QGAS,QCON,CONGR,GEQV,QRGAS,QWTR,");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PRSTY.,,PRESSURE TEST TYPE");

                    var etb = new DataTable();
                    // Events are ordered by filetime in a subquery before being filtered to this
                    // report, so the loops below see them oldest first. A loop that keeps
                    // overwriting a value therefore ends with the latest matching event.
                    cmd.CommandText = "select * from (select * from eventstable order by filetime asc) where repuid = @repuid";
                    var rdr5 = cmd.ExecuteReader();
                    etb.Load(rdr5);
                    rdr5.Close();
                    rdr5.Dispose();

                    for (int i = 0; i < etb.Rows.Count; i++)
                    {
                        // Column 16 set to 1 marks a shut-in event, and each such event writes its
                        // own TISI line. Event times are seconds multiplied by 10,000,000 to get
                        // DateTime ticks, so a stored 3600 becomes one hour past DateTime's zero
                        // point.
                        if (etb.Rows[i].ItemArray[16].ToString() == "1")
                        {
                            sw.WriteLine("~PRESSURE RESULTS - SUMMARY,TISI.DAY/HR," + DateTime.FromBinary(Convert.ToInt64(etb.Rows[i].ItemArray[2]) * 10000000).ToString("yyyy MM dd HHmm") + ",TIME/DATE WELL SHUT-IN");
                            has_shutin = true;
                        }
                    }
                    if (!has_shutin)
                    {
                        sw.WriteLine("~PRESSURE RESULTS - SUMMARY,TISI.DAY/HR,,TIME/DATE WELL SHUT-IN");
                    }

                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,GSERU.,,GAUGE SERIAL NUMBER USED IN SUMMARY");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,REPMPP.KPAA,,REPRESENTATIVE PRESSURE AT MPP");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PRCOR.KPA,,PRESSURE CORRECTION");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,LMP.KPAA,,LAST MEASURED PRESSURE AT RUN DEPTH");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,TRES.DEGC,,RESERVOIR TEMPERATURE");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,ANCO.,,COMPANY CONDUCTING ANALYSIS");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PEXTR.KPAA,,REPRESENTATIVE EXTRAP/ FALSE PRESSURE");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PAVG.KPAA,,REPRESENTATIVE AVG RESERVOIR PRESSURE AT WELL");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PWF.KPAA,,SANDFACE FLOWING PRESSURE AT SHUT-IN");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,QRATE.E3M3/D,,FINAL RATE PRIOR TO SHUT-IN");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,SKIN.,,CALCULATED SKIN FACTOR");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,KH.MDM,,CALCULATED FLOW CAPACITY");
                    sw.WriteLine("~PRESSURE RESULTS - SUMMARY,PRGC.,,COMMENT ON PRESSURE");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,PAY.M,,VERTICAL HEIGHT OF FORMATION M");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,PORO.FRAC,,ASSUMED POROSITY FRACTION");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,SATW.FRAC,,ASSUMED WATER SATURATION FRACTION");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,SATG.FRAC,,ASSUMED GAS SATURATION FRACTION");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,SATO.FRAC,,ASSUMED OIL SATURATION FRACTION");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,HZFL.M,,HORIZONTAL WELL LENGH IN FORMATION");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,RDOIL.,,OIL RELATIVE DENSITY");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,RDGAS.,,GAS RELATIVE DENSITY");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,RDWTR.,,WATER RELATIVE DENSITY");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,PBP.KPAA,,OIL BUBBLE POINT PRESSURE");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,BO.RM3/M3,,OIL FORMATION VOLUME FACTOR");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,RS.M3/M3,,OIL SOLUTION GOR");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,PPLV.M,,PUMPING LIQUID LEVEL M CF (TVD) AT TIME = ZERO");
                    sw.WriteLine("~ANALYSIS INPUT PARAMETERS,METHC.,,METHOD OF ACOUSTIC/DEAD WEIGHT TESTER EXTRAPOLATION COMMENT");

                    // One gauge block is written per repjobtable row, numbered from 1 in every
                    // record label of that block.
                    for (int i = 0; i < btb.Rows.Count; i++)
                    {
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),SURBTM.,B,GAUGE LOCATION");
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GSER.," + btb.Rows[i].ItemArray[3].ToString() + ",GAUGE SERIAL NUMBER");
                        // The type/model value joins columns 5 and 6 with '/'.
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GTYPMM.," + btb.Rows[i].ItemArray[5].ToString() + "/" + btb.Rows[i].ItemArray[6].ToString() + ",GAUGE TYPE / MANUFACTURER / MODEL");
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GRNG.KPAA," + (Convert.ToDouble(btb.Rows[i].ItemArray[7]) * 6.894757).ToString("0.00") + ",MAXIMUM RECORDER RANGE KPAA");
                        // The calibration date, like the job test date, is stored in DateTime
                        // binary form and is written without a time of day.
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GCAL.DAY," + DateTime.FromBinary(Convert.ToInt64(btb.Rows[i].ItemArray[10])).ToString("yyyy MM dd") + ",DATE OF LAST CALIBRATION");
                        // Resolution and accuracy keep five decimals, so 0.02 is written as
                        // 0.02000.
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GRES.," + Convert.ToDouble(btb.Rows[i].ItemArray[8]).ToString("0.00000") + ",RESOLUTION % OF FULL-SCALE");
                        sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GACC.," + Convert.ToDouble(btb.Rows[i].ItemArray[9]).ToString("0.00000") + ",ACCURACY % OF FULL-SCALE");
                        
                        // Reset for each gauge so that a depth found for one gauge cannot mark the
                        // next one as having a depth.
                        has_depth = false;

                        // Run depth prefers events flagged off bottom (column 15) that have a
                        // value in column 7. The gauge's own offset from column 11 is added, and
                        // the sum goes to convert_depth_elevation with mode 1. If several events
                        // qualify, the last one in time order wins. For a column 7 value of 1500
                        // and an offset of 0.5, 1500.5 is passed.
                        for (int j = 0; j < etb.Rows.Count; j++)
                        {
                            if (etb.Rows[j].ItemArray[15].ToString() == "1")
                            {
                                if (etb.Rows[j].ItemArray[7].ToString() != "")
                                {
                                    depth_elevation = MainForm.convert_depth_elevation(Convert.ToDouble(etb.Rows[j].ItemArray[7]) + Convert.ToDouble(btb.Rows[i].ItemArray[11]), 1);
                                    has_depth = true;
                                }
                            }
                        }
                        // Events flagged on bottom (column 14) are searched the same way, but only
                        // when no off-bottom event had a depth.
                        if (!has_depth)
                        {
                            for (int j = 0; j < etb.Rows.Count; j++)
                            {
                                if (etb.Rows[j].ItemArray[14].ToString() == "1")
                                {
                                    if (etb.Rows[j].ItemArray[7].ToString() != "")
                                    {
                                        depth_elevation = MainForm.convert_depth_elevation(Convert.ToDouble(etb.Rows[j].ItemArray[7]) + Convert.ToDouble(btb.Rows[i].ItemArray[11]), 1);
                                        has_depth = true;
                                    }
                                }
                            }
                        }
                        if (has_depth)
                            sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),RDGAL.M," + depth_elevation.ToString("0.00000") + ",GAUGE RUN DEPTH M CF (LOG)");
                        else
                            sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),RDGAL.M,,GAUGE RUN DEPTH M CF (LOG)");

                        // On-bottom and off-bottom times are written to the second, one line per
                        // flagged event. They repeat in every gauge block because the events
                        // belong to the report, not to a gauge.
                        for (int j = 0; j < etb.Rows.Count; j++)
                        {
                            if (etb.Rows[j].ItemArray[14].ToString() == "1")
                            {
                                sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GONB.DAY/HR/SS," + DateTime.FromBinary(Convert.ToInt64(etb.Rows[j].ItemArray[2]) * 10000000).ToString("yyyy MM dd HHmm:ss") + ",DATE/TIME GAUGE ON BOTTOM");
                            }
                        }
                        for (int j = 0; j < etb.Rows.Count; j++)
                        {
                            if (etb.Rows[j].ItemArray[15].ToString() == "1")
                            {
                                sw.WriteLine("~HEADER DATA - GAUGE (" + (i + 1) + "),GOFB.DAY/HR/SS," + DateTime.FromBinary(Convert.ToInt64(etb.Rows[j].ItemArray[2]) * 10000000).ToString("yyyy MM dd HHmm:ss") + ",DATE/TIME GAUGE OFF BOTTOM");
                            }
                        }

                        sw.WriteLine("~DATA TABLE - GAUGE (" + (i + 1) + "),TIME.DAY/HR/SS,,REAL TIME");
                        sw.WriteLine("~DATA TABLE - GAUGE (" + (i + 1) + "),TCUM.HR,,GAUGE CUMULATIVE TIME");
                        sw.WriteLine("~DATA TABLE - GAUGE (" + (i + 1) + "),PRGA.KPAA,,GAUGE PRESSURE KPAA");
                        sw.WriteLine("~DATA TABLE - GAUGE (" + (i + 1) + "),TGA.DEGC,,GAUGE TEMPERATURE DEGC");
                        sw.WriteLine("~DATA TABLE - GAUGE (" + (i + 1) + "),GCOM.,,GENERAL COMMENT");
                        // ~DTG (n) is the column-header line for this gauge's data rows written
                        // below, which use the same column order.
                        sw.WriteLine("~DTG (" + (i + 1) + "),TIME,TCUM,PRGA,TGA,GCOM,");

                        jtb2 = new DataTable();
                        cmd.CommandText = "select * from jobtable where jobuid = @jobuid";
                        // Reuses the @jobuid parameter added earlier, now set to this gauge's job.
                        cmd.Parameters["@jobuid"].Value = btb.Rows[i].ItemArray[2].ToString();
                        var rdr4 = cmd.ExecuteReader();
                        jtb2.Load(rdr4);
                        rdr4.Close();
                        rdr4.Dispose();

                        // Each job keeps its readings in a separate SQLite file, named by jobtable
                        // column 4, inside the data folder. jtb2.Rows[0] throws if the job row is
                        // missing.
                        var cnn1 = new SQLiteConnection("Data Source=" + MainForm.cur_dir + "data\\" + jtb2.Rows[0].ItemArray[4].ToString());        //job
                        cnn1.Open();

                        var cmd1 = new SQLiteCommand(cnn1);
                        
                        for (int j = 0; j < etb.Rows.Count; j++)
                        {
                            if (etb.Rows[j].ItemArray[15].ToString() == "1")
                            {
                                l_fv = Convert.ToInt64(etb.Rows[j].ItemArray[2]);
                            }
                            if (etb.Rows[j].ItemArray[13].ToString() == "1")
                            {
                                l_sv = Convert.ToInt64(etb.Rows[j].ItemArray[2]);
                            }
                        }

                        calctb = new DataTable();
                        // Pressure is converted to kPa inside the query. No ORDER BY is given, so
                        // the first row returned is what sets the time origin.
                        cmd1.CommandText = "select filetime, pressure*6.894757, temperature from calctable";
                        var rdr6 = cmd1.ExecuteReader();
                        calctb.Load(rdr6);
                        rdr6.Close();
                        rdr6.Dispose();

                        // The job file can be closed before any writing because all its readings
                        // are now held in calctb.
                        cnn1.Close();

                        cnn1.Dispose();

                        cmd1.Dispose();

                        // Reading times are seconds. An empty calctable makes Rows[0] throw, which
                        // ends the export.
                        l_cur = Convert.ToInt64(calctb.Rows[0].ItemArray[0]);

                        // Each reading becomes one line: real time to the second, hours since the
                        // first reading, pressure and temperature to two decimals, and a comment
                        // field. A reading 5400 seconds after the first gives 1.50000 hours.
                        for (int j = 0; j < calctb.Rows.Count; j++)
                        {
                            sLine = "~DTG (" + (i + 1) + "),";
                            sLine += DateTime.FromBinary(Convert.ToInt64(calctb.Rows[j].ItemArray[0]) * 10000000).ToString("yyyy MM dd HHmm:ss") + ",";
                            sLine += ((Convert.ToInt64(calctb.Rows[j].ItemArray[0]) - l_cur) / 3600.0).ToString("0.00000") + ",";
                            sLine += Convert.ToDouble(calctb.Rows[j].ItemArray[1]).ToString("0.00") + ",";
                            sLine += Convert.ToDouble(calctb.Rows[j].ItemArray[2]).ToString("0.00") + ",";
                            // Only the first data line carries a comment: the uppercased gauge
                            // label from column 4 followed by GAUGE. Later lines end with an empty
                            // field, which keeps the trailing comma that the header line also has.
                            if (j == 0)
                                sLine += btb.Rows[i].ItemArray[4].ToString().ToUpper() + " GAUGE,";
                            else
                                sLine += ",";
                            sw.WriteLine(sLine);
                        }
                    }
                    
                    // The acoustic and inline rate tables are written after all gauge blocks, as
                    // headers with no data rows.
                    sw.WriteLine("~DATA TABLE ACOUSTIC,TIME.DAY/HR/SS,,REAL TIME");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,ETIME.HR,,ELAPSED TIME");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,LLVL.M,,LIQUID LEVEL M CF (LOG)");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,LLVT.M,,LIQUID LEVEL M CF (TVD)");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,PSUR.KPAA,,SURFACE PRESSURE KPAA");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,GRGAS.KPA/M,,GAS GRADIENT (TVD)");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,GROIL.KPA/M,,OIL GRADIENT (TVD)");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,GRWTR.KPA/M,,WATER GRADIENT (TVD)");
                    sw.WriteLine("~DATA TABLE ACOUSTIC,PMPPT.KPAA,,CALCULATED PRESSURE AT MPP (TVD)");
                    sw.WriteLine("~DTAC,TIME,ETIME,LLVL,LLVT,PSUR,GRGAS,GROIL,GRWTR,PMPPT,");
                    
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,PRGA.KPAA,,GAUGE PRESSURE");
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,ITIME.HR,,INCREMENTAL HOURS");
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,QGAS.E3M3/D,,GAS PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,QOIL.M3/D,,OIL PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,QWTR.M3/D,,WATER PRODUCTION RATE");
                    sw.WriteLine("~DATA TABLE - INLINE RATE AND PRESSURE SUMMARY,GENC.,,GENERAL COMMENT");
                    sw.WriteLine("~DTINRPR,PRGA,ITIME,QGAS,QOIL,QWTR,GENC,");

                    // Closing the writer flushes the buffered lines to the file.
                    sw.Close();

                    // These disposals run only after a saved file. jtb2 and calctb hold the tables
                    // from the last gauge processed.
                    jtb2.Dispose();
                    calctb.Dispose();
                    btb.Dispose();
                    jtb.Dispose();
                    btb.Dispose();
                    ltb.Dispose();
                }
                
                // The main connection is closed here whether or not the dialog was accepted.
                cnn.Close();
                cnn.Dispose();
                cmd.Dispose();
                ttb.Dispose();
            }
            catch (Exception ex)
            {
                // Only the exception text is shown; the exception is not rethrown, so the caller
                // sees a normal return.
                MessageBox.Show(ex.Message, "Error : createPAS_GRD :(");
            }
        }
    }
}
