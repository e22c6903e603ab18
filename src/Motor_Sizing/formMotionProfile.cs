/*
 * Implements a motion-profile editor dialog that works on an axis held in pApp, filled from the
 * caller's axis when the form is built, and passes it back to the calling report form on Close. A
 * quick-setup grid (triangular or trapezoidal), an optional segment-by-segment velocity profile
 * grid, and toolbar toggles all edit that one pApp. Most edit handlers then rebuild the grids from
 * pApp and redraw the velocity and torque charts through ClassVSCore. Each toolbar option is a
 * pair of items whose visibility carries the on/off state, and combo boxes use Tag "x" to skip the
 * next SelectedIndexChanged event after a change made in code.
 */
using System;
using System.Windows.Forms;

namespace Motor_Sizing
{
    public partial class formMotionProfile : Form
    {
        /// <summary>
        /// Working axis that every handler reads and edits; it only reaches the caller through
        /// SubSubmitApp in buttonClose_Click.
        /// </summary>
        private ClassSessionFile.Axis pApp;
        /// <summary>
        /// Report form that receives pApp on Close; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private formReport formCalling = null;
        /// <summary>
        /// Replaced in Load with the quick-setup grid's default selection colour, which both grids
        /// then show while they have focus.
        /// </summary>
        System.Drawing.Color colSelect = System.Drawing.Color.White;
        /// <summary>
        /// Selection colour used while a grid is not focused, so the current cell is not
        /// highlighted against the white background.
        /// </summary>
        System.Drawing.Color colUnselect = System.Drawing.Color.White;

        /// <summary>
        /// Only builds the controls; it neither fills pApp from a caller's axis nor sets
        /// formCalling.
        /// </summary>
        public formMotionProfile()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Resets pApp and then fills it from the caller's axis, so later edits act on pApp; any
        /// exception only shows a message box and the form is still built, after which Load reads
        /// pApp.
        /// </summary>
        public formMotionProfile(formReport callingForm, ref ClassSessionFile.Axis pUserApp)
        {
            formCalling = callingForm;
            try
            {
                ClassVSCore.SubResetApplication(ref pApp);
                ClassVSCore.SubCopyAxis(pUserApp, ref pApp);
            }
            catch
            {
                MessageBox.Show("Error in formSimpleMotionProfile.formSimpleMotionProfile", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            InitializeComponent();
        }

        private void formMotionProfile_Load(object sender, EventArgs e)
        {
            // Motion Mode
            cboMotionMode.Tag = "x";
            // Combo index 0 means rotary and 1 means linear; the Tag "x" set just before makes the
            // change handler ignore this change made in code.
            if (pApp.nMotionMode == ClassVSConst.gCMotionModeRotary)
                cboMotionMode.SelectedIndex = 0;
            else
                cboMotionMode.SelectedIndex = 1;


            // S-Curve
            if (pApp.bJerkLimitationActive == true)
            {
                // The S-curve on/off state is kept only in which of the two items is visible;
                // toolSCurve_Click reads toolSCurveChecked.Visible to learn the current state.
                toolSCurveChecked.Visible = true;
                toolSCurveUnchecked.Visible = false;
                toolSCurveData.Enabled = true;
                toolSCurveData.Text = pApp.dJerkLimitation.ToString();
            }
            else
            {
                toolSCurveChecked.Visible = false;
                toolSCurveUnchecked.Visible = true;
                toolSCurveData.Enabled = false;
            }

            // Brake Applied
            if (pApp.bBrakeAppliedAtZeroSpeed == true)
            {
                toolBrakeAppliedChecked.Visible = true;
                toolBrakeAppliedUnchecked.Visible = false;
            }
            else
            {
                toolBrakeAppliedChecked.Visible = false;
                toolBrakeAppliedUnchecked.Visible = true;
            }

            // Tag "x" stops the quick-setup combo handler from running for the index set here, so
            // it does not copy the quick setup over the stored motion profile at load time.
            toolStripComboBoxQuickSetup.Tag = "x";
            if (pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular)
            {
                toolStripComboBoxQuickSetup.SelectedIndex = 0;
                // One header row plus one row per parameter: 4 for triangular, 6 for trapezoidal;
                // SubSetQuickSetupTable sets the same counts again.
                c1flexgridQuickSetup.Rows = 4 + 1;
            }
            else
            {
                toolStripComboBoxQuickSetup.SelectedIndex = 1;
                c1flexgridQuickSetup.Rows = 6 + 1;
            }
            SubSetQuickSetupTable();

            // The axis is recalculated before the first drawing so that both charts plot values
            // derived from the loaded data.
            ClassVSCore.SubCalculateAxis(ref pApp);
            
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, true, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, true, pApp, toolIncludeMotorInertiaChecked.Visible);

            // Store default selection and de-selection background colors.
            colSelect = c1flexgridQuickSetup.BackColorSel;
            // The default selection colour was saved in colSelect just before, so the Enter
            // handlers can restore it when a grid gains focus.
            c1flexgridQuickSetup.BackColorSel = colUnselect;
            c1flexgridMotionProfile.BackColorSel = colUnselect;

            // Set current cell on second column for quick setup and third column for motion profile.
            c1flexgridQuickSetup.Col = 1;
            // The quick-setup value column is 1 and the profile value column is 2; the
            // RowColChange handlers keep the current cell in these columns.
            c1flexgridMotionProfile.Col = 2;

            // The segment grid is filled and shown only for advanced users; for other levels the
            // panel keeps its designer visibility and the table is not filled.
            if (MDIMain.Globals.nUserLevel == (int)ModusMessage.eUserLevel.eUserAdvanced)
            {
                SubSetVelocityProfileTable(true);
                panelMotionProfile.Visible = true;
            }
            // The menu item for the unit system already in use is disabled, so only the other
            // system can be picked.
            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            {
                metricToolStripMenuItem.Enabled = false;
                englishEngineeringToolStripMenuItem.Enabled = true;
            }
            else
            {
                metricToolStripMenuItem.Enabled = true;
                englishEngineeringToolStripMenuItem.Enabled = false;
            }

        }

        /// <summary>
        /// Closes without calling SubSubmitApp, so none of the edits made to pApp reach the calling
        /// form.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Passes the edited axis to the report form before closing; if that call throws, a
            // message box is shown and the form still closes.
            try
            {
                formCalling.SubSubmitApp(pApp);
            }
            catch
            {
                MessageBox.Show("Error formSimpleMotionProfile.buttonCloseClick","Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        /// <summary>
        /// Turning the S-curve off puts the default jerk constant into pApp, and turning it back on
        /// reads the value again from the text box, which keeps its last text while disabled.
        /// </summary>
        private void toolSCurve_Click(object sender, EventArgs e)
        {
            if (toolSCurveChecked.Visible == true)
            {
                toolSCurveChecked.Visible = false;
                toolSCurveUnchecked.Visible = true;
                toolSCurveData.Enabled = false;
                pApp.bJerkLimitationActive = false;
                pApp.dJerkLimitation = ClassVSConst.gCJerkDefault;
            }
            else
            {
                toolSCurveChecked.Visible = true;
                toolSCurveUnchecked.Visible = false;
                toolSCurveData.Enabled = true;
                pApp.bJerkLimitationActive = true;
                pApp.dJerkLimitation = SimulateVal.Val(toolSCurveData.Text);
            }
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Only the brake flag changes here, so only the torque chart is redrawn.
        /// </summary>
        private void toolBrakeApplied_Click(object sender, EventArgs e)
        {
            if (toolBrakeAppliedChecked.Visible == true)
            {
                toolBrakeAppliedChecked.Visible = false;
                toolBrakeAppliedUnchecked.Visible = true;
                pApp.bBrakeAppliedAtZeroSpeed = false;
            }
            else
            {
                toolBrakeAppliedChecked.Visible = true;
                toolBrakeAppliedUnchecked.Visible = false;
                pApp.bBrakeAppliedAtZeroSpeed = true;
            }
            // The holding torque of a vertical axis at rest depends on the brake.
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        private void cboMotionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            int   nSnappedTo = -1;
            double dPitch = 0.0;

            // Tag "x" means the index was set in code, so the event is consumed once and the tag
            // is cleared for the next user change.
            if (((string)cboMotionMode.Tag) == "x")
            {
                cboMotionMode.Tag = "";
                return;
            }

            // Nothing is converted when the chosen index already matches the stored mode (index 0
            // rotary, index 1 linear).
            if (cboMotionMode.SelectedIndex == 0 && pApp.nMotionMode == ClassVSConst.gCMotionModeRotary)
                return;
            if (cboMotionMode.SelectedIndex == 1 && pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
                return;

            // Converting between modes needs a non-zero lead or pitch; when none is found the
            // combo is set back with the event muted. Here the stored mode value is used directly
            // as the index, so this relies on the rotary and linear constants being 0 and 1.
            if (!ClassVSCore.bFctGetAxisPitch(pApp, ref dPitch, ref nSnappedTo, true) || dPitch == 0)
            {
                cboMotionMode.Tag = "x";
                cboMotionMode.SelectedIndex = pApp.nMotionMode;
                MessageBox.Show("Unable to switch motion mode due to missing lead/pitch in the Application Setup.",
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Both conversions run while nMotionMode still holds the old mode, and the mode is
            // flipped only afterwards.
            ClassVSCore.SubConvertQuickSetup(ref pApp);
            ClassVSCore.SubConvertMotionProfile(ref pApp);

            if (pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
                pApp.nMotionMode = ClassVSConst.gCMotionModeRotary;
            else
            {
                pApp.nMotionMode = ClassVSConst.gCMotionModeLinear;
                // make sure the velocity graph is in motor shaft mode
                toolVelAtMotorShaftChecked.Visible = false;
                // Switching to linear mode always sets the velocity chart back to the
                // non-motor-shaft view by showing the unchecked item.
                toolVelAtMotorShaftUnchecked.Visible = true;
            }
            // Both tables are rebuilt from the converted data, but only the velocity chart is
            // redrawn, as the note below explains.
            SubSetQuickSetupTable();
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);


            // note: no need to update the torque graph before moving to the report
            // troque has not changed by converting from one motion mode to the other

        }

        private void toolVelAtMotorShaft_Click(object sender, EventArgs e)
        {
            // Flips the motor-shaft view flag; the new value reaches the velocity chart through
            // toolVelAtMotorShaftChecked.Visible.
            if (toolVelAtMotorShaftChecked.Visible == true)
            {
                toolVelAtMotorShaftChecked.Visible = false;
                toolVelAtMotorShaftUnchecked.Visible = true;
            }
            else
            {
                toolVelAtMotorShaftChecked.Visible = true;
                toolVelAtMotorShaftUnchecked.Visible = false;
            }

            // After recalculation a linear axis is switched to rotary by setting combo index 0
            // without the Tag, so cboMotionMode_SelectedIndexChanged runs the conversion and
            // redraws the velocity chart; for a rotary axis the chart is redrawn here.
            ClassVSCore.SubCalculateAxis(ref pApp);

            // converting to linear axis, move to Motion Mode Motor speed
            if (pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
                cboMotionMode.SelectedIndex = 0;
            else
            {
                // note: no need to update the torque graph.  Velocity at motor is independant of motion mode
                ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            }
        }

        /// <summary>
        /// The visibility of toolIncludeMotorInertiaChecked is passed to the torque chart, so only
        /// that chart is redrawn.
        /// </summary>
        private void toolIncludeMotorInertia_Click(object sender, EventArgs e)
        {
            if (toolIncludeMotorInertiaChecked.Visible == true)
            {
                toolIncludeMotorInertiaChecked.Visible = false;
                toolIncludeMotorInertiaUnchecked.Visible = true;
            }
            else
            {
                toolIncludeMotorInertiaChecked.Visible = true;
                toolIncludeMotorInertiaUnchecked.Visible = false;
            }

            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Writes one grid row per quick-setup parameter, taken from SubGetQuickSetupData: column 0
        /// label, column 1 value, column 2 left empty for the calculated value, column 3 unit. It
        /// then fills the calculated column.
        /// </summary>
        public void SubSetQuickSetupTable()
        {
            int nParameter = 0;
            ClassSessionFile.DataType pTemp = new ClassSessionFile.DataType();

            switch (pApp.nQuickSetupMode)
            {
                case ClassVSConst.gCQuickSetupModeTriangular:
                    nParameter = 4;
                    c1flexgridQuickSetup.Rows = 4 + 1;
                    break;
                case ClassVSConst.gCQuickSetupModeTrapezoidal:
                    nParameter = 6;
                    c1flexgridQuickSetup.Rows = 6 + 1;
                    break;
                // An unknown mode leaves only the header row, and the loop below writes nothing.
                default:
                    nParameter = 0;
                    c1flexgridQuickSetup.Rows = 1;
                    break;
            }

            // Grid rows are offset by one for the header, so parameter 0 goes to row 1; pTemp is
            // reused for each parameter.
            for (int i = 0; i < nParameter; i++)
            {
                ClassVSCore.SubGetQuickSetupData(pApp, i, ref pTemp);

                for (int j = 0; j <= 3; j++)
                {
                    switch (j)
                    {
                        case 0:
                            c1flexgridQuickSetup.set_TextMatrix(i + 1, j, pTemp.sText);
                            break;
                        case 1:
                            c1flexgridQuickSetup.set_TextMatrix(i + 1, j, ClassGlobal.sFctFormatSingle(pTemp.dData));
                            break;
                        case 2:
                            c1flexgridQuickSetup.set_TextMatrix(i + 1, j, "");
                            break;
                        case 3:
                            c1flexgridQuickSetup.set_TextMatrix(i + 1, j, pTemp.sUnitText);
                            break;
                    }
                }
            }

            // Calculated Column
            bFctUpdateQuickSetupCalculatedColumns();

        }

        /// <summary>
        /// Returns true only when nFctCheckQuickSetup returns 0, and writes the calculated values
        /// into column 2 whatever the result.
        /// </summary>
        private bool bFctUpdateQuickSetupCalculatedColumns()
        {
            bool bValidProfile = false;
            int i = 0;
            double[] dCalculated = new double[6];

            // just update the caclulation column
            if (ClassVSCore.nFctCheckQuickSetup(pApp, ref dCalculated)==0)
                bValidProfile = true;
            else
                bValidProfile = false;

            // Triangular fills rows 1–3 from dCalculated[0..2] and trapezoidal fills rows 1–5 from
            // dCalculated[0..4]; in both cases the loop leaves i one past its last index for the
            // line below.
            if (pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular)
            {
                for (i = 0; i <= 2; i++)
                    c1flexgridQuickSetup.set_TextMatrix(i + 1, 2, ClassGlobal.sFctFormatSingle(dCalculated[i]));
            }
            else
            {
                for (i = 0; i <= 4; i++)
                    c1flexgridQuickSetup.set_TextMatrix(i + 1, 2, ClassGlobal.sFctFormatSingle(dCalculated[i]));
            }
            // The last parameter row takes its entered value as its calculated value, for example
            // row 4 in triangular mode (i = 3) or row 6 in trapezoidal mode (i = 5).
            c1flexgridQuickSetup.set_TextMatrix(i + 1, 2, c1flexgridQuickSetup.get_TextMatrix(i + 1, 1));

            return bValidProfile;
        }

        /// <summary>
        /// A change made in code with Tag "x" is ignored once; any other change rebuilds the table
        /// only if the mode really changed.
        /// </summary>
        private void toolStripComboBoxQuickSetup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((string)toolStripComboBoxQuickSetup.Tag) == "x")
            {
                toolStripComboBoxQuickSetup.Tag = "";
                return;
            }

            switch (toolStripComboBoxQuickSetup.SelectedIndex)
            {
                case 0:
                    if (pApp.nQuickSetupMode != ClassVSConst.gCQuickSetupModeTriangular)
                    {
                        pApp.nQuickSetupMode = ClassVSConst.gCQuickSetupModeTriangular;
                        SubSetQuickSetupTable();
                        c1flexgridQuickSetup.Rows = 4 + 1;
                    }
                    break;
                case 1:
                    if (pApp.nQuickSetupMode != ClassVSConst.gCQuickSetupModeTrapezoidal)
                    {
                        pApp.nQuickSetupMode = ClassVSConst.gCQuickSetupModeTrapezoidal;
                        SubSetQuickSetupTable();
                        c1flexgridQuickSetup.Rows = 6 + 1;
                    }
                    break;
            }

            // Runs even when the mode did not change, so picking the current entry again still
            // overwrites the segment profile with the quick-setup data.
            ClassVSCore.SubCopyQuickSetupToMotionProfile(ref pApp);
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);

        }

        /// <summary>
        /// Runs on each keystroke: it parses the text into pApp and replaces any value below 0 or
        /// above 100 with 100, so typing 150 or -5 turns the text into 100.
        /// </summary>
        private void toolSCurveData_TextChanged(object sender, EventArgs e)
        {
            pApp.dJerkLimitation = SimulateVal.Val(toolSCurveData.Text);
            if (pApp.dJerkLimitation < 0 || pApp.dJerkLimitation > 100)
                pApp.dJerkLimitation = 100;

            // Only a clamped value is written back, so a decimal point can be typed.
            if (toolSCurveData.Text.Length > 0 && pApp.dJerkLimitation != SimulateVal.Val(toolSCurveData.Text))
                toolSCurveData.Text = pApp.dJerkLimitation.ToString();
        }


        /// <summary>
        /// Final check when the box loses focus (or on Enter): the same 0..100 rule, with empty
        /// text taken as 0; the text is then normalised and both charts are redrawn.
        /// </summary>
        private void toolSCurveData_Leave(object sender, EventArgs e)
        {
            pApp.dJerkLimitation = SimulateVal.Val(toolSCurveData.Text);
            if (pApp.dJerkLimitation < 0 || pApp.dJerkLimitation > 100)
                pApp.dJerkLimitation = 100;

            // Runs after the range check, so empty text ends as 0 and not as 100.
            if (toolSCurveData.Text.Length == 0)
                pApp.dJerkLimitation = 0;
            toolSCurveData.Text = pApp.dJerkLimitation.ToString();

            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);

        }

        /// <summary>
        /// Enter runs the Leave logic at once so the charts update without moving focus, and
        /// Handled stops any further handling of the key.
        /// </summary>
        private void toolSCurveData_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                toolSCurveData_Leave(sender, e);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds seven rows per segment below a header row: within each block, rows 0 and 1 are
        /// initial and final velocity, rows 5 and 6 are check boxes, and the rest are numbers.
        /// Columns are 1 label, 2 value, 3 calculated value, 4 unit.
        /// </summary>
        private void SubSetVelocityProfileTable(bool bUpdateCalcColumn)
        {
            int nParameter = ClassVSConst.gCNumberOfMotionSegments;
            // Sized from the constant segment count, while SubUpdateVelProfileCalculatedColumns
            // loops over pApp.nNumberOfMotionSegments.
            c1flexgridMotionProfile.Rows = nParameter * 7 + 1;

            for (int i = 0; i < nParameter; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    int nRow = 0;
                    int nIndex = 0;

                    // nRow = i*7 + j, so nIndex (nRow mod 7) equals j; for example segment 2,
                    // field 5 gives nRow 19, nIndex 5 and, after the header offset, grid row 20.
                    nRow = i * 7 + j;
                    nIndex = ClassGlobal.nFctModulo( nRow, 7 );
                    nRow++;

                    ClassSessionFile.DataType pTemp;
                    pTemp = new ClassSessionFile.DataType();
                    ClassVSCore.SubGetMotionSegmentData(pApp, i, j, ref pTemp);

                    for (int k = 0; k <= 3; k++)
                    {
                        switch (k)
                        {
                            case 0:
                                c1flexgridMotionProfile.set_TextMatrix(nRow, k + 1, pTemp.sText);
                                break;
                            case 1:
                                // Fields 5 and 6 are stored as 1 for checked and any other value
                                // for unchecked, and are shown as check boxes; setting Col and Row
                                // here moves the grid's current cell, which the method sets back
                                // to row 1 at the end.
                                if (nIndex == 5 || nIndex == 6)
                                {
                                    c1flexgridMotionProfile.Col = 2;
                                    c1flexgridMotionProfile.Row = nRow;
                                    if (pTemp.dData == 1)
                                        c1flexgridMotionProfile.CellChecked = C1.Win.C1FlexGrid.Classic.CellCheckedSettings.flexChecked;
                                    else
                                        c1flexgridMotionProfile.CellChecked = C1.Win.C1FlexGrid.Classic.CellCheckedSettings.flexUnchecked;
                                }
                                else
                                {
                                    c1flexgridMotionProfile.set_TextMatrix(nRow, k + 1, ClassGlobal.sFctFormatSingle(pTemp.dData));
                                    // Without the calculated pass, column 3 is set to "0" so stale
                                    // calculated values are not left in the grid.
                                    if (bUpdateCalcColumn == false)
                                        c1flexgridMotionProfile.set_TextMatrix(nRow, k + 2, "0");
                                }
                                break;
                            case 2:
                                break;
                            case 3:
                                c1flexgridMotionProfile.set_TextMatrix(nRow, k + 1, pTemp.sUnitText);
                                break;
                        }
                    }
                }
            }
            // Only the first row of each block gets a segment number in column 0, counted from 1:
            // segment index 2 is labelled "3" on row 15.
            for (int i = 0; i < nParameter; i++)
            {
                int nRow = 0;
                nRow = i * 7 + 1;
                c1flexgridMotionProfile.set_TextMatrix(nRow, 0, (i + 1).ToString());
            }
            if (bUpdateCalcColumn == true)
                SubUpdateVelProfileCalculatedColumns();
            // Puts the current cell back on the first data row after the check-box cells above
            // moved it.
            c1flexgridMotionProfile.Row = 1;
        }

        /// <summary>
        /// Fills column 3 of the first five rows of each segment from one array that holds five
        /// calculated values per segment in order; segment i uses dCalcColumn[5i] to
        /// dCalcColumn[5i+4].
        /// </summary>
        private void SubUpdateVelProfileCalculatedColumns()
        {
            double[] dCalcColumn = null;
            int nParameter = 0;

            // A segment argument of -1 is passed here, whereas the single-segment refresh in
            // c1flexgridMotionProfile_AfterEdit passes the segment index.
            ClassVSCore.SubCreateVelocityProfile(pApp, -1, ref dCalcColumn, false, false);
            

            nParameter = pApp.nNumberOfMotionSegments;

            // j runs across all segments and is never reset, so with 3 segments the loop reads
            // dCalcColumn[0] to dCalcColumn[14].
            for (int i = 0, j = 0; i < nParameter; i++)
            {
                int nRow = i * 7;

                // interate through 5 times for calc. column
                for (int k = 0; k < 5; k++)
                {
                    c1flexgridMotionProfile.set_TextMatrix(nRow + k + 1, 3, ClassGlobal.sFctFormatSingle(dCalcColumn[j]));
                    j++;
                }
            }
        }

        /// <summary>
        /// Enter while editing moves to the next row, wrapping from the last parameter row back to
        /// row 1.
        /// </summary>
        private void c1flexgridQuickSetup_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (c1flexgridQuickSetup.Row < c1flexgridQuickSetup.Rows - 1)
                    c1flexgridQuickSetup.Row = c1flexgridQuickSetup.Row + 1;
                else
                    c1flexgridQuickSetup.Row = 1;
            }
        }

        /// <summary>
        /// Same Enter handling when not in edit mode; KeyChar is zeroed so the grid does not also
        /// act on the key.
        /// </summary>
        private void c1flexgridQuickSetup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (c1flexgridQuickSetup.Row < c1flexgridQuickSetup.Rows - 1)
                    c1flexgridQuickSetup.Row = c1flexgridQuickSetup.Row + 1;
                else
                    c1flexgridQuickSetup.Row = 1;

                e.KeyChar = (char)0;
            }
        }


        /// <summary>
        /// Shows the selection highlight only while this grid has focus.
        /// </summary>
        private void c1flexgridQuickSetup_Enter(object sender, EventArgs e)
        {
            c1flexgridQuickSetup.BackColorSel = colSelect;
        }

        /// <summary>
        /// Commits any open edit when focus leaves, so AfterEdit updates pApp before another
        /// control is used.
        /// </summary>
        private void c1flexgridQuickSetup_Leave(object sender, EventArgs e)
        {
            c1flexgridQuickSetup.BackColorSel = colUnselect;
            c1flexgridQuickSetup.FinishEditing();
        }

        /// <summary>
        /// Keeps the current cell in column 1, the only column that holds entered values.
        /// </summary>
        private void c1flexgridQuickSetup_RowColChange(object sender, EventArgs e)
        {
            if(c1flexgridQuickSetup.Col != 1)
                c1flexgridQuickSetup.Col = 1;
        }

        /// <summary>
        /// Stores the typed value in pApp, rebuilds the quick-setup table, copies the quick setup
        /// into the segment profile, and redraws everything.
        /// </summary>
        private void c1flexgridQuickSetup_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            double dEnteredValue = c1flexgridQuickSetup.get_ValueMatrix(c1flexgridQuickSetup.Row, 1);

            // In triangular mode the fourth grid row is kept in pQuickSetupData[5], not [3]; any
            // other row r uses index r-1, for example trapezoidal row 3 uses index 2.
            if (c1flexgridQuickSetup.Row == 4 && pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular)
                pApp.pQuickSetupData[5].dData = dEnteredValue;
            else
                pApp.pQuickSetupData[c1flexgridQuickSetup.Row - 1].dData = dEnteredValue;

            double[] dCalc = new double[1];
            int nRetValue = ClassVSCore.nFctCheckQuickSetup(pApp, ref dCalc);
            c1flexgridQuickSetup.set_TextMatrix(c1flexgridQuickSetup.Row, 1,ClassGlobal.sFctFormatSingle(dEnteredValue));
            // The rebuild reads the table back from pApp, so the calculated column reflects the
            // new value.
            SubSetQuickSetupTable();
            ClassVSCore.SubCopyQuickSetupToMotionProfile(ref pApp);
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Runs the quick-setup check and shows a warning for its return code; codes without a case
        /// here give no message.
        /// </summary>
        private void cmdAnalyze_Click(object sender, EventArgs e)
        {
            string sMessage = TextResources.WarningDataInput;
            double[] dCalc = new double[1];
            int nRetValue = ClassVSCore.nFctCheckQuickSetup(pApp, ref dCalc);

            // In triangular mode only codes 2 and 5 produce a warning; trapezoidal mode also
            // reports codes 1, 3 and 4.
            if (pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular)
            {
                switch (nRetValue)
                {
                    case 0:
                        break;
                    case 2:
                        MessageBox.Show(sMessage + TextResources.WarningCode2_InsufficientParameters + TextResources.WarningAdd2,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 5:
                        MessageBox.Show(sMessage + TextResources.WarningCode5_EnteredDistance + TextResources.WarningAdd1,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            else
            {
                switch (nRetValue)
                {
                    case 0:
                        break;
                    case 1:
                        MessageBox.Show(sMessage + TextResources.WarningCode1_AccelDecelTime,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 2:
                        MessageBox.Show(sMessage + TextResources.WarningCode2_InsufficientParameters + TextResources.WarningAdd2,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 3:
                        MessageBox.Show(sMessage + TextResources.WarningCode3_Distance + TextResources.WarningAdd4,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 4:
                        MessageBox.Show(sMessage + TextResources.WarningCode4_TotalTime + TextResources.WarningAdd3,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case 5:
                        MessageBox.Show(sMessage + TextResources.WarningCode5_EnteredDistance + TextResources.WarningAdd1,
                            "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }

            // Code 0 gets a confirmation in both modes.
            if (nRetValue == 0)
            {
                MessageBox.Show(TextResources.WarningQuickSetupOkay, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only edits in value column 2 are processed. The grid row is turned into a segment index
        /// i and a field j (k = row - 1, i = k div 7, j = k mod 7); the model is updated,
        /// neighbouring segments are kept in step, and the segment's calculated column is
        /// refreshed.
        /// </summary>
        private void c1flexgridMotionProfile_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            int i = 0;
            int j = 0;
            double dEnteredValue = 0;
            double[] dCalcColumn = null;

            if (e.Col == 2)
            {
                int k = e.Row - 1;
                i = ClassGlobal.nFctDivide(k, 7); //parameter number
                j = ClassGlobal.nFctModulo(k, 7); //motion type
                // Fields 5 and 6 are check boxes and are stored as 1.0 or 0.0; the current cell is
                // moved onto the edited row so CellChecked reads that row.
                if (j == 5 || j == 6)
                {
                    //increment row because of header
                    c1flexgridMotionProfile.Col = 2;
                    c1flexgridMotionProfile.Row = k+1;

                    if (c1flexgridMotionProfile.CellChecked == C1.Win.C1FlexGrid.Classic.CellCheckedSettings.flexChecked)
                        dEnteredValue = 1.0;
                    else
                        dEnteredValue = 0.0;

                    ClassVSCore.SubUpdateSpecifiedVelProfileData(ref pApp, i, j, dEnteredValue);
                }
                else
                {
                    double dInitialVelocity = 0;
                    double dFinalVelocity = 0;

                    // Fields 0 and 1 are initial and final velocity; for either, the velocity at
                    // the other end of the segment is read from the neighbouring grid row.
                    dEnteredValue = c1flexgridMotionProfile.get_ValueMatrix(e.Row, e.Col);

                    // If you are in the initial velocity field, you need to check the previous final velocity
                    // If you are in the final velocity field, you need to check the next initial velocity
                    if (j == 1 || j == 0)
                    {
                        if (j == 0)
                        {
                            dInitialVelocity = dEnteredValue;
                            dFinalVelocity = c1flexgridMotionProfile.get_ValueMatrix(e.Row + 1, e.Col);
                        }
                        else if (j == 1)
                        {
                            dInitialVelocity = c1flexgridMotionProfile.get_ValueMatrix(e.Row - 1, e.Col);
                            dFinalVelocity = dEnteredValue;
                        }

                        // Check the velocities; one must be negative and one must be positive 
                        if ((dInitialVelocity < 0 && dFinalVelocity > 0) || (dInitialVelocity > 0 && dFinalVelocity < 0))
                        {
                            MessageBox.Show("Unable to process acceleration and deceleration in one segment.\r\n\r\nPlease divide the entry into two segments where either the initial or final velocity is zero.", "Input Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // Velocities of opposite sign are rejected and the entry is stored as
                            // 0, for example initial 100 with final -50; a zero at either end is
                            // accepted.
                            dEnteredValue = 0;
                        }
                    }


                    // Current segment
                    c1flexgridMotionProfile.set_TextMatrix(k + 1, 2, ClassGlobal.sFctFormatSingle(dEnteredValue));

                    // Next segment
                    if (j == 1 && i < pApp.nNumberOfMotionSegments - 1)
                    {
                        // A final velocity also becomes the next segment's initial velocity: k + 7
                        // is the grid row of field 0 of segment i+1, and j - 1 is 0.
                        c1flexgridMotionProfile.set_TextMatrix(k + 7, 2, ClassGlobal.sFctFormatSingle(dEnteredValue));
                        ClassVSCore.SubUpdateSpecifiedVelProfileData(ref pApp, i + 1, j - 1, dEnteredValue);
                    }

                    // Update changed data
                    ClassVSCore.SubUpdateSpecifiedVelProfileData(ref pApp, i, j, dEnteredValue);

                    // Calculates only segment i, giving five values for its first five rows.
                    ClassVSCore.SubCreateVelocityProfile(pApp, i, ref dCalcColumn, false, false);

                    // Update motion initial velocity if not last motion segment
                    if (dCalcColumn[1] != 0 && i < pApp.nNumberOfMotionSegments - 1)
                    {
                        // A non-zero second calculated value is pushed into the next segment's
                        // initial velocity row, in both the value and calculated columns and in
                        // pApp; the last segment has no next one.
                        c1flexgridMotionProfile.set_TextMatrix((i + 1) * 7 + 1, 2, ClassGlobal.sFctFormatSingle(dCalcColumn[1]));
                        c1flexgridMotionProfile.set_TextMatrix((i + 1) * 7 + 1, 3, ClassGlobal.sFctFormatSingle(dCalcColumn[1]));
                        ClassVSCore.SubUpdateSpecifiedVelProfileData(ref pApp, i + 1, 0, dCalcColumn[1]);
                    }


                    int nRow1 = 0;
                    int k1 = 0;

                    // After the loop k1 is 5, so the sixth row of the block (field 5) copies its
                    // column-2 text into column 3.
                    nRow1 = i * 7;
                    for (k1 = 0; k1 < 5; k1++)
                        c1flexgridMotionProfile.set_TextMatrix(nRow1 + k1 + 1, 3, ClassGlobal.sFctFormatSingle(dCalcColumn[k1]));
                    c1flexgridMotionProfile.set_TextMatrix(nRow1 + k1 + 1, 3, c1flexgridMotionProfile.get_TextMatrix(nRow1 + k1 + 1, 2));
                }

                // Both charts are redrawn for check-box and numeric edits alike.
                ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
                ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);

            }
        }

        /// <summary>
        /// Same focus-based highlight as the quick-setup grid.
        /// </summary>
        private void c1flexgridMotionProfile_Enter(object sender, EventArgs e)
        {
            c1flexgridMotionProfile.BackColorSel = colSelect;
        }

        /// <summary>
        /// Commits a pending cell edit so AfterEdit runs before focus moves on.
        /// </summary>
        private void c1flexgridMotionProfile_Leave(object sender, EventArgs e)
        {
            c1flexgridMotionProfile.BackColorSel = colUnselect;
            c1flexgridMotionProfile.FinishEditing();
        }

        /// <summary>
        /// Keeps the current cell in value column 2.
        /// </summary>
        private void c1flexgridMotionProfile_RowColChange(object sender, EventArgs e)
        {
            if(c1flexgridMotionProfile.Col != 2)
                c1flexgridMotionProfile.Col = 2;
        }

        #region Check valid keystrokes
        /// <summary>
        /// Runs before a typed key reaches the cell editor and rejects entries that break the
        /// profile rules by restoring the cell's stored text and ending the edit.
        /// </summary>
        private void c1flexgridMotionProfile_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves down one row and stops at the last row, unlike the quick-setup grid,
                // which wraps around.
                if (c1flexgridMotionProfile.Row < c1flexgridMotionProfile.Rows - 1)
                    c1flexgridMotionProfile.Row = c1flexgridMotionProfile.Row + 1;
            }
            else
            {
                // Row 1 is the first segment's initial velocity, which must stay zero; it gets its
                // own message, though the next check also covers it.
                if (c1flexgridMotionProfile.Row == 1)
                {
                    MessageBox.Show("Unable to accept the current entry.\n\r\n\rThe motion profile must always start at zero velocity."
                        , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    c1flexgridMotionProfile.EditText = c1flexgridMotionProfile.get_TextMatrix(e.Row, e.Col);
                    c1flexgridMotionProfile.FinishEditing();
                    return;
                }

                // Every segment's initial velocity row (row - 1 a multiple of 7) is read-only; it
                // is only changed by edits to the previous segment's final velocity.
                if (ClassGlobal.nFctModulo( c1flexgridMotionProfile.Row - 1, 7) == 0)
                {
                    MessageBox.Show("Unable to accept the current entry.\n\r\n\rThe Initial Velocity must stay identical to the Final Velocity of the previous motion segment."
                        , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    c1flexgridMotionProfile.EditText = c1flexgridMotionProfile.get_TextMatrix(e.Row, e.Col);
                    c1flexgridMotionProfile.FinishEditing();
                    return;
                }

                int k = 0;
                int i = 0;
                int j = 0;

                k = c1flexgridMotionProfile.Row - 1;
                i = ClassGlobal.nFctDivide(k, 7); //parameter number
                j = ClassGlobal.nFctModulo(k, 7); //motion type

                // Check boxes and initial velocity are not limited to two parameters.
                if (j == 5 || j == 6 || j == 0)
                    return;

                // Count Non-Zero Parameter Columns
                int nColumnCount = 0;
                // Counts non-zero stored values among final velocity (j 1), duration (j 2),
                // acceleration (j 3) and distance (j 4), leaving out the field being edited;
                // values come from pApp, not from uncommitted grid text.
                if ((j != 1) && (pApp.pMotionProfile[i].pFinalVelocity.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 3) && (pApp.pMotionProfile[i].pAcceleration.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 2) && (pApp.pMotionProfile[i].pDuration.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 4) && (pApp.pMotionProfile[i].pDistance.dData != 0))
                    nColumnCount = nColumnCount + 1;

                // At most one other parameter may be non-zero: editing duration when final
                // velocity and distance are both non-zero gives a count of 2 and is refused, while
                // with only final velocity set the count is 1 and the entry is allowed.
                if (nColumnCount >= 2)
                {
                    string sMsg;
                    sMsg = "Unable to accept the current entry.\n\r";
                    sMsg = sMsg + "\n\rPlease enter only two parameters out of:";
                    sMsg = sMsg + "\n\r- Final Velocity";
                    sMsg = sMsg + "\n\r- Duration";
                    sMsg = sMsg + "\n\r- Acceleration";
                    sMsg = sMsg + "\n\r- Distance";
                    sMsg = sMsg + "\n\r\n\rYou may have to reset one of the edited parameters to zero.";
                    sMsg = sMsg + "\n\r\n\rThe program will calculate the remaining parameters for you.";
                    MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    c1flexgridMotionProfile.EditText = c1flexgridMotionProfile.get_TextMatrix(e.Row, e.Col);
                    c1flexgridMotionProfile.FinishEditing();
                }
            }
        }

        /// <summary>
        /// Key handler used outside the cell editor: it applies the same rules as the KeyDownEdit
        /// handler, but blocks a key by zeroing KeyChar rather than restoring the cell text.
        /// </summary>
        private void c1flexgridMotionProfile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (c1flexgridMotionProfile.Row < c1flexgridMotionProfile.Rows - 1)
                    c1flexgridMotionProfile.Row = c1flexgridMotionProfile.Row + 1;

                // Zeroing KeyChar swallows Enter after moving down, so the grid does not act on it
                // again.
                e.KeyChar = (char)0;
            }
            else
            {
                // Refuses typing into the first segment's initial velocity, which must stay zero.
                if (c1flexgridMotionProfile.Row == 1)
                {
                    MessageBox.Show("Unable to accept the current entry.\n\r\n\rThe motion profile must always start at zero velocity."
                        , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.KeyChar = (char)0;
                    return;
                }

                // Refuses typing into any segment's initial velocity row; those rows follow the
                // previous segment's final velocity.
                if (ClassGlobal.nFctModulo( c1flexgridMotionProfile.Row - 1, 7) == 0)
                {
                    MessageBox.Show("Unable to accept the current entry.\n\r\n\rThe Initial Velocity must stay identical to the Final Velocity of the previous motion segment."
                        , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.KeyChar = (char)0;
                    return;
                }

                int k = 0;
                int i = 0;
                int j = 0;

                k = c1flexgridMotionProfile.Row - 1;
                i = ClassGlobal.nFctDivide(k, 7); //parameter number
                j = ClassGlobal.nFctModulo(k, 7); //motion type

                // Rows 0, 5 and 6 of a block are not part of the two-parameter rule.
                if (j == 5 || j == 6 || j == 0)
                    return;

                // Count Non-Zero Parameter Columns
                int nColumnCount = 0;
                // Same non-zero count as in the KeyDownEdit handler, with the field being typed
                // into left out.
                if ((j != 1) && (pApp.pMotionProfile[i].pFinalVelocity.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 3) && (pApp.pMotionProfile[i].pAcceleration.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 2) && (pApp.pMotionProfile[i].pDuration.dData != 0))
                    nColumnCount = nColumnCount + 1;
                if ((j != 4) && (pApp.pMotionProfile[i].pDistance.dData != 0))
                    nColumnCount = nColumnCount + 1;

                if (nColumnCount >= 2)
                {
                    string sMsg;
                    sMsg = "Unable to accept the current entry.\n\r";
                    sMsg = sMsg + "\n\rPlease enter only two parameters out of:";
                    sMsg = sMsg + "\n\r- Final Velocity";
                    sMsg = sMsg + "\n\r- Duration";
                    sMsg = sMsg + "\n\r- Acceleration";
                    sMsg = sMsg + "\n\r- Distance";
                    sMsg = sMsg + "\n\r\n\rYou may have to reset one of the edited parameters to zero.";
                    sMsg = sMsg + "\n\r\n\rThe program will calculate the remaining parameters for you.";
                    MessageBox.Show(sMsg, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Blocks the key so the cell stays as it was.
                    e.KeyChar = (char)0;
                }
            }
        }
        #endregion

        /// <summary>
        /// Lets the user change units in a modal dialog, then refreshes the menu state, converts
        /// pApp to the selected units and rebuilds the tables and charts.
        /// </summary>
        private void setupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formUnitsSetup formSetupUnits;

            formSetupUnits = new formUnitsSetup();
            // ShowDialog blocks until the dialog closes, so the unit selection read below is the
            // one the user just confirmed.
            formSetupUnits.ShowDialog();
            formSetupUnits.Dispose();

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            {
                metricToolStripMenuItem.Enabled = false;
                englishEngineeringToolStripMenuItem.Enabled = true;
            }
            else
            {
                metricToolStripMenuItem.Enabled = true;
                englishEngineeringToolStripMenuItem.Enabled = false;
            }

            // Runs whatever the dialog result is, so pApp is converted to the unit selection in
            // force once the dialog closes.
            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubSetQuickSetupTable();
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Sets the shared unit selection to US standard, then asks the main window to update form
        /// settings before converting pApp and redrawing.
        /// </summary>
        private void englishEngineeringToolStripMenuItem_Click(object sender, EventArgs e)
        {
            englishEngineeringToolStripMenuItem.Enabled = false;
            metricToolStripMenuItem.Enabled = true;
            ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitUSStandard;            
            MDIMain.Globals.pMDIMain.SubUpdateFormSettings();

            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubSetQuickSetupTable();
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Same steps as the English menu handler, for metric units.
        /// </summary>
        private void metricToolStripMenuItem_Click(object sender, EventArgs e)
        {
            englishEngineeringToolStripMenuItem.Enabled = true;
            metricToolStripMenuItem.Enabled = false;
            ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitMetric;
            MDIMain.Globals.pMDIMain.SubUpdateFormSettings();

            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubSetQuickSetupTable();
            SubSetVelocityProfileTable(true);
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, false, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, false, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        /// <summary>
        /// Resets the profile and quick setup of the working axis.
        /// </summary>
        private void toolClearProfile_Click(object sender, EventArgs e)
        {
            SubClearVelocityProfile(ref pApp);
        }

        /// <summary>
        /// The parameter shadows the pApp field; it is called with the field by ref, so both names
        /// refer to the same axis.
        /// </summary>
        private void SubClearVelocityProfile(ref ClassSessionFile.Axis pApp)
        {
            int nOldMotionMode = 0;// save the user's selection of pApp.nMotionMode

            // The mode is saved because the initialisation calls below may set a different motion
            // mode.
            nOldMotionMode = pApp.nMotionMode;
            ClassDBControl.SubInitializeVelocityProfile(ref pApp);
            ClassDBControl.SubInitializeQuickSetup(ref pApp.pQuickSetupData, false);

            // If the initialisation kept the mode, the tables are simply rebuilt from the reset
            // data.
            if (nOldMotionMode == pApp.nMotionMode)//user's selection of pApp.nMotionMode of Motion or Motor Shaft
            {
                SubSetVelocityProfileTable(true);
                SubSetQuickSetupTable();
            }
            else//user selected toggle from Motor Shaft to Motion or vice versa
            {
                // Otherwise the reset data is converted while nMotionMode still holds the
                // initialised value, and only then is the user's mode restored.
                ClassVSCore.SubConvertQuickSetup(ref pApp);
                SubSetQuickSetupTable();
                ClassVSCore.SubConvertMotionProfile(ref pApp);
                SubSetVelocityProfileTable(true);
                SubUpdateVelProfileCalculatedColumns();
                pApp.nMotionMode = nOldMotionMode;
            }

            // Both charts are redrawn with true as the second argument, the same value Load uses.
            ClassVSCore.SubUpdateVelocityGraph(c1Chart1, true, pApp, toolVelAtMotorShaftChecked.Visible);
            ClassVSCore.SubUpdateTorqueGraph(c1Chart2, true, pApp, toolIncludeMotorInertiaChecked.Visible);
        }

        private void toolHelp_Click(object sender, EventArgs e)
        {
            // Opens the compiled help file in the program's start-up folder at a fixed topic id.
            System.Windows.Forms.Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\MotorSizing.chm", System.Windows.Forms.HelpNavigator.TopicId, "60");
        }
    }
}
