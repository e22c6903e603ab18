/*
 * A dialog that edits the global safety factors, held as static fields on ClassVSCore, in a
 * seven-row grid, and the program user level in a one-row grid. On load it fills each row's label,
 * current value and unit from ClassVSCore, and picks Basic or Advanced from the level passed to
 * the constructor. "Set Defaults" overwrites only the value column with ClassVSConst constants. OK
 * validates the first five values, shows a warning and keeps the dialog open if any fail,
 * otherwise writes all seven back to ClassVSCore and passes the chosen level to the calling
 * MDIMain before closing. Cancel just closes, so grid edits are only committed through OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Motor_Sizing
{
    public class formPreferences : Form
    {
        private GroupBox groupMisc;
        private GroupBox groupBox1;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridSafetyFactors;
        private Button buttonDefault;
        private Button Cancel;
        private Button buttonOkay;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1flexgridMisc;
        private ToolStrip toolStrip1;
        private ToolStripButton toolHelp;
        /// <summary>
        /// Only the two-argument constructor sets this, and the OK path calls a method on it, so OK
        /// needs a dialog built with that constructor.
        /// </summary>
        private MDIMain formCalling = null;
        /// <summary>
        /// Level used at load to preselect the Basic or Advanced entry.
        /// </summary>
        private int mnUserLevel = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public formPreferences()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both fields are stored before InitializeComponent, and they are first read in the Load
        /// handler, which runs later.
        /// </summary>
        public formPreferences(MDIMain callingForm, int nLevel)
        {
            formCalling = callingForm;
            mnUserLevel = nLevel;
            InitializeComponent();
        }

        #region ====================== General Windows Fct =================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formPreferences));
            this.groupMisc = new GroupBox();
            this.c1flexgridMisc = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.groupBox1 = new GroupBox();
            this.buttonDefault = new Button();
            this.c1flexgridSafetyFactors = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.Cancel = new Button();
            this.buttonOkay = new Button();
            this.toolStrip1 = new ToolStrip();
            this.toolHelp = new ToolStripButton();
            this.groupMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMisc)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridSafetyFactors)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupMisc
            // 
            this.groupMisc.Controls.Add(this.c1flexgridMisc);
            this.groupMisc.Location = new Point(16, 27);
            this.groupMisc.Name = "groupMisc";
            this.groupMisc.Size = new Size(341, 56);
            this.groupMisc.TabIndex = 0;
            this.groupMisc.TabStop = false;
            this.groupMisc.Text = "Miscellaneous";
            // 
            // c1flexgridMisc
            // 
            this.c1flexgridMisc.BackColorSel = SystemColors.Window;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)this.c1flexgridMisc).BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridMisc.Cols = 2;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1flexgridMisc).ColumnInfo = resources.GetString("c1flexgridMisc.ColumnInfo");
            this.c1flexgridMisc.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridMisc.FixedRows = 0;
            this.c1flexgridMisc.ForeColorSel = SystemColors.ControlText;
            this.c1flexgridMisc.GridColorFixed = SystemColors.ControlDark;
            this.c1flexgridMisc.Location = new Point(14, 19);
            this.c1flexgridMisc.Name = "c1flexgridMisc";
            this.c1flexgridMisc.NodeClosedPicture = null;
            this.c1flexgridMisc.NodeOpenPicture = null;
            this.c1flexgridMisc.OutlineCol = -1;
            this.c1flexgridMisc.Rows = 1;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)this.c1flexgridMisc).ScrollBars = ScrollBars.None;
            this.c1flexgridMisc.Size = new Size(312, 20);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1flexgridMisc).StyleInfo = resources.GetString("c1flexgridMisc.StyleInfo");
            this.c1flexgridMisc.TabIndex = 5;
            this.c1flexgridMisc.TreeColor = Color.DarkGray;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonDefault);
            this.groupBox1.Controls.Add(this.c1flexgridSafetyFactors);
            this.groupBox1.Location = new Point(16, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(341, 212);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Safety Factors";
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new Point(230, 172);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new Size(97, 29);
            this.buttonDefault.TabIndex = 0;
            this.buttonDefault.Text = "Set Defaults";
            this.buttonDefault.Click += new EventHandler(this.buttonDefault_Click);
            // 
            // c1flexgridSafetyFactors
            // 
            this.c1flexgridSafetyFactors.BackColorSel = SystemColors.Window;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)this.c1flexgridSafetyFactors).BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.c1flexgridSafetyFactors.Cols = 3;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1flexgridSafetyFactors).ColumnInfo = resources.GetString("c1flexgridSafetyFactors.ColumnInfo");
            this.c1flexgridSafetyFactors.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.c1flexgridSafetyFactors.FixedRows = 0;
            this.c1flexgridSafetyFactors.ForeColorSel = SystemColors.ControlText;
            this.c1flexgridSafetyFactors.GridColorFixed = SystemColors.ControlDark;
            this.c1flexgridSafetyFactors.Location = new Point(14, 29);
            this.c1flexgridSafetyFactors.Name = "c1flexgridSafetyFactors";
            this.c1flexgridSafetyFactors.NodeClosedPicture = null;
            this.c1flexgridSafetyFactors.NodeOpenPicture = null;
            this.c1flexgridSafetyFactors.OutlineCol = -1;
            this.c1flexgridSafetyFactors.Rows = 7;
            ((C1.Win.C1FlexGrid.Util.BaseControls.ScrollableControl)this.c1flexgridSafetyFactors).ScrollBars = ScrollBars.None;
            this.c1flexgridSafetyFactors.Size = new Size(312, 135);
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1flexgridSafetyFactors).StyleInfo = resources.GetString("c1flexgridSafetyFactors.StyleInfo");
            this.c1flexgridSafetyFactors.TabIndex = 0;
            this.c1flexgridSafetyFactors.TreeColor = Color.DarkGray;
            // 
            // Cancel
            // 
            this.Cancel.Location = new Point(369, 261);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new Size(102, 29);
            this.Cancel.TabIndex = 2;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new EventHandler(this.Cancel_Click);
            // 
            // buttonOkay
            // 
            this.buttonOkay.Location = new Point(369, 224);
            this.buttonOkay.Name = "buttonOkay";
            this.buttonOkay.Size = new Size(102, 29);
            this.buttonOkay.TabIndex = 3;
            this.buttonOkay.Text = "OK";
            this.buttonOkay.UseVisualStyleBackColor = true;
            this.buttonOkay.Click += new EventHandler(this.buttonOkay_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolHelp });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(490, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolHelp
            // 
            this.toolHelp.Image = ((Image)(resources.GetObject("toolHelp.Image")));
            this.toolHelp.ImageTransparentColor = Color.Magenta;
            this.toolHelp.Name = "toolHelp";
            this.toolHelp.Size = new Size(53, 22);
            this.toolHelp.Text = "Help";
            this.toolHelp.ToolTipText = "Help on Preferences Dialog Window";
            this.toolHelp.Click += new EventHandler(this.toolHelp_Click);
            // 
            // formPreferences
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(483, 315);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.buttonOkay);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupMisc);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "formPreferences";
            this.Text = "Preferences";
            this.Load += new EventHandler(this.formPreferences_Load);
            this.groupMisc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridMisc)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1flexgridSafetyFactors)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Row indices 0 to 6 stand for the same factor here, in the defaults handler, in the OK
        /// handler and in the check, so a row added or moved must change in all four places. Column
        /// 0 holds labels, column 1 values, column 2 units.
        /// </summary>
        private void formPreferences_Load(object sender, EventArgs e)
        {
            // ................. Setup Safety Factor Grid ...................
            c1flexgridSafetyFactors.set_TextMatrix(0, 0, "Minimum Torque Factor");
            c1flexgridSafetyFactors.set_TextMatrix(1, 0, "Maximum Torque Factor");
            c1flexgridSafetyFactors.set_TextMatrix(2, 0, "Min. Allowed Load/Rotor Inertia Ratio");
            c1flexgridSafetyFactors.set_TextMatrix(3, 0, "Warn at Load/Rotor Inertia Ratio");
            c1flexgridSafetyFactors.set_TextMatrix(4, 0, "Max. Allowed Load/Rotor Inertia Ratio");
            c1flexgridSafetyFactors.set_TextMatrix(5, 0, "Terminal Velocity Violation Warning");
            c1flexgridSafetyFactors.set_TextMatrix(6, 0, "Travel Range Violation Warning");
            c1flexgridSafetyFactors.set_TextMatrix(0, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dMinTorqueFactor));
            c1flexgridSafetyFactors.set_TextMatrix(1, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dMaxTorqueFactor));
            c1flexgridSafetyFactors.set_TextMatrix(2, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dMinInertiaFactor));
            c1flexgridSafetyFactors.set_TextMatrix(3, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dMaxInertiaFactor1));
            c1flexgridSafetyFactors.set_TextMatrix(4, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dMaxInertiaFactor2));
            c1flexgridSafetyFactors.set_TextMatrix(5, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dTerminalVelocityWarning));
            c1flexgridSafetyFactors.set_TextMatrix(6, 1, ClassGlobal.sFctFormatSingle(ClassVSCore.dTravelRangeWarning));
            // Rows 2 to 4 are ratios shown as "value : 1"; rows 5 and 6 are percentages. Rows 0
            // and 1 get no unit text.
            c1flexgridSafetyFactors.set_TextMatrix(2, 2, ": 1");
            c1flexgridSafetyFactors.set_TextMatrix(3, 2, ": 1");
            c1flexgridSafetyFactors.set_TextMatrix(4, 2, ": 1");
            c1flexgridSafetyFactors.set_TextMatrix(5, 2, "%");
            c1flexgridSafetyFactors.set_TextMatrix(6, 2, "%");
            
            // ................. Setup Miscellaneous Grid ...................
            c1flexgridMisc.set_TextMatrix(0, 0, "Program Default Level");
            // Any level other than eUserBasic, not just the advanced one, shows "Advanced".
            if (mnUserLevel == (int)ModusMessage.eUserLevel.eUserBasic) c1flexgridMisc.set_TextMatrix(0,1,"Basic"); else c1flexgridMisc.set_TextMatrix(0,1,"Advanced");
            // Makes the editable value cell a drop-down limited to these two entries, matching the
            // exact text compared on OK.
            c1flexgridMisc.ComboList = "Basic|Advanced";
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the grid changes here; ClassVSCore keeps its values until OK, and Cancel after this
        /// discards the defaults.
        /// </summary>
        private void buttonDefault_Click(object sender, EventArgs e)
        {
            c1flexgridSafetyFactors.set_TextMatrix(0, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMinTorqueFactor));
            c1flexgridSafetyFactors.set_TextMatrix(1, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxTorqueFactor));
            c1flexgridSafetyFactors.set_TextMatrix(2, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMinInertiaFactor));
            c1flexgridSafetyFactors.set_TextMatrix(3, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxInertiaFactor1));
            c1flexgridSafetyFactors.set_TextMatrix(4, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxInertiaFactor2));
            c1flexgridSafetyFactors.set_TextMatrix(5, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCTerminalVelocityWarning));
            c1flexgridSafetyFactors.set_TextMatrix(6, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCTravelRangeWarning));
        }

        private void buttonOkay_Click(object sender, EventArgs e)
        {
            string sMessage = "";
            // The first pass with bWarn true only collects failing labels into sMessage; nothing
            // in the grid changes, so the user can correct the values shown.
            if (this.bFctCheckDataInputs(true, ref sMessage) == false)
            {
                MessageBox.Show(sMessage, "Preferences", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // With bWarn false the check replaces any failing cell with its ClassVSConst
                // default instead of listing it.
                this.bFctCheckDataInputs(false, ref sMessage);
                // Safety Factors
                ClassVSCore.dMinTorqueFactor = c1flexgridSafetyFactors.get_ValueMatrix(0, 1);
                ClassVSCore.dMaxTorqueFactor = c1flexgridSafetyFactors.get_ValueMatrix(1, 1);
	            ClassVSCore.dMinInertiaFactor = c1flexgridSafetyFactors.get_ValueMatrix(2, 1);
	            ClassVSCore.dMaxInertiaFactor1 = c1flexgridSafetyFactors.get_ValueMatrix(3, 1);
	            ClassVSCore.dMaxInertiaFactor2 = c1flexgridSafetyFactors.get_ValueMatrix(4, 1);
	            ClassVSCore.dTerminalVelocityWarning = c1flexgridSafetyFactors.get_ValueMatrix(5, 1);
	            ClassVSCore.dTravelRangeWarning = c1flexgridSafetyFactors.get_ValueMatrix(6, 1);
	            
                // Miscellaneous 1
                int nLevel = 0;
                // The text must equal "Advanced" exactly; any other text leaves nLevel at 0.
                if (c1flexgridMisc.get_TextMatrix (0, 1)== "Advanced") nLevel = (int)ModusMessage.eUserLevel.eUserAdvanced;
                // Hands the level to the calling form, which passes it on to its open report
                // forms.
                formCalling.SubUpdateAllOpenReportFormsLevel(nLevel);
                
                this.Close();
            }
        }

        /// <summary>
        /// Returns true only when all five checked rows pass. Torque factors must be at least 1, so
        /// 1 passes and 0.8 fails; inertia ratios must be above 0, so 0 fails and 0.01 passes. Each
        /// failing row either appends its label to sMessage (bWarn true) or is reset to its default
        /// (bWarn false). Rows 5 and 6 are not checked, and no row is compared with another.
        /// </summary>
        private bool bFctCheckDataInputs(bool bWarn, ref string sMessage)
        {   
            // ......... Check Input Values ........
            bool bAllValid = true;
            double dMinTF, dMaxTF, dMinIF, dMaxIF1, dMaxIF2;
            // sMessage is reset on every call, so it ends up as this header followed by one line
            // per failing row.
            sMessage = "The following setting(s) need to be reviewed:\n\r\n\r";
            // Safety Factors .....
            dMinTF = c1flexgridSafetyFactors.get_ValueMatrix(0, 1);
            if (dMinTF< 1)
            {   
                bAllValid = false;
                if (bWarn) sMessage += "Minimum Torque Factor\n\r";
                else c1flexgridSafetyFactors.set_TextMatrix(0, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMinTorqueFactor));
            }
            dMaxTF = c1flexgridSafetyFactors.get_ValueMatrix(1, 1);
            if (dMaxTF < 1)
            {   
                bAllValid = false;
                if (bWarn) sMessage += "Maximum Torque Factor\n\r";
                else c1flexgridSafetyFactors.set_TextMatrix(1, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxTorqueFactor));
            }
            dMinIF = c1flexgridSafetyFactors.get_ValueMatrix(2, 1);
            if (dMinIF <= 0) 
            {   bAllValid = false;
                if (bWarn) sMessage += "Min. Allowed Load/Rotor Inertia Ratio\n\r";
                else c1flexgridSafetyFactors.set_TextMatrix(2, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMinInertiaFactor));
            }
            dMaxIF1 = c1flexgridSafetyFactors.get_ValueMatrix(3, 1);
            if (dMaxIF1 <= 0) 
            {   
                bAllValid = false;
                if (bWarn) sMessage += "Warn at Load/Rotor Inertia Ratio\n\r";
                else c1flexgridSafetyFactors.set_TextMatrix(3, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxInertiaFactor1));
            }
            dMaxIF2 = c1flexgridSafetyFactors.get_ValueMatrix(4, 1);
            if (dMaxIF2 <= 0) 
            {   
                bAllValid = false;
                if (bWarn) sMessage += "Max. Allowed Load/Rotor Inertia Ratio\n\r";
                else c1flexgridSafetyFactors.set_TextMatrix(4, 1, ClassGlobal.sFctFormatSingle(ClassVSConst.gCMaxInertiaFactor2));
            }
            return bAllValid;
        }

        private void toolHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file in the executable's folder at topic id "100".
            Help.ShowHelp(this, Application.StartupPath + "\\MotorSizing.chm", HelpNavigator.TopicId, "100");
        }
    }
}
