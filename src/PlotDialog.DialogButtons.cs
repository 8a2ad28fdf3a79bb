/*
 * Event handlers for a multi-purpose form that serves as a device setup screen, a print/PDF
 * options screen, a save-conflict prompt and a plot-axes editor. Setup-field handlers only mark
 * the setup as having unsaved changes: the Save button turns red and is enabled. Some handlers
 * also show, hide or enable dependent controls, and several call updatePSGDays afterwards. The
 * print, prompt and axes buttons store their outcome in fields such as createBasicPdf,
 * custMsgBoxValue and setupAxesChanged, then close the form, so those fields are read once it has
 * closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.PowerPacks;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.events;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Dashboard_Professional.Forms;
using Dashboard_Professional.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using ICSharpCode.SharpZipLib.Zip;

namespace Dashboard_Professional
{
	/// <summary>
	/// Description of PlotDialog.
	/// </summary>
	public partial class PlotDialog : System.Windows.Forms.Form
	{
        #region Setup Dialog Actions
        private void buttonSetupCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void textGaugeName_TextChanged(object sender, System.EventArgs e)
        {
            // Like every setup-field handler here, this swaps in the red Save image and enables
            // the button, so any edit leaves a visible unsaved-changes state until Save runs.
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void textGSMUserPhone_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void comboGSMRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

			// Runs after the Save state is set, as do the calls in the other handlers that invoke
			// updatePSGDays.
			updatePSGDays();        
        }

        private void comboGSMRateTx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void textGSMHighPAlarm_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void comboGSMHighPAlarmTx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

			// This tests comboCellHighPAlarmTx, not the combo whose event fired. Index 0 empties
			// and locks the high-alarm threshold box, so no stale value stays behind a disabled
			// field.
			if(comboCellHighPAlarmTx.SelectedIndex == 0)
            {
                textCellHighPAlarm.Text = "";
                textCellHighPAlarm.Enabled = false;
            }
            else
            {
                textCellHighPAlarm.Enabled = true;
            }
        }

        private void textGSMLowPAlarm_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void comboGSMLowPAlarmTx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

			// Same pattern for the low alarm: index 0 of comboCellLowPAlarmTx clears and disables
			// textCellLowPAlarm, and any other index re-enables it.
			if(comboCellLowPAlarmTx.SelectedIndex == 0)
            {
                textCellLowPAlarm.Text = "";
                textCellLowPAlarm.Enabled = false;
            }
            else
            {
                textCellLowPAlarm.Enabled = true;
            }
        }

        private void comboGSMAlarmRate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }

        private void buttonSetupConnection_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The dialog is shown modally, so ShowDialog blocks until it closes; Dispose
                // follows because a form shown with ShowDialog is not disposed when it closes.
                CustomDialog myCustomDialog = new CustomDialog(0);
                myCustomDialog.ShowDialog();
                myCustomDialog.Dispose();

                // need to save changes to setup after dialog completes
                if(testConnection) buttonSetupSave_Click(sender, e);
            }
            catch (Exception ex)
            {
                // Any exception from building or showing the dialog, or from the follow-up save,
                // is reported by message only, and the setup form stays open.
                MessageBox.Show(ex.Message, "Error - buttonSetupConnection_Click :(");
            }
        }

        private void comboGPSState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            updatePSGDays();
        }

        private void comboBTState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
            // The BT state index drives three independent controls: index 3 shows the SWRM button,
            // index 2 shows the momentary-on panel, and index 0 disables the PIN box. For example,
            // index 2 gives the panel shown, the SWRM button hidden and the PIN enabled.
            if(comboBTState.SelectedIndex == 3)
            {
                buttonSetupSWRM.Visible = true;
            }
            else
            {
                buttonSetupSWRM.Visible = false;
            }
            if (comboBTState.SelectedIndex == 2)
            {
                panelBTMomOn.Visible = true;
            }
            else
            {
                panelBTMomOn.Visible = false;
            }

            if (comboBTState.SelectedIndex == 0)
            {
                textBTPin.Enabled = false;
            }
            else
            {
                textBTPin.Enabled = true;
            }

            updatePSGDays();
        }

        private void textBTOnTime_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            updatePSGDays();
        }

        private void textBTOffTime_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            updatePSGDays();
        }

        private void textBTPin_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }
       
        private void buttonSetupSWRM_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Both hardware status strings must carry "OK" at fixed positions (characters
                // 11–12 of entry 11, characters 6–7 of entry 13). A string shorter than 13 or 8
                // characters makes Substring throw, and a null entry throws too; either lands in
                // the catch below rather than in the else message.
                if (MainForm.psg_hw[11].Substring(11, 2).Equals("OK") && MainForm.psg_hw[13].Substring(6, 2).Equals("OK"))
                {
                    // Mode 1 is passed here where the connection button passes 0; the flag tested
                    // after the dialog also differs (testBTSlaves rather than testConnection).
                    CustomDialog myCustomDialog = new CustomDialog(1);
                    myCustomDialog.ShowDialog();
                    myCustomDialog.Dispose();

                    // need to save changes to setup after dialog completes
                    if (testBTSlaves) buttonSetupSave_Click(sender, e);
                }
                else
                {
                    MessageBox.Show("Cannot setup slave(s) if Cellular is not setup.", "Error :(");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error - buttonSetupSWRM_Click :(");
            }
        }

        private void comboDispState_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            // Display state indices 3 and 4 both reveal the on/off-time panel. Index 0 disables
            // orientation, so a display state of 0 leaves both the panel hidden and orientation
            // locked.
            if (comboDispState.SelectedIndex == 3 || comboDispState.SelectedIndex == 4)
            {
                panelDisp.Visible = true;
            }
            else
            {
                panelDisp.Visible = false;
            }
            if (comboDispState.SelectedIndex == 0)
            {
                comboDispOrientation.Enabled = false;
            }
            else
            {
                comboDispOrientation.Enabled = true;
            }

            updatePSGDays();
        }

        private void textDispOnTime_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            updatePSGDays();
        }

        private void textDispOffTime_TextChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;

            updatePSGDays();
        }

        private void comboDispOrientation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            buttonSetupSave.BackgroundImage = Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            buttonSetupSave.Enabled = true;
        }
        #endregion Setup Dialog Actions

        #region PlotDialog Actions
        /// <summary>
        /// The three print-screen buttons differ only in this flag pair. Print sets both true, PDF
        /// sets only createBasicPdf, and cancel clears both. Each then closes the form, leaving the
        /// pair as its result.
        /// </summary>
        private void buttonPrint_Click(object sender, System.EventArgs e)
        {
            createBasicPdf = true;
			printBasicPdf = true;
			Close();
        }

        private void buttonPDF_Click(object sender, System.EventArgs e)
        {
            createBasicPdf = true;
			printBasicPdf = false;
			Close();
        }

        private void buttonPrintCancel_Click(object sender, System.EventArgs e)
        {
            createBasicPdf = false;
			printBasicPdf = false;
			Close();
        }

        public void disableTitlePage()
        {
            // Each disable method unchecks before disabling, so a suppressed section can't stay
            // selected while the user is unable to clear it. These are public so they can be
            // called on the form from outside.
            checkTitlePage.Checked = false;
            checkTitlePage.Enabled = false;
        }

        public void disableEventsPage()
        {
            checkEventsPage.Checked = false;
            checkEventsPage.Enabled = false;
        }

        public void disableDataPage()
        {
            // The data-pages option also has a page-count text box, which is emptied and locked
            // along with the checkbox.
            checkDataPages.Checked = false;
            checkDataPages.Enabled = false;
            textDataPages.Text = "";
            textDataPages.Enabled = false;
        }

        public void disableLinearPlot()
        {
            checkLinearPlot.Checked = false;
            checkLinearPlot.Enabled = false;
        }

        public void disableDifferentialPlot()
        {
            checkDifferentialPlot.Checked = false;
            checkDifferentialPlot.Enabled = false;
        }

        public void disableGradientsPage()
        {
            checkGradientsPage.Checked = false;
            checkGradientsPage.Enabled = false;
        }

        public void disableGradientPlot()
        {
            checkGradientPlot.Checked = false;
            checkGradientPlot.Enabled = false;
        }
        #endregion

        #region CustomDialog Actions
        private void buttonCustMsgSaveAs_Click(object sender, System.EventArgs e)
        {
            // The prompt's answer is encoded as 2 for Save As, 1 for Overwrite and 0 for Cancel,
            // then the form closes.
            custMsgBoxValue = 2;
            this.Close();
        }

        private void buttonCustMsgOverwrite_Click(object sender, System.EventArgs e)
        {
            custMsgBoxValue = 1;
            this.Close();
        }

        private void buttonCustMsgCancel_Click(object sender, System.EventArgs e)
        {
            custMsgBoxValue = 0;
            this.Close();
        }
        #endregion Custom Dialog Actions

        #region Setup Plot Dialog Actions
        private void buttonSetupAxesPlot_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Ticks is a count of 100-ns ticks, so dividing by 10,000,000
                // gives whole seconds, with the fraction dropped.
                setupXMin = dateTimeSetupAxesTimeMin.Value.Ticks / 10000000L;
                // setupXMax uses the same tick-to-seconds conversion, so both axis bounds are
                // whole seconds on the same scale.
                setupXMax = dateTimeSetupAxesTimeMax.Value.Ticks / 10000000L;
                // The unit combo scales the typed interval to seconds: 0 or any other index,
                // including -1 with nothing selected, takes the value as seconds; 1 is minutes
                // (×60), 2 hours (×3600), 3 days (×86400) and 4 months. For example, "2" with
                // index 3 gives 2 × 24 × 3600 = 172800.
                switch (comboSetupAxesTimeInterval.SelectedIndex)
                {
                    case 4:
                        // 2592000 is 30 × 86400, so one month unit is counted as 30 days.
                        setupXInt = Convert.ToDouble(textSetupAxesTimeInterval.Text) * 2592000;
                        break;
                    case 3:
                        setupXInt = Convert.ToDouble(textSetupAxesTimeInterval.Text) * 24 * 3600;
                        break;
                    case 2:
                        setupXInt = Convert.ToDouble(textSetupAxesTimeInterval.Text) * 60 * 60;
                        break;
                    case 1:
                        setupXInt = Convert.ToDouble(textSetupAxesTimeInterval.Text) * 60;
                        break;
                    default:
                        setupXInt = Convert.ToDouble(textSetupAxesTimeInterval.Text);
                        break;
                }

                setupYMin = Convert.ToDouble(textSetupAxesPressMin.Text);
                setupYMax = Convert.ToDouble(textSetupAxesPressMax.Text);
                setupYInt = Convert.ToDouble(textSetupAxesPressInt.Text);
                setupY2Min = Convert.ToDouble(textSetupAxesTempMin.Text);
                setupY2Max = Convert.ToDouble(textSetupAxesTempMax.Text);
                setupY2Int = Convert.ToDouble(textSetupAxesTempInt.Text);

                // Set only after every bound and interval parsed, so a true value means all nine
                // axis fields were written in this click.
                setupAxesChanged = true;
               

                // close the window
                this.Close();


            }
            catch (Exception ex)
            {
                // The error message appears and the user can correct the text and press the button
                // again.
                MessageBox.Show(ex.Message, "Error - buttonSetupAxesPlot_Click :(");
            }        
        }

        private void buttonSetupAxesCancel_Click(object sender, System.EventArgs e)
        {
            // Cleared explicitly so that closing through cancel reports no change, even if the
            // flag was set earlier.
            setupAxesChanged = false;   // just in case
            this.Close();
        }

        #endregion Setup Plot Dialog Actions

    }
}
