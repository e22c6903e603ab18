/*
 * Edits the unit system and the display unit of each quantity in pUnitsWork, using twelve label
 * and combo rows. The first eight rows list units of the chosen system and are refilled whenever
 * the system changes; the last four are filled once on load. While combos are filled in code,
 * mbFilling makes both change handlers return, so filling never writes into the stored indexes. OK
 * stores pUnitsWork as the global selections and asks the main window to update its forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Motor_Sizing
{
    /// <summary>
    /// Modal dialog that picks the unit system and the display unit of each quantity. Its
    /// output is ClassDBControl.pUnitSelections, written on OK, after which every open report
    /// converts; Cancel leaves it unchanged. The callers convert their own axis afterwards, whatever
    /// the dialog result.
    /// </summary>
    public class formUnitsSetup : Form
    {
        // Rows of the dialog. The first eight depend on the system (an index field per system),
        // the last four have one index field for both systems.
        private const int nRows = 12;
        private const int nSystemRows = 8;

        /// <summary>
        /// Parallel to nRowUnitTypes, row by row; both must have nRows entries, with the system
        /// rows first.
        /// </summary>
        private static readonly string[] sRowTexts = {
            "Linear Length", "Linear Velocity", "Linear Acceleration", "Pitch / Lead", "Weight / Force",
            "Torque", "Inertia", "Torque Constant (Kt)",
            "Time", "Rotary Length", "Rotary Velocity", "Rotary Acceleration" };

        private static readonly int[] nRowUnitTypes = {
            ClassVSConst.gCUnitIDLinearLength, ClassVSConst.gCUnitIDLinearVelocity, ClassVSConst.gCUnitIDLinearAccel,
            ClassVSConst.gCUnitIDPitch, ClassVSConst.gCUnitIDWeight, ClassVSConst.gCUnitIDTorque,
            ClassVSConst.gCUnitIDInertia, ClassVSConst.gCUnitIDKt,
            ClassVSConst.gCUnitIDTime, ClassVSConst.gCUnitIDRotaryLength, ClassVSConst.gCUnitIDRotaryVelocity,
            ClassVSConst.gCUnitIDRotaryAccel };

        private Label labelSystem;
        private ComboBox comboSystem;
        private GroupBox groupSystemUnits;
        private GroupBox groupOtherUnits;
        private Label[] labelUnits;
        private ComboBox[] comboUnits;
        private Button buttonOkay;
        private Button buttonCancel;

        /// <summary>
        /// Working copy of the selections; it reaches pUnitSelections only on OK.
        /// </summary>
        private ClassDBControl.UnitSelection pUnitsWork;
        /// <summary>
        /// True while combos are being filled in code.
        /// </summary>
        private bool mbFilling = false;

        public formUnitsSetup()
        {
            pUnitsWork = ClassDBControl.pUnitSelections;

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            int nTop;

            this.labelSystem = new Label();
            this.comboSystem = new ComboBox();
            this.groupSystemUnits = new GroupBox();
            this.groupOtherUnits = new GroupBox();
            this.labelUnits = new Label[nRows];
            this.comboUnits = new ComboBox[nRows];
            this.buttonOkay = new Button();
            this.buttonCancel = new Button();
            this.groupSystemUnits.SuspendLayout();
            this.groupOtherUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSystem
            // 
            this.labelSystem.Location = new Point(16, 15);
            this.labelSystem.Name = "labelSystem";
            this.labelSystem.Size = new Size(140, 21);
            this.labelSystem.Text = "Unit System";
            this.labelSystem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboSystem
            // 
            this.comboSystem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSystem.Items.AddRange(new object[] { ClassTextResources.EnglishEngineering, ClassTextResources.Metric });
            this.comboSystem.Location = new Point(166, 15);
            this.comboSystem.Name = "comboSystem";
            this.comboSystem.Size = new Size(170, 21);
            this.comboSystem.TabIndex = 0;
            this.comboSystem.SelectedIndexChanged += new EventHandler(this.comboSystem_SelectedIndexChanged);
            // 
            // unit rows
            // 
            for (int i = 0; i < nRows; i++)
            {
                if (i < nSystemRows)
                    nTop = 20 + i * 27;
                else
                    nTop = 20 + (i - nSystemRows) * 27;

                this.labelUnits[i] = new Label();
                this.labelUnits[i].Location = new Point(10, nTop);
                this.labelUnits[i].Name = "labelUnit" + i.ToString();
                this.labelUnits[i].Size = new Size(140, 21);
                this.labelUnits[i].Text = sRowTexts[i];
                this.labelUnits[i].TextAlign = ContentAlignment.MiddleLeft;

                this.comboUnits[i] = new ComboBox();
                this.comboUnits[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboUnits[i].Location = new Point(150, nTop);
                this.comboUnits[i].Name = "comboUnit" + i.ToString();
                this.comboUnits[i].Size = new Size(170, 21);
                this.comboUnits[i].TabIndex = i;
                this.comboUnits[i].Tag = i;
                this.comboUnits[i].SelectedIndexChanged += new EventHandler(this.comboUnit_SelectedIndexChanged);

                if (i < nSystemRows)
                {
                    this.groupSystemUnits.Controls.Add(this.labelUnits[i]);
                    this.groupSystemUnits.Controls.Add(this.comboUnits[i]);
                }
                else
                {
                    this.groupOtherUnits.Controls.Add(this.labelUnits[i]);
                    this.groupOtherUnits.Controls.Add(this.comboUnits[i]);
                }
            }
            // 
            // groupSystemUnits
            // 
            this.groupSystemUnits.Location = new Point(6, 45);
            this.groupSystemUnits.Name = "groupSystemUnits";
            this.groupSystemUnits.Size = new Size(335, 20 + nSystemRows * 27);
            this.groupSystemUnits.TabIndex = 1;
            this.groupSystemUnits.TabStop = false;
            this.groupSystemUnits.Text = "Units of the System";
            // 
            // groupOtherUnits
            // 
            this.groupOtherUnits.Location = new Point(6, 53 + 20 + nSystemRows * 27);
            this.groupOtherUnits.Name = "groupOtherUnits";
            this.groupOtherUnits.Size = new Size(335, 20 + (nRows - nSystemRows) * 27);
            this.groupOtherUnits.TabIndex = 2;
            this.groupOtherUnits.TabStop = false;
            this.groupOtherUnits.Text = "Time and Rotary Units";
            // 
            // buttonOkay
            // 
            this.buttonOkay.Location = new Point(354, 15);
            this.buttonOkay.Name = "buttonOkay";
            this.buttonOkay.Size = new Size(102, 29);
            this.buttonOkay.TabIndex = 3;
            this.buttonOkay.Text = "OK";
            this.buttonOkay.UseVisualStyleBackColor = true;
            this.buttonOkay.Click += new EventHandler(this.buttonOkay_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(354, 52);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(102, 29);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // formUnitsSetup
            // 
            this.AcceptButton = this.buttonOkay;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(468, 63 + 40 + nRows * 27);
            this.Controls.Add(this.labelSystem);
            this.Controls.Add(this.comboSystem);
            this.Controls.Add(this.groupSystemUnits);
            this.Controls.Add(this.groupOtherUnits);
            this.Controls.Add(this.buttonOkay);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formUnitsSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Units Setup";
            this.Load += new EventHandler(this.formUnitsSetup_Load);
            this.groupSystemUnits.ResumeLayout(false);
            this.groupOtherUnits.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void formUnitsSetup_Load(object sender, EventArgs e)
        {
            // The rows without a system are filled once; the system rows follow the system combo.
            for (int i = nSystemRows; i < nRows; i++)
                SubFillUnitRow(i);

            // Setting SelectedIndex raises comboSystem_SelectedIndexChanged; the flag makes that
            // handler return, so nSelectedUnit is not rewritten, and the system rows are filled
            // once just below.
            mbFilling = true;
            // Any stored system other than metric shows as index 0, English Engineering.
            comboSystem.SelectedIndex = pUnitsWork.nSelectedUnit == ClassVSConst.gCUnitMetric ? 1 : 0;
            mbFilling = false;

            SubFillSystemRows();
        }

        /// <summary>
        /// "M" for metric, "EE" for English Engineering, "NA" for the rows without a system.
        /// </summary>
        private string sFctGetRowClass(int nRow)
        {
            if (nRow >= nSystemRows)
                return "NA";

            // The class follows pUnitsWork.nSelectedUnit, so a system change must be stored before
            // the rows are refilled.
            if (pUnitsWork.nSelectedUnit == ClassVSConst.gCUnitMetric)
                return "M";

            return "EE";
        }

        private void SubFillSystemRows()
        {
            for (int i = 0; i < nSystemRows; i++)
                SubFillUnitRow(i);
        }

        /// <summary>
        /// Lists the units of the row's type and class and selects the stored one; a stored -1 (or
        /// one out of range) shows the type's default unit.
        /// </summary>
        private void SubFillUnitRow(int nRow)
        {
            int[] nUnitList;
            int nIndex;
            string sClass;

            sClass = sFctGetRowClass(nRow);
            nUnitList = ClassDBControl.pFctGetUnitList(nRowUnitTypes[nRow], sClass);

            mbFilling = true;

            // Clearing and adding items can raise SelectedIndexChanged; with mbFilling set, the
            // handler ignores it.
            comboUnits[nRow].Items.Clear();

            for (int i = 0; i < nUnitList.Length; i++)
                comboUnits[nRow].Items.Add(ClassDBControl.sFctGetUnitText(nUnitList[i]));

            // The resolved index goes into a local, so the working copy keeps -1 until the user
            // picks a unit.
            nIndex = ClassDBControl.nFctGetIndexField(ref pUnitsWork, nRowUnitTypes[nRow]);
            // Only the index resolved through the ref argument is used; the returned unit ID is
            // discarded.
            ClassDBControl.nFctGetDefaultUnitID(nRowUnitTypes[nRow], ref nIndex, sClass);

            // An index outside the list leaves the combo with no selection.
            if ((nIndex >= 0) && (nIndex < comboUnits[nRow].Items.Count))
                comboUnits[nRow].SelectedIndex = nIndex;

            mbFilling = false;
        }

        private void comboSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mbFilling)
                return;

            // Matches the item order: index 1 is Metric, and anything else is stored as US
            // standard.
            if (comboSystem.SelectedIndex == 1)
                pUnitsWork.nSelectedUnit = ClassVSConst.gCUnitMetric;
            else
                pUnitsWork.nSelectedUnit = ClassVSConst.gCUnitUSStandard;

            SubFillSystemRows();
        }

        private void comboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboUnit = (ComboBox)sender;

            if (mbFilling)
                return;

            // nFctGetIndexField returns a reference to the index field for the row's unit type, so
            // this assignment writes into pUnitsWork. The row comes from the combo's Tag.
            ClassDBControl.nFctGetIndexField(ref pUnitsWork, nRowUnitTypes[(int)comboUnit.Tag]) = comboUnit.SelectedIndex;
        }

        private void buttonOkay_Click(object sender, EventArgs e)
        {
            ClassDBControl.pUnitSelections = pUnitsWork;
            MDIMain.Globals.pMDIMain.SubUpdateFormSettings();

            // Cancel closes through its DialogResult without reaching this handler, so the global
            // selections stay as they were.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
