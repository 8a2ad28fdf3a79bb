namespace Dashboard_Professional
{
    public partial class PlotDialog : System.Windows.Forms.Form
    {
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.labelDisplay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelDisplay.Size = new System.Drawing.Size(579, 16);
            this.labelDisplay.TabIndex = 101;
            this.labelDisplay.Text = "Display:";
            this.panelBluetooth.Controls.Add(this.buttonSetupSWRM);
            this.panelBluetooth.Controls.Add(this.labelBTPin);
            this.panelBluetooth.Controls.Add(this.textBTPin);
            this.panelBluetooth.Controls.Add(this.panelBTMomOn);
            this.panelBluetooth.Controls.Add(this.comboBTState);
            this.panelBluetooth.Controls.Add(this.labelBTState);
            this.panelBluetooth.Controls.Add(this.textGaugeName);
            this.panelBluetooth.Controls.Add(this.labelGaugeName);
            this.panelBluetooth.Controls.Add(this.textPSGGaugeSN);
            this.panelBluetooth.Location = new System.Drawing.Point(60, 447);
            this.panelBluetooth.Name = "panelBluetooth";
            this.panelBluetooth.Size = new System.Drawing.Size(564, 92);
            this.panelBluetooth.TabIndex = 100;
            // 
            // buttonSetupSWRM
            // 
            this.buttonSetupSWRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetupSWRM.ForeColor = System.Drawing.Color.Black;
            this.buttonSetupSWRM.Location = new System.Drawing.Point(350, 21);
            this.buttonSetupSWRM.Name = "buttonSetupSWRM";
            this.buttonSetupSWRM.Size = new System.Drawing.Size(195, 24);
            this.buttonSetupSWRM.TabIndex = 114;
            this.buttonSetupSWRM.Text = "Setup Slave(s)";
            this.buttonSetupSWRM.UseVisualStyleBackColor = true;
            this.buttonSetupSWRM.Visible = false;
            this.buttonSetupSWRM.Click += new System.EventHandler(this.buttonSetupSWRM_Click);
            // 
            // labelBTPin
            // 
            this.labelBTPin.AutoSize = true;
            this.labelBTPin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBTPin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelBTPin.Location = new System.Drawing.Point(5, 39);
            this.labelBTPin.Name = "labelBTPin";
            this.labelBTPin.Size = new System.Drawing.Size(78, 16);
            this.labelBTPin.TabIndex = 113;
            this.labelBTPin.Text = "PIN(4-digit):";
            // 
            // textBTPin
            // 
            this.textBTPin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textBTPin.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBTPin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBTPin.Location = new System.Drawing.Point(156, 36);
            this.textBTPin.Name = "textBTPin";
            this.textBTPin.Size = new System.Drawing.Size(158, 23);
            this.textBTPin.TabIndex = 112;
            this.textBTPin.Text = "N/A";
            this.textBTPin.TextChanged += new System.EventHandler(this.textBTPin_TextChanged);
            // 
            // panelBTMomOn
            // 
            this.panelBTMomOn.Controls.Add(this.textBTOnTime);
            this.panelBTMomOn.Controls.Add(this.labelBTOnTime);
            this.panelBTMomOn.Controls.Add(this.labelBTOffTime);
            this.panelBTMomOn.Controls.Add(this.textBTOffTime);
            this.panelBTMomOn.Location = new System.Drawing.Point(330, 2);
            this.panelBTMomOn.Name = "panelBTMomOn";
            this.panelBTMomOn.Size = new System.Drawing.Size(227, 62);
            this.panelBTMomOn.TabIndex = 111;
            // 
            // textBTOnTime
            // 
            this.textBTOnTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textBTOnTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBTOnTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBTOnTime.Location = new System.Drawing.Point(138, 5);
            this.textBTOnTime.Name = "textBTOnTime";
            this.textBTOnTime.Size = new System.Drawing.Size(72, 23);
            this.textBTOnTime.TabIndex = 104;
            this.textBTOnTime.Text = "00:00:00";
            this.textBTOnTime.TextChanged += new System.EventHandler(this.textBTOnTime_TextChanged);
            // 
            // labelBTOnTime
            // 
            this.labelBTOnTime.AutoSize = true;
            this.labelBTOnTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBTOnTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelBTOnTime.Location = new System.Drawing.Point(12, 8);
            this.labelBTOnTime.Name = "labelBTOnTime";
            this.labelBTOnTime.Size = new System.Drawing.Size(93, 16);
            this.labelBTOnTime.TabIndex = 105;
            this.labelBTOnTime.Text = "Turn On Time:";
            // 
            // labelBTOffTime
            // 
            this.labelBTOffTime.AutoSize = true;
            this.labelBTOffTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBTOffTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelBTOffTime.Location = new System.Drawing.Point(12, 37);
            this.labelBTOffTime.Name = "labelBTOffTime";
            this.labelBTOffTime.Size = new System.Drawing.Size(94, 16);
            this.labelBTOffTime.TabIndex = 107;
            this.labelBTOffTime.Text = "Turn Off Time:";
            // 
            // textBTOffTime
            // 
            this.textBTOffTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textBTOffTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBTOffTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBTOffTime.Location = new System.Drawing.Point(138, 34);
            this.textBTOffTime.Name = "textBTOffTime";
            this.textBTOffTime.Size = new System.Drawing.Size(72, 23);
            this.textBTOffTime.TabIndex = 106;
            this.textBTOffTime.Text = "00:00:00";
            this.textBTOffTime.TextChanged += new System.EventHandler(this.textBTOffTime_TextChanged);
            // 
            // comboBTState
            // 
            this.comboBTState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboBTState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBTState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBTState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboBTState.Items.AddRange(new object[] {
            "Off",
            "Always On",
            "Daily",
            "Master"});
            this.comboBTState.Location = new System.Drawing.Point(156, 8);
            this.comboBTState.Name = "comboBTState";
            this.comboBTState.Size = new System.Drawing.Size(157, 24);
            this.comboBTState.TabIndex = 103;
            this.comboBTState.SelectedIndexChanged += new System.EventHandler(this.comboBTState_SelectedIndexChanged);
            // 
            // labelBTState
            // 
            this.labelBTState.AutoSize = true;
            this.labelBTState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBTState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelBTState.Location = new System.Drawing.Point(5, 11);
            this.labelBTState.Name = "labelBTState";
            this.labelBTState.Size = new System.Drawing.Size(43, 16);
            this.labelBTState.TabIndex = 97;
            this.labelBTState.Text = "State:";
            // 
            // textGaugeName
            // 
            this.textGaugeName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textGaugeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textGaugeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textGaugeName.Location = new System.Drawing.Point(157, 65);
            this.textGaugeName.Name = "textGaugeName";
            this.textGaugeName.Size = new System.Drawing.Size(111, 23);
            this.textGaugeName.TabIndex = 80;
            this.textGaugeName.Text = "N/A";
            this.textGaugeName.TextChanged += new System.EventHandler(this.textGaugeName_TextChanged);
            // 
            // labelGaugeName
            // 
            this.labelGaugeName.AutoSize = true;
            this.labelGaugeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGaugeName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGaugeName.Location = new System.Drawing.Point(5, 68);
            this.labelGaugeName.Name = "labelGaugeName";
            this.labelGaugeName.Size = new System.Drawing.Size(46, 16);
            this.labelGaugeName.TabIndex = 79;
            this.labelGaugeName.Text = "Name:";
            // 
            // textPSGGaugeSN
            // 
            this.textPSGGaugeSN.AutoSize = true;
            this.textPSGGaugeSN.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textPSGGaugeSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textPSGGaugeSN.Location = new System.Drawing.Point(274, 68);
            this.textPSGGaugeSN.Name = "textPSGGaugeSN";
            this.textPSGGaugeSN.Size = new System.Drawing.Size(39, 16);
            this.textPSGGaugeSN.TabIndex = 81;
            this.textPSGGaugeSN.Text = "(N/A)";
            // 
            // labelBluetooth
            // 
            this.labelBluetooth.BackColor = System.Drawing.Color.LightGray;
            this.labelBluetooth.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBluetooth.ForeColor = System.Drawing.Color.Black;
            this.labelBluetooth.Location = new System.Drawing.Point(45, 426);
            this.labelBluetooth.Name = "labelBluetooth";
            this.labelBluetooth.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelBluetooth.Size = new System.Drawing.Size(579, 16);
            this.labelBluetooth.TabIndex = 99;
            this.labelBluetooth.Text = "Bluetooth:";
            // 
            // panelGPS
            // 
            this.panelGPS.Controls.Add(this.comboGPSState);
            this.panelGPS.Controls.Add(this.labelGPSState);
            this.panelGPS.Location = new System.Drawing.Point(60, 381);
            this.panelGPS.Name = "panelGPS";
            this.panelGPS.Size = new System.Drawing.Size(564, 39);
            this.panelGPS.TabIndex = 98;
            // 
            // comboGPSState
            // 
            this.comboGPSState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboGPSState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGPSState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboGPSState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboGPSState.Items.AddRange(new object[] {
            "Off",
            "Acquire At Job Start"});
            this.comboGPSState.Location = new System.Drawing.Point(156, 8);
            this.comboGPSState.Name = "comboGPSState";
            this.comboGPSState.Size = new System.Drawing.Size(157, 24);
            this.comboGPSState.TabIndex = 103;
            this.comboGPSState.SelectedIndexChanged += new System.EventHandler(this.comboGPSState_SelectedIndexChanged);
            // 
            // labelGPSState
            // 
            this.labelGPSState.AutoSize = true;
            this.labelGPSState.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGPSState.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGPSState.Location = new System.Drawing.Point(5, 11);
            this.labelGPSState.Name = "labelGPSState";
            this.labelGPSState.Size = new System.Drawing.Size(43, 16);
            this.labelGPSState.TabIndex = 97;
            this.labelGPSState.Text = "State:";
            // 
            // panelCellular
            // 
            this.panelCellular.Controls.Add(this.buttonSetupConnection);
            this.panelCellular.Controls.Add(this.comboCellAlarmRate);
            this.panelCellular.Controls.Add(this.labelGSMAlarmRepeatRate);
            this.panelCellular.Controls.Add(this.labelCellLowPAlarm);
            this.panelCellular.Controls.Add(this.labelCellHighPAlarm);
            this.panelCellular.Controls.Add(this.comboCellLowPAlarmTx);
            this.panelCellular.Controls.Add(this.comboCellHighPAlarmTx);
            this.panelCellular.Controls.Add(this.labelGSMMessageRate);
            this.panelCellular.Controls.Add(this.labelTestConnection);
            this.panelCellular.Controls.Add(this.textTestConnection);
            this.panelCellular.Controls.Add(this.labelGSMUserPhone);
            this.panelCellular.Controls.Add(this.textUserPhone);
            this.panelCellular.Controls.Add(this.comboCellOnRateTx);
            this.panelCellular.Controls.Add(this.comboCellOnRate);
            this.panelCellular.Controls.Add(this.textCellHighPAlarm);
            this.panelCellular.Controls.Add(this.textCellLowPAlarm);
            this.panelCellular.Location = new System.Drawing.Point(60, 166);
            this.panelCellular.Name = "panelCellular";
            this.panelCellular.Size = new System.Drawing.Size(564, 188);
            this.panelCellular.TabIndex = 97;
            // 
            // buttonSetupConnection
            // 
            this.buttonSetupConnection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetupConnection.ForeColor = System.Drawing.Color.Black;
            this.buttonSetupConnection.Location = new System.Drawing.Point(345, 7);
            this.buttonSetupConnection.Name = "buttonSetupConnection";
            this.buttonSetupConnection.Size = new System.Drawing.Size(195, 24);
            this.buttonSetupConnection.TabIndex = 103;
            this.buttonSetupConnection.Text = "Setup Connection";
            this.buttonSetupConnection.UseVisualStyleBackColor = true;
            this.buttonSetupConnection.Click += new System.EventHandler(this.buttonSetupConnection_Click);
            // 
            // comboCellAlarmRate
            // 
            this.comboCellAlarmRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboCellAlarmRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellAlarmRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCellAlarmRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboCellAlarmRate.Items.AddRange(new object[] {
            "24 hrs",
            "12 hrs",
            "8 hrs",
            "6 hrs",
            "4 hrs",
            "3 hrs",
            "2 hrs",
            "1 hr",
            "45 mins",
            "30 mins",
            "15 mins",
            "10 mins"});
            this.comboCellAlarmRate.Location = new System.Drawing.Point(157, 157);
            this.comboCellAlarmRate.Name = "comboCellAlarmRate";
            this.comboCellAlarmRate.Size = new System.Drawing.Size(157, 24);
            this.comboCellAlarmRate.TabIndex = 102;
            this.comboCellAlarmRate.SelectedIndexChanged += new System.EventHandler(this.comboGSMAlarmRate_SelectedIndexChanged);
            // 
            // labelGSMAlarmRepeatRate
            // 
            this.labelGSMAlarmRepeatRate.AutoSize = true;
            this.labelGSMAlarmRepeatRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGSMAlarmRepeatRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGSMAlarmRepeatRate.Location = new System.Drawing.Point(5, 160);
            this.labelGSMAlarmRepeatRate.Name = "labelGSMAlarmRepeatRate";
            this.labelGSMAlarmRepeatRate.Size = new System.Drawing.Size(121, 16);
            this.labelGSMAlarmRepeatRate.TabIndex = 101;
            this.labelGSMAlarmRepeatRate.Text = "Alarm Repeat Rate:";
            // 
            // labelCellLowPAlarm
            // 
            this.labelCellLowPAlarm.AutoSize = true;
            this.labelCellLowPAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellLowPAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCellLowPAlarm.Location = new System.Drawing.Point(5, 130);
            this.labelCellLowPAlarm.Name = "labelCellLowPAlarm";
            this.labelCellLowPAlarm.Size = new System.Drawing.Size(80, 16);
            this.labelCellLowPAlarm.TabIndex = 100;
            this.labelCellLowPAlarm.Text = "Low P Alarm";
            // 
            // labelCellHighPAlarm
            // 
            this.labelCellHighPAlarm.AutoSize = true;
            this.labelCellHighPAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCellHighPAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCellHighPAlarm.Location = new System.Drawing.Point(5, 101);
            this.labelCellHighPAlarm.Name = "labelCellHighPAlarm";
            this.labelCellHighPAlarm.Size = new System.Drawing.Size(82, 16);
            this.labelCellHighPAlarm.TabIndex = 99;
            this.labelCellHighPAlarm.Text = "High P Alarm";
            // 
            // comboCellLowPAlarmTx
            // 
            this.comboCellLowPAlarmTx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboCellLowPAlarmTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellLowPAlarmTx.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCellLowPAlarmTx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboCellLowPAlarmTx.Items.AddRange(new object[] {
            "Off",
            "Send To User Phone",
            "Send To Web",
            "Send To Web & User Phone"});
            this.comboCellLowPAlarmTx.Location = new System.Drawing.Point(344, 127);
            this.comboCellLowPAlarmTx.Name = "comboCellLowPAlarmTx";
            this.comboCellLowPAlarmTx.Size = new System.Drawing.Size(196, 24);
            this.comboCellLowPAlarmTx.TabIndex = 98;
            this.comboCellLowPAlarmTx.SelectedIndexChanged += new System.EventHandler(this.comboGSMLowPAlarmTx_SelectedIndexChanged);
            // 
            // comboCellHighPAlarmTx
            // 
            this.comboCellHighPAlarmTx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboCellHighPAlarmTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellHighPAlarmTx.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCellHighPAlarmTx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboCellHighPAlarmTx.Items.AddRange(new object[] {
            "Off",
            "Send To User Phone",
            "Send To Web",
            "Send To Web & User Phone"});
            this.comboCellHighPAlarmTx.Location = new System.Drawing.Point(344, 97);
            this.comboCellHighPAlarmTx.Name = "comboCellHighPAlarmTx";
            this.comboCellHighPAlarmTx.Size = new System.Drawing.Size(196, 24);
            this.comboCellHighPAlarmTx.TabIndex = 97;
            this.comboCellHighPAlarmTx.SelectedIndexChanged += new System.EventHandler(this.comboGSMHighPAlarmTx_SelectedIndexChanged);
            // 
            // labelGSMMessageRate
            // 
            this.labelGSMMessageRate.AutoSize = true;
            this.labelGSMMessageRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGSMMessageRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGSMMessageRate.Location = new System.Drawing.Point(5, 70);
            this.labelGSMMessageRate.Name = "labelGSMMessageRate";
            this.labelGSMMessageRate.Size = new System.Drawing.Size(93, 16);
            this.labelGSMMessageRate.TabIndex = 96;
            this.labelGSMMessageRate.Text = "Message Rate:";
            // 
            // labelTestConnection
            // 
            this.labelTestConnection.AutoSize = true;
            this.labelTestConnection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTestConnection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelTestConnection.Location = new System.Drawing.Point(5, 10);
            this.labelTestConnection.Name = "labelTestConnection";
            this.labelTestConnection.Size = new System.Drawing.Size(104, 16);
            this.labelTestConnection.TabIndex = 85;
            this.labelTestConnection.Text = "Dashboard Web:";
            // 
            // textTestConnection
            // 
            this.textTestConnection.AutoSize = true;
            this.textTestConnection.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textTestConnection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textTestConnection.Location = new System.Drawing.Point(155, 10);
            this.textTestConnection.Name = "textTestConnection";
            this.textTestConnection.Size = new System.Drawing.Size(29, 16);
            this.textTestConnection.TabIndex = 86;
            this.textTestConnection.Text = "N/A";
            // 
            // labelGSMUserPhone
            // 
            this.labelGSMUserPhone.AutoSize = true;
            this.labelGSMUserPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGSMUserPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelGSMUserPhone.Location = new System.Drawing.Point(5, 40);
            this.labelGSMUserPhone.Name = "labelGSMUserPhone";
            this.labelGSMUserPhone.Size = new System.Drawing.Size(91, 16);
            this.labelGSMUserPhone.TabIndex = 87;
            this.labelGSMUserPhone.Text = "User Phone #:";
            // 
            // textUserPhone
            // 
            this.textUserPhone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textUserPhone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textUserPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textUserPhone.Location = new System.Drawing.Point(156, 37);
            this.textUserPhone.Name = "textUserPhone";
            this.textUserPhone.Size = new System.Drawing.Size(158, 23);
            this.textUserPhone.TabIndex = 88;
            this.textUserPhone.Text = "N/A";
            this.textUserPhone.TextChanged += new System.EventHandler(this.textGSMUserPhone_TextChanged);
            // 
            // comboCellOnRateTx
            // 
            this.comboCellOnRateTx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboCellOnRateTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellOnRateTx.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCellOnRateTx.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboCellOnRateTx.Items.AddRange(new object[] {
            "Off",
            "Send To User Phone",
            "Send To Web",
            "Send To Web & User Phone"});
            this.comboCellOnRateTx.Location = new System.Drawing.Point(344, 67);
            this.comboCellOnRateTx.Name = "comboCellOnRateTx";
            this.comboCellOnRateTx.Size = new System.Drawing.Size(196, 24);
            this.comboCellOnRateTx.TabIndex = 93;
            this.comboCellOnRateTx.SelectedIndexChanged += new System.EventHandler(this.comboGSMRateTx_SelectedIndexChanged);
            // 
            // comboCellOnRate
            // 
            this.comboCellOnRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboCellOnRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCellOnRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboCellOnRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboCellOnRate.Items.AddRange(new object[] {
            "24 hrs",
            "12 hrs",
            "8 hrs",
            "6 hrs",
            "4 hrs",
            "3 hrs",
            "2 hrs",
            "1 hr",
            "45 mins",
            "30 mins",
            "15 mins",
            "10 mins"});
            this.comboCellOnRate.Location = new System.Drawing.Point(157, 67);
            this.comboCellOnRate.Name = "comboCellOnRate";
            this.comboCellOnRate.Size = new System.Drawing.Size(157, 24);
            this.comboCellOnRate.TabIndex = 89;
            this.comboCellOnRate.SelectedIndexChanged += new System.EventHandler(this.comboGSMRate_SelectedIndexChanged);
            // 
            // textCellHighPAlarm
            // 
            this.textCellHighPAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textCellHighPAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCellHighPAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textCellHighPAlarm.Location = new System.Drawing.Point(156, 97);
            this.textCellHighPAlarm.Name = "textCellHighPAlarm";
            this.textCellHighPAlarm.Size = new System.Drawing.Size(158, 23);
            this.textCellHighPAlarm.TabIndex = 90;
            this.textCellHighPAlarm.Text = "N/A";
            this.textCellHighPAlarm.TextChanged += new System.EventHandler(this.textGSMHighPAlarm_TextChanged);
            // 
            // textCellLowPAlarm
            // 
            this.textCellLowPAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textCellLowPAlarm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textCellLowPAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textCellLowPAlarm.Location = new System.Drawing.Point(156, 127);
            this.textCellLowPAlarm.Name = "textCellLowPAlarm";
            this.textCellLowPAlarm.Size = new System.Drawing.Size(158, 23);
            this.textCellLowPAlarm.TabIndex = 91;
            this.textCellLowPAlarm.Text = "N/A";
            this.textCellLowPAlarm.TextChanged += new System.EventHandler(this.textGSMLowPAlarm_TextChanged);
            // 
            // labelGPS
            // 
            this.labelGPS.BackColor = System.Drawing.Color.LightGray;
            this.labelGPS.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGPS.ForeColor = System.Drawing.Color.Black;
            this.labelGPS.Location = new System.Drawing.Point(45, 360);
            this.labelGPS.Name = "labelGPS";
            this.labelGPS.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelGPS.Size = new System.Drawing.Size(579, 16);
            this.labelGPS.TabIndex = 96;
            this.labelGPS.Text = "GPS:";
            // 
            // labelGSMCellular
            // 
            this.labelGSMCellular.BackColor = System.Drawing.Color.LightGray;
            this.labelGSMCellular.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGSMCellular.ForeColor = System.Drawing.Color.Black;
            this.labelGSMCellular.Location = new System.Drawing.Point(45, 145);
            this.labelGSMCellular.Name = "labelGSMCellular";
            this.labelGSMCellular.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelGSMCellular.Size = new System.Drawing.Size(579, 16);
            this.labelGSMCellular.TabIndex = 84;
            this.labelGSMCellular.Text = "Cellular:";
            // 
            // textBatteryDays
            // 
            this.textBatteryDays.AutoSize = true;
            this.textBatteryDays.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBatteryDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textBatteryDays.Location = new System.Drawing.Point(304, 71);
            this.textBatteryDays.Name = "textBatteryDays";
            this.textBatteryDays.Size = new System.Drawing.Size(29, 16);
            this.textBatteryDays.TabIndex = 83;
            this.textBatteryDays.Text = "N/A";
            // 
            // labelBatteryDays
            // 
            this.labelBatteryDays.AutoSize = true;
            this.labelBatteryDays.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBatteryDays.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelBatteryDays.Location = new System.Drawing.Point(215, 71);
            this.labelBatteryDays.Name = "labelBatteryDays";
            this.labelBatteryDays.Size = new System.Drawing.Size(83, 16);
            this.labelBatteryDays.TabIndex = 82;
            this.labelBatteryDays.Text = "Battery days:";
            // 
            // labelSetupCancel
            // 
            this.labelSetupCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSetupCancel.Location = new System.Drawing.Point(126, 112);
            this.labelSetupCancel.Name = "labelSetupCancel";
            this.labelSetupCancel.Size = new System.Drawing.Size(60, 14);
            this.labelSetupCancel.TabIndex = 77;
            this.labelSetupCancel.Text = "Cancel";
            this.labelSetupCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSetupCancel
            // 
            this.buttonSetupCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
            this.buttonSetupCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSetupCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetupCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSetupCancel.Location = new System.Drawing.Point(126, 49);
            this.buttonSetupCancel.Name = "buttonSetupCancel";
            this.buttonSetupCancel.Size = new System.Drawing.Size(60, 60);
            this.buttonSetupCancel.TabIndex = 78;
            this.buttonSetupCancel.UseVisualStyleBackColor = true;
            this.buttonSetupCancel.Click += new System.EventHandler(this.buttonSetupCancel_Click);
            // 
            // labelSetupSave
            // 
            this.labelSetupSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSetupSave.Location = new System.Drawing.Point(60, 112);
            this.labelSetupSave.Name = "labelSetupSave";
            this.labelSetupSave.Size = new System.Drawing.Size(60, 14);
            this.labelSetupSave.TabIndex = 75;
            this.labelSetupSave.Text = "Save";
            this.labelSetupSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonSetupSave
            // 
            this.buttonSetupSave.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Save_RedOnWhite_512x512;
            this.buttonSetupSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonSetupSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSetupSave.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonSetupSave.Location = new System.Drawing.Point(60, 49);
            this.buttonSetupSave.Name = "buttonSetupSave";
            this.buttonSetupSave.Size = new System.Drawing.Size(60, 60);
            this.buttonSetupSave.TabIndex = 76;
            this.buttonSetupSave.UseVisualStyleBackColor = true;
            this.buttonSetupSave.Click += new System.EventHandler(this.buttonSetupSave_Click);
            // 
            // labelSetupPSG
            // 
            this.labelSetupPSG.AutoSize = true;
            this.labelSetupPSG.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSetupPSG.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSetupPSG.Location = new System.Drawing.Point(56, 18);
            this.labelSetupPSG.Name = "labelSetupPSG";
            this.labelSetupPSG.Size = new System.Drawing.Size(52, 21);
            this.labelSetupPSG.TabIndex = 74;
            this.labelSetupPSG.Text = "Setup";
            this.labelSetupPSG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPrintDialog
            // 
            this.panelPrintDialog.Controls.Add(this.checkGradientPlot);
            this.panelPrintDialog.Controls.Add(this.checkDifferentialPlot);
            this.panelPrintDialog.Controls.Add(this.checkLinearPlot);
            this.panelPrintDialog.Controls.Add(this.checkGradientsPage);
            this.panelPrintDialog.Controls.Add(this.checkEventsPage);
            this.panelPrintDialog.Controls.Add(this.comboPaperSize);
            this.panelPrintDialog.Controls.Add(this.labelPaperSize);
            this.panelPrintDialog.Controls.Add(this.comboSelectPrinter);
            this.panelPrintDialog.Controls.Add(this.labelSelectPrinter);
            this.panelPrintDialog.Controls.Add(this.labelCreatePrintPDF);
            this.panelPrintDialog.Controls.Add(this.labelPrintCancel);
            this.panelPrintDialog.Controls.Add(this.buttonPDF);
            this.panelPrintDialog.Controls.Add(this.buttonPrintCancel);
            this.panelPrintDialog.Controls.Add(this.labelPrint);
            this.panelPrintDialog.Controls.Add(this.buttonPrint);
            this.panelPrintDialog.Controls.Add(this.labelPrintDetails);
            this.panelPrintDialog.Controls.Add(this.checkTitlePage);
            this.panelPrintDialog.Controls.Add(this.textDataPages);
            this.panelPrintDialog.Controls.Add(this.checkDataPages);
            this.panelPrintDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrintDialog.Location = new System.Drawing.Point(0, 0);
            this.panelPrintDialog.Name = "panelPrintDialog";
            this.panelPrintDialog.Size = new System.Drawing.Size(811, 645);
            this.panelPrintDialog.TabIndex = 76;
            this.panelPrintDialog.Visible = false;
            // 
            // checkGradientPlot
            // 
            this.checkGradientPlot.AutoSize = true;
            this.checkGradientPlot.Checked = true;
            this.checkGradientPlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkGradientPlot.Location = new System.Drawing.Point(62, 387);
            this.checkGradientPlot.Name = "checkGradientPlot";
            this.checkGradientPlot.Size = new System.Drawing.Size(100, 20);
            this.checkGradientPlot.TabIndex = 136;
            this.checkGradientPlot.Text = "Gradient Plot";
            this.checkGradientPlot.UseVisualStyleBackColor = true;
            // 
            // checkDifferentialPlot
            // 
            this.checkDifferentialPlot.AutoSize = true;
            this.checkDifferentialPlot.Checked = true;
            this.checkDifferentialPlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDifferentialPlot.Location = new System.Drawing.Point(62, 337);
            this.checkDifferentialPlot.Name = "checkDifferentialPlot";
            this.checkDifferentialPlot.Size = new System.Drawing.Size(114, 20);
            this.checkDifferentialPlot.TabIndex = 135;
            this.checkDifferentialPlot.Text = "Differential Plot";
            this.checkDifferentialPlot.UseVisualStyleBackColor = true;
            // 
            // checkLinearPlot
            // 
            this.checkLinearPlot.AutoSize = true;
            this.checkLinearPlot.Checked = true;
            this.checkLinearPlot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkLinearPlot.Location = new System.Drawing.Point(62, 312);
            this.checkLinearPlot.Name = "checkLinearPlot";
            this.checkLinearPlot.Size = new System.Drawing.Size(87, 20);
            this.checkLinearPlot.TabIndex = 134;
            this.checkLinearPlot.Text = "Linear Plot";
            this.checkLinearPlot.UseVisualStyleBackColor = true;
            // 
            // checkGradientsPage
            // 
            this.checkGradientsPage.AutoSize = true;
            this.checkGradientsPage.Checked = true;
            this.checkGradientsPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkGradientsPage.Location = new System.Drawing.Point(62, 362);
            this.checkGradientsPage.Name = "checkGradientsPage";
            this.checkGradientsPage.Size = new System.Drawing.Size(123, 20);
            this.checkGradientsPage.TabIndex = 133;
            this.checkGradientsPage.Text = "Gradient(s) Page";
            this.checkGradientsPage.UseVisualStyleBackColor = true;
            // 
            // checkEventsPage
            // 
            this.checkEventsPage.AutoSize = true;
            this.checkEventsPage.Checked = true;
            this.checkEventsPage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEventsPage.Location = new System.Drawing.Point(62, 262);
            this.checkEventsPage.Name = "checkEventsPage";
            this.checkEventsPage.Size = new System.Drawing.Size(106, 20);
            this.checkEventsPage.TabIndex = 132;
            this.checkEventsPage.Text = "Event(s) Page";
            this.checkEventsPage.UseVisualStyleBackColor = true;
            // 
            // comboPaperSize
            // 
            this.comboPaperSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPaperSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPaperSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboPaperSize.Items.AddRange(new object[] {
            "Letter",
            "A4"});
            this.comboPaperSize.Location = new System.Drawing.Point(178, 197);
            this.comboPaperSize.Name = "comboPaperSize";
            this.comboPaperSize.Size = new System.Drawing.Size(128, 24);
            this.comboPaperSize.TabIndex = 131;
            // 
            // labelPaperSize
            // 
            this.labelPaperSize.AutoSize = true;
            this.labelPaperSize.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaperSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelPaperSize.Location = new System.Drawing.Point(60, 200);
            this.labelPaperSize.Name = "labelPaperSize";
            this.labelPaperSize.Size = new System.Drawing.Size(74, 16);
            this.labelPaperSize.TabIndex = 130;
            this.labelPaperSize.Text = "Paper Size:";
            // 
            // comboSelectPrinter
            // 
            this.comboSelectPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboSelectPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelectPrinter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboSelectPrinter.Location = new System.Drawing.Point(60, 167);
            this.comboSelectPrinter.Name = "comboSelectPrinter";
            this.comboSelectPrinter.Size = new System.Drawing.Size(246, 24);
            this.comboSelectPrinter.TabIndex = 129;
            // 
            // labelSelectPrinter
            // 
            this.labelSelectPrinter.AutoSize = true;
            this.labelSelectPrinter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSelectPrinter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelSelectPrinter.Location = new System.Drawing.Point(60, 145);
            this.labelSelectPrinter.Name = "labelSelectPrinter";
            this.labelSelectPrinter.Size = new System.Drawing.Size(90, 16);
            this.labelSelectPrinter.TabIndex = 128;
            this.labelSelectPrinter.Text = "Select Printer:";
            // 
            // labelCreatePrintPDF
            // 
            this.labelCreatePrintPDF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCreatePrintPDF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelCreatePrintPDF.Location = new System.Drawing.Point(126, 112);
            this.labelCreatePrintPDF.Name = "labelCreatePrintPDF";
            this.labelCreatePrintPDF.Size = new System.Drawing.Size(62, 15);
            this.labelCreatePrintPDF.TabIndex = 125;
            this.labelCreatePrintPDF.Text = "Create PDF";
            this.labelCreatePrintPDF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelPrintCancel
            // 
            this.labelPrintCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelPrintCancel.Location = new System.Drawing.Point(194, 112);
            this.labelPrintCancel.Name = "labelPrintCancel";
            this.labelPrintCancel.Size = new System.Drawing.Size(58, 15);
            this.labelPrintCancel.TabIndex = 127;
            this.labelPrintCancel.Text = "Cancel";
            this.labelPrintCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonPDF
            // 
            this.buttonPDF.BackgroundImage = global::Dashboard_Professional.Properties.Resources.PDF_Red_512x512;
            this.buttonPDF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPDF.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonPDF.Location = new System.Drawing.Point(126, 49);
            this.buttonPDF.Name = "buttonPDF";
            this.buttonPDF.Size = new System.Drawing.Size(60, 60);
            this.buttonPDF.TabIndex = 124;
            this.buttonPDF.UseVisualStyleBackColor = true;
            this.buttonPDF.Click += new System.EventHandler(this.buttonPDF_Click);
            // 
            // buttonPrintCancel
            // 
            this.buttonPrintCancel.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Cancel_RedOnWhite_512x512;
            this.buttonPrintCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPrintCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrintCancel.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonPrintCancel.Location = new System.Drawing.Point(192, 49);
            this.buttonPrintCancel.Name = "buttonPrintCancel";
            this.buttonPrintCancel.Size = new System.Drawing.Size(60, 60);
            this.buttonPrintCancel.TabIndex = 126;
            this.buttonPrintCancel.UseVisualStyleBackColor = true;
            this.buttonPrintCancel.Click += new System.EventHandler(this.buttonPrintCancel_Click);
            // 
            // labelPrint
            // 
            this.labelPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelPrint.Location = new System.Drawing.Point(65, 112);
            this.labelPrint.Name = "labelPrint";
            this.labelPrint.Size = new System.Drawing.Size(51, 15);
            this.labelPrint.TabIndex = 123;
            this.labelPrint.Text = "Print";
            this.labelPrint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonPrint
            // 
            this.buttonPrint.BackgroundImage = global::Dashboard_Professional.Properties.Resources.Print_RedOnWhite_512x512;
            this.buttonPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPrint.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonPrint.Location = new System.Drawing.Point(60, 49);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(60, 60);
            this.buttonPrint.TabIndex = 122;
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // labelPrintDetails
            // 
            this.labelPrintDetails.AutoSize = true;
            this.labelPrintDetails.Font = new System.Drawing.Font("Tahoma", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPrintDetails.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelPrintDetails.Location = new System.Drawing.Point(58, 16);
            this.labelPrintDetails.Name = "labelPrintDetails";
            this.labelPrintDetails.Size = new System.Drawing.Size(101, 21);
            this.labelPrintDetails.TabIndex = 109;
            this.labelPrintDetails.Text = "Print Details";
            this.labelPrintDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // checkTitlePage
            // 
            this.checkTitlePage.AutoSize = true;
            this.checkTitlePage.Checked = true;
            this.checkTitlePage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTitlePage.Location = new System.Drawing.Point(62, 237);
            this.checkTitlePage.Name = "checkTitlePage";
            this.checkTitlePage.Size = new System.Drawing.Size(84, 20);
            this.checkTitlePage.TabIndex = 109;
            this.checkTitlePage.Text = "Title Page";
            this.checkTitlePage.UseVisualStyleBackColor = true;
            // 
            // textDataPages
            // 
            this.textDataPages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.textDataPages.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textDataPages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textDataPages.Location = new System.Drawing.Point(178, 285);
            this.textDataPages.Name = "textDataPages";
            this.textDataPages.Size = new System.Drawing.Size(128, 23);
            this.textDataPages.TabIndex = 112;
            this.textDataPages.Text = "3";
            // 
            // checkDataPages
            // 
            this.checkDataPages.AutoSize = true;
            this.checkDataPages.Checked = true;
            this.checkDataPages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkDataPages.Location = new System.Drawing.Point(62, 287);
            this.checkDataPages.Name = "checkDataPages";
            this.checkDataPages.Size = new System.Drawing.Size(106, 20);
            this.checkDataPages.TabIndex = 111;
            this.checkDataPages.Text = "Data Page(s):";
            this.checkDataPages.UseVisualStyleBackColor = true;
            // 
            // panelEventsDialog
            // 
            this.panelEventsDialog.Controls.Add(this.checkEventShutIn);
            this.panelEventsDialog.Controls.Add(this.checkEventOffBottom);
            this.panelEventsDialog.Controls.Add(this.checkEventOnBottom);
            this.panelEventsDialog.Controls.Add(this.buttonTVDCalculator);
            this.panelEventsDialog.Controls.Add(this.comboTVDCalcUnit);
            this.panelEventsDialog.Controls.Add(this.comboMDUnit);
            this.panelEventsDialog.Controls.Add(this.labelAddEvent);
            this.panelEventsDialog.Controls.Add(this.buttonAddEvent);
            this.panelEventsDialog.Controls.Add(this.textEventHours);
            this.panelEventsDialog.Controls.Add(this.labelEventHours);
            this.panelEventsDialog.Controls.Add(this.buttonEventBuild);
            this.panelEventsDialog.Controls.Add(this.textEventBuild);
            this.panelEventsDialog.Controls.Add(this.checkEventBuild);
            this.panelEventsDialog.Controls.Add(this.textEventTVD);
            this.panelEventsDialog.Controls.Add(this.checkEventTVD);
            this.panelEventsDialog.Controls.Add(this.textEventMD);
            this.panelEventsDialog.Controls.Add(this.checkEventMD);
            this.panelEventsDialog.Controls.Add(this.textEventTVD2);
            this.panelEventsDialog.Controls.Add(this.labelEventTVD2);
            this.panelEventsDialog.Controls.Add(this.textEventTVD1);
            this.panelEventsDialog.Controls.Add(this.labelEventTVD1);
            this.panelEventsDialog.Controls.Add(this.textEventMD2);
            this.panelEventsDialog.Controls.Add(this.labelEventMD2);
            this.panelEventsDialog.Controls.Add(this.textEventMD1);
            this.panelEventsDialog.Controls.Add(this.labelEventMD1);
            this.panelEventsDialog.Controls.Add(this.labelTVDCalculator);
            this.panelEventsDialog.Controls.Add(this.checkEventComments);
            this.panelEventsDialog.Controls.Add(this.textEventComments);
            this.panelEventsDialog.Controls.Add(this.textEventPressure);
            this.panelEventsDialog.Controls.Add(this.textEventRTD);
            this.panelEventsDialog.Controls.Add(this.checkEventGradStop);
            this.panelEventsDialog.Controls.Add(this.checkEventRTD);
            this.panelEventsDialog.Controls.Add(this.checkEventTemperature);
            this.panelEventsDialog.Controls.Add(this.textEventTemperature);
            this.panelEventsDialog.Controls.Add(this.checkEventDateTime);
            this.panelEventsDialog.Controls.Add(this.checkEventPressure);
            this.panelEventsDialog.Controls.Add(this.checkEventName);
            this.panelEventsDialog.Controls.Add(this.dateTimeEvent);
            this.panelEventsDialog.Controls.Add(this.textEventName);
            this.panelEventsDialog.Controls.Add(this.labelEventDetails);
            this.panelEventsDialog.Controls.Add(this.labelEventInReport);
            this.panelEventsDialog.Controls.Add(this.labelEventsPanel);
            this.panelEventsDialog.Controls.Add(this.labelDelCancelEvent);
            this.panelEventsDialog.Controls.Add(this.buttonDelCancelEvent);
            this.panelEventsDialog.Controls.Add(this.labelEditSaveEvent);
            this.panelEventsDialog.Controls.Add(this.buttonEditSaveEvent);
            this.panelEventsDialog.Controls.Add(this.dataGridViewEvents);
            this.panelEventsDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEventsDialog.Location = new System.Drawing.Point(0, 0);
            this.panelEventsDialog.Name = "panelEventsDialog";
            this.panelEventsDialog.Size = new System.Drawing.Size(811, 645);
            this.panelEventsDialog.TabIndex = 1;
            this.panelEventsDialog.Visible = false;
            // 
            // checkEventShutIn
            // 
            this.checkEventShutIn.AutoSize = true;
            this.checkEventShutIn.Enabled = false;
            this.checkEventShutIn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEventShutIn.Location = new System.Drawing.Point(626, 136);
            this.checkEventShutIn.Name = "checkEventShutIn";
            this.checkEventShutIn.Size = new System.Drawing.Size(104, 20);
            this.checkEventShutIn.TabIndex = 7;
            this.checkEventShutIn.Text = "Well Shut-In?";
            this.checkEventShutIn.UseVisualStyleBackColor = true;
            // 
            // checkEventOffBottom
            // 
            this.checkEventOffBottom.AutoSize = true;
            this.checkEventOffBottom.Enabled = false;
            this.checkEventOffBottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEventOffBottom.Location = new System.Drawing.Point(626, 110);
            this.checkEventOffBottom.Name = "checkEventOffBottom";
            this.checkEventOffBottom.Size = new System.Drawing.Size(94, 20);
            this.checkEventOffBottom.TabIndex = 5;
            this.checkEventOffBottom.Text = "Off Bottom?";
            this.checkEventOffBottom.UseVisualStyleBackColor = true;
            // 
            // checkEventOnBottom
            // 
            this.checkEventOnBottom.AutoSize = true;
            this.checkEventOnBottom.Enabled = false;
            this.checkEventOnBottom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkEventOnBottom.Location = new System.Drawing.Point(462, 110);
            this.checkEventOnBottom.Name = "checkEventOnBottom";
            this.checkEventOnBottom.Size = new System.Drawing.Size(93, 20);
            this.checkEventOnBottom.TabIndex = 4;
            this.checkEventOnBottom.Text = "On Bottom?";
            this.checkEventOnBottom.UseVisualStyleBackColor = true;
            // 
            // buttonTVDCalculator
            // 
            this.buttonTVDCalculator.Enabled = false;
            this.buttonTVDCalculator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonTVDCalculator.Location = new System.Drawing.Point(462, 392);
            this.buttonTVDCalculator.Name = "buttonTVDCalculator";
            this.buttonTVDCalculator.Size = new System.Drawing.Size(73, 23);
            this.buttonTVDCalculator.TabIndex = 26;
            this.buttonTVDCalculator.Text = "Calculate";
            this.buttonTVDCalculator.UseVisualStyleBackColor = true;
            this.buttonTVDCalculator.Click += new System.EventHandler(this.buttonTVDCalculator_Click);
            // 
            // comboTVDCalcUnit
            // 
            this.comboTVDCalcUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboTVDCalcUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTVDCalcUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboTVDCalcUnit.FormattingEnabled = true;
            this.comboTVDCalcUnit.Items.AddRange(new object[] {
            "mKB",
            "mCF",
            "mGL",
            "ftKB",
            "ftCF",
            "ftGL"});
            this.comboTVDCalcUnit.Location = new System.Drawing.Point(728, 321);
            this.comboTVDCalcUnit.Name = "comboTVDCalcUnit";
            this.comboTVDCalcUnit.Size = new System.Drawing.Size(58, 24);
            this.comboTVDCalcUnit.TabIndex = 21;
            // 
            // comboMDUnit
            // 
            this.comboMDUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(167)))));
            this.comboMDUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMDUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.comboMDUnit.FormattingEnabled = true;
            this.comboMDUnit.Items.AddRange(new object[] {
            "mKB",
            "mCF",
            "mGL",
            "ftKB",
            "ftCF",
            "ftGL"});
            this.comboMDUnit.Location = new System.Drawing.Point(728, 287);
            this.comboMDUnit.Name = "comboMDUnit";
            this.comboMDUnit.Size = new System.Drawing.Size(58, 24);
            this.comboMDUnit.TabIndex = 19;
            // 
            // labelAddEvent
            // 
            this.labelAddEvent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAddEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelAddEvent.Location = new System.Drawing.Point(60, 112);
            this.labelAddEvent.Name = "labelAddEvent";
            this.labelAddEvent.Size = new System.Drawing.Size(60, 15);
            this.labelAddEvent.TabIndex = 177;
            this.labelAddEvent.Text = "Add";
            this.labelAddEvent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonAddEvent
            // 
            this.buttonAddEvent.BackgroundImage = global::Dashboard_Professional.Properties.Resources.AddEvents_512x512;
            this.buttonAddEvent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonAddEvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonAddEvent.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonAddEvent.Location = new System.Drawing.Point(60, 49);
            this.buttonAddEvent.Name = "buttonAddEvent";
            this.buttonAddEvent.Size = new System.Drawing.Size(60, 60);
            this.buttonAddEvent.TabIndex = 0;
            this.buttonAddEvent.UseVisualStyleBackColor = true;
            this.buttonAddEvent.Click += new System.EventHandler(this.buttonAddEvent_Click);
            // 
            // textEventHours
            // 
            this.textEventHours.BackColor = System.Drawing.Color.White;
            this.textEventHours.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEventHours.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEventHours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textEventHours.Location = new System.Drawing.Point(570, 471);
            this.textEventHours.Name = "textEventHours";
            this.textEventHours.ReadOnly = true;
            this.textEventHours.Size = new System.Drawing.Size(102, 16);
            this.textEventHours.TabIndex = 31;
            // 
            // labelEventHours
            // 
            this.labelEventHours.AutoSize = true;
            this.labelEventHours.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEventHours.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelEventHours.Location = new System.Drawing.Point(480, 471);
            this.labelEventHours.Name = "labelEventHours";
            this.labelEventHours.Size = new System.Drawing.Size(84, 16);
            this.labelEventHours.TabIndex = 174;
            this.labelEventHours.Text = "Enter Hours :";
            // 
            // buttonEventBuild
            // 
            this.buttonEventBuild.Enabled = false;
            this.buttonEventBuild.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEventBuild.Location = new System.Drawing.Point(680, 468);
            this.buttonEventBuild.Name = "buttonEventBuild";
            this.buttonEventBuild.Size = new System.Drawing.Size(106, 23);
            this.buttonEventBuild.TabIndex = 32;
            this.buttonEventBuild.Text = "Calculate Rate";
            this.buttonEventBuild.UseVisualStyleBackColor = true;
            this.buttonEventBuild.Click += new System.EventHandler(this.buttonEventBuild_Click);
            // 
            // textEventBuild
            // 
            this.textEventBuild.BackColor = System.Drawing.Color.White;
            this.textEventBuild.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEventBuild.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEventBuild.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textEventBuild.Location = new System.Drawing.Point(650, 449);
            this.textEventBuild.Name = "textEventBuild";
            this.textEventBuild.ReadOnly = true;
            this.textEventBuild.Size = new System.Drawing.Size(136, 16);
            this.textEventBuild.TabIndex = 30;
            // 
            // checkEventBuild
            // 
            this.checkEventBuild.AutoSize = true;
            this.checkEventBuild.Enabled = false;
            this.checkEventBuild.Location = new System.Drawing.Point(462, 448);
            this.checkEventBuild.Name = "checkEventBuild";
            this.checkEventBuild.Size = new System.Drawing.Size(182, 20);
            this.checkEventBuild.TabIndex = 29;
            this.checkEventBuild.Text = "Build-Up Rate (kPa(A)/hr) :";
            this.checkEventBuild.UseVisualStyleBackColor = true;
            // 
            // textEventTVD
            // 
            this.textEventTVD.BackColor = System.Drawing.Color.White;
            this.textEventTVD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEventTVD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEventTVD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textEventTVD.Location = new System.Drawing.Point(606, 422);
            this.textEventTVD.Name = "textEventTVD";
            this.textEventTVD.ReadOnly = true;
            this.textEventTVD.Size = new System.Drawing.Size(116, 16);
            this.textEventTVD.TabIndex = 28;
            // 
            // checkEventTVD
            // 
            this.checkEventTVD.AutoSize = true;
            this.checkEventTVD.Enabled = false;
            this.checkEventTVD.Location = new System.Drawing.Point(462, 421);
            this.checkEventTVD.Name = "checkEventTVD";
            this.checkEventTVD.Size = new System.Drawing.Size(99, 20);
            this.checkEventTVD.TabIndex = 27;
            this.checkEventTVD.Text = "TVD (mKB) :";
            this.checkEventTVD.UseVisualStyleBackColor = true;
            // 
            // textEventMD
            // 
            this.textEventMD.BackColor = System.Drawing.Color.White;
            this.textEventMD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textEventMD.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEventMD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.textEventMD.Location = new System.Drawing.Point(606, 292);
            this.textEventMD.Name = "textEventMD";
            this.textEventMD.ReadOnly = true;
            this.textEventMD.Size = new System.Drawing.Size(116, 16);
            this.textEventMD.TabIndex = 20;
            this.textEventMD.TextChanged += new System.EventHandler(this.textEventMD_TextChanged);
            // 
            // checkEventMD
            // 
            this.checkEventMD.AutoSize = true;
            this.checkEventMD.Enabled = false;
            this.checkEventMD.Location = new System.Drawing.Point(462, 291);
            this.checkEventMD.Name = "checkEventMD";
            this.checkEventMD.Size = new System.Drawing.Size(54, 20);
            this.checkEventMD.TabIndex = 18;
        }
    }
}
