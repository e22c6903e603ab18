#pragma warning disable 108, 114

namespace Motor_Sizing
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using static MDIMain;

	partial class formApplicationSetup
	{

		Boolean mbFormLoading = false;
		int mnc1flexgridMechanismDataTag = 0;
		int mnSelectedTool = -1;
		int mnSelectedMechanism = -1;
		Color
			colSelect = Color.White,
			colUnselect = Color.White;
		Boolean mbVisualAxisInitialized = false;

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region " Windows Form Designer generated code "

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formApplicationSetup));
            this.panelAxisSetup = new System.Windows.Forms.Panel();
            this.picMotor = new System.Windows.Forms.PictureBox();
            this.panelMechSetup = new System.Windows.Forms.Panel();
            this.toolStripMechanismList = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboDisplayMech = new System.Windows.Forms.ToolStripComboBox();
            this.panelMechTools = new System.Windows.Forms.Panel();
            this.toolbarMechList = new System.Windows.Forms.ToolStrip();
            this.toolClipboardMech = new System.Windows.Forms.ToolStripButton();
            this.toolBeltPulley = new System.Windows.Forms.ToolStripButton();
            this.toolBrake = new System.Windows.Forms.ToolStripButton();
            this.toolChainSprocket = new System.Windows.Forms.ToolStripButton();
            this.toolConveyor = new System.Windows.Forms.ToolStripButton();
            this.toolCoupling = new System.Windows.Forms.ToolStripButton();
            this.toolDisk = new System.Windows.Forms.ToolStripButton();
            this.toolDiskWithPart = new System.Windows.Forms.ToolStripButton();
            this.toolGearbox = new System.Windows.Forms.ToolStripButton();
            this.toolRightAngleGearbox = new System.Windows.Forms.ToolStripButton();
            this.toolGears = new System.Windows.Forms.ToolStripButton();
            this.toolGeneric = new System.Windows.Forms.ToolStripButton();
            this.toolLeadscrew = new System.Windows.Forms.ToolStripButton();
            this.toolLinearActuator = new System.Windows.Forms.ToolStripButton();
            this.toolNipRoll = new System.Windows.Forms.ToolStripButton();
            this.toolRackPinion = new System.Windows.Forms.ToolStripButton();
            this.toolRotaryTable = new System.Windows.Forms.ToolStripButton();
            this.toolServoReducer = new System.Windows.Forms.ToolStripButton();
            this.toolRAServoReducer = new System.Windows.Forms.ToolStripButton();
            this.toolTurnTable = new System.Windows.Forms.ToolStripButton();
            this.toolWinderCenter = new System.Windows.Forms.ToolStripButton();
            this.toolWinderSurface = new System.Windows.Forms.ToolStripButton();
            this.cmdCopy = new System.Windows.Forms.Button();
            this.cmdCut = new System.Windows.Forms.Button();
            this.cmdInsert = new System.Windows.Forms.Button();
            this.cmdReplace = new System.Windows.Forms.Button();
            this.cmdAppend = new System.Windows.Forms.Button();
            this.panelMechanismData = new System.Windows.Forms.Panel();
            this.toolStripManufacturerInfo = new System.Windows.Forms.ToolStrip();
            this.toolStripMechanismType = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMechanismInertia = new System.Windows.Forms.ToolStripLabel();
            this.toolMechHelp = new System.Windows.Forms.ToolStripButton();
            this.c1flexgridManufacturerInfo = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.c1flexgridMechanismData = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolStripLoadParameters = new System.Windows.Forms.ToolStrip();
            this.toolStripLoadLabel = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLoadComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.c1flexgridLoadData = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.c1flexgridDensity = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.c1flexgridCoefficient = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.c1flexgridEfficiency = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.timerHelpBox = new System.Windows.Forms.Timer(this.components);
            this.c1flexgridLoadDensity = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.timerLoadHelpBox = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolUnits = new System.Windows.Forms.ToolStripDropDownButton();
            this.englishEngineeringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metricToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolHelp = new System.Windows.Forms.ToolStripButton();
            this.panelAxisSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).BeginInit();
            this.panelMechSetup.SuspendLayout();
            this.toolStripMechanismList.SuspendLayout();
            this.panelMechTools.SuspendLayout();
            this.toolbarMechList.SuspendLayout();
            this.panelMechanismData.SuspendLayout();
            this.toolStripManufacturerInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridManufacturerInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMechanismData)).BeginInit();
            this.panel2.SuspendLayout();
            this.toolStripLoadParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridLoadData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridDensity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridCoefficient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridEfficiency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridLoadDensity)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAxisSetup
            // 
            this.panelAxisSetup.BackColor = System.Drawing.Color.White;
            this.panelAxisSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAxisSetup.Controls.Add(this.picMotor);
            this.panelAxisSetup.Location = new System.Drawing.Point(0, 26);
            this.panelAxisSetup.Name = "panelAxisSetup";
            this.panelAxisSetup.Size = new System.Drawing.Size(933, 186);
            this.panelAxisSetup.TabIndex = 0;
            // 
            // picMotor
            // 
            this.picMotor.Image = ((System.Drawing.Image)(resources.GetObject("picMotor.Image")));
            this.picMotor.Location = new System.Drawing.Point(12, 12);
            this.picMotor.Name = "picMotor";
            this.picMotor.Size = new System.Drawing.Size(99, 167);
            this.picMotor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            // Mono loads an ImageLocation at once, in the background, showing a loading picture
            // meanwhile; waiting for the file keeps the motor at its picture's height, which the
            // mechanism boxes take (they wait too: a box still loading refuses a new location).
            this.picMotor.WaitOnLoad = true;
            this.picMotor.TabIndex = 0;
            this.picMotor.TabStop = false;
            // 
            // panelMechSetup
            // 
            this.panelMechSetup.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMechSetup.Controls.Add(this.toolStripMechanismList);
            this.panelMechSetup.Controls.Add(this.panelMechTools);
            this.panelMechSetup.Controls.Add(this.cmdCopy);
            this.panelMechSetup.Controls.Add(this.cmdCut);
            this.panelMechSetup.Controls.Add(this.cmdInsert);
            this.panelMechSetup.Controls.Add(this.cmdReplace);
            this.panelMechSetup.Controls.Add(this.cmdAppend);
            this.panelMechSetup.Location = new System.Drawing.Point(3, 218);
            this.panelMechSetup.Name = "panelMechSetup";
            this.panelMechSetup.Size = new System.Drawing.Size(273, 383);
            this.panelMechSetup.TabIndex = 7;
            // 
            // toolStripMechanismList
            // 
            this.toolStripMechanismList.AutoSize = false;
            this.toolStripMechanismList.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripMechanismList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cboDisplayMech});
            this.toolStripMechanismList.Location = new System.Drawing.Point(0, 1);
            this.toolStripMechanismList.Name = "toolStripMechanismList";
            this.toolStripMechanismList.Size = new System.Drawing.Size(275, 23);
            this.toolStripMechanismList.TabIndex = 19;
            this.toolStripMechanismList.Text = "toolStrip2";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(128, 20);
            this.toolStripLabel1.Text = "Include in List: ";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDisplayMech
            // 
            this.cboDisplayMech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDisplayMech.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cboDisplayMech.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDisplayMech.Items.AddRange(new object[] {
            "All Mechanisms",
            "Loads",
            "Reductions",
            "Other"});
            this.cboDisplayMech.Name = "cboDisplayMech";
            this.cboDisplayMech.Size = new System.Drawing.Size(126, 23);
            this.cboDisplayMech.SelectedIndexChanged += new System.EventHandler(this.cboDisplayMech_SelectedIndexChanged);
            // 
            // panelMechTools
            // 
            this.panelMechTools.AutoScroll = true;
            this.panelMechTools.BackColor = System.Drawing.Color.White;
            this.panelMechTools.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMechTools.Controls.Add(this.toolbarMechList);
            this.panelMechTools.Location = new System.Drawing.Point(3, 27);
            this.panelMechTools.Name = "panelMechTools";
            this.panelMechTools.Size = new System.Drawing.Size(190, 349);
            this.panelMechTools.TabIndex = 18;
            // 
            // toolbarMechList
            // 
            this.toolbarMechList.BackColor = System.Drawing.Color.White;
            this.toolbarMechList.Dock = System.Windows.Forms.DockStyle.None;
            this.toolbarMechList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolbarMechList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolClipboardMech,
            this.toolBeltPulley,
            this.toolBrake,
            this.toolChainSprocket,
            this.toolConveyor,
            this.toolCoupling,
            this.toolDisk,
            this.toolDiskWithPart,
            this.toolGearbox,
            this.toolRightAngleGearbox,
            this.toolGears,
            this.toolGeneric,
            this.toolLeadscrew,
            this.toolLinearActuator,
            this.toolNipRoll,
            this.toolRackPinion,
            this.toolRotaryTable,
            this.toolServoReducer,
            this.toolRAServoReducer,
            this.toolTurnTable,
            this.toolWinderCenter,
            this.toolWinderSurface});
            this.toolbarMechList.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolbarMechList.Location = new System.Drawing.Point(3, 4);
            this.toolbarMechList.Name = "toolbarMechList";
            this.toolbarMechList.Size = new System.Drawing.Size(166, 870);
            this.toolbarMechList.TabIndex = 0;
            this.toolbarMechList.Text = "toolStrip1";
            this.toolbarMechList.Click += new System.EventHandler(this.toolStripMechTools_Click);
            // 
            // toolClipboardMech
            // 
            this.toolClipboardMech.AutoSize = false;
            this.toolClipboardMech.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolClipboardMech.Image = ((System.Drawing.Image)(resources.GetObject("toolClipboardMech.Image")));
            this.toolClipboardMech.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolClipboardMech.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolClipboardMech.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClipboardMech.Name = "toolClipboardMech";
            this.toolClipboardMech.Size = new System.Drawing.Size(165, 36);
            this.toolClipboardMech.Text = "Clipboard";
            this.toolClipboardMech.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolClipboardMech.ToolTipText = "Clipboard                      ";
            this.toolClipboardMech.Click += new System.EventHandler(this.toolClipboardMech_Click);
            // 
            // toolBeltPulley
            // 
            this.toolBeltPulley.AutoSize = false;
            this.toolBeltPulley.Image = ((System.Drawing.Image)(resources.GetObject("toolBeltPulley.Image")));
            this.toolBeltPulley.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBeltPulley.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBeltPulley.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBeltPulley.Name = "toolBeltPulley";
            this.toolBeltPulley.Size = new System.Drawing.Size(165, 36);
            this.toolBeltPulley.Text = "Belt && Pulley";
            this.toolBeltPulley.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBeltPulley.Click += new System.EventHandler(this.toolBeltPulley_Click);
            // 
            // toolBrake
            // 
            this.toolBrake.AutoSize = false;
            this.toolBrake.Image = ((System.Drawing.Image)(resources.GetObject("toolBrake.Image")));
            this.toolBrake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBrake.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolBrake.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolBrake.Name = "toolBrake";
            this.toolBrake.Size = new System.Drawing.Size(165, 36);
            this.toolBrake.Text = "Brake";
            this.toolBrake.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolBrake.Click += new System.EventHandler(this.toolBrake_Click);
            // 
            // toolChainSprocket
            // 
            this.toolChainSprocket.AutoSize = false;
            this.toolChainSprocket.Image = ((System.Drawing.Image)(resources.GetObject("toolChainSprocket.Image")));
            this.toolChainSprocket.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolChainSprocket.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolChainSprocket.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolChainSprocket.Name = "toolChainSprocket";
            this.toolChainSprocket.Size = new System.Drawing.Size(165, 36);
            this.toolChainSprocket.Text = "Chain && Sprocket";
            this.toolChainSprocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolChainSprocket.Click += new System.EventHandler(this.toolChainSprocket_Click);
            // 
            // toolConveyor
            // 
            this.toolConveyor.AutoSize = false;
            this.toolConveyor.Image = ((System.Drawing.Image)(resources.GetObject("toolConveyor.Image")));
            this.toolConveyor.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolConveyor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolConveyor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolConveyor.Name = "toolConveyor";
            this.toolConveyor.Size = new System.Drawing.Size(165, 36);
            this.toolConveyor.Text = "Conveyor";
            this.toolConveyor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolConveyor.Click += new System.EventHandler(this.toolConveyor_Click);
            // 
            // toolCoupling
            // 
            this.toolCoupling.AutoSize = false;
            this.toolCoupling.Image = ((System.Drawing.Image)(resources.GetObject("toolCoupling.Image")));
            this.toolCoupling.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolCoupling.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolCoupling.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCoupling.Name = "toolCoupling";
            this.toolCoupling.Size = new System.Drawing.Size(165, 36);
            this.toolCoupling.Text = "Coupling";
            this.toolCoupling.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolCoupling.Click += new System.EventHandler(this.toolCoupling_Click);
            // 
            // toolDisk
            // 
            this.toolDisk.AutoSize = false;
            this.toolDisk.Image = ((System.Drawing.Image)(resources.GetObject("toolDisk.Image")));
            this.toolDisk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolDisk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolDisk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDisk.Name = "toolDisk";
            this.toolDisk.Size = new System.Drawing.Size(165, 36);
            this.toolDisk.Text = "Disk";
            this.toolDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolDisk.Click += new System.EventHandler(this.toolDisk_Click);
            // 
            // toolDiskWithPart
            // 
            this.toolDiskWithPart.AutoSize = false;
            this.toolDiskWithPart.Image = ((System.Drawing.Image)(resources.GetObject("toolDiskWithPart.Image")));
            this.toolDiskWithPart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolDiskWithPart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolDiskWithPart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDiskWithPart.Name = "toolDiskWithPart";
            this.toolDiskWithPart.Size = new System.Drawing.Size(165, 36);
            this.toolDiskWithPart.Text = "Disk With Part";
            this.toolDiskWithPart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolDiskWithPart.Click += new System.EventHandler(this.toolDiskWithPart_Click);
            // 
            // toolGearbox
            // 
            this.toolGearbox.AutoSize = false;
            this.toolGearbox.Image = ((System.Drawing.Image)(resources.GetObject("toolGearbox.Image")));
            this.toolGearbox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGearbox.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolGearbox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGearbox.Name = "toolGearbox";
            this.toolGearbox.Size = new System.Drawing.Size(165, 39);
            this.toolGearbox.Text = "Gearbox";
            this.toolGearbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGearbox.Click += new System.EventHandler(this.toolGearbox_Click);
            // 
            // toolRightAngleGearbox
            // 
            this.toolRightAngleGearbox.AutoSize = false;
            this.toolRightAngleGearbox.Image = ((System.Drawing.Image)(resources.GetObject("toolRightAngleGearbox.Image")));
            this.toolRightAngleGearbox.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRightAngleGearbox.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolRightAngleGearbox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRightAngleGearbox.Name = "toolRightAngleGearbox";
            this.toolRightAngleGearbox.Size = new System.Drawing.Size(165, 39);
            this.toolRightAngleGearbox.Text = "Gearbox 90°";
            this.toolRightAngleGearbox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRightAngleGearbox.Click += new System.EventHandler(this.toolRightAngleGearbox_Click);
            // 
            // toolGears
            // 
            this.toolGears.AutoSize = false;
            this.toolGears.Image = ((System.Drawing.Image)(resources.GetObject("toolGears.Image")));
            this.toolGears.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGears.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolGears.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGears.Name = "toolGears";
            this.toolGears.Size = new System.Drawing.Size(165, 36);
            this.toolGears.Text = "Gears";
            this.toolGears.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGears.Click += new System.EventHandler(this.toolGears_Click);
            // 
            // toolGeneric
            // 
            this.toolGeneric.AutoSize = false;
            this.toolGeneric.Image = ((System.Drawing.Image)(resources.GetObject("toolGeneric.Image")));
            this.toolGeneric.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGeneric.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolGeneric.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolGeneric.Name = "toolGeneric";
            this.toolGeneric.Size = new System.Drawing.Size(165, 36);
            this.toolGeneric.Text = "Generic";
            this.toolGeneric.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolGeneric.Click += new System.EventHandler(this.toolGeneric_Click);
            // 
            // toolLeadscrew
            // 
            this.toolLeadscrew.AutoSize = false;
            this.toolLeadscrew.Image = ((System.Drawing.Image)(resources.GetObject("toolLeadscrew.Image")));
            this.toolLeadscrew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolLeadscrew.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolLeadscrew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLeadscrew.Name = "toolLeadscrew";
            this.toolLeadscrew.Size = new System.Drawing.Size(165, 36);
            this.toolLeadscrew.Text = "Leadscrew";
            this.toolLeadscrew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolLeadscrew.Click += new System.EventHandler(this.toolLeadscrew_Click);
            // 
            // toolLinearActuator
            // 
            this.toolLinearActuator.AutoSize = false;
            this.toolLinearActuator.Image = ((System.Drawing.Image)(resources.GetObject("toolLinearActuator.Image")));
            this.toolLinearActuator.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolLinearActuator.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolLinearActuator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolLinearActuator.Name = "toolLinearActuator";
            this.toolLinearActuator.Size = new System.Drawing.Size(165, 36);
            this.toolLinearActuator.Text = "Linear Actuator";
            this.toolLinearActuator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolLinearActuator.Click += new System.EventHandler(this.toolLinearActuator_Click);
            // 
            // toolNipRoll
            // 
            this.toolNipRoll.AutoSize = false;
            this.toolNipRoll.Image = ((System.Drawing.Image)(resources.GetObject("toolNipRoll.Image")));
            this.toolNipRoll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolNipRoll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolNipRoll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolNipRoll.Name = "toolNipRoll";
            this.toolNipRoll.Size = new System.Drawing.Size(165, 36);
            this.toolNipRoll.Text = "Nip Roll";
            this.toolNipRoll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolNipRoll.Click += new System.EventHandler(this.toolNipRoll_Click);
            // 
            // toolRackPinion
            // 
            this.toolRackPinion.AutoSize = false;
            this.toolRackPinion.Image = ((System.Drawing.Image)(resources.GetObject("toolRackPinion.Image")));
            this.toolRackPinion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRackPinion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolRackPinion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRackPinion.Name = "toolRackPinion";
            this.toolRackPinion.Size = new System.Drawing.Size(165, 36);
            this.toolRackPinion.Text = "Rack && Pinion";
            this.toolRackPinion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRackPinion.ToolTipText = "Rack & Pinion              ";
            this.toolRackPinion.Click += new System.EventHandler(this.toolRackPinion_Click);
            // 
            // toolRotaryTable
            // 
            this.toolRotaryTable.AutoSize = false;
            this.toolRotaryTable.Image = ((System.Drawing.Image)(resources.GetObject("toolRotaryTable.Image")));
            this.toolRotaryTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRotaryTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolRotaryTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRotaryTable.Name = "toolRotaryTable";
            this.toolRotaryTable.Size = new System.Drawing.Size(165, 36);
            this.toolRotaryTable.Text = "Rotary Table";
            this.toolRotaryTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRotaryTable.Click += new System.EventHandler(this.toolRotaryTable_Click);
            // 
            // toolServoReducer
            // 
            this.toolServoReducer.AutoSize = false;
            this.toolServoReducer.Image = ((System.Drawing.Image)(resources.GetObject("toolServoReducer.Image")));
            this.toolServoReducer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolServoReducer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolServoReducer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolServoReducer.Name = "toolServoReducer";
            this.toolServoReducer.Size = new System.Drawing.Size(165, 39);
            this.toolServoReducer.Text = "Servo Reducer";
            this.toolServoReducer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolServoReducer.Click += new System.EventHandler(this.toolServoReducer_Click);
            // 
            // toolRAServoReducer
            // 
            this.toolRAServoReducer.AutoSize = false;
            this.toolRAServoReducer.Image = ((System.Drawing.Image)(resources.GetObject("toolRAServoReducer.Image")));
            this.toolRAServoReducer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRAServoReducer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolRAServoReducer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRAServoReducer.Name = "toolRAServoReducer";
            this.toolRAServoReducer.Size = new System.Drawing.Size(165, 39);
            this.toolRAServoReducer.Text = "Servo Reducer 90°";
            this.toolRAServoReducer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolRAServoReducer.Click += new System.EventHandler(this.toolRAServoReducer_Click);
            // 
            // toolTurnTable
            // 
            this.toolTurnTable.AutoSize = false;
            this.toolTurnTable.Image = ((System.Drawing.Image)(resources.GetObject("toolTurnTable.Image")));
            this.toolTurnTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTurnTable.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolTurnTable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTurnTable.Name = "toolTurnTable";
            this.toolTurnTable.Size = new System.Drawing.Size(165, 36);
            this.toolTurnTable.Text = "Turntable";
            this.toolTurnTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTurnTable.Click += new System.EventHandler(this.toolTurnTable_Click);
            // 
            // toolWinderCenter
            // 
            this.toolWinderCenter.AutoSize = false;
            this.toolWinderCenter.Image = ((System.Drawing.Image)(resources.GetObject("toolWinderCenter.Image")));
            this.toolWinderCenter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolWinderCenter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolWinderCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolWinderCenter.Name = "toolWinderCenter";
            this.toolWinderCenter.Size = new System.Drawing.Size(165, 36);
            this.toolWinderCenter.Text = "Center Driven Winder";
            this.toolWinderCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolWinderCenter.Click += new System.EventHandler(this.toolWinderCenter_Click);
            // 
            // toolWinderSurface
            // 
            this.toolWinderSurface.AutoSize = false;
            this.toolWinderSurface.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolWinderSurface.Image = ((System.Drawing.Image)(resources.GetObject("toolWinderSurface.Image")));
            this.toolWinderSurface.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolWinderSurface.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolWinderSurface.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolWinderSurface.Name = "toolWinderSurface";
            this.toolWinderSurface.Size = new System.Drawing.Size(165, 36);
            this.toolWinderSurface.Text = "Surface Driven Winder";
            this.toolWinderSurface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolWinderSurface.Click += new System.EventHandler(this.toolWinderSurface_Click);
            // 
            // cmdCopy
            // 
            this.cmdCopy.Enabled = false;
            this.cmdCopy.Image = ((System.Drawing.Image)(resources.GetObject("cmdCopy.Image")));
            this.cmdCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCopy.Location = new System.Drawing.Point(195, 160);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(72, 25);
            this.cmdCopy.TabIndex = 16;
            this.cmdCopy.Text = "Copy";
            this.cmdCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCopy.UseVisualStyleBackColor = true;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdCut
            // 
            this.cmdCut.Enabled = false;
            this.cmdCut.Image = ((System.Drawing.Image)(resources.GetObject("cmdCut.Image")));
            this.cmdCut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdCut.Location = new System.Drawing.Point(195, 129);
            this.cmdCut.Name = "cmdCut";
            this.cmdCut.Size = new System.Drawing.Size(72, 25);
            this.cmdCut.TabIndex = 15;
            this.cmdCut.Text = "Cut";
            this.cmdCut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdCut.UseVisualStyleBackColor = true;
            this.cmdCut.Click += new System.EventHandler(this.cmdCut_Click);
            // 
            // cmdInsert
            // 
            this.cmdInsert.Enabled = false;
            this.cmdInsert.Image = ((System.Drawing.Image)(resources.GetObject("cmdInsert.Image")));
            this.cmdInsert.Location = new System.Drawing.Point(195, 98);
            this.cmdInsert.Name = "cmdInsert";
            this.cmdInsert.Size = new System.Drawing.Size(72, 25);
            this.cmdInsert.TabIndex = 14;
            this.cmdInsert.Text = "Insert";
            this.cmdInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdInsert.UseVisualStyleBackColor = true;
            this.cmdInsert.Click += new System.EventHandler(this.cmdInsert_Click);
            // 
            // cmdReplace
            // 
            this.cmdReplace.Enabled = false;
            this.cmdReplace.Image = ((System.Drawing.Image)(resources.GetObject("cmdReplace.Image")));
            this.cmdReplace.Location = new System.Drawing.Point(195, 67);
            this.cmdReplace.Name = "cmdReplace";
            this.cmdReplace.Size = new System.Drawing.Size(72, 25);
            this.cmdReplace.TabIndex = 13;
            this.cmdReplace.Text = "Replace";
            this.cmdReplace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdReplace.UseVisualStyleBackColor = true;
            this.cmdReplace.Click += new System.EventHandler(this.cmdReplace_Click);
            // 
            // cmdAppend
            // 
            this.cmdAppend.Enabled = false;
            this.cmdAppend.Image = ((System.Drawing.Image)(resources.GetObject("cmdAppend.Image")));
            this.cmdAppend.Location = new System.Drawing.Point(195, 35);
            this.cmdAppend.Name = "cmdAppend";
            this.cmdAppend.Size = new System.Drawing.Size(72, 25);
            this.cmdAppend.TabIndex = 12;
            this.cmdAppend.Text = "Append";
            this.cmdAppend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cmdAppend.UseVisualStyleBackColor = true;
            this.cmdAppend.Click += new System.EventHandler(this.cmdAppend_Click);
            // 
            // panelMechanismData
            // 
            this.panelMechanismData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMechanismData.Controls.Add(this.toolStripManufacturerInfo);
            this.panelMechanismData.Controls.Add(this.c1flexgridManufacturerInfo);
            this.panelMechanismData.Controls.Add(this.c1flexgridMechanismData);
            this.panelMechanismData.Location = new System.Drawing.Point(282, 219);
            this.panelMechanismData.Name = "panelMechanismData";
            this.panelMechanismData.Size = new System.Drawing.Size(320, 380);
            this.panelMechanismData.TabIndex = 8;
            // 
            // toolStripManufacturerInfo
            // 
            this.toolStripManufacturerInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripManufacturerInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMechanismType,
            this.toolStripSeparator1,
            this.toolStripMechanismInertia,
            this.toolMechHelp});
            this.toolStripManufacturerInfo.Location = new System.Drawing.Point(0, 0);
            this.toolStripManufacturerInfo.Name = "toolStripManufacturerInfo";
            this.toolStripManufacturerInfo.Size = new System.Drawing.Size(316, 25);
            this.toolStripManufacturerInfo.TabIndex = 3;
            this.toolStripManufacturerInfo.Text = "toolStrip1";
            // 
            // toolStripMechanismType
            // 
            this.toolStripMechanismType.AutoSize = false;
            this.toolStripMechanismType.Name = "toolStripMechanismType";
            this.toolStripMechanismType.Size = new System.Drawing.Size(125, 22);
            this.toolStripMechanismType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripMechanismInertia
            // 
            this.toolStripMechanismInertia.AutoSize = false;
            this.toolStripMechanismInertia.Name = "toolStripMechanismInertia";
            this.toolStripMechanismInertia.Size = new System.Drawing.Size(147, 22);
            this.toolStripMechanismInertia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolMechHelp
            // 
            this.toolMechHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMechHelp.Enabled = false;
            this.toolMechHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolMechHelp.Image")));
            this.toolMechHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMechHelp.Name = "toolMechHelp";
            this.toolMechHelp.Size = new System.Drawing.Size(23, 22);
            this.toolMechHelp.Text = "Help on Data Input";
            this.toolMechHelp.Click += new System.EventHandler(this.toolMechHelp_Click);
            // 
            // c1flexgridManufacturerInfo
            // 
            this.c1flexgridManufacturerInfo.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridManufacturerInfo.BackColorSel = System.Drawing.SystemColors.GradientActiveCaption;
            this.c1flexgridManufacturerInfo.Cols = 2;
            this.c1flexgridManufacturerInfo.ColumnInfo = resources.GetString("c1flexgridManufacturerInfo.ColumnInfo");
            this.c1flexgridManufacturerInfo.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridManufacturerInfo.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridManufacturerInfo.ExtendLastCol = true;
            this.c1flexgridManufacturerInfo.FixedRows = 0;
            this.c1flexgridManufacturerInfo.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1flexgridManufacturerInfo.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridManufacturerInfo.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridManufacturerInfo.Location = new System.Drawing.Point(3, 24);
            this.c1flexgridManufacturerInfo.Name = "c1flexgridManufacturerInfo";
            this.c1flexgridManufacturerInfo.NodeClosedPicture = null;
            this.c1flexgridManufacturerInfo.NodeOpenPicture = null;
            this.c1flexgridManufacturerInfo.OutlineCol = -1;
            this.c1flexgridManufacturerInfo.Rows = 2;
            this.c1flexgridManufacturerInfo.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridManufacturerInfo.Size = new System.Drawing.Size(310, 43);
            this.c1flexgridManufacturerInfo.StyleInfo = resources.GetString("c1flexgridManufacturerInfo.StyleInfo");
            this.c1flexgridManufacturerInfo.TabIndex = 2;
            this.c1flexgridManufacturerInfo.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridManufacturerInfo.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridManufacturerInfo_StartEdit);
            this.c1flexgridManufacturerInfo.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridManufacturerInfo_AfterEdit);
            this.c1flexgridManufacturerInfo.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.c1flexgridManufacturerInfo_KeyDownEdit);
            this.c1flexgridManufacturerInfo.Enter += new System.EventHandler(this.c1flexgridManufacturerInfo_Enter);
            this.c1flexgridManufacturerInfo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1flexgridManufacturerInfo_KeyPress);
            this.c1flexgridManufacturerInfo.Leave += new System.EventHandler(this.c1flexgridManufacturerInfo_Leave);
            // 
            // c1flexgridMechanismData
            // 
            this.c1flexgridMechanismData.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridMechanismData.BackColor = System.Drawing.Color.White;
            this.c1flexgridMechanismData.BackColorAlternate = System.Drawing.Color.White;
            this.c1flexgridMechanismData.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridMechanismData.BackColorSel = System.Drawing.SystemColors.GradientActiveCaption;
            this.c1flexgridMechanismData.Cols = 4;
            this.c1flexgridMechanismData.ColumnInfo = resources.GetString("c1flexgridMechanismData.ColumnInfo");
            this.c1flexgridMechanismData.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridMechanismData.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridMechanismData.ExtendLastCol = true;
            this.c1flexgridMechanismData.FixedCols = 0;
            this.c1flexgridMechanismData.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridMechanismData.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridMechanismData.Location = new System.Drawing.Point(3, 66);
            this.c1flexgridMechanismData.Name = "c1flexgridMechanismData";
            this.c1flexgridMechanismData.NodeClosedPicture = null;
            this.c1flexgridMechanismData.NodeOpenPicture = null;
            this.c1flexgridMechanismData.OutlineCol = -1;
            this.c1flexgridMechanismData.Rows = 1;
            this.c1flexgridMechanismData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridMechanismData.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridMechanismData.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridMechanismData.Size = new System.Drawing.Size(310, 304);
            this.c1flexgridMechanismData.StyleInfo = resources.GetString("c1flexgridMechanismData.StyleInfo");
            this.c1flexgridMechanismData.TabIndex = 1;
            this.c1flexgridMechanismData.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridMechanismData.RowColChange += new System.EventHandler(this.c1flexgridMechanismData_RowColChange);
            this.c1flexgridMechanismData.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridMechanismData_StartEdit);
            this.c1flexgridMechanismData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridMechanismData_AfterEdit);
            this.c1flexgridMechanismData.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.c1flexgridMechanismData_ValidateEdit);
            this.c1flexgridMechanismData.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.c1flexgridMechanismData_KeyDownEdit);
            this.c1flexgridMechanismData.Enter += new System.EventHandler(this.c1flexgridMechanismData_Enter);
            this.c1flexgridMechanismData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1flexgridMechanismData_KeyPress);
            this.c1flexgridMechanismData.Leave += new System.EventHandler(this.c1flexgridMechanismData_Leave);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.toolStripLoadParameters);
            this.panel2.Controls.Add(this.c1flexgridLoadData);
            this.panel2.Location = new System.Drawing.Point(610, 219);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 152);
            this.panel2.TabIndex = 9;
            // 
            // toolStripLoadParameters
            // 
            this.toolStripLoadParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLoadParameters.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLoadLabel,
            this.toolStripLoadComboBox});
            this.toolStripLoadParameters.Location = new System.Drawing.Point(0, 0);
            this.toolStripLoadParameters.Name = "toolStripLoadParameters";
            this.toolStripLoadParameters.Size = new System.Drawing.Size(311, 25);
            this.toolStripLoadParameters.TabIndex = 2;
            this.toolStripLoadParameters.Text = "toolStrip1";
            // 
            // toolStripLoadLabel
            // 
            this.toolStripLoadLabel.AutoSize = false;
            this.toolStripLoadLabel.Name = "toolStripLoadLabel";
            this.toolStripLoadLabel.Size = new System.Drawing.Size(175, 22);
            this.toolStripLoadLabel.Text = "Load Parameters";
            this.toolStripLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripLoadComboBox
            // 
            this.toolStripLoadComboBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripLoadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripLoadComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripLoadComboBox.Items.AddRange(new object[] {
            "None",
            "Weight Only",
            "Solid Cylinder",
            "Hollow Cylinder",
            "Solid Rectangular",
            "Enter Inertia"});
            this.toolStripLoadComboBox.Name = "toolStripLoadComboBox";
            this.toolStripLoadComboBox.Size = new System.Drawing.Size(121, 25);
            this.toolStripLoadComboBox.SelectedIndexChanged += new System.EventHandler(this.toolStripLoadComboBox_SelectedIndexChanged);
            // 
            // c1flexgridLoadData
            // 
            this.c1flexgridLoadData.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridLoadData.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridLoadData.Cols = 4;
            this.c1flexgridLoadData.ColumnInfo = resources.GetString("c1flexgridLoadData.ColumnInfo");
            this.c1flexgridLoadData.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridLoadData.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridLoadData.ExtendLastCol = true;
            this.c1flexgridLoadData.FixedCols = 0;
            this.c1flexgridLoadData.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridLoadData.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridLoadData.Location = new System.Drawing.Point(3, 28);
            this.c1flexgridLoadData.Name = "c1flexgridLoadData";
            this.c1flexgridLoadData.NodeClosedPicture = null;
            this.c1flexgridLoadData.NodeOpenPicture = null;
            this.c1flexgridLoadData.OutlineCol = -1;
            this.c1flexgridLoadData.Rows = 1;
            this.c1flexgridLoadData.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridLoadData.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridLoadData.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridLoadData.Size = new System.Drawing.Size(304, 118);
            this.c1flexgridLoadData.StyleInfo = resources.GetString("c1flexgridLoadData.StyleInfo");
            this.c1flexgridLoadData.TabIndex = 1;
            this.c1flexgridLoadData.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridLoadData.RowColChange += new System.EventHandler(this.c1flexgridLoadData_RowColChange);
            this.c1flexgridLoadData.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.c1flexgridLoadData_AfterEdit);
            this.c1flexgridLoadData.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.c1flexgridLoadData_KeyDownEdit);
            this.c1flexgridLoadData.Enter += new System.EventHandler(this.c1flexgridLoadData_Enter);
            this.c1flexgridLoadData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.c1flexgridLoadData_KeyPress);
            this.c1flexgridLoadData.Leave += new System.EventHandler(this.c1flexgridLoadData_Leave);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(705, 561);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(105, 35);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Apply";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(816, 561);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(105, 35);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // c1flexgridDensity
            // 
            this.c1flexgridDensity.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridDensity.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridDensity.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridDensity.Cols = 4;
            this.c1flexgridDensity.ColumnInfo = resources.GetString("c1flexgridDensity.ColumnInfo");
            this.c1flexgridDensity.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridDensity.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridDensity.ExtendLastCol = true;
            this.c1flexgridDensity.FixedCols = 0;
            this.c1flexgridDensity.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1flexgridDensity.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridDensity.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridDensity.Location = new System.Drawing.Point(600, 390);
            this.c1flexgridDensity.Name = "c1flexgridDensity";
            this.c1flexgridDensity.NodeClosedPicture = null;
            this.c1flexgridDensity.NodeOpenPicture = null;
            this.c1flexgridDensity.OutlineCol = -1;
            this.c1flexgridDensity.Rows = 1;
            this.c1flexgridDensity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridDensity.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridDensity.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridDensity.Size = new System.Drawing.Size(304, 158);
            this.c1flexgridDensity.StyleInfo = resources.GetString("c1flexgridDensity.StyleInfo");
            this.c1flexgridDensity.TabIndex = 12;
            this.c1flexgridDensity.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridDensity.Visible = false;
            this.c1flexgridDensity.DoubleClick += new System.EventHandler(this.c1flexgridDensity_DoubleClick);
            this.c1flexgridDensity.Enter += new System.EventHandler(this.timerHelpBox_Stop);
            this.c1flexgridDensity.Leave += new System.EventHandler(this.timerHelpBox_Start);
            // 
            // c1flexgridCoefficient
            // 
            this.c1flexgridCoefficient.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridCoefficient.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridCoefficient.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridCoefficient.Cols = 3;
            this.c1flexgridCoefficient.ColumnInfo = resources.GetString("c1flexgridCoefficient.ColumnInfo");
            this.c1flexgridCoefficient.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridCoefficient.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridCoefficient.ExtendLastCol = true;
            this.c1flexgridCoefficient.FixedCols = 0;
            this.c1flexgridCoefficient.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1flexgridCoefficient.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridCoefficient.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridCoefficient.Location = new System.Drawing.Point(617, 380);
            this.c1flexgridCoefficient.Name = "c1flexgridCoefficient";
            this.c1flexgridCoefficient.NodeClosedPicture = null;
            this.c1flexgridCoefficient.NodeOpenPicture = null;
            this.c1flexgridCoefficient.OutlineCol = -1;
            this.c1flexgridCoefficient.Rows = 1;
            this.c1flexgridCoefficient.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridCoefficient.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridCoefficient.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridCoefficient.Size = new System.Drawing.Size(304, 158);
            this.c1flexgridCoefficient.StyleInfo = resources.GetString("c1flexgridCoefficient.StyleInfo");
            this.c1flexgridCoefficient.TabIndex = 13;
            this.c1flexgridCoefficient.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridCoefficient.Visible = false;
            this.c1flexgridCoefficient.DoubleClick += new System.EventHandler(this.c1flexgridCoefficient_DoubleClick);
            this.c1flexgridCoefficient.Enter += new System.EventHandler(this.timerHelpBox_Stop);
            this.c1flexgridCoefficient.Leave += new System.EventHandler(this.timerHelpBox_Start);
            // 
            // c1flexgridEfficiency
            // 
            this.c1flexgridEfficiency.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridEfficiency.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridEfficiency.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridEfficiency.Cols = 3;
            this.c1flexgridEfficiency.ColumnInfo = resources.GetString("c1flexgridEfficiency.ColumnInfo");
            this.c1flexgridEfficiency.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridEfficiency.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridEfficiency.ExtendLastCol = true;
            this.c1flexgridEfficiency.FixedCols = 0;
            this.c1flexgridEfficiency.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1flexgridEfficiency.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridEfficiency.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridEfficiency.Location = new System.Drawing.Point(629, 380);
            this.c1flexgridEfficiency.Name = "c1flexgridEfficiency";
            this.c1flexgridEfficiency.NodeClosedPicture = null;
            this.c1flexgridEfficiency.NodeOpenPicture = null;
            this.c1flexgridEfficiency.OutlineCol = -1;
            this.c1flexgridEfficiency.Rows = 1;
            this.c1flexgridEfficiency.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridEfficiency.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridEfficiency.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridEfficiency.Size = new System.Drawing.Size(304, 158);
            this.c1flexgridEfficiency.StyleInfo = resources.GetString("c1flexgridEfficiency.StyleInfo");
            this.c1flexgridEfficiency.TabIndex = 14;
            this.c1flexgridEfficiency.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridEfficiency.Visible = false;
            this.c1flexgridEfficiency.DoubleClick += new System.EventHandler(this.c1flexgridEfficiency_DoubleClick);
            this.c1flexgridEfficiency.Enter += new System.EventHandler(this.timerHelpBox_Stop);
            this.c1flexgridEfficiency.Leave += new System.EventHandler(this.timerHelpBox_Start);
            // 
            // timerHelpBox
            // 
            this.timerHelpBox.Tick += new System.EventHandler(this.timerHelpBox_Tick);
            // 
            // c1flexgridLoadDensity
            // 
            this.c1flexgridLoadDensity.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeNone;
            this.c1flexgridLoadDensity.BackColorBkg = System.Drawing.Color.White;
            this.c1flexgridLoadDensity.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridLoadDensity.Cols = 4;
            this.c1flexgridLoadDensity.ColumnInfo = resources.GetString("c1flexgridLoadDensity.ColumnInfo");
            this.c1flexgridLoadDensity.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridLoadDensity.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExNone;
            this.c1flexgridLoadDensity.ExtendLastCol = true;
            this.c1flexgridLoadDensity.FixedCols = 0;
            this.c1flexgridLoadDensity.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1flexgridLoadDensity.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.c1flexgridLoadDensity.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.c1flexgridLoadDensity.Location = new System.Drawing.Point(615, 370);
            this.c1flexgridLoadDensity.Name = "c1flexgridLoadDensity";
            this.c1flexgridLoadDensity.NodeClosedPicture = null;
            this.c1flexgridLoadDensity.NodeOpenPicture = null;
            this.c1flexgridLoadDensity.OutlineCol = -1;
            this.c1flexgridLoadDensity.Rows = 1;
            this.c1flexgridLoadDensity.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.c1flexgridLoadDensity.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.c1flexgridLoadDensity.SheetBorder = System.Drawing.Color.White;
            this.c1flexgridLoadDensity.Size = new System.Drawing.Size(304, 158);
            this.c1flexgridLoadDensity.StyleInfo = resources.GetString("c1flexgridLoadDensity.StyleInfo");
            this.c1flexgridLoadDensity.TabIndex = 15;
            this.c1flexgridLoadDensity.TreeColor = System.Drawing.Color.DarkGray;
            this.c1flexgridLoadDensity.Visible = false;
            this.c1flexgridLoadDensity.DoubleClick += new System.EventHandler(this.c1flexgridLoadDensity_DoubleClick);
            this.c1flexgridLoadDensity.Enter += new System.EventHandler(this.c1flexgridLoadDensity_Enter);
            this.c1flexgridLoadDensity.Leave += new System.EventHandler(this.c1flexgridLoadDensity_Leave);
            // 
            // timerLoadHelpBox
            // 
            this.timerLoadHelpBox.Tick += new System.EventHandler(this.timerLoadHelpBox_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolUnits,
            this.toolHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(940, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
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
            // toolHelp
            // 
            this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.Size = new System.Drawing.Size(53, 22);
            this.toolHelp.Text = "Help";
            this.toolHelp.ToolTipText = "Help on Application Setup";
            this.toolHelp.Click += new System.EventHandler(this.toolHelp_Click);
            // 
            // formApplicationSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(934, 608);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.c1flexgridLoadDensity);
            this.Controls.Add(this.c1flexgridEfficiency);
            this.Controls.Add(this.c1flexgridCoefficient);
            this.Controls.Add(this.c1flexgridDensity);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panelMechanismData);
            this.Controls.Add(this.panelMechSetup);
            this.Controls.Add(this.panelAxisSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formApplicationSetup";
            this.Text = "Application Setup";
            this.Load += new System.EventHandler(this.formApplicationSetup_Load);
            this.panelAxisSetup.ResumeLayout(false);
            this.panelAxisSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotor)).EndInit();
            this.panelMechSetup.ResumeLayout(false);
            this.toolStripMechanismList.ResumeLayout(false);
            this.toolStripMechanismList.PerformLayout();
            this.panelMechTools.ResumeLayout(false);
            this.panelMechTools.PerformLayout();
            this.toolbarMechList.ResumeLayout(false);
            this.toolbarMechList.PerformLayout();
            this.panelMechanismData.ResumeLayout(false);
            this.panelMechanismData.PerformLayout();
            this.toolStripManufacturerInfo.ResumeLayout(false);
            this.toolStripManufacturerInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridManufacturerInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMechanismData)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStripLoadParameters.ResumeLayout(false);
            this.toolStripLoadParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridLoadData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridDensity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridCoefficient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridEfficiency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridLoadDensity)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Panel panelAxisSetup;
		private System.Windows.Forms.PictureBox picMotor;
		private System.Windows.Forms.Panel panelMechSetup;
		private System.Windows.Forms.Panel panelMechanismData;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonCancel;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridMechanismData;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridLoadData;
		private System.Windows.Forms.Button cmdAppend;
		private System.Windows.Forms.Button cmdInsert;
		private System.Windows.Forms.Button cmdReplace;
		private System.Windows.Forms.Button cmdCopy;
		private System.Windows.Forms.Button cmdCut;
		private System.Windows.Forms.Panel panelMechTools;
		private System.Windows.Forms.ToolStrip toolbarMechList;
		private System.Windows.Forms.ToolStripButton toolBeltPulley;
		private System.Windows.Forms.ToolStripButton toolBrake;
		private System.Windows.Forms.ToolStripButton toolChainSprocket;
		private System.Windows.Forms.ToolStripButton toolConveyor;
		private System.Windows.Forms.ToolStripButton toolCoupling;
		private System.Windows.Forms.ToolStripButton toolDisk;
		private System.Windows.Forms.ToolStripButton toolGearbox;
		private System.Windows.Forms.ToolStripButton toolGears;
		private System.Windows.Forms.ToolStripButton toolGeneric;
		private System.Windows.Forms.ToolStripButton toolLeadscrew;
		private System.Windows.Forms.ToolStripButton toolLinearActuator;
		private System.Windows.Forms.ToolStripButton toolNipRoll;
		private System.Windows.Forms.ToolStripButton toolRackPinion;
		private System.Windows.Forms.ToolStripButton toolRightAngleGearbox;
		private System.Windows.Forms.ToolStripButton toolRAServoReducer;
		private System.Windows.Forms.ToolStripButton toolRotaryTable;
		private System.Windows.Forms.ToolStripButton toolServoReducer;
		private System.Windows.Forms.ToolStripButton toolTurnTable;
		private System.Windows.Forms.ToolStripButton toolWinderCenter;
		private System.Windows.Forms.ToolStripButton toolWinderSurface;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridManufacturerInfo;
		private System.Windows.Forms.ToolStrip toolStripManufacturerInfo;
		private System.Windows.Forms.ToolStripLabel toolStripMechanismType;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripMechanismInertia;
		private System.Windows.Forms.ToolStrip toolStripLoadParameters;
		private System.Windows.Forms.ToolStripLabel toolStripLoadLabel;
		private System.Windows.Forms.ToolStripComboBox toolStripLoadComboBox;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridDensity;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridCoefficient;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridEfficiency;
		private System.Windows.Forms.Timer timerHelpBox;
		private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridLoadDensity;
		private System.Windows.Forms.Timer timerLoadHelpBox;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripDropDownButton toolUnits;
		private System.Windows.Forms.ToolStripMenuItem englishEngineeringToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem metricToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setupToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolClipboardMech;
		private System.Windows.Forms.ToolStripButton toolDiskWithPart;
		private System.Windows.Forms.ToolStripButton toolMechHelp;
		private System.Windows.Forms.ToolStripButton toolHelp;
		private System.Windows.Forms.ToolStrip toolStripMechanismList;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox cboDisplayMech;

	}

}
