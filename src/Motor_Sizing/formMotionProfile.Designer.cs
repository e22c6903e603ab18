using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Motor_Sizing
{
    public partial class formMotionProfile : Form
    {
        #region TEXT RESOURCES
        private class TextResources
        {
            public const string WarningQuickSetupOkay =
                "The Quick Setup is correct.";
            public const string WarningDataInput =
                "Inconsistencies with data input:\n\r\n\r";
            public const string WarningCode1_AccelDecelTime =
                "Accel./Decel. times must both be zero or both greater than zero.";
            public const string WarningCode2_InsufficientParameters =
                "Insufficient Parameters.";
            public const string WarningCode3_Distance =
                "Distance traveled during Accel/Decel is greater than entered Distance.";
            public const string WarningCode4_TotalTime =
                "Accel plus Decel times are greater than entered Total Time.";
            public const string WarningCode5_EnteredDistance =
                "Entered distance is inconsistent with calculation.";
            public const string WarningAdd1 =
                "\n\r\n\rTo use the auto-calculate feature, set either Max. Velocity, Total Time, or Distance to zero.";
            public const string WarningAdd2 =
                "\n\r\n\rPlease enter any combination of two parameters: Max. Velocity, Total Time, Distance.";
            public const string WarningAdd3 =
                "\n\r\n\rPlease reduce Accel/Decel times or increase Total Time.";
            public const string WarningAdd4 =
                "\n\r\n\rPlease reduce Accel/Decel times or increase Distance.";
        }
        #endregion TEXT RESOURCES

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMotionProfile));
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.toolUnits = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishEngineeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolClearProfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cboMotionMode = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSCurveUnchecked = new System.Windows.Forms.ToolStripButton();
            this.toolSCurveChecked = new System.Windows.Forms.ToolStripButton();
            this.toolSCurveData = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBrakeAppliedChecked = new System.Windows.Forms.ToolStripButton();
            this.toolBrakeAppliedUnchecked = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolHelp = new System.Windows.Forms.ToolStripButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelQuickSetup = new System.Windows.Forms.Panel();
            this.cmdAnalyze = new System.Windows.Forms.Button();
            this.toolStripQuickSetup = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelQuickSetup = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxQuickSetup = new System.Windows.Forms.ToolStripComboBox();
            this.c1flexgridQuickSetup = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1 = new System.Windows.Forms.Panel();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.toolStripVelocityGraph = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolVelAtMotorShaftChecked = new System.Windows.Forms.ToolStripButton();
            this.toolVelAtMotorShaftUnchecked = new System.Windows.Forms.ToolStripButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.c1Chart2 = new C1.Win.C1Chart.C1Chart();
            this.toolStripTorqueGraph = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolIncludeMotorInertiaChecked = new System.Windows.Forms.ToolStripButton();
            this.toolIncludeMotorInertiaUnchecked = new System.Windows.Forms.ToolStripButton();
            this.panelMotionProfile = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lblMotionProfile = new System.Windows.Forms.ToolStripLabel();
            this.c1flexgridMotionProfile = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.toolStripTop.SuspendLayout();
            this.panelQuickSetup.SuspendLayout();
            this.toolStripQuickSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridQuickSetup)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.toolStripVelocityGraph.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).BeginInit();
            this.toolStripTorqueGraph.SuspendLayout();
            this.panelMotionProfile.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMotionProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripTop
            // 
            this.toolStripTop.BackColor = System.Drawing.Color.Transparent;
            this.toolStripTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUnits,
            this.toolStripSeparator7,
            this.toolClearProfile,
            this.toolStripSeparator1,
            this.toolStripLabel5,
            this.cboMotionMode,
            this.toolStripSeparator2,
            this.toolSCurveUnchecked,
            this.toolSCurveChecked,
            this.toolSCurveData,
            this.toolStripLabel3,
            this.toolStripSeparator3,
            this.toolBrakeAppliedChecked,
            this.toolBrakeAppliedUnchecked,
            this.toolStripSeparator4,
            this.toolHelp});
            this.toolStripTop.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripTop.Location = new System.Drawing.Point(0, 0);
            this.toolStripTop.Name = "toolStripTop";
            this.toolStripTop.Size = new System.Drawing.Size(901, 25);
            this.toolStripTop.TabIndex = 0;
            this.toolStripTop.Text = "toolStrip1";
            // 
            // toolUnits
            // 
            this.toolUnits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishEngineeringToolStripMenuItem,
            this.metricToolStripMenuItem,
            this.setupToolStripMenuItem});
            this.toolUnits.Image = ((System.Drawing.Image)(resources.GetObject("toolUnits.Image")));
            this.toolUnits.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolUnits.Name = "toolUnits";
            this.toolUnits.Size = new System.Drawing.Size(64, 22);
            this.toolUnits.Text = "&Units";
            // 
            // englishEngineeringToolStripMenuItem
            // 
            this.englishEngineeringToolStripMenuItem.Name = "englishEngineeringToolStripMenuItem";
            this.englishEngineeringToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.englishEngineeringToolStripMenuItem.Text = "&English Engineering";
            this.englishEngineeringToolStripMenuItem.Click += new System.EventHandler(this.englishEngineeringToolStripMenuItem_Click);
            // 
            // metricToolStripMenuItem
            // 
            this.metricToolStripMenuItem.Name = "metricToolStripMenuItem";
            this.metricToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.metricToolStripMenuItem.Text = "&Metric";
            this.metricToolStripMenuItem.Click += new System.EventHandler(this.metricToolStripMenuItem_Click);
            // 
            // setupToolStripMenuItem
            // 
            this.setupToolStripMenuItem.Name = "setupToolStripMenuItem";
            this.setupToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.setupToolStripMenuItem.Text = "&Setup...";
            this.setupToolStripMenuItem.Click += new System.EventHandler(this.setupToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolClearProfile
            // 
            this.toolClearProfile.Image = ((System.Drawing.Image)(resources.GetObject("toolClearProfile.Image")));
            this.toolClearProfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClearProfile.Name = "toolClearProfile";
            this.toolClearProfile.Size = new System.Drawing.Size(94, 22);
            this.toolClearProfile.Text = "Clear Profile";
            this.toolClearProfile.Click += new System.EventHandler(this.toolClearProfile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel5.Text = "Motion Mode: ";
            // 
            // cboMotionMode
            // 
            this.cboMotionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotionMode.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboMotionMode.Items.AddRange(new object[] {
            "Rotary",
            "Linear"});
            this.cboMotionMode.Name = "cboMotionMode";
            this.cboMotionMode.Size = new System.Drawing.Size(121, 25);
            this.cboMotionMode.SelectedIndexChanged += new System.EventHandler(this.cboMotionMode_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSCurveUnchecked
            // 
            this.toolSCurveUnchecked.Image = ((System.Drawing.Image)(resources.GetObject("toolSCurveUnchecked.Image")));
            this.toolSCurveUnchecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolSCurveUnchecked.Name = "toolSCurveUnchecked";
            this.toolSCurveUnchecked.Size = new System.Drawing.Size(70, 22);
            this.toolSCurveUnchecked.Text = "S-Curve";
            this.toolSCurveUnchecked.Click += new System.EventHandler(this.toolSCurve_Click);
            // 
            // toolSCurveChecked
            // 
            this.toolSCurveChecked.Image = ((System.Drawing.Image)(resources.GetObject("toolSCurveChecked.Image")));
            this.toolSCurveChecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolSCurveChecked.Name = "toolSCurveChecked";
            this.toolSCurveChecked.Size = new System.Drawing.Size(70, 22);
            this.toolSCurveChecked.Text = "S-Curve";
            this.toolSCurveChecked.Visible = false;
            this.toolSCurveChecked.Click += new System.EventHandler(this.toolSCurve_Click);
            // 
            // toolSCurveData
            // 
            this.toolSCurveData.AutoSize = false;
            this.toolSCurveData.Enabled = false;
            this.toolSCurveData.Name = "toolSCurveData";
            this.toolSCurveData.Size = new System.Drawing.Size(50, 25);
            this.toolSCurveData.Text = "100";
            this.toolSCurveData.Leave += new System.EventHandler(this.toolSCurveData_Leave);
            this.toolSCurveData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolSCurveData_KeyPress);
            this.toolSCurveData.TextChanged += new System.EventHandler(this.toolSCurveData_TextChanged);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(18, 22);
            this.toolStripLabel3.Text = "%";
            this.toolStripLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolBrakeAppliedChecked
            // 
            this.toolBrakeAppliedChecked.Image = ((System.Drawing.Image)(resources.GetObject("toolBrakeAppliedChecked.Image")));
            this.toolBrakeAppliedChecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolBrakeAppliedChecked.Name = "toolBrakeAppliedChecked";
            this.toolBrakeAppliedChecked.Size = new System.Drawing.Size(165, 22);
            this.toolBrakeAppliedChecked.Text = "Brake Applied at 0 Speed";
            this.toolBrakeAppliedChecked.Click += new System.EventHandler(this.toolBrakeApplied_Click);
            // 
            // toolBrakeAppliedUnchecked
            // 
            this.toolBrakeAppliedUnchecked.Image = ((System.Drawing.Image)(resources.GetObject("toolBrakeAppliedUnchecked.Image")));
            this.toolBrakeAppliedUnchecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolBrakeAppliedUnchecked.Name = "toolBrakeAppliedUnchecked";
            this.toolBrakeAppliedUnchecked.Size = new System.Drawing.Size(165, 22);
            this.toolBrakeAppliedUnchecked.Text = "Brake Applied at 0 Speed";
            this.toolBrakeAppliedUnchecked.Visible = false;
            this.toolBrakeAppliedUnchecked.Click += new System.EventHandler(this.toolBrakeApplied_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolHelp
            // 
            this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.Size = new System.Drawing.Size(53, 22);
            this.toolHelp.Text = "Help";
            this.toolHelp.Click += new System.EventHandler(this.toolHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(784, 564);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 35);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(673, 565);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(105, 35);
            this.buttonClose.TabIndex = 13;
            this.buttonClose.Text = "Apply";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // panelQuickSetup
            // 
            this.panelQuickSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelQuickSetup.Controls.Add(this.cmdAnalyze);
            this.panelQuickSetup.Controls.Add(this.toolStripQuickSetup);
            this.panelQuickSetup.Controls.Add(this.c1flexgridQuickSetup);
            this.panelQuickSetup.Location = new System.Drawing.Point(545, 33);
            this.panelQuickSetup.Name = "panelQuickSetup";
            this.panelQuickSetup.Size = new System.Drawing.Size(345, 167);
            this.panelQuickSetup.TabIndex = 12;
            // 
            // cmdAnalyze
            // 
            this.cmdAnalyze.Location = new System.Drawing.Point(237, 1);
            this.cmdAnalyze.Name = "cmdAnalyze";
            this.cmdAnalyze.Size = new System.Drawing.Size(99, 23);
            this.cmdAnalyze.TabIndex = 4;
            this.cmdAnalyze.Text = "Analyze Setup";
            this.cmdAnalyze.UseVisualStyleBackColor = true;
            this.cmdAnalyze.Click += new System.EventHandler(this.cmdAnalyze_Click);
            // 
            // toolStripQuickSetup
            // 
            this.toolStripQuickSetup.AutoSize = false;
            this.toolStripQuickSetup.BackColor = System.Drawing.Color.Transparent;
            this.toolStripQuickSetup.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripQuickSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelQuickSetup,
            this.toolStripComboBoxQuickSetup});
            this.toolStripQuickSetup.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripQuickSetup.Location = new System.Drawing.Point(0, 0);
            this.toolStripQuickSetup.Name = "toolStripQuickSetup";
            this.toolStripQuickSetup.Size = new System.Drawing.Size(341, 25);
            this.toolStripQuickSetup.TabIndex = 2;
            this.toolStripQuickSetup.Text = "toolStrip4";
            // 
            // toolStripLabelQuickSetup
            // 
            this.toolStripLabelQuickSetup.AutoSize = false;
            this.toolStripLabelQuickSetup.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabelQuickSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabelQuickSetup.Name = "toolStripLabelQuickSetup";
            this.toolStripLabelQuickSetup.Size = new System.Drawing.Size(125, 22);
            this.toolStripLabelQuickSetup.Text = "Quick Setup";
            // 
            // toolStripComboBoxQuickSetup
            // 
            this.toolStripComboBoxQuickSetup.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripComboBoxQuickSetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxQuickSetup.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBoxQuickSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripComboBoxQuickSetup.Items.AddRange(new object[] {
            "Triangular",
            "Trapezoidal"});
            this.toolStripComboBoxQuickSetup.Name = "toolStripComboBoxQuickSetup";
            this.toolStripComboBoxQuickSetup.Size = new System.Drawing.Size(110, 23);
            this.toolStripComboBoxQuickSetup.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxQuickSetup_SelectedIndexChanged);
            // 
            // c1flexgridQuickSetup
            // 
            this.c1flexgridQuickSetup.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridQuickSetup.AutoResize = true;
            this.c1flexgridQuickSetup.AutoSearchDelay = 2D;
            this.c1flexgridQuickSetup.AutoSizeMode = C1.Win.C1FlexGrid.Classic.AutoSizeSettings.flexAutoSizeRowHeight;
            this.c1flexgridQuickSetup.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridQuickSetup.BackColorSel = System.Drawing.SystemColors.GradientActiveCaption;
            this.c1flexgridQuickSetup.Cols = 4;
            this.c1flexgridQuickSetup.ColumnInfo = resources.GetString("c1flexgridQuickSetup.ColumnInfo");
            this.c1flexgridQuickSetup.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridQuickSetup.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridQuickSetup.ExtendLastCol = true;
            this.c1flexgridQuickSetup.FixedCols = 0;
            this.c1flexgridQuickSetup.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridQuickSetup.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridQuickSetup.Location = new System.Drawing.Point(3, 25);
            this.c1flexgridQuickSetup.Name = "c1flexgridQuickSetup";
            this.c1flexgridQuickSetup.NodeClosedPicture = null;
            this.c1flexgridQuickSetup.NodeOpenPicture = null;
            this.c1flexgridQuickSetup.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.flexOutlineBarComplete;
            this.c1flexgridQuickSetup.OutlineCol = 0;
            this.c1flexgridQuickSetup.Rows = 7;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)(this.c1flexgridQuickSetup)).ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridQuickSetup.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridQuickSetup.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridQuickSetup.Size = new System.Drawing.Size(334, 137);
            this.c1flexgridQuickSetup.StyleInfo = resources.GetString("c1flexgridQuickSetup.StyleInfo");
            this.c1flexgridQuickSetup.TabIndex = 3;
            this.c1flexgridQuickSetup.Tree.Column = 0;
            this.c1flexgridQuickSetup.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.c1flexgridQuickSetup.TreeColor = System.Drawing.Color.DarkGray;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridQuickSetup)).RowColChange += new System.EventHandler(this.c1flexgridQuickSetup_RowColChange);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridQuickSetup)).AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridQuickSetup_AfterEdit);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridQuickSetup)).KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.c1flexgridQuickSetup_KeyDownEdit);
            this.c1flexgridQuickSetup.Enter += new System.EventHandler(this.c1flexgridQuickSetup_Enter);
            this.c1flexgridQuickSetup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1flexgridQuickSetup_KeyPress);
            this.c1flexgridQuickSetup.Leave += new System.EventHandler(this.c1flexgridQuickSetup_Leave);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.c1Chart1);
            this.panel1.Controls.Add(this.toolStripVelocityGraph);
            this.panel1.Location = new System.Drawing.Point(10, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(529, 279);
            this.panel1.TabIndex = 15;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Chart1.Location = new System.Drawing.Point(0, 25);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(525, 250);
            this.c1Chart1.TabIndex = 4;
            // 
            // toolStripVelocityGraph
            // 
            this.toolStripVelocityGraph.BackColor = System.Drawing.Color.Transparent;
            this.toolStripVelocityGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripVelocityGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripSeparator6,
            this.toolVelAtMotorShaftChecked,
            this.toolVelAtMotorShaftUnchecked});
            this.toolStripVelocityGraph.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripVelocityGraph.Location = new System.Drawing.Point(0, 0);
            this.toolStripVelocityGraph.Name = "toolStripVelocityGraph";
            this.toolStripVelocityGraph.Size = new System.Drawing.Size(525, 25);
            this.toolStripVelocityGraph.TabIndex = 3;
            this.toolStripVelocityGraph.Text = "Velocity at Motor Shaft";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(85, 22);
            this.toolStripLabel2.Text = "Velocity Graph";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolVelAtMotorShaftChecked
            // 
            this.toolVelAtMotorShaftChecked.Image = ((System.Drawing.Image)(resources.GetObject("toolVelAtMotorShaftChecked.Image")));
            this.toolVelAtMotorShaftChecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolVelAtMotorShaftChecked.Name = "toolVelAtMotorShaftChecked";
            this.toolVelAtMotorShaftChecked.Size = new System.Drawing.Size(147, 22);
            this.toolVelAtMotorShaftChecked.Text = "Velocity at Motor Shaft";
            this.toolVelAtMotorShaftChecked.Visible = false;
            this.toolVelAtMotorShaftChecked.Click += new System.EventHandler(this.toolVelAtMotorShaft_Click);
            // 
            // toolVelAtMotorShaftUnchecked
            // 
            this.toolVelAtMotorShaftUnchecked.Image = ((System.Drawing.Image)(resources.GetObject("toolVelAtMotorShaftUnchecked.Image")));
            this.toolVelAtMotorShaftUnchecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolVelAtMotorShaftUnchecked.Name = "toolVelAtMotorShaftUnchecked";
            this.toolVelAtMotorShaftUnchecked.Size = new System.Drawing.Size(147, 22);
            this.toolVelAtMotorShaftUnchecked.Text = "Velocity at Motor Shaft";
            this.toolVelAtMotorShaftUnchecked.Click += new System.EventHandler(this.toolVelAtMotorShaft_Click);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.c1Chart2);
            this.panel3.Controls.Add(this.toolStripTorqueGraph);
            this.panel3.Location = new System.Drawing.Point(12, 321);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(529, 279);
            this.panel3.TabIndex = 16;
            // 
            // c1Chart2
            // 
            this.c1Chart2.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1Chart2.Location = new System.Drawing.Point(0, 25);
            this.c1Chart2.Name = "c1Chart2";
            this.c1Chart2.PropBag = resources.GetString("c1Chart2.PropBag");
            this.c1Chart2.Size = new System.Drawing.Size(525, 250);
            this.c1Chart2.TabIndex = 5;
            // 
            // toolStripTorqueGraph
            // 
            this.toolStripTorqueGraph.BackColor = System.Drawing.Color.Transparent;
            this.toolStripTorqueGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripTorqueGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator5,
            this.toolIncludeMotorInertiaChecked,
            this.toolIncludeMotorInertiaUnchecked});
            this.toolStripTorqueGraph.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStripTorqueGraph.Location = new System.Drawing.Point(0, 0);
            this.toolStripTorqueGraph.Name = "toolStripTorqueGraph";
            this.toolStripTorqueGraph.Size = new System.Drawing.Size(525, 25);
            this.toolStripTorqueGraph.TabIndex = 4;
            this.toolStripTorqueGraph.Text = "toolStrip3";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(83, 22);
            this.toolStripLabel1.Text = "Torque Graph";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolIncludeMotorInertiaChecked
            // 
            this.toolIncludeMotorInertiaChecked.Image = ((System.Drawing.Image)(resources.GetObject("toolIncludeMotorInertiaChecked.Image")));
            this.toolIncludeMotorInertiaChecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolIncludeMotorInertiaChecked.Name = "toolIncludeMotorInertiaChecked";
            this.toolIncludeMotorInertiaChecked.Size = new System.Drawing.Size(139, 22);
            this.toolIncludeMotorInertiaChecked.Text = "Include Motor Inertia";
            this.toolIncludeMotorInertiaChecked.Click += new System.EventHandler(this.toolIncludeMotorInertia_Click);
            // 
            // toolIncludeMotorInertiaUnchecked
            // 
            this.toolIncludeMotorInertiaUnchecked.Image = ((System.Drawing.Image)(resources.GetObject("toolIncludeMotorInertiaUnchecked.Image")));
            this.toolIncludeMotorInertiaUnchecked.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolIncludeMotorInertiaUnchecked.Name = "toolIncludeMotorInertiaUnchecked";
            this.toolIncludeMotorInertiaUnchecked.Size = new System.Drawing.Size(139, 22);
            this.toolIncludeMotorInertiaUnchecked.Text = "Include Motor Inertia";
            this.toolIncludeMotorInertiaUnchecked.Visible = false;
            this.toolIncludeMotorInertiaUnchecked.Click += new System.EventHandler(this.toolIncludeMotorInertia_Click);
            // 
            // panelMotionProfile
            // 
            this.panelMotionProfile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMotionProfile.Controls.Add(this.toolStrip1);
            this.panelMotionProfile.Controls.Add(this.c1flexgridMotionProfile);
            this.panelMotionProfile.Location = new System.Drawing.Point(545, 206);
            this.panelMotionProfile.Name = "panelMotionProfile";
            this.panelMotionProfile.Size = new System.Drawing.Size(345, 352);
            this.panelMotionProfile.TabIndex = 17;
            this.panelMotionProfile.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMotionProfile});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(345, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip4";
            // 
            // lblMotionProfile
            // 
            this.lblMotionProfile.AutoSize = false;
            this.lblMotionProfile.BackColor = System.Drawing.Color.Transparent;
            this.lblMotionProfile.Name = "lblMotionProfile";
            this.lblMotionProfile.Size = new System.Drawing.Size(344, 22);
            this.lblMotionProfile.Text = "Motion Profile";
            // 
            // c1flexgridMotionProfile
            // 
            this.c1flexgridMotionProfile.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridMotionProfile.AutoResize = true;
            this.c1flexgridMotionProfile.AutoSearchDelay = 2D;
            this.c1flexgridMotionProfile.AutoSizeMode = C1.Win.C1FlexGrid.Classic.AutoSizeSettings.flexAutoSizeRowHeight;
            this.c1flexgridMotionProfile.BackColorSel = System.Drawing.SystemColors.GradientActiveCaption;
            this.c1flexgridMotionProfile.Cols = 5;
            this.c1flexgridMotionProfile.ColumnInfo = resources.GetString("c1flexgridMotionProfile.ColumnInfo");
            this.c1flexgridMotionProfile.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridMotionProfile.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridMotionProfile.ExtendLastCol = true;
            this.c1flexgridMotionProfile.FixedCols = 0;
            this.c1flexgridMotionProfile.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridMotionProfile.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridMotionProfile.Location = new System.Drawing.Point(3, 25);
            this.c1flexgridMotionProfile.Name = "c1flexgridMotionProfile";
            this.c1flexgridMotionProfile.NodeClosedPicture = null;
            this.c1flexgridMotionProfile.NodeOpenPicture = null;
            this.c1flexgridMotionProfile.OutlineBar = C1.Win.C1FlexGrid.Classic.OutlineBarSettings.flexOutlineBarComplete;
            this.c1flexgridMotionProfile.OutlineCol = 0;
            this.c1flexgridMotionProfile.Rows = 140;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)(this.c1flexgridMotionProfile)).ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.c1flexgridMotionProfile.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridMotionProfile.Size = new System.Drawing.Size(334, 320);
            this.c1flexgridMotionProfile.StyleInfo = resources.GetString("c1flexgridMotionProfile.StyleInfo");
            this.c1flexgridMotionProfile.TabIndex = 3;
            this.c1flexgridMotionProfile.Tree.Column = 0;
            this.c1flexgridMotionProfile.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
            this.c1flexgridMotionProfile.TreeColor = System.Drawing.Color.DarkGray;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridMotionProfile)).RowColChange += new System.EventHandler(this.c1flexgridMotionProfile_RowColChange);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridMotionProfile)).AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridMotionProfile_AfterEdit);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.c1flexgridMotionProfile)).KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.c1flexgridMotionProfile_KeyDownEdit);
            this.c1flexgridMotionProfile.Enter += new System.EventHandler(this.c1flexgridMotionProfile_Enter);
            this.c1flexgridMotionProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1flexgridMotionProfile_KeyPress);
            this.c1flexgridMotionProfile.Leave += new System.EventHandler(this.c1flexgridMotionProfile_Leave);
            // 
            // formMotionProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(901, 611);
            this.Controls.Add(this.panelMotionProfile);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panelQuickSetup);
            this.Controls.Add(this.toolStripTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formMotionProfile";
            this.Text = "Motion Profile";
            this.Load += new System.EventHandler(this.formMotionProfile_Load);
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.panelQuickSetup.ResumeLayout(false);
            this.toolStripQuickSetup.ResumeLayout(false);
            this.toolStripQuickSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridQuickSetup)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.toolStripVelocityGraph.ResumeLayout(false);
            this.toolStripVelocityGraph.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).EndInit();
            this.toolStripTorqueGraph.ResumeLayout(false);
            this.toolStripTorqueGraph.PerformLayout();
            this.panelMotionProfile.ResumeLayout(false);
            this.panelMotionProfile.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMotionProfile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripButton toolClearProfile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolSCurveChecked;
        private System.Windows.Forms.ToolStripTextBox toolSCurveData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolBrakeAppliedUnchecked;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelQuickSetup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStripVelocityGraph;
        private System.Windows.Forms.ToolStripButton toolVelAtMotorShaftUnchecked;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ToolStrip toolStripTorqueGraph;
        private System.Windows.Forms.ToolStripButton toolIncludeMotorInertiaUnchecked;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStrip toolStripQuickSetup;
        private System.Windows.Forms.ToolStripLabel toolStripLabelQuickSetup;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxQuickSetup;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridQuickSetup;
        private System.Windows.Forms.ToolStripButton toolSCurveUnchecked;
        private System.Windows.Forms.ToolStripButton toolBrakeAppliedChecked;
        private System.Windows.Forms.ToolStripButton toolVelAtMotorShaftChecked;
        private System.Windows.Forms.ToolStripButton toolIncludeMotorInertiaChecked;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1Chart.C1Chart c1Chart2;
        private System.Windows.Forms.Panel panelMotionProfile;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridMotionProfile;
        private System.Windows.Forms.ToolStripDropDownButton toolUnits;
        private System.Windows.Forms.ToolStripMenuItem englishEngineeringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox cboMotionMode;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lblMotionProfile;
        private System.Windows.Forms.Button cmdAnalyze;
    }
}
