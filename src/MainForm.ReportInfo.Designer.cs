using System;
using System.IO.Ports;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Drawing.Imaging;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
namespace Dashboard_Professional
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Lays out the well, test and perforation tabs; Calculate buttons start disabled.
		/// </summary>
		private void InitializeComponentPart3()
		{
			this.labelWellInnerCasing.Location = new Point(363, 195);
			this.labelWellInnerCasing.Name = "labelWellInnerCasing";
			this.labelWellInnerCasing.Size = new Size(89, 16);
			this.labelWellInnerCasing.TabIndex = 144;
			this.labelWellInnerCasing.Text = "Inner Casing :";
			this.textWellUWI.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellUWI.BorderStyle = BorderStyle.None;
			this.textWellUWI.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellUWI.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellUWI.Location = new Point(135, 80);
			this.textWellUWI.Name = "textWellUWI";
			this.textWellUWI.Size = new Size(177, 16);
			this.textWellUWI.TabIndex = 3;
			this.textWellInnerCasing.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellInnerCasing.BorderStyle = BorderStyle.None;
			this.textWellInnerCasing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellInnerCasing.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellInnerCasing.Location = new Point(468, 195);
			this.textWellInnerCasing.Name = "textWellInnerCasing";
			this.textWellInnerCasing.Size = new Size(140, 16);
			this.textWellInnerCasing.TabIndex = 21;
			this.labelWellUWI.AutoSize = true;
			this.labelWellUWI.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellUWI.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellUWI.Location = new Point(9, 80);
			this.labelWellUWI.Name = "labelWellUWI";
			this.labelWellUWI.Size = new Size(41, 16);
			this.labelWellUWI.TabIndex = 100;
			this.labelWellUWI.Text = "UWI :";
			this.labelWellOuterTubing.AutoSize = true;
			this.labelWellOuterTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellOuterTubing.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellOuterTubing.Location = new Point(363, 225);
			this.labelWellOuterTubing.Name = "labelWellOuterTubing";
			this.labelWellOuterTubing.Size = new Size(92, 16);
			this.labelWellOuterTubing.TabIndex = 142;
			this.labelWellOuterTubing.Text = "Outer Tubing :";
			this.textWellField.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellField.BorderStyle = BorderStyle.None;
			this.textWellField.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellField.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellField.Location = new Point(135, 102);
			this.textWellField.Name = "textWellField";
			this.textWellField.Size = new Size(177, 16);
			this.textWellField.TabIndex = 4;
			this.textWellOuterTubing.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellOuterTubing.BorderStyle = BorderStyle.None;
			this.textWellOuterTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellOuterTubing.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellOuterTubing.Location = new Point(468, 225);
			this.textWellOuterTubing.Name = "textWellOuterTubing";
			this.textWellOuterTubing.Size = new Size(140, 16);
			this.textWellOuterTubing.TabIndex = 23;
			this.labelWellField.AutoSize = true;
			this.labelWellField.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellField.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellField.Location = new Point(9, 102);
			this.labelWellField.Name = "labelWellField";
			this.labelWellField.Size = new Size(44, 16);
			this.labelWellField.TabIndex = 102;
			this.labelWellField.Text = "Field :";
			this.labelWellInnerTubing.AutoSize = true;
			this.labelWellInnerTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellInnerTubing.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellInnerTubing.Location = new Point(363, 165);
			this.labelWellInnerTubing.Name = "labelWellInnerTubing";
			this.labelWellInnerTubing.Size = new Size(90, 16);
			this.labelWellInnerTubing.TabIndex = 140;
			this.labelWellInnerTubing.Text = "Inner Tubing :";
			this.textWellFormation.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellFormation.BorderStyle = BorderStyle.None;
			this.textWellFormation.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellFormation.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellFormation.Location = new Point(135, 124);
			this.textWellFormation.Name = "textWellFormation";
			this.textWellFormation.Size = new Size(177, 16);
			this.textWellFormation.TabIndex = 5;
			this.textWellInnerTubing.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellInnerTubing.BorderStyle = BorderStyle.None;
			this.textWellInnerTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellInnerTubing.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellInnerTubing.Location = new Point(468, 165);
			this.textWellInnerTubing.Name = "textWellInnerTubing";
			this.textWellInnerTubing.Size = new Size(140, 16);
			this.textWellInnerTubing.TabIndex = 19;
			this.labelWellFormation.AutoSize = true;
			this.labelWellFormation.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellFormation.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellFormation.Location = new Point(9, 124);
			this.labelWellFormation.Name = "labelWellFormation";
			this.labelWellFormation.Size = new Size(75, 16);
			this.labelWellFormation.TabIndex = 104;
			this.labelWellFormation.Text = "Formation :";
			this.labelWellGL.AutoSize = true;
			this.labelWellGL.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellGL.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellGL.Location = new Point(9, 231);
			this.labelWellGL.Name = "labelWellGL";
			this.labelWellGL.Size = new Size(86, 16);
			this.labelWellGL.TabIndex = 138;
			this.labelWellGL.Text = "GL Elevation :";
			this.textWellLicense.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellLicense.BorderStyle = BorderStyle.None;
			this.textWellLicense.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellLicense.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellLicense.Location = new Point(135, 146);
			this.textWellLicense.Name = "textWellLicense";
			this.textWellLicense.Size = new Size(177, 16);
			this.textWellLicense.TabIndex = 6;
			this.textWellGL.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellGL.BorderStyle = BorderStyle.None;
			this.textWellGL.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellGL.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellGL.Location = new Point(135, 231);
			this.textWellGL.Name = "textWellGL";
			this.textWellGL.Size = new Size(113, 16);
			this.textWellGL.TabIndex = 12;
			this.textWellGL.TextChanged += this.textWellGL_TextChanged;
			this.labelWellLicense.AutoSize = true;
			this.labelWellLicense.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellLicense.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellLicense.Location = new Point(9, 146);
			this.labelWellLicense.Name = "labelWellLicense";
			this.labelWellLicense.Size = new Size(82, 16);
			this.labelWellLicense.TabIndex = 123;
			this.labelWellLicense.Text = "Licence No. :";
			this.labelWellCF.AutoSize = true;
			this.labelWellCF.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellCF.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellCF.Location = new Point(9, 201);
			this.labelWellCF.Name = "labelWellCF";
			this.labelWellCF.Size = new Size(87, 16);
			this.labelWellCF.TabIndex = 136;
			this.labelWellCF.Text = "CF Elevation :";
			this.labelWellType.AutoSize = true;
			this.labelWellType.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellType.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellType.Location = new Point(363, 44);
			this.labelWellType.Name = "labelWellType";
			this.labelWellType.Size = new Size(74, 16);
			this.labelWellType.TabIndex = 127;
			this.labelWellType.Text = "Well Type :";
			this.labelWellDrill.AutoSize = true;
			this.labelWellDrill.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellDrill.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellDrill.Location = new Point(363, 104);
			this.labelWellDrill.Name = "labelWellDrill";
			this.labelWellDrill.Size = new Size(80, 16);
			this.labelWellDrill.TabIndex = 125;
			this.labelWellDrill.Text = "Drilling Leg :";
			this.labelWellStatus.AutoSize = true;
			this.labelWellStatus.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellStatus.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellStatus.Location = new Point(363, 14);
			this.labelWellStatus.Name = "labelWellStatus";
			this.labelWellStatus.Size = new Size(53, 16);
			this.labelWellStatus.TabIndex = 128;
			this.labelWellStatus.Text = "Status :";
			this.textWellCF.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellCF.BorderStyle = BorderStyle.None;
			this.textWellCF.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellCF.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellCF.Location = new Point(135, 201);
			this.textWellCF.Name = "textWellCF";
			this.textWellCF.Size = new Size(113, 16);
			this.textWellCF.TabIndex = 10;
			this.textWellCF.TextChanged += this.textWellCF_TextChanged;
			this.comboWellStatus.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellStatus.Enabled = false;
			this.comboWellStatus.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellStatus.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellStatus.FormattingEnabled = true;
			this.comboWellStatus.Items.AddRange(new object[]
			{
				"Oil",
				"Gas",
				"Water",
				"Crude Bitumen"
			});
			this.comboWellStatus.Location = new Point(468, 11);
			this.comboWellStatus.Name = "comboWellStatus";
			this.comboWellStatus.Size = new Size(204, 24);
			this.comboWellStatus.TabIndex = 13;
			this.labelWellPacker.AutoSize = true;
			this.labelWellPacker.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellPacker.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellPacker.Location = new Point(363, 134);
			this.labelWellPacker.Name = "labelWellPacker";
			this.labelWellPacker.Size = new Size(55, 16);
			this.labelWellPacker.TabIndex = 106;
			this.labelWellPacker.Text = "Packer :";
			this.comboWellType.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellType.Enabled = false;
			this.comboWellType.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellType.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellType.FormattingEnabled = true;
			this.comboWellType.Items.AddRange(new object[]
			{
				"Vertical",
				"Deviated",
				"Horizontal"
			});
			this.comboWellType.Location = new Point(468, 41);
			this.comboWellType.Name = "comboWellType";
			this.comboWellType.Size = new Size(204, 24);
			this.comboWellType.TabIndex = 14;
			this.labelWellKB.AutoSize = true;
			this.labelWellKB.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellKB.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellKB.Location = new Point(9, 171);
			this.labelWellKB.Name = "labelWellKB";
			this.labelWellKB.Size = new Size(86, 16);
			this.labelWellKB.TabIndex = 134;
			this.labelWellKB.Text = "KB Elevation :";
			this.comboWellDrill.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellDrill.Enabled = false;
			this.comboWellDrill.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellDrill.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellDrill.FormattingEnabled = true;
			this.comboWellDrill.Items.AddRange(new object[]
			{
				"01",
				"02",
				"03",
				"04",
				"05",
				"06",
				"07",
				"08",
				"09"
			});
			this.comboWellDrill.Location = new Point(468, 101);
			this.comboWellDrill.Name = "comboWellDrill";
			this.comboWellDrill.Size = new Size(204, 24);
			this.comboWellDrill.TabIndex = 16;
			this.labelWellFlow.AutoSize = true;
			this.labelWellFlow.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellFlow.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellFlow.Location = new Point(363, 74);
			this.labelWellFlow.Name = "labelWellFlow";
			this.labelWellFlow.Size = new Size(73, 16);
			this.labelWellFlow.TabIndex = 131;
			this.labelWellFlow.Text = "Flow Path :";
			this.textWellKB.BackColor = Color.FromArgb(200, 200, 167);
			this.textWellKB.BorderStyle = BorderStyle.None;
			this.textWellKB.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textWellKB.ForeColor = Color.FromArgb(180, 0, 0);
			this.textWellKB.Location = new Point(135, 171);
			this.textWellKB.Name = "textWellKB";
			this.textWellKB.Size = new Size(113, 16);
			this.textWellKB.TabIndex = 8;
			this.textWellKB.TextChanged += this.textWellKB_TextChanged;
			this.comboWellPacker.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellPacker.Enabled = false;
			this.comboWellPacker.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellPacker.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellPacker.FormattingEnabled = true;
			this.comboWellPacker.Items.AddRange(new object[]
			{
				"Yes",
				"No"
			});
			this.comboWellPacker.Location = new Point(468, 132);
			this.comboWellPacker.Name = "comboWellPacker";
			this.comboWellPacker.Size = new Size(204, 24);
			this.comboWellPacker.TabIndex = 17;
			this.comboWellFlow.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellFlow.Enabled = false;
			this.comboWellFlow.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellFlow.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellFlow.FormattingEnabled = true;
			this.comboWellFlow.Items.AddRange(new object[]
			{
				"Annular",
				"Casing",
				"Tubing",
				"Both (Casing and Tubing)"
			});
			this.comboWellFlow.Location = new Point(468, 71);
			this.comboWellFlow.Name = "comboWellFlow";
			this.comboWellFlow.Size = new Size(204, 24);
			this.comboWellFlow.TabIndex = 15;
			this.tabPageTestInfo.Controls.Add(this.comboPBTDepthUnit);
			this.tabPageTestInfo.Controls.Add(this.textPBTDepth);
			this.tabPageTestInfo.Controls.Add(this.labelPBTDepth);
			this.tabPageTestInfo.Controls.Add(this.labelTubingDepth);
			this.tabPageTestInfo.Controls.Add(this.textTubingDepth);
			this.tabPageTestInfo.Controls.Add(this.comboTubingDepthUnit);
			this.tabPageTestInfo.Controls.Add(this.labelSerco);
			this.tabPageTestInfo.Controls.Add(this.textSerco);
			this.tabPageTestInfo.Controls.Add(this.comboSurfaceTempUnit);
			this.tabPageTestInfo.Controls.Add(this.labelTestType);
			this.tabPageTestInfo.Controls.Add(this.comboFinalCasingPressUnit);
			this.tabPageTestInfo.Controls.Add(this.textTestType);
			this.tabPageTestInfo.Controls.Add(this.comboFinalTubingPressUnit);
			this.tabPageTestInfo.Controls.Add(this.labelTestPurpose);
			this.tabPageTestInfo.Controls.Add(this.comboInitCasingPressUnit);
			this.tabPageTestInfo.Controls.Add(this.comboH2S);
			this.tabPageTestInfo.Controls.Add(this.comboInitTubingPressUnit);
			this.tabPageTestInfo.Controls.Add(this.labelH2S);
			this.tabPageTestInfo.Controls.Add(this.comboTestPurpose);
			this.tabPageTestInfo.Controls.Add(this.labelSurfaceTemp);
			this.tabPageTestInfo.Controls.Add(this.textSurfaceTemp);
			this.tabPageTestInfo.Controls.Add(this.textInitTubingPress);
			this.tabPageTestInfo.Controls.Add(this.labelFinalCasingPress);
			this.tabPageTestInfo.Controls.Add(this.labelInitTubingPress);
			this.tabPageTestInfo.Controls.Add(this.textFinalCasingPress);
			this.tabPageTestInfo.Controls.Add(this.textInitCasingPress);
			this.tabPageTestInfo.Controls.Add(this.labelFinalTubingPress);
			this.tabPageTestInfo.Controls.Add(this.labelInitCasingPress);
			this.tabPageTestInfo.Controls.Add(this.textFinalTubingPress);
			this.tabPageTestInfo.Controls.Add(this.labelWellTubing);
			this.tabPageTestInfo.Controls.Add(this.comboWellTubing);
			this.tabPageTestInfo.Location = new Point(4, 22);
			this.tabPageTestInfo.Name = "tabPageTestInfo";
			this.tabPageTestInfo.Padding = new Padding(3);
			this.tabPageTestInfo.Size = new Size(680, 272);
			this.tabPageTestInfo.TabIndex = 1;
			this.tabPageTestInfo.Text = "Test Information";
			this.tabPageTestInfo.UseVisualStyleBackColor = true;
			this.comboPBTDepthUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboPBTDepthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboPBTDepthUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboPBTDepthUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboPBTDepthUnit.FormattingEnabled = true;
			this.comboPBTDepthUnit.Items.AddRange(new object[]
			{
				"mKB",
				"mCF",
				"mGL",
				"ftKB",
				"ftCF",
				"ftGL"
			});
			this.comboPBTDepthUnit.Location = new Point(280, 183);
			this.comboPBTDepthUnit.Name = "comboPBTDepthUnit";
			this.comboPBTDepthUnit.Size = new Size(58, 24);
			this.comboPBTDepthUnit.TabIndex = 7;
			this.textPBTDepth.BackColor = Color.FromArgb(200, 200, 167);
			this.textPBTDepth.BorderStyle = BorderStyle.None;
			this.textPBTDepth.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textPBTDepth.ForeColor = Color.FromArgb(180, 0, 0);
			this.textPBTDepth.Location = new Point(177, 186);
			this.textPBTDepth.Name = "textPBTDepth";
			this.textPBTDepth.Size = new Size(88, 16);
			this.textPBTDepth.TabIndex = 8;
			this.labelPBTDepth.AutoSize = true;
			this.labelPBTDepth.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPBTDepth.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelPBTDepth.Location = new Point(11, 186);
			this.labelPBTDepth.Name = "labelPBTDepth";
			this.labelPBTDepth.Size = new Size(141, 16);
			this.labelPBTDepth.TabIndex = 186;
			this.labelPBTDepth.Text = "Plug Back Total Depth :";
			this.labelTubingDepth.AutoSize = true;
			this.labelTubingDepth.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTubingDepth.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTubingDepth.Location = new Point(10, 132);
			this.labelTubingDepth.Name = "labelTubingDepth";
			this.labelTubingDepth.Size = new Size(93, 16);
			this.labelTubingDepth.TabIndex = 185;
			this.labelTubingDepth.Text = "Tubing Depth :";
			this.textTubingDepth.BackColor = Color.FromArgb(200, 200, 167);
			this.textTubingDepth.BorderStyle = BorderStyle.None;
			this.textTubingDepth.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textTubingDepth.ForeColor = Color.FromArgb(180, 0, 0);
			this.textTubingDepth.Location = new Point(178, 132);
			this.textTubingDepth.Name = "textTubingDepth";
			this.textTubingDepth.Size = new Size(88, 16);
			this.textTubingDepth.TabIndex = 5;
			this.comboTubingDepthUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboTubingDepthUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboTubingDepthUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboTubingDepthUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboTubingDepthUnit.FormattingEnabled = true;
			this.comboTubingDepthUnit.Items.AddRange(new object[]
			{
				"mKB",
				"mCF",
				"mGL",
				"ftKB",
				"ftCF",
				"ftGL"
			});
			this.comboTubingDepthUnit.Location = new Point(279, 129);
			this.comboTubingDepthUnit.Name = "comboTubingDepthUnit";
			this.comboTubingDepthUnit.Size = new Size(58, 24);
			this.comboTubingDepthUnit.TabIndex = 4;
			this.labelSerco.AutoSize = true;
			this.labelSerco.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelSerco.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelSerco.Location = new Point(11, 159);
			this.labelSerco.Name = "labelSerco";
			this.labelSerco.Size = new Size(149, 16);
			this.labelSerco.TabIndex = 178;
			this.labelSerco.Text = "Service Company Code :";
			this.textSerco.BackColor = Color.FromArgb(200, 200, 167);
			this.textSerco.BorderStyle = BorderStyle.None;
			this.textSerco.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textSerco.ForeColor = Color.FromArgb(180, 0, 0);
			this.textSerco.Location = new Point(178, 159);
			this.textSerco.Name = "textSerco";
			this.textSerco.Size = new Size(160, 16);
			this.textSerco.TabIndex = 6;
			this.comboSurfaceTempUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboSurfaceTempUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSurfaceTempUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboSurfaceTempUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboSurfaceTempUnit.FormattingEnabled = true;
			this.comboSurfaceTempUnit.Items.AddRange(new object[]
			{
				"°C",
				"°F",
				"K"
			});
			this.comboSurfaceTempUnit.Location = new Point(608, 189);
			this.comboSurfaceTempUnit.Name = "comboSurfaceTempUnit";
			this.comboSurfaceTempUnit.Size = new Size(58, 24);
			this.comboSurfaceTempUnit.TabIndex = 17;
			this.labelTestType.AutoSize = true;
			this.labelTestType.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTestType.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTestType.Location = new Point(11, 17);
			this.labelTestType.Name = "labelTestType";
			this.labelTestType.Size = new Size(74, 16);
			this.labelTestType.TabIndex = 140;
			this.labelTestType.Text = "Test Type :";
			this.comboFinalCasingPressUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboFinalCasingPressUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFinalCasingPressUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboFinalCasingPressUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboFinalCasingPressUnit.FormattingEnabled = true;
			this.comboFinalCasingPressUnit.Items.AddRange(new object[]
			{
				"psi(A)",
				"kPa(A)",
				"atm(A)",
				"at(A)",
				"mbar(A)",
				"bar(A)",
				"torr(A)",
				"psi(G)",
				"kPa(G)",
				"atm(G)",
				"at(G)",
				"mbar(G)",
				"bar(G)",
				"torr(G)"
			});
			this.comboFinalCasingPressUnit.Location = new Point(608, 159);
			this.comboFinalCasingPressUnit.Name = "comboFinalCasingPressUnit";
			this.comboFinalCasingPressUnit.Size = new Size(58, 24);
			this.comboFinalCasingPressUnit.TabIndex = 15;
			this.textTestType.BackColor = Color.FromArgb(200, 200, 167);
			this.textTestType.BorderStyle = BorderStyle.None;
			this.textTestType.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textTestType.ForeColor = Color.FromArgb(180, 0, 0);
			this.textTestType.Location = new Point(178, 17);
			this.textTestType.Name = "textTestType";
			this.textTestType.Size = new Size(419, 16);
			this.textTestType.TabIndex = 0;
			this.comboFinalTubingPressUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboFinalTubingPressUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboFinalTubingPressUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboFinalTubingPressUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboFinalTubingPressUnit.FormattingEnabled = true;
			this.comboFinalTubingPressUnit.Items.AddRange(new object[]
			{
				"psi(A)",
				"kPa(A)",
				"atm(A)",
				"at(A)",
				"mbar(A)",
				"bar(A)",
				"torr(A)",
				"psi(G)",
				"kPa(G)",
				"atm(G)",
				"at(G)",
				"mbar(G)",
				"bar(G)",
				"torr(G)"
			});
			this.comboFinalTubingPressUnit.Location = new Point(608, 129);
			this.comboFinalTubingPressUnit.Name = "comboFinalTubingPressUnit";
			this.comboFinalTubingPressUnit.Size = new Size(58, 24);
			this.comboFinalTubingPressUnit.TabIndex = 13;
			this.labelTestPurpose.AutoSize = true;
			this.labelTestPurpose.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTestPurpose.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTestPurpose.Location = new Point(11, 44);
			this.labelTestPurpose.Name = "labelTestPurpose";
			this.labelTestPurpose.Size = new Size(92, 16);
			this.labelTestPurpose.TabIndex = 142;
			this.labelTestPurpose.Text = "Test Purpose :";
			this.comboInitCasingPressUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboInitCasingPressUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboInitCasingPressUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboInitCasingPressUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboInitCasingPressUnit.FormattingEnabled = true;
			this.comboInitCasingPressUnit.Items.AddRange(new object[]
			{
				"psi(A)",
				"kPa(A)",
				"atm(A)",
				"at(A)",
				"mbar(A)",
				"bar(A)",
				"torr(A)",
				"psi(G)",
				"kPa(G)",
				"atm(G)",
				"at(G)",
				"mbar(G)",
				"bar(G)",
				"torr(G)"
			});
			this.comboInitCasingPressUnit.Location = new Point(608, 99);
			this.comboInitCasingPressUnit.Name = "comboInitCasingPressUnit";
			this.comboInitCasingPressUnit.Size = new Size(58, 24);
			this.comboInitCasingPressUnit.TabIndex = 11;
			this.comboH2S.BackColor = Color.FromArgb(200, 200, 167);
			this.comboH2S.Enabled = false;
			this.comboH2S.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboH2S.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboH2S.FormattingEnabled = true;
			this.comboH2S.Items.AddRange(new object[]
			{
				"Yes",
				"No"
			});
			this.comboH2S.Location = new Point(178, 69);
			this.comboH2S.Name = "comboH2S";
			this.comboH2S.Size = new Size(159, 24);
			this.comboH2S.TabIndex = 2;
			this.comboInitTubingPressUnit.BackColor = Color.FromArgb(200, 200, 167);
			this.comboInitTubingPressUnit.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboInitTubingPressUnit.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboInitTubingPressUnit.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboInitTubingPressUnit.FormattingEnabled = true;
			this.comboInitTubingPressUnit.Items.AddRange(new object[]
			{
				"psi(A)",
				"kPa(A)",
				"atm(A)",
				"at(A)",
				"mbar(A)",
				"bar(A)",
				"torr(A)",
				"psi(G)",
				"kPa(G)",
				"atm(G)",
				"at(G)",
				"mbar(G)",
				"bar(G)",
				"torr(G)"
			});
			this.comboInitTubingPressUnit.Location = new Point(608, 69);
			this.comboInitTubingPressUnit.Name = "comboInitTubingPressUnit";
			this.comboInitTubingPressUnit.Size = new Size(58, 24);
			this.comboInitTubingPressUnit.TabIndex = 9;
			this.labelH2S.AutoSize = true;
			this.labelH2S.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelH2S.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelH2S.Location = new Point(11, 72);
			this.labelH2S.Name = "labelH2S";
			this.labelH2S.Size = new Size(40, 16);
			this.labelH2S.TabIndex = 143;
			this.labelH2S.Text = "H2S :";
			this.comboTestPurpose.BackColor = Color.FromArgb(200, 200, 167);
			this.comboTestPurpose.Enabled = false;
			this.comboTestPurpose.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboTestPurpose.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboTestPurpose.FormattingEnabled = true;
			this.comboTestPurpose.Items.AddRange(new object[]
			{
				"Initial Test",
				"Annual Pressure",
				"Other"
			});
			this.comboTestPurpose.Location = new Point(177, 39);
			this.comboTestPurpose.Name = "comboTestPurpose";
			this.comboTestPurpose.Size = new Size(419, 24);
			this.comboTestPurpose.TabIndex = 1;
			this.labelSurfaceTemp.AutoSize = true;
			this.labelSurfaceTemp.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelSurfaceTemp.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelSurfaceTemp.Location = new Point(358, 192);
			this.labelSurfaceTemp.Name = "labelSurfaceTemp";
			this.labelSurfaceTemp.Size = new Size(140, 16);
			this.labelSurfaceTemp.TabIndex = 163;
			this.labelSurfaceTemp.Text = "Surface Temperature :";
			this.textSurfaceTemp.BackColor = Color.FromArgb(200, 200, 167);
			this.textSurfaceTemp.BorderStyle = BorderStyle.None;
			this.textSurfaceTemp.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textSurfaceTemp.ForeColor = Color.FromArgb(180, 0, 0);
			this.textSurfaceTemp.Location = new Point(509, 192);
			this.textSurfaceTemp.Name = "textSurfaceTemp";
			this.textSurfaceTemp.Size = new Size(88, 16);
			this.textSurfaceTemp.TabIndex = 18;
			this.textInitTubingPress.BackColor = Color.FromArgb(200, 200, 167);
			this.textInitTubingPress.BorderStyle = BorderStyle.None;
			this.textInitTubingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textInitTubingPress.ForeColor = Color.FromArgb(180, 0, 0);
			this.textInitTubingPress.Location = new Point(509, 72);
			this.textInitTubingPress.Name = "textInitTubingPress";
			this.textInitTubingPress.Size = new Size(88, 16);
			this.textInitTubingPress.TabIndex = 10;
			this.labelFinalCasingPress.AutoSize = true;
			this.labelFinalCasingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelFinalCasingPress.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelFinalCasingPress.Location = new Point(358, 162);
			this.labelFinalCasingPress.Name = "labelFinalCasingPress";
			this.labelFinalCasingPress.Size = new Size(140, 16);
			this.labelFinalCasingPress.TabIndex = 161;
			this.labelFinalCasingPress.Text = "Final Casing Pressure :";
			this.labelInitTubingPress.AutoSize = true;
			this.labelInitTubingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelInitTubingPress.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelInitTubingPress.Location = new Point(358, 72);
			this.labelInitTubingPress.Name = "labelInitTubingPress";
			this.labelInitTubingPress.Size = new Size(145, 16);
			this.labelInitTubingPress.TabIndex = 155;
			this.labelInitTubingPress.Text = "Initial Tubing Pressure :";
			this.textFinalCasingPress.BackColor = Color.FromArgb(200, 200, 167);
			this.textFinalCasingPress.BorderStyle = BorderStyle.None;
			this.textFinalCasingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textFinalCasingPress.ForeColor = Color.FromArgb(180, 0, 0);
			this.textFinalCasingPress.Location = new Point(509, 162);
			this.textFinalCasingPress.Name = "textFinalCasingPress";
			this.textFinalCasingPress.Size = new Size(88, 16);
			this.textFinalCasingPress.TabIndex = 16;
			this.textInitCasingPress.BackColor = Color.FromArgb(200, 200, 167);
			this.textInitCasingPress.BorderStyle = BorderStyle.None;
			this.textInitCasingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textInitCasingPress.ForeColor = Color.FromArgb(180, 0, 0);
			this.textInitCasingPress.Location = new Point(509, 102);
			this.textInitCasingPress.Name = "textInitCasingPress";
			this.textInitCasingPress.Size = new Size(88, 16);
			this.textInitCasingPress.TabIndex = 12;
			this.labelFinalTubingPress.AutoSize = true;
			this.labelFinalTubingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelFinalTubingPress.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelFinalTubingPress.Location = new Point(358, 132);
			this.labelFinalTubingPress.Name = "labelFinalTubingPress";
			this.labelFinalTubingPress.Size = new Size(141, 16);
			this.labelFinalTubingPress.TabIndex = 159;
			this.labelFinalTubingPress.Text = "Final Tubing Pressure :";
			this.labelInitCasingPress.AutoSize = true;
			this.labelInitCasingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelInitCasingPress.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelInitCasingPress.Location = new Point(358, 102);
			this.labelInitCasingPress.Name = "labelInitCasingPress";
			this.labelInitCasingPress.Size = new Size(144, 16);
			this.labelInitCasingPress.TabIndex = 157;
			this.labelInitCasingPress.Text = "Initial Casing Pressure :";
			this.textFinalTubingPress.BackColor = Color.FromArgb(200, 200, 167);
			this.textFinalTubingPress.BorderStyle = BorderStyle.None;
			this.textFinalTubingPress.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textFinalTubingPress.ForeColor = Color.FromArgb(180, 0, 0);
			this.textFinalTubingPress.Location = new Point(509, 132);
			this.textFinalTubingPress.Name = "textFinalTubingPress";
			this.textFinalTubingPress.Size = new Size(88, 16);
			this.textFinalTubingPress.TabIndex = 14;
			this.labelWellTubing.AutoSize = true;
			this.labelWellTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelWellTubing.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelWellTubing.Location = new Point(11, 102);
			this.labelWellTubing.Name = "labelWellTubing";
			this.labelWellTubing.Size = new Size(99, 16);
			this.labelWellTubing.TabIndex = 108;
			this.labelWellTubing.Text = "Tubing in Well :";
			this.comboWellTubing.BackColor = Color.FromArgb(200, 200, 167);
			this.comboWellTubing.Enabled = false;
			this.comboWellTubing.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboWellTubing.ForeColor = Color.FromArgb(180, 0, 0);
			this.comboWellTubing.FormattingEnabled = true;
			this.comboWellTubing.Items.AddRange(new object[]
			{
				"Yes",
				"No"
			});
			this.comboWellTubing.Location = new Point(178, 99);
			this.comboWellTubing.Name = "comboWellTubing";
			this.comboWellTubing.Size = new Size(160, 24);
			this.comboWellTubing.TabIndex = 3;
			this.tabPageProdInt.Controls.Add(this.groupProdIntBase);
			this.tabPageProdInt.Controls.Add(this.groupProdIntTop);
			this.tabPageProdInt.Controls.Add(this.labelAddEvent);
			this.tabPageProdInt.Controls.Add(this.labelDelCancelProdInt);
			this.tabPageProdInt.Controls.Add(this.labelEditSaveProdInt);
			this.tabPageProdInt.Controls.Add(this.dataGridViewProdInt);
			this.tabPageProdInt.Controls.Add(this.buttonAddProdInt);
			this.tabPageProdInt.Controls.Add(this.buttonDelCancelProdInt);
			this.tabPageProdInt.Controls.Add(this.buttonEditSaveProdInt);
			this.tabPageProdInt.Location = new Point(4, 22);
			this.tabPageProdInt.Name = "tabPageProdInt";
			this.tabPageProdInt.Padding = new Padding(3);
			this.tabPageProdInt.Size = new Size(680, 272);
			this.tabPageProdInt.TabIndex = 3;
			this.tabPageProdInt.Text = "Perforation(s)";
			this.tabPageProdInt.UseVisualStyleBackColor = true;
			this.groupProdIntBase.Controls.Add(this.labelBaseTVD);
			this.groupProdIntBase.Controls.Add(this.labelBaseMD);
			this.groupProdIntBase.Controls.Add(this.label5);
			this.groupProdIntBase.Controls.Add(this.buttonBaseTVDCalc);
			this.groupProdIntBase.Controls.Add(this.labelBaseMD1);
			this.groupProdIntBase.Controls.Add(this.textBaseMD1);
			this.groupProdIntBase.Controls.Add(this.labelBaseMD2);
			this.groupProdIntBase.Controls.Add(this.textBaseTVD);
			this.groupProdIntBase.Controls.Add(this.textBaseMD2);
			this.groupProdIntBase.Controls.Add(this.textBaseMD);
			this.groupProdIntBase.Controls.Add(this.labelBaseTVD1);
			this.groupProdIntBase.Controls.Add(this.textBaseTVD2);
			this.groupProdIntBase.Controls.Add(this.textBaseTVD1);
			this.groupProdIntBase.Controls.Add(this.labelBaseTVD2);
			this.groupProdIntBase.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupProdIntBase.ForeColor = Color.FromArgb(64, 64, 64);
			this.groupProdIntBase.Location = new Point(213, 138);
			this.groupProdIntBase.Name = "groupProdIntBase";
			this.groupProdIntBase.Size = new Size(461, 132);
			this.groupProdIntBase.TabIndex = 203;
			this.groupProdIntBase.TabStop = false;
			this.groupProdIntBase.Text = "Bottom Value";
			this.labelBaseTVD.AutoSize = true;
			this.labelBaseTVD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseTVD.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseTVD.Location = new Point(21, 112);
			this.labelBaseTVD.Name = "labelBaseTVD";
			this.labelBaseTVD.Size = new Size(80, 16);
			this.labelBaseTVD.TabIndex = 201;
			this.labelBaseTVD.Text = "TVD (mKB) :";
			this.labelBaseMD.AutoSize = true;
			this.labelBaseMD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseMD.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseMD.Location = new Point(22, 14);
			this.labelBaseMD.Name = "labelBaseMD";
			this.labelBaseMD.Size = new Size(35, 16);
			this.labelBaseMD.TabIndex = 200;
			this.labelBaseMD.Text = "MD :";
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Tahoma", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.label5.ForeColor = Color.FromArgb(64, 64, 64);
			this.label5.Location = new Point(19, 41);
			this.label5.Name = "label5";
			this.label5.Size = new Size(93, 16);
			this.label5.TabIndex = 195;
			this.label5.Text = "TVD Calculator";
			this.buttonBaseTVDCalc.Enabled = false;
			this.buttonBaseTVDCalc.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonBaseTVDCalc.Location = new Point(353, 74);
			this.buttonBaseTVDCalc.Name = "buttonBaseTVDCalc";
			this.buttonBaseTVDCalc.Size = new Size(73, 23);
			this.buttonBaseTVDCalc.TabIndex = 14;
			this.buttonBaseTVDCalc.Text = "Calculate";
			this.buttonBaseTVDCalc.UseVisualStyleBackColor = true;
			this.buttonBaseTVDCalc.Click += this.buttonBaseTVDCalc_Click;
			this.labelBaseMD1.AutoSize = true;
			this.labelBaseMD1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseMD1.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseMD1.Location = new Point(21, 68);
			this.labelBaseMD1.Name = "labelBaseMD1";
			this.labelBaseMD1.Size = new Size(61, 16);
			this.labelBaseMD1.TabIndex = 196;
			this.labelBaseMD1.Text = "MD Top :";
			this.textBaseMD1.BackColor = Color.White;
			this.textBaseMD1.BorderStyle = BorderStyle.None;
			this.textBaseMD1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseMD1.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseMD1.Location = new Point(88, 68);
			this.textBaseMD1.Name = "textBaseMD1";
			this.textBaseMD1.ReadOnly = true;
			this.textBaseMD1.Size = new Size(89, 16);
			this.textBaseMD1.TabIndex = 10;
			this.labelBaseMD2.AutoSize = true;
			this.labelBaseMD2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseMD2.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseMD2.Location = new Point(21, 90);
			this.labelBaseMD2.Name = "labelBaseMD2";
			this.labelBaseMD2.Size = new Size(57, 16);
			this.labelBaseMD2.TabIndex = 197;
			this.labelBaseMD2.Text = "MD Bot :";
			this.textBaseTVD.BackColor = Color.White;
			this.textBaseTVD.BorderStyle = BorderStyle.None;
			this.textBaseTVD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseTVD.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseTVD.Location = new Point(110, 112);
			this.textBaseTVD.Name = "textBaseTVD";
			this.textBaseTVD.ReadOnly = true;
			this.textBaseTVD.Size = new Size(152, 16);
			this.textBaseTVD.TabIndex = 15;
			this.textBaseMD2.BackColor = Color.White;
			this.textBaseMD2.BorderStyle = BorderStyle.None;
			this.textBaseMD2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseMD2.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseMD2.Location = new Point(88, 90);
			this.textBaseMD2.Name = "textBaseMD2";
			this.textBaseMD2.ReadOnly = true;
			this.textBaseMD2.Size = new Size(89, 16);
			this.textBaseMD2.TabIndex = 12;
			this.textBaseMD.BackColor = Color.White;
			this.textBaseMD.BorderStyle = BorderStyle.None;
			this.textBaseMD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseMD.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseMD.Location = new Point(111, 14);
			this.textBaseMD.Name = "textBaseMD";
			this.textBaseMD.ReadOnly = true;
			this.textBaseMD.Size = new Size(152, 16);
			this.textBaseMD.TabIndex = 9;
			this.textBaseMD.TextChanged += this.textBaseMD_TextChanged;
			this.labelBaseTVD1.AutoSize = true;
			this.labelBaseTVD1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseTVD1.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseTVD1.Location = new Point(183, 68);
			this.labelBaseTVD1.Name = "labelBaseTVD1";
			this.labelBaseTVD1.Size = new Size(67, 16);
			this.labelBaseTVD1.TabIndex = 198;
			this.labelBaseTVD1.Text = "TVD Top :";
			this.textBaseTVD2.BackColor = Color.White;
			this.textBaseTVD2.BorderStyle = BorderStyle.None;
			this.textBaseTVD2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseTVD2.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseTVD2.Location = new Point(256, 90);
			this.textBaseTVD2.Name = "textBaseTVD2";
			this.textBaseTVD2.ReadOnly = true;
			this.textBaseTVD2.Size = new Size(90, 16);
			this.textBaseTVD2.TabIndex = 13;
			this.textBaseTVD1.BackColor = Color.White;
			this.textBaseTVD1.BorderStyle = BorderStyle.None;
			this.textBaseTVD1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.textBaseTVD1.ForeColor = Color.FromArgb(180, 0, 0);
			this.textBaseTVD1.Location = new Point(256, 68);
			this.textBaseTVD1.Name = "textBaseTVD1";
			this.textBaseTVD1.ReadOnly = true;
			this.textBaseTVD1.Size = new Size(90, 16);
			this.textBaseTVD1.TabIndex = 11;
			this.labelBaseTVD2.AutoSize = true;
			this.labelBaseTVD2.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelBaseTVD2.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelBaseTVD2.Location = new Point(183, 90);
			this.labelBaseTVD2.Name = "labelBaseTVD2";
			this.labelBaseTVD2.Size = new Size(63, 16);
			this.labelBaseTVD2.TabIndex = 199;
			this.labelBaseTVD2.Text = "TVD Bot :";
			this.groupProdIntTop.Controls.Add(this.labelTopTVD);
			this.groupProdIntTop.Controls.Add(this.labelTopMD);
			this.groupProdIntTop.Controls.Add(this.labellabelTopTVDCalc);
			this.groupProdIntTop.Controls.Add(this.buttonTopTVDCalc);
			this.groupProdIntTop.Controls.Add(this.labelTopMD1);
			this.groupProdIntTop.Controls.Add(this.comboTVDCalcUnit);
			this.groupProdIntTop.Controls.Add(this.textTopMD1);
			this.groupProdIntTop.Controls.Add(this.comboMDUnit);
			this.groupProdIntTop.Controls.Add(this.labelTopMD2);
			this.groupProdIntTop.Controls.Add(this.textTopTVD);
			this.groupProdIntTop.Controls.Add(this.textTopMD2);
			this.groupProdIntTop.Controls.Add(this.textTopMD);
			this.groupProdIntTop.Controls.Add(this.labelTopTVD1);
			this.groupProdIntTop.Controls.Add(this.textTopTVD2);
			this.groupProdIntTop.Controls.Add(this.textTopTVD1);
			this.groupProdIntTop.Controls.Add(this.labelTopTVD2);
			this.groupProdIntTop.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupProdIntTop.ForeColor = Color.FromArgb(64, 64, 64);
			this.groupProdIntTop.Location = new Point(213, 7);
			this.groupProdIntTop.Name = "groupProdIntTop";
			this.groupProdIntTop.Size = new Size(461, 132);
			this.groupProdIntTop.TabIndex = 202;
			this.groupProdIntTop.TabStop = false;
			this.groupProdIntTop.Text = "Top Value";
			this.labelTopTVD.AutoSize = true;
			this.labelTopTVD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTopTVD.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTopTVD.Location = new Point(21, 112);
			this.labelTopTVD.Name = "labelTopTVD";
			this.labelTopTVD.Size = new Size(80, 16);
			this.labelTopTVD.TabIndex = 201;
			this.labelTopTVD.Text = "TVD (mKB) :";
			this.labelTopMD.AutoSize = true;
			this.labelTopMD.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTopMD.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTopMD.Location = new Point(22, 14);
			this.labelTopMD.Name = "labelTopMD";
			this.labelTopMD.Size = new Size(35, 16);
			this.labelTopMD.TabIndex = 200;
			this.labelTopMD.Text = "MD :";
			this.labellabelTopTVDCalc.AutoSize = true;
			this.labellabelTopTVDCalc.Font = new Font("Tahoma", 9.75f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.labellabelTopTVDCalc.ForeColor = Color.FromArgb(64, 64, 64);
			this.labellabelTopTVDCalc.Location = new Point(19, 41);
			this.labellabelTopTVDCalc.Name = "labellabelTopTVDCalc";
			this.labellabelTopTVDCalc.Size = new Size(93, 16);
			this.labellabelTopTVDCalc.TabIndex = 195;
			this.labellabelTopTVDCalc.Text = "TVD Calculator";
			this.buttonTopTVDCalc.Enabled = false;
			this.buttonTopTVDCalc.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.buttonTopTVDCalc.Location = new Point(353, 74);
			this.buttonTopTVDCalc.Name = "buttonTopTVDCalc";
			this.buttonTopTVDCalc.Size = new Size(73, 23);
			this.buttonTopTVDCalc.TabIndex = 0;
			this.buttonTopTVDCalc.Text = "Calculate";
			this.buttonTopTVDCalc.UseVisualStyleBackColor = true;
			this.buttonTopTVDCalc.Click += this.buttonTopTVDCalc_Click;
			this.labelTopMD1.AutoSize = true;
			this.labelTopMD1.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTopMD1.ForeColor = Color.FromArgb(64, 64, 64);
			this.labelTopMD1.Location = new Point(21, 68);
			this.labelTopMD1.Name = "labelTopMD1";
			this.labelTopMD1.Size = new Size(61, 16);
		}
	}
}
