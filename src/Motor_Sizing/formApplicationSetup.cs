/*
 * Edits a working copy of one axis: a motor picture followed by a row of mechanism pictures, a
 * grid of the selected mechanism's parameters with its manufacturer data, and a grid of load
 * parameters. The constructor fills pApp from the caller's axis through ClassVSCore; every handler
 * edits pApp, and Apply passes it to formCalling.SubSubmitApp while Cancel just closes. A chosen
 * tool (mnSelectedTool) or the clipboard, together with a selected position (mnSelectedMechanism),
 * drives Append, Insert, Replace, Cut and Copy. Each of these checks the chain rules in
 * bFctCheckLogicalAxisSetup, changes pApp, redraws through SubUpdateGraphicalSetup and reselects
 * through SubMarkMechanism. Edited values are validated and written back into pApp, and hidden
 * lookup grids for density, coefficient and efficiency appear per parameter, fill a value on
 * double-click and are hidden again by two timers.
 */
#pragma warning disable 108,114

namespace Motor_Sizing
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using static MDIMain;


    public partial class formApplicationSetup : Form
    {
        /// <summary>
        /// Static, so a cut or copied mechanism stays available to every later instance of this
        /// form in the same process. An nIdentifier of 0 means nothing has been cut or copied yet;
        /// toolClipboardMech_Click and SubAssignClipboardImage both test for it.
        /// </summary>
        private static ClassSessionFile.MechData pMechClipboard = new ClassSessionFile.MechData();
        /// <summary>
        /// Set on the first Load, after the clipboard's pData array has been allocated; later Loads
        /// skip the allocation and restore the clipboard button's picture instead.
        /// </summary>
        private static Boolean bMechClipboardInitialized = false;
        /// <summary>
        /// The working axis. It is filled in the constructor, changed by the editing handlers and
        /// handed back to the calling form only when Apply is pressed.
        /// </summary>
        ClassSessionFile.Axis pApp;
        /// <summary>
        /// The form that receives pApp on Apply. The parameterless constructor leaves it null.
        /// </summary>
        formReport formCalling = null;

        /// <summary>
        /// Builds the controls only; pApp and formCalling keep their default values with this
        /// constructor.
        /// </summary>
        public formApplicationSetup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form edits pApp, which SubCopyAxis fills from pUserApp, rather than pUserApp itself;
        /// pUserApp is passed by ref but this constructor only reads it.
        /// </summary>
        public formApplicationSetup(formReport callingForm, ref ClassSessionFile.Axis pUserApp)
        {

            formCalling = callingForm;
            try
            {
                // pApp is reset before the copy so SubCopyAxis starts from a fresh axis. An
                // exception from either call is reported in a message box and construction still
                // goes on to InitializeComponent.
                ClassVSCore.SubResetApplication(ref pApp);
                ClassVSCore.SubCopyAxis(pUserApp, ref pApp);
            }
            catch
            {
                MessageBox.Show("Error in formAppUser.formAppUser", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs whether or not the copy succeeded, so the form can always be shown.
            InitializeComponent();
        }

        private void formApplicationSetup_Load(System.Object sender, System.EventArgs e)
        {
            // While this is true, toolStripLoadComboBox_SelectedIndexChanged does not call
            // SubInitializeLoad, so setting the combo below shows the load values copied from the
            // caller instead of replacing them with defaults.
            mbFormLoading = true;
            // The clipboard is static, so this allocation happens once per process; every later
            // opening of the form takes the else branch.
            if (!bMechClipboardInitialized)
            {
                // Twenty parameter slots for the clipboard's data.
                pMechClipboard.pData = new ClassSessionFile.DataType[20];
                bMechClipboardInitialized = true;
            }
            else
            {
                // On later openings the clipboard may hold a mechanism cut or copied in an earlier
                // session of this form, so the clipboard button gets that mechanism's picture
                // back.
                SubAssignClipboardImage();
            }

            // Captures the designer's selection colour of the manufacturer grid
            // (GradientActiveCaption) as the focused colour before it is overwritten; colUnselect
            // is white, so a grid without focus shows no visible selection.
            colSelect = c1flexgridManufacturerInfo.BackColorSel;

            // All three editing grids start in the unfocused look; their Enter handlers switch to
            // colSelect and their Leave handlers switch back.
            c1flexgridManufacturerInfo.BackColorSel = colUnselect;
            c1flexgridMechanismData.BackColorSel = colUnselect;
            c1flexgridLoadData.BackColorSel = colUnselect;

            // Fixed labels in column 0; column 1 of these two rows holds the selected mechanism's
            // manufacturer and product key, written by SubWriteMechanismDataToTable and stored
            // back by c1flexgridManufacturerInfo_AfterEdit.
            c1flexgridManufacturerInfo.set_TextMatrix(0, 0, "Manufacturer");
            c1flexgridManufacturerInfo.set_TextMatrix(1, 0, "Product Key");

            // Places the motor and mechanism pictures; this first call also creates the picture
            // boxes.
            SubUpdateGraphicalSetup();

            // Maps the axis's load identifier to the combo index, in the order of the combo's
            // items. Setting SelectedIndex raises SelectedIndexChanged, which fills the load grid.
            // An identifier outside these six leaves the combo unselected and the load grid with
            // its header row only. A weight-only load on a rotary axis is refused by the handler
            // even here: it warns and falls back to None.
            switch (pApp.nLoadIdentifier)
            {
                case ClassVSConst.gCLoadNone:
                    toolStripLoadComboBox.SelectedIndex = 0;
                    break;
                case ClassVSConst.gCLoadWeightOnly:
                    toolStripLoadComboBox.SelectedIndex = 1;
                    break;
                case ClassVSConst.gCLoadSolidCylinder:
                    toolStripLoadComboBox.SelectedIndex = 2;
                    break;
                case ClassVSConst.gCLoadHollowCylinder:
                    toolStripLoadComboBox.SelectedIndex = 3;
                    break;
                case ClassVSConst.gCLoadSolidRectangular:
                    toolStripLoadComboBox.SelectedIndex = 4;
                    break;
                case ClassVSConst.gCLoadEnterInertia:
                    toolStripLoadComboBox.SelectedIndex = 5;
                    break;
            }


            // Fills the hidden lookup grids from the ClassDBControl tables; they take colSelect as
            // their selection colour, so this must run after colSelect is captured above.
            SubFillAdditionalHelpTables();

            // The item for the unit system already in use is disabled, so the menu offers only the
            // switch to the other system; setupToolStripMenuItem_Click repeats this after the
            // units dialog.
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

            // Raises cboDisplayMech_SelectedIndexChanged, which shows every tool, clears any tool
            // choice and disables Append, Insert and Replace.
            cboDisplayMech.SelectedIndex = 0;	//Show all mechansims	
            // Cleared last; from now on a change of load type resets the load values through
            // SubInitializeLoad.
            mbFormLoading = false;
        }

        /// <summary>
        /// Cancel discards the edits simply by closing without calling SubSubmitApp. Unit changes
        /// made through the Units menu are global and are not undone here.
        /// </summary>
        private void buttonCancel_Click(System.Object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Apply hands pApp to the calling form and then closes; an exception from the submit is
        /// shown in a message box and the form still closes.
        /// </summary>
        private void buttonClose_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                formCalling.SubSubmitApp(pApp);
            }
            catch
            {
                MessageBox.Show("Error formAppUser.buttonCloseClick", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Close();
        }

        /// <summary>
        /// Click handler shared by all mechanism picture boxes. Open edits in all three grids are
        /// finished first, so a value typed for the previous mechanism is stored before the tables
        /// switch to another one. Enabling timerHelpBox lets its next tick hide any lookup grid
        /// that was shown.
        /// </summary>
        private void picMechanism_Click(System.Object sender, System.EventArgs e)
        {
            c1flexgridManufacturerInfo.FinishEditing();
            c1flexgridMechanismData.FinishEditing();
            c1flexgridLoadData.FinishEditing();
            timerHelpBox.Enabled = true;

            // The Tag holds the box's index set in SubInitializeGraphicalSetup, which is also the
            // mechanism's position in pApp.pMechData.
            int mechanismNumber = (int)((PictureBox)sender).Tag;
            // A FixedSingle border marks the selected box, so clicking it again deselects it and
            // disables help, Copy and Cut; clicking any other box selects that one instead.
            // Append, Insert and Replace follow the tool choice, not this selection.
            if (picMechanismArray[mechanismNumber].BorderStyle == BorderStyle.FixedSingle)
            {
                SubMarkMechanism(mechanismNumber, false);
                toolMechHelp.Enabled = false;
                cmdCopy.Enabled = false;
                cmdCut.Enabled = false;
            }
            else
            {
                SubMarkMechanism(mechanismNumber, true);
                toolMechHelp.Enabled = true;
                cmdCopy.Enabled = true;
                cmdCut.Enabled = true;
            }
        }

        private void SubFillAdditionalHelpTables()
        {
            // One header row plus one row per database entry; for example 10 densities give 11
            // rows.
            c1flexgridDensity.Rows = ClassDBControl.nDensitiesCounter + 1;

            // The designer turns scroll bars off on these grids, so a vertical bar is added once
            // there are more than seven entries.
            if (ClassDBControl.nDensitiesCounter > 7)
                c1flexgridDensity.ScrollBars = ScrollBars.Vertical;

            c1flexgridDensity.BackColorSel = colSelect;
            // The density, coefficient and efficiency grids are moved to the same point, so
            // whichever of them is shown appears in the same place; the load density grid keeps
            // its designer position.
            c1flexgridDensity.Left = 600;
            c1flexgridDensity.Top = 390;

            // Column 0 stays empty; column 1 holds the material, column 2 the metric density and
            // column 3 the English Engineering density. c1flexgridDensity_DoubleClick picks column
            // 2 or 3 by the current unit selection.
            for (int i = 0; i < ClassDBControl.nDensitiesCounter; i++)
            {
                c1flexgridDensity.set_TextMatrix(i + 1, 1, ClassDBControl.pDensities[i].sMaterial);
                c1flexgridDensity.set_TextMatrix(i + 1, 2, ClassDBControl.pDensities[i].dMetric.ToString());
                c1flexgridDensity.set_TextMatrix(i + 1, 3, ClassDBControl.pDensities[i].dEE.ToString());
            }

            // Same content as c1flexgridDensity but a separate grid, because it serves the load
            // table and is hidden by its own timer.
            c1flexgridLoadDensity.Rows = ClassDBControl.nDensitiesCounter + 1;

            if (ClassDBControl.nDensitiesCounter > 7)
                c1flexgridLoadDensity.ScrollBars = ScrollBars.Vertical;

            c1flexgridLoadDensity.BackColorSel = colSelect;

            for (int i = 0; i < ClassDBControl.nDensitiesCounter; i++)
            {
                c1flexgridLoadDensity.set_TextMatrix(i + 1, 1, ClassDBControl.pDensities[i].sMaterial);
                c1flexgridLoadDensity.set_TextMatrix(i + 1, 2, ClassDBControl.pDensities[i].dMetric.ToString());
                c1flexgridLoadDensity.set_TextMatrix(i + 1, 3, ClassDBControl.pDensities[i].dEE.ToString());
            }

            // Sized like the density grid: header row plus one row per coefficient entry.
            c1flexgridCoefficient.Rows = ClassDBControl.nCoefficientsCounter + 1;

            if (ClassDBControl.nCoefficientsCounter > 7)
                c1flexgridCoefficient.ScrollBars = ScrollBars.Vertical;

            c1flexgridCoefficient.BackColorSel = colSelect;
            c1flexgridCoefficient.Left = 600;
            c1flexgridCoefficient.Top = 390;

            // Coefficients are stored as text; c1flexgridCoefficient_DoubleClick drops the first
            // character of column 2 before it is read as a number.
            for (int i = 0; i < ClassDBControl.nCoefficientsCounter; i++)
            {
                c1flexgridCoefficient.set_TextMatrix(i + 1, 1, ClassDBControl.pCoefficients[i].sMaterials);
                c1flexgridCoefficient.set_TextMatrix(i + 1, 2, ClassDBControl.pCoefficients[i].sCoefficient);
            }

            c1flexgridEfficiency.Rows = ClassDBControl.nEfficienciesCounter + 1;

            if (ClassDBControl.nEfficienciesCounter > 7)
                c1flexgridEfficiency.ScrollBars = ScrollBars.Vertical;

            c1flexgridEfficiency.Left = 600;
            c1flexgridEfficiency.Top = 390;
            c1flexgridEfficiency.BackColorSel = colSelect;

            // Efficiencies are text as well; c1flexgridEfficiency_DoubleClick takes three
            // characters of column 2, starting with the second.
            for (int i = 0; i < ClassDBControl.nEfficienciesCounter; i++)
            {
                c1flexgridEfficiency.set_TextMatrix(i + 1, 1, ClassDBControl.pEfficiencies[i].sMechanism);
                c1flexgridEfficiency.set_TextMatrix(i + 1, 2, ClassDBControl.pEfficiencies[i].sEfficiency);
            }

        }

        /// <summary>
        /// Clears the border of every created box first, so at most one box looks selected.
        /// Selecting brings the box to the front, records its position in mnSelectedMechanism and
        /// fills the tables from pApp; deselecting sets -1, sends the box back and empties the
        /// tables. nPosition must be a valid index into picMechanismArray.
        /// </summary>
        private void SubMarkMechanism(int nPosition, Boolean bSelect)
        {
            int i;

            for (i = 0; i < ClassVSConst.gCNumberOfMechanisms; i++)
                picMechanismArray[i].BorderStyle = BorderStyle.None;

            if (bSelect)
            {
                // Neighbouring boxes overlap by 5 pixels (see SubUpdateGraphicalSetup), so
                // bringing the selected one forward keeps its whole border visible.
                picMechanismArray[nPosition].BringToFront();
                picMechanismArray[nPosition].BorderStyle = BorderStyle.FixedSingle;
                mnSelectedMechanism = nPosition;
                // The tables are rebuilt from pApp on every selection, so they show the stored
                // values of the new mechanism, not leftovers of the previous one.
                SubWriteMechanismDataToTable(nPosition);
            }
            else
            {
                mnSelectedMechanism = -1;
                picMechanismArray[nPosition].BorderStyle = BorderStyle.None;
                picMechanismArray[nPosition].SendToBack();
                // Leaves the mechanism grid with its header row only, which keeps
                // SubShowAdditionalHelp and the edit handlers from reaching a data row while
                // nothing is selected.
                SubClearMechanismDataTable();
            }
        }

        /// <summary>
        /// Filled by SubInitializeGraphicalSetup with one box per axis position; its length of 8
        /// bounds gCNumberOfMechanisms.
        /// </summary>
        PictureBox[] picMechanismArray = new PictureBox[8];

        /// <summary>
        /// Creates one picture box per axis position. Seven matches the limit checked in
        /// bFctOkayToAppendMechanism and bFctOkayToInsertMechanism. The boxes share the motor's top and
        /// height and the picMechanism_Click handler.
        /// </summary>
        private void SubInitializeGraphicalSetup()
        {
            for (int i = 0; i < ClassVSConst.gCNumberOfMechanisms; i++)
            {
                picMechanismArray[i] = new PictureBox();
                picMechanismArray[i].Top = picMotor.Top;
                picMechanismArray[i].Height = picMotor.Height;
                picMechanismArray[i].WaitOnLoad = true;
                // The index stored here is read back by picMechanism_Click to find the mechanism
                // that was clicked.
                picMechanismArray[i].Tag = i;
                picMechanismArray[i].Click += new EventHandler(picMechanism_Click);
                panelAxisSetup.Controls.Add(picMechanismArray[i]);
            }

            // Makes later calls to SubUpdateGraphicalSetup reuse these boxes instead of creating
            // and adding a second set.
            mbVisualAxisInitialized = true;
        }

        /// <summary>
        /// Number of parameter rows the mechanism grid shows without scrolling; beyond that
        /// SubWriteMechanismDataToTable turns on the vertical scroll bar.
        /// </summary>
        const int
            mCMechanismDataVisibleRows = 15;

        /// <summary>
        /// Redraws the axis from pApp: the motor image is chosen by shaft position, then every used
        /// position gets an image and a width chosen by mechanism type and shaft direction and is
        /// placed right after the one before it. Called after every change to the mechanism chain.
        /// </summary>
        private void SubUpdateGraphicalSetup()
        {
            Boolean bDirection;
            int nWidth = 0;
            string sFileName = null;

            // bFctGetMotorShaftPosition selects one of two motor images; the mechanism images
            // below are chosen the same way from bFctGetShaftPosition.
            if (ClassVSCore.bFctGetMotorShaftPosition(pApp)) picMotor.ImageLocation = Globals.imgRotaryMotor1;
            else picMotor.ImageLocation = Globals.imgRotaryMotor2;

            // The first call creates the boxes, so they take the motor's top and height as set by
            // the designer.
            if (!mbVisualAxisInitialized) SubInitializeGraphicalSetup();

            for (int i = 0; i < ClassVSConst.gCNumberOfMechanisms; i++)
            {
                // Positions from nNumberOfMechanisms upward are hidden rather than removed; with 3
                // mechanisms, boxes 3 and up are invisible. The continue skips their placement, so
                // a hidden box keeps its old image until it is used again.
                if (i >= pApp.nNumberOfMechanisms)
                {
                    picMechanismArray[i].Visible = false;
                    continue;
                }
                else
                    picMechanismArray[i].Visible = true;

                // Passes the index of the preceding element, which is -1 for the first mechanism.
                bDirection = ClassVSCore.bFctGetShaftPosition(pApp, i - 1);

                // Each case picks the image for the shaft direction and the fixed pixel width of
                // that image. For some types a true direction selects image 2, for others image 1,
                // so the mapping is per type; the surface driven winder has one image for both
                // directions. The default case sets an empty location and leaves nWidth at the
                // last value assigned (0 on the first pass).
                switch (pApp.pMechData[i].nIdentifier)
                {
                    case ClassVSConst.gCBeltPulley:
                        if (bDirection) sFileName = Globals.imgMechBeltPulley2;
                        else sFileName = Globals.imgMechBeltPulley1;
                        nWidth = 84;
                        break;
                    case ClassVSConst.gCConveyor:
                        if (bDirection) sFileName = Globals.imgMechConveyor2;
                        else sFileName = Globals.imgMechConveyor1;
                        nWidth = 126;
                        break;
                    case ClassVSConst.gCCoupling:
                        if (bDirection) sFileName = Globals.imgMechCoupling2;
                        else sFileName = Globals.imgMechCoupling1;
                        nWidth = 84;
                        break;
                    case ClassVSConst.gCDisk:
                        if (bDirection) sFileName = Globals.imgMechDisk2;
                        else sFileName = Globals.imgMechDisk1;
                        nWidth = 83;
                        break;
                    case ClassVSConst.gCDiskWithPart:
                        if (bDirection) sFileName = Globals.imgMechDiskWithPart2;
                        else sFileName = Globals.imgMechDiskWithPart1;
                        nWidth = 67;
                        break;
                    case ClassVSConst.gCGearbox:
                        if (bDirection) sFileName = Globals.imgMechGearbox2;
                        else sFileName = Globals.imgMechGearbox1;
                        nWidth = 98;
                        break;
                    case ClassVSConst.gCLeadscrew:
                        if (bDirection) sFileName = Globals.imgMechLeadscrew2;
                        else sFileName = Globals.imgMechLeadscrew1;
                        nWidth = 224;
                        break;
                    case ClassVSConst.gCRackPinion:
                        if (bDirection) sFileName = Globals.imgMechRackPinion2;
                        else sFileName = Globals.imgMechRackPinion1;
                        nWidth = 83;
                        break;
                    case ClassVSConst.gCRotaryTable:
                        if (bDirection) sFileName = Globals.imgMechRotaryTable2;
                        else sFileName = Globals.imgMechRotaryTable1;
                        nWidth = 125;
                        break;
                    case ClassVSConst.gCNipRoll:
                        if (bDirection) sFileName = Globals.imgMechNipRoll2;
                        else sFileName = Globals.imgMechNipRoll1;
                        nWidth = 223;
                        break;
                    case ClassVSConst.gCCenterDrivenWinder:
                        if (bDirection) sFileName = Globals.imgMechWinderCenter1;
                        else sFileName = Globals.imgMechWinderCenter2;
                        nWidth = 223;
                        break;
                    case ClassVSConst.gCSurfaceDrivenWinder:
                        sFileName = Globals.imgMechWinderSurface;
                        nWidth = 223;
                        break;
                    case ClassVSConst.gCGenericMechanism:
                        if (bDirection) sFileName = Globals.imgMechGeneric2;
                        else sFileName = Globals.imgMechGeneric1;
                        nWidth = 111;
                        break;
                    case ClassVSConst.gCRightAngleGearbox:
                        if (bDirection) sFileName = Globals.imgMechRightAngleGearbox2;
                        else sFileName = Globals.imgMechRightAngleGearbox1;
                        nWidth = 99;
                        break;
                    case ClassVSConst.gCTurnTable:
                        if (bDirection) sFileName = Globals.imgMechTurnTable1;
                        else sFileName = Globals.imgMechTurnTable2;
                        nWidth = 84;
                        break;
                    case ClassVSConst.gCGears:
                        if (bDirection) sFileName = Globals.imgMechGears1;
                        else sFileName = Globals.imgMechGears2;
                        nWidth = 84;
                        break;
                    case ClassVSConst.gCServoReducer:
                        if (bDirection) sFileName = Globals.imgMechServoReducer1;
                        else sFileName = Globals.imgMechServoReducer2;
                        nWidth = 99;
                        break;
                    case ClassVSConst.gCRightAngleServoReducer:
                        if (bDirection) sFileName = Globals.imgMechRAServoReducer1;
                        else sFileName = Globals.imgMechRAServoReducer2;
                        nWidth = 99;
                        break;
                    case ClassVSConst.gCLinearActuator:
                        if (bDirection) sFileName = Globals.imgMechLinearActuator1;
                        else sFileName = Globals.imgMechLinearActuator2;
                        nWidth = 84;
                        break;
                    case ClassVSConst.gCChainSprocket:
                        if (bDirection) sFileName = Globals.imgMechChainSprocket1;
                        else sFileName = Globals.imgMechChainSprocket2;
                        nWidth = 83;
                        break;
                    case ClassVSConst.gCBrake:
                        if (bDirection) sFileName = Globals.imgMechBrake2;
                        else sFileName = Globals.imgMechBrake1;
                        nWidth = 83;
                        break;
                    default:
                        sFileName = "";
                        break;
                }

                // Each box starts 5 pixels left of the previous right edge so the pictures join.
                // With the designer's motor at Left 12 and width 99, box 0 starts at 12 + 99 - 5 =
                // 106; an 84-pixel belt pulley there puts box 1 at 106 + 84 - 5 = 185.
                if (i == 0)
                    picMechanismArray[i].Left = picMotor.Left + picMotor.Width - 5;
                else
                    picMechanismArray[i].Left = picMechanismArray[i - 1].Left + picMechanismArray[i - 1].Width - 5;

                // The next box's Left is computed from this width, so the width must be set within
                // the same pass, before the loop moves on.
                picMechanismArray[i].Width = nWidth;

                // Loads the picture from the path held in Globals.
                picMechanismArray[i].ImageLocation = sFileName;
            }
        }

        /// <summary>
        /// Called before a tool is checked, so only one button of the mechanism toolbar shows as
        /// checked at a time.
        /// </summary>
        private void SubUncheckAllMechTools()
        {
            toolClipboardMech.Checked = false;
            toolBeltPulley.Checked = false;
            toolBrake.Checked = false;
            toolChainSprocket.Checked = false;
            toolConveyor.Checked = false;
            toolCoupling.Checked = false;
            toolDisk.Checked = false;
            toolDiskWithPart.Checked = false;
            toolGearbox.Checked = false;
            toolGears.Checked = false;
            toolGeneric.Checked = false;
            toolLeadscrew.Checked = false;
            toolLinearActuator.Checked = false;
            toolNipRoll.Checked = false;
            toolRackPinion.Checked = false;
            toolRAServoReducer.Checked = false;
            toolRightAngleGearbox.Checked = false;
            toolRotaryTable.Checked = false;
            toolServoReducer.Checked = false;
            toolTurnTable.Checked = false;
            toolWinderCenter.Checked = false;
            toolWinderSurface.Checked = false;
        }


        /// <summary>
        /// Filter for "Loads". The tools shown besides the clipboard are exactly the end-of-chain
        /// types that bFctCheckLogicalAxisSetup treats as load-end mechanisms.
        /// </summary>
        private void SubShowAllLoadTools()
        {
            toolClipboardMech.Visible = true;
            toolBeltPulley.Visible = false;
            toolBrake.Visible = false;
            toolChainSprocket.Visible = false;
            toolConveyor.Visible = true;
            toolCoupling.Visible = false;
            toolDisk.Visible = false;
            toolGearbox.Visible = false;
            toolGears.Visible = false;
            toolGeneric.Visible = false;
            toolLeadscrew.Visible = true;
            toolLinearActuator.Visible = true;
            toolNipRoll.Visible = true;
            toolRackPinion.Visible = true;
            toolRAServoReducer.Visible = false;
            toolRightAngleGearbox.Visible = false;
            toolRotaryTable.Visible = true;
            toolServoReducer.Visible = false;
            toolTurnTable.Visible = true;
            toolWinderCenter.Visible = true;
            toolWinderSurface.Visible = true;
            toolDiskWithPart.Visible = true;
        }

        /// <summary>
        /// Filter for "All Mechanisms": every tool is shown.
        /// </summary>
        private void SubShowAllMechTools()
        {
            toolClipboardMech.Visible = true;
            toolBeltPulley.Visible = true;
            toolBrake.Visible = true;
            toolChainSprocket.Visible = true;
            toolConveyor.Visible = true;
            toolCoupling.Visible = true;
            toolDisk.Visible = true;
            toolGearbox.Visible = true;
            toolGears.Visible = true;
            toolGeneric.Visible = true;
            toolLeadscrew.Visible = true;
            toolLinearActuator.Visible = true;
            toolNipRoll.Visible = true;
            toolRackPinion.Visible = true;
            toolRAServoReducer.Visible = true;
            toolRightAngleGearbox.Visible = true;
            toolRotaryTable.Visible = true;
            toolServoReducer.Visible = true;
            toolTurnTable.Visible = true;
            toolWinderCenter.Visible = true;
            toolWinderSurface.Visible = true;
            toolDiskWithPart.Visible = true;
        }

        /// <summary>
        /// Filter for "Reductions": belt and pulley, chain and sprocket, gearbox, gears,
        /// right-angle gearbox and both servo reducers, plus the clipboard.
        /// </summary>
        private void SubShowAllReducerTools()
        {
            toolClipboardMech.Visible = true;
            toolBeltPulley.Visible = true;
            toolBrake.Visible = false;
            toolChainSprocket.Visible = true;
            toolConveyor.Visible = false;
            toolCoupling.Visible = false;
            toolDisk.Visible = false;
            toolGearbox.Visible = true;
            toolGears.Visible = true;
            toolGeneric.Visible = false;
            toolLeadscrew.Visible = false;
            toolLinearActuator.Visible = false;
            toolNipRoll.Visible = false;
            toolRackPinion.Visible = false;
            toolRAServoReducer.Visible = true;
            toolRightAngleGearbox.Visible = true;
            toolRotaryTable.Visible = false;
            toolServoReducer.Visible = true;
            toolTurnTable.Visible = false;
            toolWinderCenter.Visible = false;
            toolWinderSurface.Visible = false;
            toolDiskWithPart.Visible = false;
        }

        /// <summary>
        /// Filter for "Other": brake, coupling, disk and generic mechanism, plus the clipboard.
        /// </summary>
        private void SubShowAllMiscTools()
        {
            toolClipboardMech.Visible = true;
            toolBeltPulley.Visible = false;
            toolBrake.Visible = true;
            toolChainSprocket.Visible = false;
            toolConveyor.Visible = false;
            toolCoupling.Visible = true;
            toolDisk.Visible = true;
            toolGearbox.Visible = false;
            toolGears.Visible = false;
            toolGeneric.Visible = true;
            toolLeadscrew.Visible = false;
            toolLinearActuator.Visible = false;
            toolNipRoll.Visible = false;
            toolRackPinion.Visible = false;
            toolRAServoReducer.Visible = false;
            toolRightAngleGearbox.Visible = false;
            toolRotaryTable.Visible = false;
            toolServoReducer.Visible = false;
            toolTurnTable.Visible = false;
            toolWinderCenter.Visible = false;
            toolWinderSurface.Visible = false;
            toolDiskWithPart.Visible = false;
        }

        /// <summary>
        /// The combo indexes follow its item order: 0 all, 1 loads, 2 reductions, 3 other. Any
        /// change of filter clears the tool choice (mnSelectedTool -1, nothing checked) and
        /// disables Append, Insert and Replace, even if the previously chosen tool is still
        /// visible.
        /// </summary>
        private void cboDisplayMech_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            switch (cboDisplayMech.SelectedIndex)
            {
                case 0:
                    SubShowAllMechTools();
                    break;
                case 1:
                    SubShowAllLoadTools();
                    break;
                case 2:
                    SubShowAllReducerTools();
                    break;
                case 3:
                    SubShowAllMiscTools();
                    break;
            }

            mnSelectedTool = -1;
            SubSetMechanismCommandButtons(false);
        }

        /// <summary>
        /// An identifier of 0 means nothing has been cut or copied yet. Choosing the clipboard sets
        /// mnSelectedTool to -1; Append, Insert and Replace then see toolClipboardMech.Checked and
        /// take the type and parameters from pMechClipboard instead.
        /// </summary>
        private void toolClipboardMech_Click(System.Object sender, System.EventArgs e)
        {
            if (pMechClipboard.nIdentifier == 0)
            {
                MessageBox.Show("The Clipboard is empty at this time." + "\n\r" + "\n\r" + @"It will be filled as soon as you copy or cut a mechanism in the Application Setup.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                SubUncheckAllMechTools();
                toolClipboardMech.Checked = true;
                mnSelectedTool = -1;
                SubSetMechanismCommandButtons(true);
            }
        }

        /// <summary>
        /// Every tool handler below follows one pattern: uncheck all tools, check its own button,
        /// store its ClassVSConst type in mnSelectedTool and enable Append, Insert and Replace. The
        /// stored type is what bFctCheckLogicalAxisSetup classifies.
        /// </summary>
        private void toolBeltPulley_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolBeltPulley.Checked = true;
            mnSelectedTool = ClassVSConst.gCBeltPulley;
            SubSetMechanismCommandButtons(true);
        }

        private void toolBrake_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolBrake.Checked = true;
            mnSelectedTool = ClassVSConst.gCBrake;
            SubSetMechanismCommandButtons(true);
        }

        private void toolChainSprocket_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolChainSprocket.Checked = true;
            mnSelectedTool = ClassVSConst.gCChainSprocket;
            SubSetMechanismCommandButtons(true);
        }

        private void toolConveyor_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolConveyor.Checked = true;
            mnSelectedTool = ClassVSConst.gCConveyor;
            SubSetMechanismCommandButtons(true);
        }

        private void toolCoupling_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolCoupling.Checked = true;
            mnSelectedTool = ClassVSConst.gCCoupling;
            SubSetMechanismCommandButtons(true);
        }

        private void toolDisk_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolDisk.Checked = true;
            mnSelectedTool = ClassVSConst.gCDisk;
            SubSetMechanismCommandButtons(true);
        }

        private void toolGearbox_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolGearbox.Checked = true;
            mnSelectedTool = ClassVSConst.gCGearbox;
            SubSetMechanismCommandButtons(true);
        }

        private void toolGears_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolGears.Checked = true;
            mnSelectedTool = ClassVSConst.gCGears;
            SubSetMechanismCommandButtons(true);
        }

        private void toolGeneric_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolGeneric.Checked = true;
            // The Generic button maps to gCGenericMechanism, a type in the transmission group of
            // bFctCheckLogicalAxisSetup.
            mnSelectedTool = ClassVSConst.gCGenericMechanism;
            SubSetMechanismCommandButtons(true);
        }

        private void toolLeadscrew_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolLeadscrew.Checked = true;
            mnSelectedTool = ClassVSConst.gCLeadscrew;
            SubSetMechanismCommandButtons(true);
        }

        private void toolLinearActuator_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolLinearActuator.Checked = true;
            mnSelectedTool = ClassVSConst.gCLinearActuator;
            SubSetMechanismCommandButtons(true);
        }

        private void toolNipRoll_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolNipRoll.Checked = true;
            mnSelectedTool = ClassVSConst.gCNipRoll;
            SubSetMechanismCommandButtons(true);
        }

        private void toolRackPinion_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolRackPinion.Checked = true;
            mnSelectedTool = ClassVSConst.gCRackPinion;
            SubSetMechanismCommandButtons(true);
        }

        private void toolRightAngleGearbox_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolRightAngleGearbox.Checked = true;
            mnSelectedTool = ClassVSConst.gCRightAngleGearbox;
            SubSetMechanismCommandButtons(true);
        }

        private void toolRAServoReducer_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolRAServoReducer.Checked = true;
            // The 90° servo reducer maps to gCRightAngleServoReducer.
            mnSelectedTool = ClassVSConst.gCRightAngleServoReducer;
            SubSetMechanismCommandButtons(true);
        }

        private void toolRotaryTable_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolRotaryTable.Checked = true;
            mnSelectedTool = ClassVSConst.gCRotaryTable;
            SubSetMechanismCommandButtons(true);
        }

        private void toolServoReducer_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolServoReducer.Checked = true;
            mnSelectedTool = ClassVSConst.gCServoReducer;
            SubSetMechanismCommandButtons(true);
        }

        private void toolTurnTable_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolTurnTable.Checked = true;
            mnSelectedTool = ClassVSConst.gCTurnTable;
            SubSetMechanismCommandButtons(true);
        }

        private void toolWinderCenter_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolWinderCenter.Checked = true;
            // Both winder types belong to the load-end group, so they can only be appended or
            // replace the last mechanism.
            mnSelectedTool = ClassVSConst.gCCenterDrivenWinder;
            SubSetMechanismCommandButtons(true);
        }

        private void toolWinderSurface_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolWinderSurface.Checked = true;
            mnSelectedTool = ClassVSConst.gCSurfaceDrivenWinder;
            SubSetMechanismCommandButtons(true);
        }

        private void toolDiskWithPart_Click(System.Object sender, System.EventArgs e)
        {
            SubUncheckAllMechTools();
            toolDiskWithPart.Checked = true;
            mnSelectedTool = ClassVSConst.gCDiskWithPart;
            SubSetMechanismCommandButtons(true);
        }

        /// <summary>
        /// Copy and Cut are not touched here, because they depend on a selected position rather
        /// than on a chosen tool.
        /// </summary>
        private void SubSetMechanismCommandButtons(Boolean bEnable)
        {
            cmdInsert.Enabled = bEnable;
            cmdAppend.Enabled = bEnable;
            cmdReplace.Enabled = bEnable;
        }

        /// <summary>
        /// Only removing or replacing the last mechanism can need consent: when that mechanism is
        /// linear and the motion mode is linear, the user must agree to switch the profile to
        /// rotary. Agreeing changes pApp.nMotionMode at once, before the cut or replacement itself;
        /// any other case returns true. Example: 3 mechanisms, a leadscrew at index 2 and a linear
        /// mode; cutting index 2 asks, and answering No returns false.
        /// </summary>
        private Boolean bFctOkayToCutReplaceMechanism(int nSelectedMechanism)
        {
            DialogResult mb;
            Boolean bValidCut = true;
            // Looked up before the position test, though its value is used only for the last
            // position.
            int nMechanismID = ClassVSCore.nFctGetMechanismID(pApp, nSelectedMechanism);

            if (nSelectedMechanism == (pApp.nNumberOfMechanisms - 1))
            {
                if (ClassVSCore.bFctIsMechanismLinear(nMechanismID))
                {
                    if (pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
                    {
                        mb = MessageBox.Show("The current motion profile is linear. In order to remove the selected mechanism, the motion profile will be changed to rotary parameters." + "\n\nDo you want to do that?", "Ïnquiry", MessageBoxButtons.YesNo);

                        if (mb == DialogResult.Yes)
                        {
                            pApp.nMotionMode = ClassVSConst.gCMotionModeRotary;
                            bValidCut = true;
                        }
                        else
                        {
                            bValidCut = false;
                        }
                    }
                }
            }
            return bValidCut;
        }

        /// <summary>
        /// Needs a selected mechanism and a non-empty axis, then the motion-mode consent.
        /// SubCutMechanism receives the clipboard by ref and fills it, and the clipboard button
        /// takes the cut mechanism's picture. The selection then moves as traced below.
        /// </summary>
        private void cmdCut_Click(System.Object sender, System.EventArgs e)
        {
            int nFormerSelectedMechanism;

            if (mnSelectedMechanism == -1)
                MessageBox.Show("Please select a mechansim before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (pApp.nNumberOfMechanisms == 0)
                MessageBox.Show("Please design the axis setup before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (bFctOkayToCutReplaceMechanism(mnSelectedMechanism))
            {
                ClassVSCore.SubCutMechanism(ref pApp, mnSelectedMechanism, ref pMechClipboard);
                SubAssignClipboardImage();
                // Saved because SubMarkMechanism(false) resets mnSelectedMechanism to -1.
                nFormerSelectedMechanism = mnSelectedMechanism;
                // Clears the old box and the tables; if neither branch below applies, nothing
                // stays selected.
                SubMarkMechanism(mnSelectedMechanism, false);

                // If a mechanism now sits at the former index, it is selected. Example: with 4
                // mechanisms becoming 3, cutting index 1 reselects index 1, which holds the one
                // that followed.
                if ((nFormerSelectedMechanism <= (pApp.nNumberOfMechanisms - 1)))
                {
                    mnSelectedMechanism = nFormerSelectedMechanism;
                    SubMarkMechanism(mnSelectedMechanism, true);
                }
                else if (nFormerSelectedMechanism == pApp.nNumberOfMechanisms && pApp.nNumberOfMechanisms > 0)
                {
                    mnSelectedMechanism = nFormerSelectedMechanism - 1;
                    SubMarkMechanism(mnSelectedMechanism, true);
                }
                // The help button follows the selection, as in picMechanism_Click.
                toolMechHelp.Enabled = (mnSelectedMechanism != -1);

                // Redraws after the selection has been restored; the tables were already refilled
                // by SubMarkMechanism.
                SubUpdateGraphicalSetup();
            }
        }

        /// <summary>
        /// Copies the selected mechanism into the shared clipboard and updates the clipboard
        /// button; pApp itself is not changed.
        /// </summary>
        private void cmdCopy_Click(System.Object sender, System.EventArgs e)
        {
            if (mnSelectedMechanism == -1)
                MessageBox.Show("Please select a mechansim before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (pApp.nNumberOfMechanisms == 0)
                MessageBox.Show("Please design the axis setup before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
            {
                // Replaces any earlier clipboard entry with the copy returned by
                // pFctCopyMechanism.
                pMechClipboard = ClassVSCore.pFctCopyMechanism(pApp.pMechData[mnSelectedMechanism]);
                SubAssignClipboardImage();
            }
        }

        /// <summary>
        /// The clipboard button shows the picture of the tool matching the clipboard's type.
        /// Identifier 0 and the types without a toolbar button (encoder, hoist, the _1 coupling,
        /// the FESTO actuator) leave the current picture unchanged.
        /// </summary>
        private void SubAssignClipboardImage()
        {
            switch (pMechClipboard.nIdentifier)
            {
                case 0:
                    break;
                case ClassVSConst.gCBeltPulley:
                    toolClipboardMech.Image = toolBeltPulley.Image;
                    break;
                case ClassVSConst.gCConveyor:
                    toolClipboardMech.Image = toolConveyor.Image;
                    break;
                case ClassVSConst.gCCoupling:
                    toolClipboardMech.Image = toolCoupling.Image;
                    break;
                case ClassVSConst.gCDisk:
                    toolClipboardMech.Image = toolDisk.Image;
                    break;
                case ClassVSConst.gCDiskWithPart:
                    toolClipboardMech.Image = toolDiskWithPart.Image;
                    break;
                case ClassVSConst.gCGearbox:
                    toolClipboardMech.Image = toolGearbox.Image;
                    break;
                case ClassVSConst.gCLeadscrew:
                    toolClipboardMech.Image = toolLeadscrew.Image;
                    break;
                case ClassVSConst.gCRackPinion:
                    toolClipboardMech.Image = toolRackPinion.Image;
                    break;
                case ClassVSConst.gCRotaryTable:
                    toolClipboardMech.Image = toolRotaryTable.Image;
                    break;
                case ClassVSConst.gCNipRoll:
                    toolClipboardMech.Image = toolNipRoll.Image;
                    break;
                case ClassVSConst.gCCenterDrivenWinder:
                    toolClipboardMech.Image = toolWinderCenter.Image;
                    break;
                case ClassVSConst.gCSurfaceDrivenWinder:
                    toolClipboardMech.Image = toolWinderSurface.Image;
                    break;
                case ClassVSConst.gCGenericMechanism:
                    toolClipboardMech.Image = toolGeneric.Image;
                    break;
                case ClassVSConst.gCRightAngleGearbox:
                    toolClipboardMech.Image = toolRightAngleGearbox.Image;
                    break;
                case ClassVSConst.gCTurnTable:
                    toolClipboardMech.Image = toolTurnTable.Image;
                    break;
                case ClassVSConst.gCGears:
                    toolClipboardMech.Image = toolGears.Image;
                    break;
                case ClassVSConst.gCServoReducer:
                    toolClipboardMech.Image = toolServoReducer.Image;
                    break;
                case ClassVSConst.gCRightAngleServoReducer:
                    toolClipboardMech.Image = toolRAServoReducer.Image;
                    break;
                case ClassVSConst.gCLinearActuator:
                    toolClipboardMech.Image = toolLinearActuator.Image;
                    break;
                case ClassVSConst.gCChainSprocket:
                    toolClipboardMech.Image = toolChainSprocket.Image;
                    break;
                case ClassVSConst.gCBrake:
                    toolClipboardMech.Image = toolBrake.Image;
                    break;
                case ClassVSConst.gCEncoder:
                    break;
                case ClassVSConst.gCHoist:
                    break;
                case ClassVSConst.gCCoupling_1:
                    break;
                case ClassVSConst.gCFESTOActuator:
                    break;
            }
        }

        /// <summary>
        /// Adds a mechanism after the last one. The type comes from the clipboard when its button
        /// is checked, otherwise from the chosen tool. In both cases the new last mechanism becomes
        /// selected and Copy and Cut are enabled.
        /// </summary>
        private void cmdAppend_Click(System.Object sender, System.EventArgs e)
        {
            // The checked state of the clipboard button, not mnSelectedTool, decides where the
            // type comes from; mnSelectedTool is -1 while the clipboard is chosen.
            if (toolClipboardMech.Checked)
            {
                if (bFctOkayToAppendMechanism(pMechClipboard.nIdentifier))
                {
                    ClassVSCore.SubAppendMechanism(ref pApp, pMechClipboard.nIdentifier);
                    // Index of the new mechanism, for example 3 after the axis grew from 3 to 4
                    // mechanisms.
                    mnSelectedMechanism = pApp.nNumberOfMechanisms - 1;
                    // The clipboard entry's parameters replace the defaults that
                    // SubAppendMechanism set, before they are shown.
                    pApp.pMechData[mnSelectedMechanism] = ClassVSCore.pFctCopyMechanism(pMechClipboard);
                    // Redrawn before marking so the new box is visible and placed when it is
                    // brought to the front.
                    SubUpdateGraphicalSetup();
                    SubMarkMechanism(mnSelectedMechanism, true);
                    cmdCopy.Enabled = true;
                    cmdCut.Enabled = true;
                }
            }
            else
            {
                if (bFctOkayToAppendMechanism(mnSelectedTool))
                {
                    ClassVSCore.SubAppendMechanism(ref pApp, mnSelectedTool);
                    // Same index as in the clipboard branch; here the new mechanism keeps whatever
                    // parameters SubAppendMechanism gave it.
                    mnSelectedMechanism = pApp.nNumberOfMechanisms - 1;
                    SubUpdateGraphicalSetup();
                    SubMarkMechanism(mnSelectedMechanism, true);
                    cmdCopy.Enabled = true;
                    cmdCut.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Checks in order: a full axis, no chosen type (-1), then the chain rules with the
        /// position one past the last mechanism, not as an insert, with a warning on failure. Each
        /// failing case shows its own message and returns false.
        /// </summary>
        private Boolean bFctOkayToAppendMechanism(int nMechanism)
        {
            Boolean bReport = false;

            if (pApp.nNumberOfMechanisms == ClassVSConst.gCNumberOfMechanisms)
            {
                MessageBox.Show("The number of maximum mechanisms in the axis setup has been reached.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (nMechanism == -1)
            {
                MessageBox.Show("Please select a mechanism from the list before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (bFctCheckLogicalAxisSetup(nMechanism, pApp.nNumberOfMechanisms, false, true)) bReport = true;

            return bReport;
        }

        /// <summary>
        /// Chain rule shared by Append, Insert and Replace. Types fall into two groups: load-end
        /// types (leadscrew, rack and pinion, conveyor, rotary table, nip roll, their _1 variants,
        /// both winders, turntable, linear actuator, disk with part, FESTO actuator) and
        /// transmissions (belt and pulley, gearbox, disk, coupling, generic, gears, both servo
        /// reducers, brake). Neither group may be placed behind a load-end type, and a load-end
        /// type may only go at the end. Types in neither group pass these checks, and an empty axis
        /// accepts any type.
        /// </summary>
        private Boolean bFctCheckLogicalAxisSetup(int nMechanism, int nPosition, Boolean bInsert, Boolean bSubmitWarning)
        {
            Boolean CheckFlag = true;
            int nReplacePosition;
            int i;
            // Index of the current last mechanism; -1 on an empty axis, where the test below skips
            // all checks.
            nReplacePosition = pApp.nNumberOfMechanisms - 1;

            if (pApp.nNumberOfMechanisms > 0)
            {
                //Check for actuators
                if (nMechanism == ClassVSConst.gCLeadscrew || nMechanism == ClassVSConst.gCRackPinion || nMechanism == ClassVSConst.gCConveyor || nMechanism == ClassVSConst.gCRotaryTable || nMechanism == ClassVSConst.gCNipRoll ||
                    nMechanism == ClassVSConst.gCLeadscrew_1 || nMechanism == ClassVSConst.gCRackPinion_1 || nMechanism == ClassVSConst.gCConveyor_1 || nMechanism == ClassVSConst.gCRotaryTable_1 || nMechanism == ClassVSConst.gCNipRoll_1 ||
                    nMechanism == ClassVSConst.gCCenterDrivenWinder || nMechanism == ClassVSConst.gCSurfaceDrivenWinder || nMechanism == ClassVSConst.gCTurnTable || nMechanism == ClassVSConst.gCLinearActuator || nMechanism == ClassVSConst.gCDiskWithPart ||
                    nMechanism == ClassVSConst.gCFESTOActuator)
                {
                    // An insert goes at an existing position, and any position up to the last
                    // index fails here, so a load-end type cannot be inserted into a non-empty
                    // axis; it can only be appended or replace the last mechanism.
                    if (bInsert)
                    {
                        if ((nPosition) <= nReplacePosition) CheckFlag = false;
                    }

                    // For replace and append, only the last index (replace) or the index after it
                    // (append) gets past this test; with 3 mechanisms, positions 2 and 3 pass,
                    // positions 0 and 1 fail.
                    if (nPosition < nReplacePosition)
                    {
                        CheckFlag = false;
                    }
                    else
                    {
                        if (nPosition > 0)
                        {
                            // Scans every mechanism in front of nPosition; a load-end type already
                            // among them fails the check, which keeps a chain to at most one
                            // load-end type.
                            for (i = 0; i < nPosition; i++)
                            {
                                // Reads as "this mechanism is one of the load-end types", written
                                // as a negated chain of inequalities; the list matches the one
                                // tested for nMechanism above.
                                if (!(pApp.pMechData[i].nIdentifier != ClassVSConst.gCLeadscrew && pApp.pMechData[i].nIdentifier != ClassVSConst.gCRackPinion &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCConveyor && pApp.pMechData[i].nIdentifier != ClassVSConst.gCRotaryTable &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCNipRoll && pApp.pMechData[i].nIdentifier != ClassVSConst.gCLeadscrew_1 &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCRackPinion_1 && pApp.pMechData[i].nIdentifier != ClassVSConst.gCConveyor_1 &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCRotaryTable_1 && pApp.pMechData[i].nIdentifier != ClassVSConst.gCNipRoll_1 &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCCenterDrivenWinder && pApp.pMechData[i].nIdentifier != ClassVSConst.gCSurfaceDrivenWinder &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCTurnTable && pApp.pMechData[i].nIdentifier != ClassVSConst.gCLinearActuator &&
                                    pApp.pMechData[i].nIdentifier != ClassVSConst.gCDiskWithPart && pApp.pMechData[i].nIdentifier != ClassVSConst.gCFESTOActuator))
                                {
                                    CheckFlag = false;
                                }

                                if (!CheckFlag) break;
                            }
                        }
                    }
                }
                else if (nMechanism == ClassVSConst.gCBeltPulley || nMechanism == ClassVSConst.gCGearbox || nMechanism == ClassVSConst.gCDisk || nMechanism == ClassVSConst.gCCoupling || nMechanism == ClassVSConst.gCGenericMechanism ||
                         nMechanism == ClassVSConst.gCGears || nMechanism == ClassVSConst.gCServoReducer || nMechanism == ClassVSConst.gCRightAngleServoReducer || nMechanism == ClassVSConst.gCBrake)
                    if (nPosition > 0)
                    {
                        // A transmission may go at nPosition only if nothing in front of it is a
                        // load-end type. Appending a gearbox behind a leadscrew fails; inserting
                        // it at index 0, in front of the leadscrew, passes because the loop has
                        // nothing to scan.
                        for (i = 0; i < nPosition; i++)
                        {
                            if (!(pApp.pMechData[i].nIdentifier != ClassVSConst.gCLeadscrew && pApp.pMechData[i].nIdentifier != ClassVSConst.gCRackPinion &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCConveyor && pApp.pMechData[i].nIdentifier != ClassVSConst.gCRotaryTable &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCNipRoll && pApp.pMechData[i].nIdentifier != ClassVSConst.gCLeadscrew_1 &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCRackPinion_1 && pApp.pMechData[i].nIdentifier != ClassVSConst.gCConveyor_1 &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCRotaryTable_1 && pApp.pMechData[i].nIdentifier != ClassVSConst.gCNipRoll_1 &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCCenterDrivenWinder && pApp.pMechData[i].nIdentifier != ClassVSConst.gCSurfaceDrivenWinder &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCTurnTable && pApp.pMechData[i].nIdentifier != ClassVSConst.gCLinearActuator &&
                                pApp.pMechData[i].nIdentifier != ClassVSConst.gCDiskWithPart && pApp.pMechData[i].nIdentifier != ClassVSConst.gCFESTOActuator))
                            {
                                CheckFlag = false;
                            }

                            if (!CheckFlag) break;
                        }
                    }
            }

            // One warning serves every failing case; bSubmitWarning false would keep the check
            // silent, though every call here passes true.
            if (!CheckFlag && bSubmitWarning)
                MessageBox.Show("Sorry, but this configuration is physically not possible.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return CheckFlag;
        }

        /// <summary>
        /// Asks for motion-mode consent first, then checks the chain rules at the selected
        /// position. On success the type at that position is replaced and, when the clipboard is
        /// chosen, the clipboard's parameters overwrite the new entry. The same index is marked
        /// again so the tables show the replacement.
        /// </summary>
        private void cmdReplace_Click(System.Object sender, System.EventArgs e)
        {
            if (bFctOkayToCutReplaceMechanism(mnSelectedMechanism))
            {
                if (toolClipboardMech.Checked)
                {
                    if (bFctReplaceMechanism(mnSelectedMechanism, pMechClipboard.nIdentifier))
                    {
                        // bFctReplaceMechanism has already written the new type into nIdentifier;
                        // SubSetMechanism then sets up the mechanism at that position.
                        ClassVSCore.SubSetMechanism(ref pApp, pMechClipboard.nIdentifier, mnSelectedMechanism);
                        pApp.pMechData[mnSelectedMechanism] = ClassVSCore.pFctCopyMechanism(pMechClipboard);
                        SubUpdateGraphicalSetup();
                        SubMarkMechanism(mnSelectedMechanism, true);
                    }
                }
                else
                {
                    if (bFctReplaceMechanism(mnSelectedMechanism, mnSelectedTool))
                    {
                        ClassVSCore.SubSetMechanism(ref pApp, mnSelectedTool, mnSelectedMechanism);
                        SubUpdateGraphicalSetup();
                        SubMarkMechanism(mnSelectedMechanism, true);
                    }
                }
            }
        }

        /// <summary>
        /// Warns and returns false when no position is selected or no type is chosen. On success it
        /// writes nMechanism into the position's nIdentifier as a side effect, before the caller's
        /// SubSetMechanism runs. The chain check runs with bInsert false, so a load-end type can
        /// replace only the last mechanism.
        /// </summary>
        private Boolean bFctReplaceMechanism(int nPosition, int nMechanism)
        {
            Boolean bReport = false;

            if (nPosition == -1)
            {
                MessageBox.Show("Please select a mechansim before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (nMechanism == -1)
            {
                MessageBox.Show("Please select a mechanism from the list before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (bFctCheckLogicalAxisSetup(nMechanism, nPosition, false, true))
            {
                bReport = true;
                pApp.pMechData[nPosition].nIdentifier = nMechanism;
            }

            return bReport;
        }

        /// <summary>
        /// Inserts at the selected position: the new mechanism takes index mnSelectedMechanism, so
        /// re-marking the same index selects the inserted one. With the clipboard chosen, the
        /// clipboard's parameters overwrite that slot after the insert.
        /// </summary>
        private void cmdInsert_Click(System.Object sender, System.EventArgs e)
        {
            if (toolClipboardMech.Checked)
            {
                if (bFctOkayToInsertMechanism(mnSelectedMechanism, pMechClipboard.nIdentifier))
                {
                    ClassVSCore.SubInsertMechanism(ref pApp, pMechClipboard.nIdentifier, mnSelectedMechanism);
                    pApp.pMechData[mnSelectedMechanism] = ClassVSCore.pFctCopyMechanism(pMechClipboard);
                    SubUpdateGraphicalSetup();
                    SubMarkMechanism(mnSelectedMechanism, true);
                }
            }
            else
            {
                if (bFctOkayToInsertMechanism(mnSelectedMechanism, mnSelectedTool))
                {
                    ClassVSCore.SubInsertMechanism(ref pApp, mnSelectedTool, mnSelectedMechanism);
                    SubUpdateGraphicalSetup();
                    SubMarkMechanism(mnSelectedMechanism, true);
                }
            }
        }

        /// <summary>
        /// Checks in order: a selected position, a chosen type, room on the axis, then the chain
        /// rules as an insert at that position. Each failing case warns and returns false.
        /// </summary>
        private Boolean bFctOkayToInsertMechanism(int nInsertPosition, int nMechanism)
        {
            Boolean bReport = false;

            if (nInsertPosition == -1)
            {
                MessageBox.Show("Please select the position where you would like to insert.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (nMechanism == -1)
            {
                MessageBox.Show("Please select a mechanism from the list before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (pApp.nNumberOfMechanisms == ClassVSConst.gCNumberOfMechanisms)
            {
                MessageBox.Show("The number of maximum mechanisms in the axis setup has been reached.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bReport = false;
            }
            else if (bFctCheckLogicalAxisSetup(nMechanism, nInsertPosition, true, true)) bReport = true;

            return bReport;
        }

        /// <summary>
        /// Fills the mechanism grid from pApp. A position of -1 means "redraw the current
        /// selection" and returns when nothing is selected; the unit-switch handlers rely on this.
        /// Data row r + 1 shows parameter r: name in column 1, formatted value in column 2, unit in
        /// column 3.
        /// </summary>
        public void SubWriteMechanismDataToTable(int nPosition)
        {
            if (nPosition == -1)
            {
                nPosition = mnSelectedMechanism;
                if (mnSelectedMechanism == -1) return;
            }

            // While the tag is 1, c1flexgridMechanismData_RowColChange returns at once, so row
            // changes caused by resizing the grid do not move the cursor or pop up a lookup grid.
            mnc1flexgridMechanismDataTag = 1;
            c1flexgridMechanismData.Rows = 20;
            ClassSessionFile.MechData mData = pApp.pMechData[nPosition];
            // Header row plus one row per parameter; a mechanism with 11 parameters gives 12 rows.
            c1flexgridMechanismData.Rows = mData.nDataNumber + 1;

            for (int i = 0; i <= (c1flexgridMechanismData.Rows - 2); i++)
            {
                if (i <= (mData.nDataNumber - 1))
                {
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 1, mData.pData[i].sText);
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 2, ClassGlobal.sFctFormatSingle(mData.pData[i].dData));
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 3, mData.pData[i].sUnitText);
                }
                else
                {
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 1, "");
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 2, "");
                    c1flexgridMechanismData.set_TextMatrix(i + 1, 3, "");
                }
            }

            // The header label shows the mechanism's text identifier; the inertia label next to it
            // is set by SubUpdateInertiaDisplay.
            toolStripMechanismType.Text = mData.sTextID;

            //*** Inertia
            SubUpdateInertiaDisplay(pApp, nPosition);

            // More than 16 rows (15 visible parameter rows plus the header) need the vertical bar;
            // 16 parameters make 17 rows and turn it on, 15 parameters do not.
            if (c1flexgridMechanismData.Rows > mCMechanismDataVisibleRows + 1) c1flexgridMechanismData.ScrollBars = ScrollBars.Vertical;
            else c1flexgridMechanismData.ScrollBars = ScrollBars.None;

            // No row is current after the rebuild, so no lookup grid is shown until the user picks
            // a row; the tag is cleared only after this.
            c1flexgridMechanismData.Row = -1;
            mnc1flexgridMechanismDataTag = 0;


            // Empty strings are shown as "-"; sManufacturer and sProductKey must not be null,
            // since their Length is read.
            if (mData.sManufacturer.Length == 0) c1flexgridManufacturerInfo.set_TextMatrix(0, 1, "-");
            else c1flexgridManufacturerInfo.set_TextMatrix(0, 1, mData.sManufacturer);

            if (mData.sProductKey.Length == 0) c1flexgridManufacturerInfo.set_TextMatrix(1, 1, "-");
            else c1flexgridManufacturerInfo.set_TextMatrix(1, 1, mData.sProductKey);
        }

        /// <summary>
        /// Leaves the header row only and blanks both labels; the manufacturer grid keeps its row
        /// labels and loses its values.
        /// </summary>
        public void SubClearMechanismDataTable()
        {
            c1flexgridMechanismData.Rows = 1;
            toolStripMechanismType.Text = "";
            toolStripMechanismInertia.Text = "";
            c1flexgridManufacturerInfo.set_TextMatrix(0, 1, "");
            c1flexgridManufacturerInfo.set_TextMatrix(1, 1, "");
        }

        /// <summary>
        /// Blanks all four columns of every data row but keeps the row count;
        /// SubWriteLoadDataToTable sets the count again right after.
        /// </summary>
        public void SubClearLoadDataTable()
        {
            for (int i = 0; i <= (c1flexgridLoadData.Rows - 2); i++)
            {
                c1flexgridLoadData.set_TextMatrix(i + 1, 0, "");
                c1flexgridLoadData.set_TextMatrix(i + 1, 1, "");
                c1flexgridLoadData.set_TextMatrix(i + 1, 2, "");
                c1flexgridLoadData.set_TextMatrix(i + 1, 3, "");
            }
        }

        /// <summary>
        /// The pApp parameter hides the field of the same name; callers pass the field. A positive
        /// inertia is converted from the basic inertia unit into the default inertia unit of the
        /// current system ("M" for metric, otherwise "EE") and shown with its unit text. Zero or
        /// less shows "...", and -1 as position clears the label.
        /// </summary>
        private void SubUpdateInertiaDisplay(ClassSessionFile.Axis pApp, int nMechNumber)
        {
            int nUnit = 0;
            double dInertia = 0.0d;
            double dConversionFactor;
            string sMetricOrEEUnit = "";
            string sUnitText = "";

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sMetricOrEEUnit = "M";
            else
                sMetricOrEEUnit = "EE";

            if (nMechNumber != -1)
            {
                // Recomputed from the stored parameters on every call, so edits change the label
                // as soon as they reach pApp.
                dInertia = ClassVSCore.dFctCalculateMechanismInertia(pApp, nMechNumber);

                if (dInertia > 0)
                {
                    int nDefaultUnitIndex = ClassDBControl.nFctGetDefaultIndex(ClassVSConst.gCUnitIDInertia);	//13 = FunctionID for inertia
                    nUnit = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDInertia, ref nDefaultUnitIndex, sMetricOrEEUnit);
                    dConversionFactor = ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitInertia, nUnit);
                    // Example: an inertia of 0.002 in the basic unit with a factor of 1000 is
                    // shown as 2 in the default unit.
                    dInertia = dInertia * dConversionFactor;
                    sUnitText = ClassDBControl.sFctGetUnitText(nUnit);
                    toolStripMechanismInertia.Text = ClassGlobal.sFctFormatSingle(dInertia) + " " + sUnitText;
                }
                else
                    toolStripMechanismInertia.Text = "...";
            }
            else
            {
                toolStripMechanismInertia.Text = "";
            }
        }

        /// <summary>
        /// Sets the load type and its number of parameters from the combo index. Weight only is
        /// refused on a rotary axis: setting the combo back to None re-enters this handler with
        /// index 0, which sets and shows the None load, and the outer call then skips writing
        /// because bReportLoad is false. Outside Load, SubInitializeLoad replaces the values with
        /// defaults for the new type.
        /// </summary>
        private void toolStripLoadComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            Boolean bReportLoad;
            bReportLoad = true;

            switch (toolStripLoadComboBox.SelectedIndex)
            {
                case 0:
                    pApp.nLoadIdentifier = ClassVSConst.gCLoadNone;
                    // Parameter counts per type: none 0, weight 1, solid cylinder 4, hollow
                    // cylinder 5, rectangular 4, entered inertia 1. SubWriteLoadDataToTable
                    // resizes the grid to count + 1, so a hollow cylinder ends with 6 rows
                    // whatever is set here.
                    pApp.nLoadDataNumber = 0;
                    c1flexgridLoadData.Rows = 1;
                    break;
                case 1:
                    if (!ClassVSCore.bFctIsAxisSetupLinear(pApp))
                    {
                        MessageBox.Show("A weight cannot be used as a load for a rotary application.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        toolStripLoadComboBox.SelectedIndex = 0;
                        c1flexgridLoadData.Rows = 1;
                        bReportLoad = false;
                    }
                    else
                    {
                        pApp.nLoadIdentifier = ClassVSConst.gCLoadWeightOnly;
                        pApp.nLoadDataNumber = 1;
                        c1flexgridLoadData.Rows = 1;
                    }

                    break;

                case 2:
                    pApp.nLoadIdentifier = ClassVSConst.gCLoadSolidCylinder;
                    pApp.nLoadDataNumber = 4;
                    c1flexgridLoadData.Rows = 4;
                    break;
                case 3:
                    pApp.nLoadIdentifier = ClassVSConst.gCLoadHollowCylinder;
                    pApp.nLoadDataNumber = 5;
                    c1flexgridLoadData.Rows = 5;
                    break;
                case 4:
                    pApp.nLoadIdentifier = ClassVSConst.gCLoadSolidRectangular;
                    pApp.nLoadDataNumber = 4;
                    c1flexgridLoadData.Rows = 4;
                    break;
                case 5:
                    pApp.nLoadIdentifier = ClassVSConst.gCLoadEnterInertia;
                    pApp.nLoadDataNumber = 1;
                    c1flexgridLoadData.Rows = 1;
                    break;
            }

            if (bReportLoad)
            {
                SubClearLoadDataTable();
                // Skipped during Load so the load values copied from the caller's axis are shown
                // instead of defaults.
                if (!mbFormLoading) ClassDBControl.SubInitializeLoad(ref pApp, pApp.nLoadIdentifier);
                SubWriteLoadDataToTable(pApp);
            }
        }

        /// <summary>
        /// The pApp parameter hides the field. Each load parameter is read through bFctGetLoadData
        /// into one reused DataType and written to row i + 1.
        /// </summary>
        private void SubWriteLoadDataToTable(ClassSessionFile.Axis pApp)
        {
            ClassSessionFile.DataType pLoadData = new ClassSessionFile.DataType();

            c1flexgridLoadData.Rows = pApp.nLoadDataNumber + 1;

            for (int i = 0; i < pApp.nLoadDataNumber; i++)
            {
                ClassVSCore.bFctGetLoadData(pApp, i, ref pLoadData);
                c1flexgridLoadData.set_TextMatrix(i + 1, 1, pLoadData.sText);
                c1flexgridLoadData.set_TextMatrix(i + 1, 2, ClassGlobal.sFctFormatSingle(pLoadData.dData));
                c1flexgridLoadData.set_TextMatrix(i + 1, 3, pLoadData.sUnitText);
            }
        }

        private void c1flexgridLoadData_Enter(System.Object sender, System.EventArgs e)
        {
            // With only the header row there is nothing to edit, so focus moves on to the Apply
            // button.
            if (c1flexgridLoadData.Rows == 1)
                buttonClose.Focus();
            else
                c1flexgridLoadData.BackColorSel = colSelect;

            // Stopping the timer keeps the load density grid visible while the user works in the
            // load table.
            timerLoadHelpBox.Enabled = false;
        }

        /// <summary>
        /// Finishes any open edit so the value reaches pApp, then restarts the timer whose next
        /// tick hides the load density grid.
        /// </summary>
        private void c1flexgridLoadData_Leave(System.Object sender, System.EventArgs e)
        {
            c1flexgridLoadData.BackColorSel = colUnselect;
            c1flexgridLoadData.FinishEditing();
            timerLoadHelpBox.Enabled = true;
        }

        private void c1flexgridLoadData_RowColChange(System.Object sender, System.EventArgs e)
        {
            // Keeps the cursor in the value column and wraps a row past the end back to the first
            // data row.
            if (c1flexgridLoadData.Col != 2) c1flexgridLoadData.Col = 2;
            if (c1flexgridLoadData.Row > (c1flexgridLoadData.Rows - 1)) c1flexgridLoadData.Row = 1;

            // Grid row minus one is the parameter index; help ID 2 for this load type and
            // parameter shows the load density lookup, any other ID hides it.
            int nHelpID = ClassDBControl.nFctGetHelpInfo(pApp.nLoadIdentifier, c1flexgridLoadData.Row - 1);

            if (nHelpID == 2)
                c1flexgridLoadDensity.Visible = true;
            else
                c1flexgridLoadDensity.Visible = false;
        }

        /// <summary>
        /// Stores the value in column 2 of the current row into the load parameter with the same
        /// index minus one, row r going to pLoadData[r - 1]. Load values go through no validation
        /// handler like the mechanism grid's.
        /// </summary>
        private void c1flexgridLoadData_AfterEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            double dAppLoadData = c1flexgridLoadData.get_ValueMatrix(c1flexgridLoadData.Row, 2);
            pApp.pLoadData[c1flexgridLoadData.Row - 1].dData = dAppLoadData;
        }

        /// <summary>
        /// Enter while editing moves to the next row and wraps from the last data row to row 1.
        /// </summary>
        private void c1flexgridLoadData_KeyDownEdit(System.Object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (c1flexgridLoadData.Row < (c1flexgridLoadData.Rows - 1))
                    c1flexgridLoadData.Row++;
                else
                    c1flexgridLoadData.Row = 1;
            }
        }

        /// <summary>
        /// Same wrap for a typed carriage return; setting KeyChar to '\0' swallows it so the grid
        /// does not act on it as well.
        /// </summary>
        private void c1flexgridLoadData_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (c1flexgridLoadData.Row < (c1flexgridLoadData.Rows - 1))
                    c1flexgridLoadData.Row++;
                else
                    c1flexgridLoadData.Row = 1;

                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// The manufacturer grid uses the same focus colouring as the other editing grids.
        /// </summary>
        private void c1flexgridManufacturerInfo_Enter(System.Object sender, System.EventArgs e)
        {
            c1flexgridManufacturerInfo.BackColorSel = colSelect;
        }

        /// <summary>
        /// Finishes any open edit on leaving, so the text reaches pApp through AfterEdit.
        /// </summary>
        private void c1flexgridManufacturerInfo_Leave(System.Object sender, System.EventArgs e)
        {
            c1flexgridManufacturerInfo.BackColorSel = colUnselect;
            c1flexgridManufacturerInfo.FinishEditing();
        }

        /// <summary>
        /// The grid has two rows, so Enter toggles between them: 0 goes to 1, 1 goes to 0.
        /// </summary>
        private void c1flexgridManufacturerInfo_KeyDownEdit(System.Object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (c1flexgridManufacturerInfo.Row == 0)
                    c1flexgridManufacturerInfo.Row = 1;
                else
                    c1flexgridManufacturerInfo.Row = 0;
            }
        }

        private void c1flexgridManufacturerInfo_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (c1flexgridManufacturerInfo.Row == 0)
                    c1flexgridManufacturerInfo.Row = 1;
                else
                    c1flexgridManufacturerInfo.Row = 0;

                // Swallows the carriage return after toggling the row.
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Refuses an edit while no mechanism is selected; AfterEdit indexes pMechData with
        /// mnSelectedMechanism, so it must not run with -1.
        /// </summary>
        private void c1flexgridManufacturerInfo_StartEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (mnSelectedMechanism == -1)
            {
                MessageBox.Show("Please select a mechansim before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                c1flexgridManufacturerInfo.FinishEditing();
            }
        }

        /// <summary>
        /// Row 0 stores the manufacturer and row 1 the product key of the selected mechanism.
        /// </summary>
        private void c1flexgridManufacturerInfo_AfterEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (c1flexgridManufacturerInfo.Row == 0)
            {
                pApp.pMechData[mnSelectedMechanism].sManufacturer = c1flexgridManufacturerInfo.get_TextMatrix(0, 1);
            }
            else
            {
                pApp.pMechData[mnSelectedMechanism].sProductKey = c1flexgridManufacturerInfo.get_TextMatrix(1, 1);
            }
        }

        /// <summary>
        /// Stopping the timer keeps a shown lookup grid visible while the user works in the
        /// parameter table; leaving restarts it.
        /// </summary>
        private void c1flexgridMechanismData_Enter(System.Object sender, System.EventArgs e)
        {
            c1flexgridMechanismData.BackColorSel = colSelect;
            timerHelpBox.Enabled = false;
        }

        private void c1flexgridMechanismData_Leave(System.Object sender, System.EventArgs e)
        {
            c1flexgridMechanismData.BackColorSel = colUnselect;
            // Finishes any open edit on leaving, so validation and AfterEdit run before focus
            // moves, for example into a lookup grid.
            c1flexgridMechanismData.FinishEditing();
            timerHelpBox.Enabled = true;
        }

        /// <summary>
        /// Refuses an edit while no mechanism is selected and drops the selection colour again,
        /// since the grid has no data for an edit to go to.
        /// </summary>
        private void c1flexgridMechanismData_StartEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (mnSelectedMechanism == -1)
            {
                MessageBox.Show("Please select a mechansim before continuing.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                c1flexgridMechanismData.BackColorSel = colUnselect;
                e.Cancel = true;
                c1flexgridMechanismData.FinishEditing();
                return;
            }
        }

        private void c1flexgridMechanismData_RowColChange(System.Object sender, System.EventArgs e)
        {
            // Ignores row changes made while SubWriteMechanismDataToTable rebuilds the grid.
            if (mnc1flexgridMechanismDataTag == 1) return;
            // Keeps the cursor in the value column, then shows the lookup grid that fits the new
            // row.
            c1flexgridMechanismData.Col = 2;
            SubShowAdditionalHelp();
        }

        private void SubShowAdditionalHelp()
        {
            // Row 0 is the header and -1 means no row. Data rows exist only while a mechanism is
            // selected, since SubClearMechanismDataTable leaves the header alone, so
            // mnSelectedMechanism is a valid index below.
            if (c1flexgridMechanismData.Row < 1) return;
            int nParameterIndex = c1flexgridMechanismData.Row - 1;
            c1flexgridCoefficient.Visible = false;
            c1flexgridDensity.Visible = false;
            c1flexgridEfficiency.Visible = false;
            // Help IDs from ClassDBControl: 1 shows the coefficient grid, 2 the density grid, 3
            // the efficiency grid; any other ID leaves all three hidden.
            int nHelpID = ClassDBControl.nFctGetHelpInfo(pApp.pMechData[mnSelectedMechanism].nIdentifier, nParameterIndex);

            switch (nHelpID)
            {
                case 1:
                    c1flexgridCoefficient.Visible = true;
                    break;
                case 2:
                    c1flexgridDensity.Visible = true;
                    break;
                case 3:
                    c1flexgridEfficiency.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Runs after ValidateEdit has corrected the editor text, so the stored value is the
        /// corrected one. The inertia label is refreshed because the parameters feed
        /// dFctCalculateMechanismInertia.
        /// </summary>
        private void c1flexgridMechanismData_AfterEdit(System.Object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            double dAppl = c1flexgridMechanismData.get_ValueMatrix(c1flexgridMechanismData.Row, 2);
            pApp.pMechData[mnSelectedMechanism].pData[c1flexgridMechanismData.Row - 1].dData = dAppl;
            SubUpdateInertiaDisplay(pApp, mnSelectedMechanism);
        }

        private void c1flexgridMechanismData_KeyDownEdit(System.Object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (c1flexgridMechanismData.Row < (c1flexgridMechanismData.Rows - 1))
                    c1flexgridMechanismData.Row++;
                else
                    c1flexgridMechanismData.Row = 1;
            }
        }

        private void c1flexgridMechanismData_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (c1flexgridMechanismData.Row < (c1flexgridMechanismData.Rows - 1))
                    c1flexgridMechanismData.Row++;
                else
                    c1flexgridMechanismData.Row = 1;
            }
        }

        /// <summary>
        /// Parses the editor text with SimulateVal.Val, lets SubVerifyMechanismDataInput correct
        /// the number, and when a message comes back shows it and puts the corrected number into
        /// the editor, which AfterEdit then stores. e.Row - 1 is the parameter index. Example:
        /// typing -5 for a parameter without a special rule gives the "cannot be negative" message
        /// and 5.
        /// </summary>
        private void c1flexgridMechanismData_ValidateEdit(System.Object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            string sMessage = "";
            double dData = SimulateVal.Val(c1flexgridMechanismData.EditText);
            SubVerifyMechanismDataInput(e.Row - 1, ref dData, ref sMessage);

            if (sMessage.Length > 0)
            {
                MessageBox.Show(sMessage, "Data Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c1flexgridMechanismData.EditText = dData.ToString();
            }

        }

        /// <summary>
        /// Message fragments appended after the parameter's display name; ErrorPleaseVerify is
        /// added last to every message.
        /// </summary>
        private class TextResources
        {
            public const string ErrorCannotBeNegative = " cannot be negative and has been set to a valid entry.";
            public const string ErrorCannotUseFractions = " cannot be entered using fractions and has been set to a valid entry.";
            public const string ErrorCannotBeLessThanOne = " cannot be less than 1.";
            public const string ErrorUnreasonableRange = " is outside a reasonable range.";
            public const string ErrorCannotBeZero = " cannot be set to zero.";
            public const string ErrorPleaseVerify = "\n\r" + "\n\r" + "Please verify the data entry.";
            public const string WarningClipboardEmpty = "The Clipboard is empty at this time." + "\n\r" + "\n\r" + @"It will be filled as soon as you copy or cut a mechanism in the Application Setup.";

        }

        /// <summary>
        /// Applies rules per mechanism type, keyed by parameter index: a minimum of 1, whole
        /// numbers, 0 to 100 ranges (reset to 100) and 0 to 180 ranges (reset to 0). Unless the
        /// parameter is marked to skip, general rules follow: negative values lose their sign, and
        /// zero is refused for parameters whose nStatus is 0, bringing back the stored value. A
        /// later general message replaces an earlier type-specific one.
        /// </summary>
        private void SubVerifyMechanismDataInput(int nParameterIndex, ref double dData, ref string sMessage)
        {
            Boolean bSkip = false;
            sMessage = "";
            string sDataText = pApp.pMechData[mnSelectedMechanism].pData[nParameterIndex].sText;
            // nStatus 0 marks a parameter that may not be zero; see the general check at the end.
            int nAdapt = pApp.pMechData[mnSelectedMechanism].pData[nParameterIndex].nStatus;
            // The value stored before this edit, restored when a zero is refused.
            double dOldData = pApp.pMechData[mnSelectedMechanism].pData[nParameterIndex].dData;
            string sAppl = ClassGlobal.sFctFormatSingle(dData);
            Boolean bInt = true;
            // Whole-number test on the formatted text: "3" passes, "2.5" fails because '.' sits at
            // index 1.
            if (sAppl.IndexOf(".") > 0) bInt = false;

            int nMechIdentifier = pApp.pMechData[mnSelectedMechanism].nIdentifier;

            switch (nMechIdentifier)
            {
                case ClassVSConst.gCBeltPulley:
                    // The minimum test comes before the whole-number test, so 0.5 becomes 1; 2.5
                    // passes the minimum and is cut to 2.
                    if (nParameterIndex == 4 && dData < 1)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotBeLessThanOne + TextResources.ErrorPleaseVerify;
                        dData = 1;
                    }
                    else if (nParameterIndex == 4 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 10 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCConveyor:
                    if (nParameterIndex == 2 && (dData < 1))
                    {
                        sMessage = sDataText + TextResources.ErrorCannotBeLessThanOne + TextResources.ErrorPleaseVerify;
                        dData = 1;
                    }
                    else if (nParameterIndex == 2 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 7 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }
                    else if (nParameterIndex == 9 && (dData < 0 || dData > 180))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 0;
                    }
                    else if (nParameterIndex == 8)
                        bSkip = true;
                    break;
                case ClassVSConst.gCCoupling:
                    break;
                case ClassVSConst.gCDisk:
                    break;
                case ClassVSConst.gCDiskWithPart:
                    if (nParameterIndex == 7 && dData < 0)
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 0;
                    }

                    break;
                case ClassVSConst.gCGearbox:
                    if (nParameterIndex == 0 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCLeadscrew:
                    if (nParameterIndex == 4 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }
                    else if (nParameterIndex == 9 && (dData < 0 || dData > 180))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 0;
                    }
                    else if (nParameterIndex == 7)
                        bSkip = true;
                    break;
                case ClassVSConst.gCRackPinion:
                    if (nParameterIndex == 6 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }
                    else if (nParameterIndex == 9 && (dData < 0 || dData > 180))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 0;
                    }
                    else if (nParameterIndex == 8)
                        bSkip = true;
                    break;
                case ClassVSConst.gCRotaryTable:
                    if (nParameterIndex == 0 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCNipRoll:
                    if (nParameterIndex == 4 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 9)
                        bSkip = true;
                    break;
                case ClassVSConst.gCCenterDrivenWinder:
                    if (nParameterIndex == 4 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 9)
                        bSkip = true;
                    break;
                case ClassVSConst.gCSurfaceDrivenWinder:
                    if (nParameterIndex == 4 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 9)
                        bSkip = true;
                    break;
                case ClassVSConst.gCGenericMechanism:
                    if (nParameterIndex == 3 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCRightAngleGearbox:
                    if (nParameterIndex == 0 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCTurnTable:
                    // Two parameters of this type must be whole numbers; the first matching
                    // condition sets the message.
                    if (nParameterIndex == 10 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 4 && !bInt)
                    {
                        sMessage = sDataText + TextResources.ErrorCannotUseFractions + TextResources.ErrorPleaseVerify;
                        dData = (int)dData;
                    }
                    else if (nParameterIndex == 12 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCGears:
                    break;
                case ClassVSConst.gCServoReducer:
                    if (nParameterIndex == 3 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCRightAngleServoReducer:
                    if (nParameterIndex == 3 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }

                    break;
                case ClassVSConst.gCLinearActuator:
                    if (nParameterIndex == 3 && (dData < 0 || dData > 100))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 100;
                    }
                    else if (nParameterIndex == 10 && (dData < 0 || dData > 180))
                    {
                        sMessage = sDataText + TextResources.ErrorUnreasonableRange + TextResources.ErrorPleaseVerify;
                        dData = 0;
                    }

                    break;
                case ClassVSConst.gCChainSprocket:
                    break;
                case ClassVSConst.gCBrake:
                    break;
                case ClassVSConst.gCEncoder:
                    break;
                case ClassVSConst.gCHoist:
                    break;
                case ClassVSConst.gCCoupling_1:
                    break;
                case ClassVSConst.gCFESTOActuator:
                    break;
            }

            // Example for the general checks: -7 becomes 7 with the negative warning; 0 for a
            // parameter with nStatus 0 gets the zero warning and its previous value, say 12, back.
            if (!bSkip)
            {
                if (dData < 0)
                {
                    sMessage = sDataText + TextResources.ErrorCannotBeNegative + TextResources.ErrorPleaseVerify;
                    dData = Math.Abs(dData);
                }
                else if (nAdapt == 0 && dData == 0)
                {
                    sMessage = sDataText + TextResources.ErrorCannotBeZero + TextResources.ErrorPleaseVerify;
                    dData = dOldData;
                }
            }
        }

        /// <summary>
        /// One-shot: the tick hides all three mechanism lookup grids and stops the timer. It is
        /// started when a mechanism is clicked or a grid loses focus, and stopped when focus enters
        /// the parameter grid or one of the lookup grids, so the user can move from a parameter
        /// into its lookup grid to pick a value.
        /// </summary>
        private void timerHelpBox_Tick(System.Object sender, System.EventArgs e)
        {
            c1flexgridCoefficient.Visible = false;
            c1flexgridDensity.Visible = false;
            c1flexgridEfficiency.Visible = false;
            timerHelpBox.Enabled = false;
        }

        private void timerHelpBox_Stop(System.Object sender, System.EventArgs e)
        {
            timerHelpBox.Enabled = false;
        }

        private void timerHelpBox_Start(System.Object sender, System.EventArgs e)
        {
            timerHelpBox.Enabled = true;
        }

        /// <summary>
        /// Copies the density of the current unit system (column 2 metric, column 3 English
        /// Engineering) into the value cell of the current parameter row, reads it back as a number
        /// into pApp and refreshes the inertia. The current row of the parameter grid must still be
        /// the parameter that opened this lookup. The value is written directly, without
        /// ValidateEdit, since no editor was opened.
        /// </summary>
        private void c1flexgridDensity_DoubleClick(System.Object sender, System.EventArgs e)
        {
            string sApp = "";

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sApp = c1flexgridDensity.get_TextMatrix(c1flexgridDensity.Row, 2);
            else
                sApp = c1flexgridDensity.get_TextMatrix(c1flexgridDensity.Row, 3);

            c1flexgridMechanismData.set_TextMatrix(c1flexgridMechanismData.Row, 2, sApp);
            double dAppl = c1flexgridMechanismData.get_ValueMatrix(c1flexgridMechanismData.Row, 2);
            pApp.pMechData[mnSelectedMechanism].pData[c1flexgridMechanismData.Row - 1].dData = dAppl;
            SubUpdateInertiaDisplay(pApp, mnSelectedMechanism);
        }

        private void c1flexgridCoefficient_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // Keeps all but the first character of the coefficient text before writing it into the
            // value cell; the number is then read back from the cell into pApp.
            string sApp = c1flexgridCoefficient.get_TextMatrix(c1flexgridCoefficient.Row, 2);
            sApp = SimulateRight.Right(sApp, sApp.Length - 1);
            c1flexgridMechanismData.set_TextMatrix(c1flexgridMechanismData.Row, 2, sApp);
            double dAppl = c1flexgridMechanismData.get_ValueMatrix(c1flexgridMechanismData.Row, 2);
            pApp.pMechData[mnSelectedMechanism].pData[c1flexgridMechanismData.Row - 1].dData = dAppl;
        }

        private void c1flexgridEfficiency_DoubleClick(System.Object sender, System.EventArgs e)
        {
            string sApp = c1flexgridEfficiency.get_TextMatrix(c1flexgridEfficiency.Row, 2);
            // Takes three characters starting with the second one, so each efficiency entry must
            // have at least four characters for Substring to succeed.
            sApp = sApp.Substring(1, 3);
            c1flexgridMechanismData.set_TextMatrix(c1flexgridMechanismData.Row, 2, sApp);
            double dAppl = c1flexgridMechanismData.get_ValueMatrix(c1flexgridMechanismData.Row, 2);
            pApp.pMechData[mnSelectedMechanism].pData[c1flexgridMechanismData.Row - 1].dData = dAppl;
        }

        /// <summary>
        /// Keeps the load density grid visible while the user works in it; leaving restarts the
        /// timer that hides it.
        /// </summary>
        private void c1flexgridLoadDensity_Enter(System.Object sender, System.EventArgs e)
        {
            timerLoadHelpBox.Enabled = false;
        }

        private void c1flexgridLoadDensity_Leave(System.Object sender, System.EventArgs e)
        {
            timerLoadHelpBox.Enabled = true;
        }

        /// <summary>
        /// Same as c1flexgridDensity_DoubleClick but for the load table: the value goes into the
        /// current load row and then into pLoadData[row - 1]; there is no inertia label to refresh
        /// here.
        /// </summary>
        private void c1flexgridLoadDensity_DoubleClick(System.Object sender, System.EventArgs e)
        {
            string sApp = "";

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sApp = c1flexgridLoadDensity.get_TextMatrix(c1flexgridLoadDensity.Row, 2);
            else
                sApp = c1flexgridLoadDensity.get_TextMatrix(c1flexgridLoadDensity.Row, 3);

            c1flexgridLoadData.set_TextMatrix(c1flexgridLoadData.Row, 2, sApp);
            double dAppl = c1flexgridLoadData.get_ValueMatrix(c1flexgridLoadData.Row, 2);
            pApp.pLoadData[c1flexgridLoadData.Row - 1].dData = dAppl;
        }

        /// <summary>
        /// One-shot: hides the load density grid and stops the timer until the next Leave restarts
        /// it.
        /// </summary>
        private void timerLoadHelpBox_Tick(System.Object sender, System.EventArgs e)
        {
            c1flexgridLoadDensity.Visible = false;
            timerLoadHelpBox.Enabled = false;
        }

        /// <summary>
        /// A click anywhere on the tool strip hides all four lookup grids at once.
        /// </summary>
        private void toolStripMechTools_Click(System.Object sender, System.EventArgs e)
        {
            c1flexgridCoefficient.Visible = false;
            c1flexgridDensity.Visible = false;
            c1flexgridEfficiency.Visible = false;
            c1flexgridLoadDensity.Visible = false;
        }

        private void setupToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            // The dialog is disposed after closing, since a form shown with ShowDialog is not
            // disposed when it closes.
            formUnitsSetup frmU = new formUnitsSetup();
            frmU.ShowDialog();
            frmU.Dispose();

            // The unit system may have changed in the dialog, so the menu items are set again as
            // in Load.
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

            // Converts the working axis to the current unit class, then rewrites both tables; -1
            // redraws the mechanism table only when a mechanism is selected.
            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubWriteMechanismDataToTable(mnSelectedMechanism);
            SubWriteLoadDataToTable(pApp);
        }

        /// <summary>
        /// Changes the global unit selection, asks the main window to refresh its forms, converts
        /// pApp and rewrites both tables. The global selection stays changed even if this form is
        /// then cancelled.
        /// </summary>
        private void englishEngineeringToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            englishEngineeringToolStripMenuItem.Enabled = false;
            metricToolStripMenuItem.Enabled = true;
            ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitUSStandard;
            Globals.pMDIMain.SubUpdateFormSettings();
            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubWriteMechanismDataToTable(mnSelectedMechanism);
            SubWriteLoadDataToTable(pApp);
        }

        /// <summary>
        /// Mirror of the English Engineering handler for the metric system.
        /// </summary>
        private void metricToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            englishEngineeringToolStripMenuItem.Enabled = true;
            metricToolStripMenuItem.Enabled = false;
            ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitMetric;
            Globals.pMDIMain.SubUpdateFormSettings();
            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
            SubWriteMechanismDataToTable(mnSelectedMechanism);
            SubWriteLoadDataToTable(pApp);
        }

        /// <summary>
        /// Opens the help file next to the executable at the topic for the selected mechanism's
        /// type; types without a case open nothing. pMechData is indexed with mnSelectedMechanism,
        /// so the button must stay disabled while nothing is selected, as picMechanism_Click and
        /// cmdCut_Click arrange.
        /// </summary>
        private void toolMechHelp_Click(System.Object sender, System.EventArgs e)
        {
            switch (pApp.pMechData[mnSelectedMechanism].nIdentifier)
            {
                case ClassVSConst.gCBeltPulley:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "200");
                    break;
                case ClassVSConst.gCBrake:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "210");
                    break;
                case ClassVSConst.gCChainSprocket:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "220");
                    break;
                case ClassVSConst.gCConveyor:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "230");
                    break;
                case ClassVSConst.gCCoupling:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "240");
                    break;
                case ClassVSConst.gCDisk:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "250");
                    break;
                case ClassVSConst.gCDiskWithPart:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "260");
                    break;
                case ClassVSConst.gCGearbox:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "270");
                    break;
                case ClassVSConst.gCRightAngleGearbox:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "280");
                    break;
                case ClassVSConst.gCGears:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "290");
                    break;
                case ClassVSConst.gCGenericMechanism:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "300");
                    break;
                case ClassVSConst.gCLeadscrew:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "310");
                    break;
                case ClassVSConst.gCLinearActuator:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "320");
                    break;
                case ClassVSConst.gCNipRoll:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "330");
                    break;
                case ClassVSConst.gCRackPinion:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "340");
                    break;
                case ClassVSConst.gCRotaryTable:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "350");
                    break;
                case ClassVSConst.gCServoReducer:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "360");
                    break;
                case ClassVSConst.gCRightAngleServoReducer:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "370");
                    break;
                case ClassVSConst.gCTurnTable:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "380");
                    break;
                case ClassVSConst.gCCenterDrivenWinder:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "390");
                    break;
                case ClassVSConst.gCSurfaceDrivenWinder:
                    System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "400");
                    break;
                case ClassVSConst.gCEncoder:
                    break;
                case ClassVSConst.gCHoist:
                    break;
                case ClassVSConst.gCCoupling_1:
                    break;
                case ClassVSConst.gCFESTOActuator:
                    break;
            }
        }

        /// <summary>
        /// Opens the same help file at the topic for this form as a whole.
        /// </summary>
        private void toolHelp_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, (System.Windows.Forms.Application.StartupPath + @"\MotorSizing.chm"), System.Windows.Forms.HelpNavigator.TopicId, "50");
        }
    }

}
