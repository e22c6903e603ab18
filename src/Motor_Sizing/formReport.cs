/*
 * Builds and shows an HTML sizing report for one axis application, and handles saving that
 * application. The working axis pApp is changed by the dialogs opened from the toolbar or replaced
 * through the public Sub methods, and each change ends in bFctCreateReport. That method reads a
 * template and table fragments from the HTML folder, fills their placeholder tokens from pApp in a
 * fixed order and writes the page to the document folder, and the browser is then pointed at that
 * page. pAppOrg holds the state last taken as saved; on closing, any difference from pApp leads to
 * a save prompt, and saving goes through sFctReportFormSaveRequest.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace Motor_Sizing
{
    public partial class formReport : Form
    {
        #region Public Members

        /// <summary>
        /// The working application. Every report step reads it, and the setup, motion profile and
        /// motor selection dialogs receive it by reference. Several report steps also recalculate
        /// it in place, through calls such as SubCalculateAxis, SubCalculateRMSAndPeakTorque and
        /// SubCreateVelocityProfileFromQuickSetup, so building a report writes to this value as
        /// well as reading it.
        /// </summary>
        public ClassSessionFile.Axis pApp;
        /// <summary>
        /// Comparison value for the change check in formReport_FormClosing. It is set from pApp
        /// through SubCopyAxis after loading, in SubSetAppAndFileName and in SubUpdateApplication.
        /// Saving and SubSubmitApp do not set it, so a submitted change still counts as a change at
        /// closing time until one of those three runs.
        /// </summary>
        public ClassSessionFile.Axis pAppOrg;

        /// <summary>
        /// Full path of the session file. An empty string means the application has no file yet.
        /// This value chooses the branch taken in formReport_Load, formReport_Shown and
        /// sFctReportFormSaveRequest. The window title is the file name with its last four
        /// characters cut off.
        /// </summary>
        public string sAppFilename = "";
        /// <summary>
        /// Application type passed to SubCreateApplication. When no file name is set,
        /// formReport_Load creates an application from this value whenever it is not 0.
        /// </summary>
        public int nApplication = -1;
        /// <summary>
        /// Passed together with nApplication to SubCreateApplication in formReport_Load; both flags
        /// are set only by the three-argument constructor.
        /// </summary>
        public bool bLoadCoupling = false;
        public bool bGear = false;
        /// <summary>
        /// Index of the selected report level, taken from comboBoxReportLevel, whose items are
        /// Basic then Advanced. Report steps compare it with the eUserLevel values. Equal to
        /// eUserBasic removes the additional data in the motor and motion profile sections. Above
        /// eUserBasic adds the mechanism load tables. Only eUserAdvanced adds the torque graph.
        /// </summary>
        public int mnReportLevel = 0;
        /// <summary>
        /// Motor type passed to nFctCompareSelectedMotor when the motor warnings are built. Only
        /// the three-argument SubSubmitApp sets it; otherwise it stays at -1.
        /// </summary>
        public int mnMotorType = -1;
        /// <summary>
        /// Drive supply voltage printed after the drive name in the motor description. Any value of
        /// 0 or below leaves the voltage off that line.
        /// </summary>
        public double mdDriveSupplyVoltage = 0;

        #endregion

        #region Constructor, Destructor, Dispose

        /// <summary>
        /// Leaves every field at its default. When no file name is set, formReport_Load passes the
        /// -1 in nApplication to SubCreateApplication, because its check is only against 0.
        /// </summary>
        public formReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three values are stored before InitializeComponent runs. formReport_Load uses them
        /// to create the application when the form first loads without a file name.
        /// </summary>
        public formReport(int nApp, bool bCoupling, bool bGearbox)
        {
            nApplication = nApp;
            bLoadCoupling = bCoupling;
            bGear = bGearbox;

            InitializeComponent();
        }
        /// <summary>
        /// Runs once before the form is first shown. Without a file name it resets both axes and
        /// creates a predefined application when nApplication is not 0. It then sets pAppOrg from
        /// pApp, so the new form counts as unchanged, and selects the user's report level. With a
        /// file name set, it leaves both axes as they are; SubSetAppAndFileName is the method here
        /// that fills them together with the name. The icon is assigned after the try block, so it
        /// is applied even when loading fails.
        /// </summary>
        private void formReport_Load(object sender, EventArgs e)
        {
            try
            {
                if (sAppFilename.Length == 0)
                {
                    ClassVSCore.SubResetApplication(ref pApp);
                    ClassVSCore.SubResetApplication(ref pAppOrg);

                    if (nApplication != 0)
                        ClassVSCore.SubCreateApplication(ref pApp, nApplication, bLoadCoupling, bGear);

                    // pAppOrg has to be set after the application is created. Set before that, it
                    // would hold only the reset state, pApp would differ from it, and closing an
                    // untouched new form would ask to save.
                    ClassVSCore.SubCopyAxis(pApp, ref pAppOrg);

                    // Changing SelectedIndex from its initial -1 raises
                    // comboBoxReportLevel_SelectedIndexChanged. That handler builds and displays
                    // the first report page.
                    comboBoxReportLevel.SelectedIndex = MDIMain.Globals.nUserLevel;
                }
            }
            catch
            {
                // Any exception from resetting, creating or setting the axes ends up here. The
                // form still opens, with pApp in whatever state it had reached.
                MessageBox.Show("Error in formAppReportLoad",
                                "Error",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }

            Icon = MDIMain.pIcon;
        }

        /// <summary>
        /// Runs after the form first appears, and only for an application opened from a file. The
        /// title is the file name without its last four characters, so "Conveyor.mdd" becomes
        /// "Conveyor". Setting the level raises SelectedIndexChanged, and so rebuilds the page,
        /// only if the index actually changes.
        /// </summary>
        private void formReport_Shown(object sender, EventArgs e)
        {
            if (sAppFilename.Length > 0)
            {
                string sFilename;

                sFilename = Path.GetFileName(sAppFilename);

                Text = sFilename.Substring(0, sFilename.Length - 4);
                comboBoxReportLevel.SelectedIndex = MDIMain.Globals.nUserLevel;
            }
        }

        /// <summary>
        /// Asks to save only when pApp no longer matches pAppOrg. Setting e.Cancel keeps the form
        /// open: that happens on Cancel, and on Yes when the save dialog is dismissed or the write
        /// fails. A successful save on Yes applies the new name and lets the form close. On No the
        /// form closes without writing the edits anywhere.
        /// </summary>
        private void formReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult drsave;
            bool bCancel;
            string sFileChange, sAppFilenameTmp;

            // bFctCompareAxis returns false when the two axes differ, which is the only case that
            // needs a prompt.
            if (!ClassVSCore.bFctCompareAxis(pApp, pAppOrg))
            {
                sFileChange = "";

                // The window title, normally the file name, heads the message and is followed by a
                // line gap. An empty title leaves only the question.
                if (Text.Length > 0)
                    sFileChange = Text + "\n\r\n\r";

                drsave = MessageBox.Show(sFileChange + "Application has changed. Do you want to save the application?",
                                        "Warning",
                                         MessageBoxButtons.YesNoCancel,
                                         MessageBoxIcon.Warning);

                switch (drsave)
                {
                    case DialogResult.Cancel:

                        e.Cancel = true;

                        break;

                    case DialogResult.Yes:

                        bCancel = false;

                        // The current name is passed in. An unnamed application therefore gets the
                        // save dialog, and a named one is written over its file without a dialog.
                        sAppFilenameTmp = sFctReportFormSaveRequest(sAppFilename, pApp, ref bCancel);

                        // Closing the save dialog without a name, or a failed write, also keeps the
                        // window open.
                        if (bCancel == true)
                            e.Cancel = true;

                        else
                        {
                            // Updates sAppFilename and the title from the name that was actually
                            // written.
                            SubSetNewFilename(sAppFilenameTmp);
                        }

                        break;

                    case DialogResult.No:

                        break;
                }
            }
        }

        /// <summary>
        /// Saves without a change check. Only a dismissed dialog or a failed write leaves the file
        /// name unchanged.
        /// </summary>
        public void SubMDIMainRequestSaveAll()
        {
            bool bCancel;
            string sAppFilenameTmp;

            bCancel = false;

            // With a name already set, no dialog appears and the existing file is replaced through
            // the temporary file described in sFctReportFormSaveRequest.
            sAppFilenameTmp = sFctReportFormSaveRequest(sAppFilename, pApp, ref bCancel);

            if (bCancel == false)
            {
                SubSetNewFilename(sAppFilenameTmp);
            }
        }

        /// <summary>
        /// Writes pApp to a session file, returns the name used, and sets bCancel when nothing was
        /// saved. The parameters hide the fields of the same names, so assigning sAppFilename here
        /// changes only the local value; the caller applies the returned name. The dialog opens
        /// only when the name is empty; for a set name, the FileName handed to the dialog is never
        /// shown.
        /// </summary>
        public string sFctReportFormSaveRequest(string sAppFilename, ClassSessionFile.Axis pApp, ref bool bCancel)
        {
            SaveFileDialog dialogSave = new SaveFileDialog();

            dialogSave.RestoreDirectory = true;
            // The dialog starts in the document folder. RestoreDirectory puts the process's
            // current directory back after the dialog closes, and the filter limits the choice to
            // .mdd files.
            dialogSave.InitialDirectory = MDIMain.Globals.AppDocPath;
            dialogSave.Title = "Save Application File As...";
            dialogSave.Filter = "Application files (*.mdd)|*.mdd";

            if (sAppFilename.Length == 0)
            {
                dialogSave.FileName = "New Application";
                // Brings this report window to the front before the modal dialog opens over it.
                Activate();
            }

            else
                dialogSave.FileName = sAppFilename;

            // Reset here so that only the failure paths below can set it.
            bCancel = false;

            if (sAppFilename.Length == 0)
            {
                if (dialogSave.ShowDialog() == DialogResult.OK)
                {
                    // The name to be returned changes as soon as a file is chosen, even if the
                    // write below then fails. Callers ignore the returned name in that case,
                    // because bCancel is set.
                    sAppFilename = dialogSave.FileName;

                    // A failed write shows a message and counts as cancelled, so the caller keeps
                    // the window and its old name.
                    if (!ClassSessionFile.bFctWriteSessionFile(dialogSave.FileName, pApp))
                    {
                        MessageBox.Show("Unable to save application file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bCancel = true;
                    }
                }

                else
                    bCancel = true;
            }

            else
            {
                // The data is written beside the existing file, which is replaced only once the
                // write has succeeded.
                if (!ClassSessionFile.bFctWriteSessionFile(sAppFilename + ".tmp", pApp))
                {
                    MessageBox.Show("Unable to save application file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bCancel = true;
                }
                else
                {
                    // File.Move does not overwrite an existing target, so the old file is deleted
                    // first. Between these two calls, only the .tmp file holds the application.
                    if (File.Exists(sAppFilename))
                        File.Delete(sAppFilename);
                    File.Move(sAppFilename + ".tmp", sAppFilename);
                }
            }

            return sAppFilename;
        }

        /// <summary>
        /// Opens the application setup dialog modally, passing this form and pApp by reference.
        /// Nothing here rebuilds the report when the dialog returns; the page changes only through
        /// this form's public methods, such as SubSubmitApp or SubChangeUnits.
        /// </summary>
        private void userApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            formApplicationSetup formApp = new formApplicationSetup(this, ref pApp);

            formApp.ShowDialog();
        }

        /// <summary>
        /// The toolbar button shares the menu handler, so both open the same dialog.
        /// </summary>
        private void toolApplicationSetup_ButtonClick(object sender, EventArgs e)
        {
            userApplicationToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Opens the motion profile dialog the same way: modal, with this form and pApp by
        /// reference, and no rebuild here when it returns.
        /// </summary>
        private void toolMotionProfile_ButtonClick(object sender, EventArgs e)
        {
            formMotionProfile formProfile = new formMotionProfile(this, ref pApp);

            formProfile.ShowDialog();
        }

        /// <summary>
        /// The motor database dialog opens only for an axis that passes bFctAnalyzeAxis. Otherwise
        /// the message that the analysis wrote into sMessage is shown as a warning, and no dialog
        /// opens.
        /// </summary>
        private void standardDatabaseAccessToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sMessage = "";

            if (ClassVSCore.bFctAnalyzeAxis(pApp, ref sMessage, false))
            {
                formMotorSelection formMotorSelect = new formMotorSelection(this, ref pApp);

                formMotorSelect.ShowDialog();
            }

            else
                MessageBox.Show(sMessage, "Application Analysis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Forwards to the same motor selection handler that the toolbar button's Click event uses.
        /// </summary>
        private void toolMotorSelection_ButtonClick(object sender, EventArgs e)
        {
            standardDatabaseAccessToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Every level change rebuilds the whole report and reloads the page. A failed build closes
        /// the form, and closing runs the save prompt in formReport_FormClosing first.
        /// </summary>
        private void comboBoxReportLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            mnReportLevel = comboBoxReportLevel.SelectedIndex;

            if (!bFctCreateReport())
                Close();

            webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
        }

        /// <summary>
        /// Builds the report page and returns false on any failure, after showing a message; every
        /// caller closes the form on false. The template and eight fragment files are read in turn,
        /// stopping at the first file that cannot be read. Each insert step then searches the whole
        /// page for its tokens, so tokens brought in by an earlier fragment are filled by later
        /// steps. Because several sections reuse the same tokens, the order of the calls below
        /// decides which copy of a token each step fills.
        /// </summary>
        private bool bFctCreateReport()
        {
            bool bProceed;
            string sReport, sMechTable, sMotorTable, sAddDataTable, sEmptyMotorTable, sLoadTable, sQuickSetupTable, sSCurveTable, sMotionProfileTable;
            string sFilenameHtmlReport, sFilenameHtmlTemplate, sFilenameMechTable, sFilenameMotorTable, sFilenameEmptyMotorTable;
            string sFilenameLoadTable, sFilenameQuickSetupTable, sFilenameSCurveTable, sFilenameMotionProfileTable, sFilenameAdditionalDataTable;

            bProceed = true;

            sReport = ""; sMechTable = ""; sMotorTable = ""; sAddDataTable = ""; sEmptyMotorTable = ""; sLoadTable = "";
            sQuickSetupTable = ""; sSCurveTable = ""; sMotionProfileTable = "";

            // The output page and the graph images are kept in the document folder, and the
            // template and fragments in the HTML folder. Both folder paths are joined to file
            // names by plain string concatenation, so each must end with a path separator.
            sFilenameHtmlReport = MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed;
            sFilenameHtmlTemplate = MDIMain.Globals.HTMLPath + Constants.HTML_AppReportTemplate;

            sFilenameMechTable = MDIMain.Globals.HTMLPath + Constants.HTML_MechTable;
            sFilenameMotorTable = MDIMain.Globals.HTMLPath + Constants.HTML_MotorTable;
            sFilenameEmptyMotorTable = MDIMain.Globals.HTMLPath + Constants.HTML_MotorTableEmpty;
            sFilenameLoadTable = MDIMain.Globals.HTMLPath + Constants.HTML_LoadTable;
            sFilenameQuickSetupTable = MDIMain.Globals.HTMLPath + Constants.HTML_QuickSetupTable;
            sFilenameSCurveTable = MDIMain.Globals.HTMLPath + Constants.HTML_SCurveTable;
            sFilenameMotionProfileTable = MDIMain.Globals.HTMLPath + Constants.HTML_MotionProfileTable;
            sFilenameAdditionalDataTable = MDIMain.Globals.HTMLPath + Constants.HTML_AddDataTable;

            try
            {

                // Its result is not checked, so this call does not stop the build.
                ClassFileControl.bFctDoesFileExist(sFilenameHtmlReport, true);

                // bProceed starts true, so the template is always read. Each later read runs only
                // if every earlier one succeeded.
                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameHtmlTemplate, ref sReport);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameMechTable, ref sMechTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameMotorTable, ref sMotorTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameEmptyMotorTable, ref sEmptyMotorTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameLoadTable, ref sLoadTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameQuickSetupTable, ref sQuickSetupTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameSCurveTable, ref sSCurveTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameMotionProfileTable, ref sMotionProfileTable);

                if (bProceed)
                    bProceed = ClassFileControl.bFctReadFileToString(sFilenameAdditionalDataTable, ref sAddDataTable);

                // One message covers all nine reads, so it does not say which file could not be
                // read.
                if (!bProceed)
                    MessageBox.Show("Unable to open report template file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                else
                {
                    // The order of these calls matters. Mechanism data runs before load data
                    // because both fill the __MECH__, __MECHPAR__, __MECHDATA__ and __MECHUNIT__
                    // tokens. Motor, mechanism and motion profile data all fill the shared
                    // additional data tokens. Moving a step changes which copy of a token it finds
                    // first.
                    SubReportInsertDate(ref sReport);
                    // File, title and description are passed as empty strings. Each of these three
                    // steps writes "-" in place of an empty value.
                    SubReportInsertFile(ref sReport, "");
                    SubReportInsertAppTitle(ref sReport, "");
                    SubReportInsertAppDescription(ref sReport, "");
                    SubReportInsertGraphicalAxisSetup(ref sReport);
                    SubReportInsertMotorData(ref sReport, sMotorTable, sEmptyMotorTable, sAddDataTable, mnReportLevel);
                    SubReportInsertMechanismData(ref sReport, sMechTable, sAddDataTable, mnReportLevel);
                    SubReportInsertLoadData(ref sReport, sLoadTable);
                    SubReportInsertQuickSetup(ref sReport, sQuickSetupTable);
                    SubReportInsertSCurve(ref sReport, sSCurveTable);
                    SubReportInsertGraphs(ref sReport, mnReportLevel);
                    SubReportInsertMotionProfile(ref sReport, sMotionProfileTable, sAddDataTable, mnReportLevel);

                    // The page is rewritten on every build, replacing the previous one at the
                    // fixed path that all callers navigate to afterwards.
                    bProceed = ClassFileControl.bFctWriteStringToFile(sFilenameHtmlReport, sReport);

                    if (!bProceed)
                        MessageBox.Show("Unable to create report file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            catch (Exception ex)
            { MessageBox.Show("Error formReport.bFctCreateReport - " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); bProceed = false; }

            // A caught exception is shown with its message and turns the result into false.
            return (bProceed);
        }

        /// <summary>
        /// Replaces the first __DATE__ with today's date as month-day-year. Every insert in this
        /// class works the same way. IndexOf plus one gives a one-based position; the text before
        /// the token is kept and the new content is appended; then SimulateRight.Right is given
        /// exactly the number of characters after the token. Example: "ab__DATE__cd" has length 12,
        /// IndexOf is 2, nPos is 3, the prefix is "ab", and the count is 12 - 3 + 1 - 8 = 2, which
        /// gives "cd". With no token, nPos is 0, sReport stays empty, and the text is appended back
        /// unchanged.
        /// </summary>
        private void SubReportInsertDate(ref string sReport)
        {
            string sDate, sReportTmp;
            int nPos;

            sDate = DateTime.Now.ToString("MM-dd-yyyy");

            sReportTmp = sReport;

            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.Date) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sDate;
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.Date.Length);
            }

            sReport = sReport + sReportTmp;
        }

        /// <summary>
        /// Fills the first __FILE__ token. bFctCreateReport always passes an empty name, which
        /// becomes "-".
        /// </summary>
        private void SubReportInsertFile(ref string sReport, string sFile)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            if (sFile.Length == 0)
                sFile = "-";

            nPos = sReportTmp.IndexOf(ReportToken.File) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sFile;
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.File.Length);
            }

            sReport = sReport + sReportTmp;
        }

        /// <summary>
        /// Same replacement for __APPTITLE__, with "-" for an empty title.
        /// </summary>
        private void SubReportInsertAppTitle(ref string sReport, string sApp)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            if (sApp.Length == 0)
                sApp = "-";

            nPos = sReportTmp.IndexOf(ReportToken.AppTitle) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sApp;
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AppTitle.Length);
            }

            sReport = sReport + sReportTmp;
        }

        /// <summary>
        /// Same replacement for __APPDESCR__, with "-" for an empty description.
        /// </summary>
        private void SubReportInsertAppDescription(ref string sReport, string sApp)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            if (sApp.Length == 0)
                sApp = "-";

            nPos = sReportTmp.IndexOf(ReportToken.AppDescription) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sApp;
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AppDescription.Length);
            }

            sReport = sReport + sReportTmp;
        }

        /// <summary>
        /// Fills the motor section. In order: the motor table or its empty variant, the motor name,
        /// three parallel columns of parameter names, values and units, the motor warnings, and
        /// then the additional and system data tables according to the report level. A motor counts
        /// as selected when nMotorDataNumber is above 0. Every step reads and rewrites the whole
        /// page, so each one sees the result of the step before.
        /// </summary>
        private void SubReportInsertMotorData(ref string sReport, string sMotorTable, string sMotorTableEmpty, string sAddDataTable, int nReportLevel)
        {
            string sReportTmp;
            int nPos;
            bool bAssist, bBrake, bEncoderFeedback;

            sReportTmp = sReport;
            sReport = "";

            bAssist  = false;
            bBrake   = false;
            bEncoderFeedback = false;

            // These flags hide optional rows. The torque assistant row and the brake row each show
            // only when their value is above 0. The encoder feedback type value controls both
            // encoder rows, type and resolution. The fixed slots are read even when no motor is
            // selected, so pMotorData must hold them in every state.
            if (pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MTorqueAssistant].dData        > 0)
                bAssist = true;

            if (pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MBrakeHoldingTorque].dData     > 0)
                bBrake = true;

            if (pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportType].dData > 0)
                bEncoderFeedback = true;

            nPos = sReportTmp.IndexOf(ReportToken.MotorTable) + 1;          // find the position of the link

            if (pApp.nMotorDataNumber > 0)
            {
                if (nPos > 0)
                {
                    // A selected motor gets the full table followed by a line break. Without a
                    // motor, the empty-table fragment goes in with no break after it.
                    sReport = sReportTmp.Substring(0, nPos - 1) + sMotorTable + "<br />";
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorTable.Length);
                }
            }

            else
            {
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1) + sMotorTableEmpty;
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorTable.Length);
                }
            }

            sReport = sReport + sReportTmp;

            // motor name info

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MotorDescription) + 1;          // find the position of the link

            if (nPos > 0)
            {
                if (pApp.nMotorDataNumber == 0)
                    sReport = sReportTmp.Substring(0, nPos - 1) + "None Selected.";

                else
                {
                    sReport = sReportTmp.Substring(0, nPos - 1) + "<strong>" + pApp.sMotorManufacturer + " - " + pApp.sMotorProductFamily + "<br />Motor: </strong>" + pApp.sMotorProductKey + "<br /><strong>Drive: </strong>" + pApp.sDrive;

                    // With mdDriveSupplyVoltage at 230, the drive line ends in " @230V". The
                    // number comes from double.ToString under the current culture, so fractional
                    // voltages follow that culture's decimal separator.
                    if (mdDriveSupplyVoltage > 0)
                        sReport = sReport + " @" + mdDriveSupplyVoltage.ToString() + "V";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorDescription.Length);
            }

            sReport = sReport + sReportTmp;

            // motor parameter

            sReportTmp = sReport;
            sReport = "";

            // The names come from SubGetMotorParameterList. The loops below index this array by
            // motor data slot up to nMotorDataNumber, so the list must cover every slot in use.
            string[] sParameterArray = new string[9];

            ClassDBControl.SubGetMotorParameterList(ref sParameterArray);

            nPos = sReportTmp.IndexOf(ReportToken.MotorParameter) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (pApp.nMotorDataNumber > 0)
                {
                    // The same switch appears three times, for names, values and units, so that
                    // the three columns stay aligned row for row. Any change to which slots are
                    // hidden has to be made in all three. A hidden slot writes neither its text
                    // nor its line break, and no break is written after the last slot.
                    for (int i = 0; i < pApp.nMotorDataNumber; i++)
                    {
                        switch (i)
                        {
                            case (int)ModusMessage.eMotorDataIndex.MTorqueAssistant:
                                if (bAssist)
                                    sReport = sReport + sParameterArray[i];

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bAssist)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.MBrakeHoldingTorque:
                                if (bBrake)
                                    sReport = sReport + sParameterArray[i];

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bBrake)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportType:
                                if (bEncoderFeedback)
                                    sReport = sReport + sParameterArray[i];

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportResolution:
                                if (bEncoderFeedback)
                                    sReport = sReport + sParameterArray[i];

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            default:
                                sReport = sReport + sParameterArray[i];

                                if (i < pApp.nMotorDataNumber - 1)
                                    sReport = sReport + "<br />";

                                break;
                        }
                    }
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorParameter.Length);
            }

            sReport = sReport + sReportTmp;

            // motor data

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MotorData) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (pApp.nMotorDataNumber > 0)
                {
                    // Values are formatted with ClassGlobal.sFctFormatSingle exactly as stored in
                    // dData, with no unit conversion, so they match the stored unit text shown in
                    // the next column.
                    for (int i = 0; i < pApp.nMotorDataNumber; i++)
                    {
                        switch (i)
                        {
                            case (int)ModusMessage.eMotorDataIndex.MTorqueAssistant:
                                if (bAssist)
                                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotorData[i].dData);

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bAssist)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.MBrakeHoldingTorque:
                                if (bBrake)
                                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotorData[i].dData);

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bBrake)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportType:
                                if (bEncoderFeedback)
                                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotorData[i].dData);

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportResolution:
                                if (bEncoderFeedback)
                                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotorData[i].dData);

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            default:
                                sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotorData[i].dData);

                                if (i < pApp.nMotorDataNumber - 1)
                                    sReport = sReport + "<br />";

                                break;
                        }
                    }
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorData.Length);
            }

            sReport = sReport + sReportTmp;

            // motor unit

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MotorUnit) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (pApp.nMotorDataNumber > 0)
                {
                    for (int i = 0; i < pApp.nMotorDataNumber; i++)
                    {
                        switch (i)
                        {
                            case (int)ModusMessage.eMotorDataIndex.MTorqueAssistant:
                                if (bAssist)
                                    sReport = sReport + pApp.pMotorData[i].sUnitText;

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bAssist)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.MBrakeHoldingTorque:
                                if (bBrake)
                                    sReport = sReport + pApp.pMotorData[i].sUnitText;

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bBrake)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportType:
                                if (bEncoderFeedback)
                                    sReport = sReport + pApp.pMotorData[i].sUnitText;

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            case (int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportResolution:
                                if (bEncoderFeedback)
                                    sReport = sReport + pApp.pMotorData[i].sUnitText;

                                if (i < pApp.nMotorDataNumber - 1)
                                {
                                    if (bEncoderFeedback)
                                        sReport = sReport + "<br />";
                                }

                                break;

                            default:
                                sReport = sReport + pApp.pMotorData[i].sUnitText;

                                if (i < pApp.nMotorDataNumber - 1)
                                    sReport = sReport + "<br />";

                                break;
                        }
                    }
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorUnit.Length);
            }

            sReport = sReport + sReportTmp;

            // motor warnings

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MotorWarnings) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (pApp.nMotorDataNumber > 0)
                {
                    string sWarning = "";
                    // Warnings are checked only when a motor is selected. A count above 0 means
                    // sWarning holds text, which is shown followed by a line break.
                    int nWarning = ClassVSCore.nFctCompareSelectedMotor(pApp, mnMotorType, ref sWarning, true, ClassVSConst.gCCmpMotorWithoutInertia, true);

                    if (nWarning > 0)
                        sReport = sReport + sWarning + "<br />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotorWarnings.Length);
            }

            sReport = sReport + sReportTmp;

            // additional data

            if (nReportLevel == (int)ModusMessage.eUserLevel.eUserBasic)
            {
                // remove additional data in case of basic report

                sReportTmp = sReport;

                // At the Basic level, the first __ADDITIONAL__ and the first __SYSTEM__ token are
                // each replaced with nothing, so neither table appears in the motor section.
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.AddDataTable) + 1;
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTable.Length);
                }

                sReport = sReport + sReportTmp;

                // remove system data (for motor torque) in case of basic report

                sReportTmp = sReport;

                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.SystemDataTable) + 1;
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SystemDataTable.Length);
                }

                sReport = sReport + sReportTmp;
            }

            else
            {
                // load data

                sReportTmp = sReport;
                // In this branch, intermediate results are kept in sReportTmp, and sReport is
                // cleared before each search; only the last line of the branch writes back to
                // sReport. If a token is missing, the empty sReport is joined to the unchanged
                // sReportTmp, so no text is lost.
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.AddDataTable) + 1;
                if (nPos > 0)
                {
                    // The additional data fragment goes where __ADDITIONAL__ stood. Its title and
                    // column tokens are the ones filled next, as long as no earlier copy of them
                    // remains in the page.
                    sReport = sReportTmp.Substring(0, nPos - 1) + sAddDataTable + "<br />";
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTable.Length);
                }

                sReport = sReport + sReportTmp;

                // headline

                sReportTmp = sReport;

                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.AddDataTitle) + 1;
                if (nPos > 0)
                {
                    // The title token receives the fixed motor load heading.
                    sReport = sReportTmp.Substring(0, nPos - 1) + "Motor Load Data :";
                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTitle.Length);
                }

                sReport = sReport + sReportTmp;

                sReportTmp = sReport;

                sReport = "";

                string[] sDescriptionArray = new string[10];
                string[] sDataArray = new string[10];
                string[] sUnitArray = new string[10];

                // Fills up to six rows in the parallel arrays and returns how many were filled;
                // the arrays have room for ten.
                int nParameter = nFctProcessMotorLoadData(ref sDescriptionArray, ref sDataArray, ref sUnitArray);

                // Example: when six rows were filled, the last one, the load to rotor inertia
                // ratio, is left out and five are shown.
                if (pApp.nMotorDataNumber == 0)
                    nParameter = nParameter - 1;            // remove manual motor

                // Each of the three column tokens receives nParameter rows, each ending in a line
                // break, so descriptions, values and units line up.
                nPos = sReportTmp.IndexOf(ReportToken.AddDataParameter) + 1;
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    for (int i = 0; i < nParameter; i++)
                        sReport = sReport + sDescriptionArray[i] + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataParameter.Length);
                }

                sReportTmp = sReport + sReportTmp;

                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.AddDataData) + 1;
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    for (int i = 0; i < nParameter; i++)
                        sReport = sReport + sDataArray[i] + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataData.Length);
                }

                sReportTmp = sReport + sReportTmp;

                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.AddDataUnit) + 1;
                if (nPos > 0)
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    for (int i = 0; i < nParameter; i++)
                        sReport = sReport + sUnitArray[i] + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataUnit.Length);
                }

                sReportTmp = sReport + sReportTmp;

                // system data

                sReport = "";

                // The system data table, headed "System Data (incl. Rotor Inertia)", is added only
                // when a motor is selected. Without a motor, its token is removed in the else
                // branch.
                if (pApp.nMotorDataNumber > 0)
                {

                    nPos = sReportTmp.IndexOf(ReportToken.SystemDataTable) + 1;
                    if (nPos > 0)
                    {
                        // The same additional data fragment is inserted a second time here. The
                        // title and column steps that follow fill its tokens.
                        sReport = sReportTmp.Substring(0, nPos - 1) + sAddDataTable + "<br />";
                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SystemDataTable.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataTitle) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1) + "System Data (incl. Rotor Inertia) :";
                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTitle.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    sReport = "";

                    // New arrays for the system rows. Only the first nParameter entries are read,
                    // so leftover load rows would not appear in any case.
                    sDescriptionArray = new string[10];
                    sDataArray = new string[10];
                    sUnitArray = new string[10];

                    // Returns three rows: RMS torque, peak torque and total inertia.
                    nParameter = nFctProcessMotorSystemData(ref sDescriptionArray, ref sDataArray, ref sUnitArray);

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataParameter) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int i = 0; i < nParameter; i++)
                            sReport = sReport + sDescriptionArray[i] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataParameter.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataData) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int i = 0; i < nParameter; i++)
                            sReport = sReport + sDataArray[i] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataData.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataUnit) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int i = 0; i < nParameter; i++)
                            sReport = sReport + sUnitArray[i] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataUnit.Length);
                    }
                }

                else
                {
                    nPos = sReportTmp.IndexOf(ReportToken.SystemDataTable) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);
                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SystemDataTable.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    sReport = "";
                }

                // The only write-back in this branch: joins whatever sReport holds with the rest
                // of the page in sReportTmp.
                sReport = sReport + sReportTmp;
            }
        }

        /// <summary>
        /// Collects the motor requirement rows shown under the motor load heading: maximum
        /// velocity, constant torque, RMS torque, peak torque, load inertia, and the inertia ratio
        /// when the encoder feedback type slot is 0. Each value arrives with its own unit
        /// identifier and is converted by sFctGetValueAndUnit to the default unit of the selected
        /// unit class. Returns the number of rows filled, five or six.
        /// </summary>
        private int nFctProcessMotorLoadData(ref string[] sDescriptionArray, ref string[] sDataArray, ref string[] sUnitArray)
        {
            int nPos, nUnitIdentifierIs;
            double dValue;
            string sUnit, sClass, sDataValue;

            nPos = 0; nUnitIdentifierIs = -1;

            sUnit = ""; sClass = "";

            // "M" selects the metric default units and "EE" the other class. Velocity is converted
            // with the class "NA" instead.
            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sClass = "M";

            else
                sClass = "EE";

            // RMS and peak torque are recalculated into pApp before the requirements are read.
            // This call passes false, while the system data uses true.
            ClassVSCore.SubCalculateRMSAndPeakTorque(ref pApp, false);

            // max velocity
            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMaxVelocity, ref nUnitIdentifierIs);

            // Velocity is converted as a linear velocity unit type.
            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATLinearVelocity, nUnitIdentifierIs, ref sUnit, "NA");
            sDescriptionArray[nPos] = "Max. Velocity";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // motor constant torque
            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMotorTorqueConstant, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Constant Torque";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // motor rms torque
            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMotorTorqueRMS, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "RMS Torque";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // motor peak torque
            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMotorTorquePeakA, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Peak Torque"; 
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // load

            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRInertia, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATInertia, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Load Inertia";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // ratio J_Load/J_Motor

            if (pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.EEncoderFeedbackSupportType].dData == 0)
            {
                double dInertia, dMotorInertia, dRatio;

                dInertia = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRInertia, ref nUnitIdentifierIs);
                // Rotor inertia is the stored value times its factor. Example: a load of 10 and a
                // rotor of 2 give 5, which is shown as "5 : 1". A rotor inertia of 0 or below
                // shows a ratio of 0.
                dMotorInertia = pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MInertia].dData * pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MInertia].dFactor;

                dRatio = 0;

                if (dMotorInertia > 0)
                    dRatio = dInertia / dMotorInertia;

                sDescriptionArray[nPos] = "Ratio Load/Rotor Inertia";
                sDataArray[nPos] = ClassGlobal.sFctFormatSingle(dRatio);
                // The unit column completes the ratio, so the row reads as the value followed by
                // ": 1".
                sUnitArray[nPos] = ": 1";
                nPos++;
            }

            return (nPos);
        }

        /// <summary>
        /// Collects the three system rows. RMS and peak torque are recalculated with the true flag
        /// and read as system data. The axis is then recalculated before the load inertia
        /// requirement is read and the rotor inertia added to it. Each value is converted to the
        /// default unit of the current class.
        /// </summary>
        private int nFctProcessMotorSystemData(ref string[] sDescriptionArray, ref string[] sDataArray, ref string[] sUnitArray)
        {
            int nPos, nUnitIdentifierIs;
            double dValue;
            string sUnit, sClass, sDataValue;

            nPos = 0; nUnitIdentifierIs = -1;

            sUnit = ""; sClass = "";

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sClass = "M";

            else
                sClass = "EE";

            ClassVSCore.SubCalculateRMSAndPeakTorque(ref pApp, true);

            // motor rms torque
            dValue = ClassVSCore.dFctGetSystemData(pApp, (int)eEvaluationResult.eSTorqueRMS, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "RMS Torque";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // motor peak torque
            dValue = ClassVSCore.dFctGetSystemData(pApp, (int)eEvaluationResult.eSTorquePeak, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Peak Torque";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // load

            ClassVSCore.SubCalculateAxis(ref pApp);
            dValue = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRInertia, ref nUnitIdentifierIs);

            double dRotorInertia, dTotalInertia;

            dRotorInertia = pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MInertia].dData * pApp.pMotorData[(int)ModusMessage.eMotorDataIndex.MInertia].dFactor;
            // Example: rotor 2 plus load 10 gives a total of 12, in the unit of the requirement.
            dTotalInertia = dRotorInertia + dValue;

            // The total is converted with the unit identifier that came back with the load
            // inertia. The rotor term is therefore taken to be in that same unit when the two are
            // added.
            sDataValue = sFctGetValueAndUnit(dTotalInertia, (int)ClassDBControl.eUnitAttributes.eUATInertia, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Total Inertia";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            return (nPos);
        }

        /// <summary>
        /// Fills the mechanism section. At __MECHTABLE__, one copy of the mechanism table is
        /// inserted per mechanism, each followed by an additional data table above the Basic level.
        /// The loop below then fills the tokens one mechanism at a time. Since every search takes
        /// the first remaining token, mechanism i lands in the i-th table copy. With no mechanisms,
        /// the token becomes "-" and the loop does not run.
        /// </summary>
        private void SubReportInsertMechanismData(ref string sReport, string sMechTable, string sAddDataTable, int nReportLevel)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            // The axis is recalculated before any mechanism values or warnings are read.
            ClassVSCore.SubCalculateAxis(ref pApp);

            // mechanism table

            nPos = sReportTmp.IndexOf(ReportToken.MechTable) + 1;          // find the position of the link

            if (nPos > 0)
            {
                if (pApp.nNumberOfMechanisms == 0)
                    sReport = sReportTmp.Substring(0, nPos - 1) + "-";

                else
                {
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
                    {
                        sReport = sReport + sMechTable + "<br />";

                        if (nReportLevel > (int)ModusMessage.eUserLevel.eUserBasic)
                            sReport = sReport + sAddDataTable + "<br />";
                    }
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechTable.Length);
            }

            sReport = sReport + sReportTmp;

            // This if has no braces, so it applies only to the for loop that follows.
            if (pApp.nNumberOfMechanisms > 0)

            // step through all mechanisms

            for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
            {
                // mechanism name

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MechDescription) + 1;
                // Here and in the steps below, Substring is called before nPos is checked. Each of
                // these tokens must therefore be present once per inserted table copy; a missing
                // one makes Substring throw, and bFctCreateReport catches and reports the
                // exception.
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                    sReport = sReport + pApp.pMechData[i].sTextID;

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechDescription.Length);

                sReport = sReport + sReportTmp;

                //  mechanism info

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MechInfo) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    // An empty manufacturer or product key is written as "-".
                    if (pApp.pMechData[i].sManufacturer == "")
                        sReport = sReport + "Manufacturer: -<br />";

                    else
                        sReport = sReport + "Manufacturer: " + pApp.pMechData[i].sManufacturer + "<br />";

                    if (pApp.pMechData[i].sProductKey == "")
                        sReport = sReport + "Product Key: -<br />";

                    else
                        sReport = sReport + "Product Key: " + pApp.pMechData[i].sProductKey + "<br />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechInfo.Length);

                sReport = sReport + sReportTmp;

                // mechanism parameter

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MechParameter) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    // nDataNumber rows are written for names, values and units alike, so the three
                    // columns line up.
                    for (int j = 0; j < pApp.pMechData[i].nDataNumber; j++)
                        sReport = sReport + pApp.pMechData[i].pData[j].sText + "<br />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechParameter.Length);

                sReport = sReport + sReportTmp;

                // mechanism data

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MechData) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    for (int j = 0; j < pApp.pMechData[i].nDataNumber; j++)
                        sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMechData[i].pData[j].dData) + "<br />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechData.Length);

                sReport = sReport + sReportTmp;

                // mechanism unit

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MechUnit) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    for (int j = 0; j < pApp.pMechData[i].nDataNumber; j++)
                        sReport = sReport + pApp.pMechData[i].pData[j].sUnitText + "<br />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechUnit.Length);

                sReport = sReport + sReportTmp;

                // mechanism warning

                sReportTmp = sReport;
                sReport = "";

                // The warning token is cut out first and the text after it kept aside, so the
                // warnings are appended exactly where the token stood.
                nPos = sReportTmp.IndexOf(ReportToken.MechWarning) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechWarning.Length);

                string sWarningMes;
                int nWarningIndex;

                sWarningMes = "";
                nWarningIndex = 0;

                // Warnings are fetched by increasing index until an empty string comes back.
                // Example: with two warnings, the output is a line break, then each warning in a
                // Warning span followed by a line break. With no warnings, nothing is added.
                do
                {
                    sWarningMes = ClassVSCore.sFctGetWarningString(pApp, i, nWarningIndex);

                    if (sWarningMes.Length > 0)
                    {
                        if (nWarningIndex == 0)
                            sReport = sReport + "<br />";

                        sReport = sReport + "<span class=\"Warning\">" + sWarningMes + "</span><br />";
                        nWarningIndex++;
                    }                   
                } while (sWarningMes.Length > 0);

                sReport = sReport + sReportTmp;

                // additional data

                if (nReportLevel > (int)ModusMessage.eUserLevel.eUserBasic)
                {
                    // headline

                    sReportTmp = sReport;

                    // Above the Basic level, this fills the additional data table inserted after
                    // this mechanism's table: first its title, then the descriptions, values and
                    // units from nFctProcessMechLoadData.
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataTitle) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1) + "Input Shaft Load Data";
                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTitle.Length);
                    }

                    // paramter description

                    sReport = sReport + sReportTmp;

                    string[] sDescriptionArray = new string[10];
                    string[] sDataArray = new string[10];
                    string[] sUnitArray = new string[10];

                    // Returns at most ten rows, which fits the arrays.
                    int nParameter = nFctProcessMechLoadData(i, ref sDescriptionArray, ref sDataArray, ref sUnitArray);

                    sReportTmp = sReport;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataParameter) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sDescriptionArray[j] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataParameter.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    // paramter data

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataData) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sDataArray[j] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataData.Length);
                    }

                    sReportTmp = sReport + sReportTmp;

                    // paramter unit

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataUnit) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sUnitArray[j] + "<br />";

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataUnit.Length);
                    }

                    sReport = sReport + sReportTmp;
                }
            }
        }

        /// <summary>
        /// Collects the input shaft rows for mechanism nIndex: maximum input velocity, total
        /// inertia, mechanism inertia, constant torque and peak torque. Linear mechanisms and both
        /// servo reducer types add a blank row and an "Output Data" heading. Linear ones then add
        /// the travel range; servo reducers add RMS and peak output torque. That is at most 5 + 2 +
        /// 1 + 2 = 10 rows, matching the array size of ten.
        /// </summary>
        private int nFctProcessMechLoadData(int nIndex, ref string[] sDescriptionArray, ref string[] sDataArray, ref string[] sUnitArray)
        {
            int nPos, nUnitIdentifierIs = -1;
            double dValue;
            string sUnit, sClass, sDataValue;

            nPos = 0;

            sUnit = ""; sClass = "";

            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sClass = "M";

            else
                sClass = "EE";

            dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaMaxVelocity, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATLinearVelocity, nUnitIdentifierIs, ref sUnit, "NA");
            sDescriptionArray[nPos] = "Max. Input Velocity";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            // load data

            dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaInertiaTotal, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATInertia, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Total Inertia";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaInertiaMechanism, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATInertia, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Mechanism Inertia";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaTorqueConstant, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Constant Torque";
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;

            dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaTorquePeak, ref nUnitIdentifierIs);

            sDataValue = sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);
            sDescriptionArray[nPos] = "Peak Torque"; 
            sDataArray[nPos] = sDataValue;
            sUnitArray[nPos] = sUnit;
            nPos++;
            
            if (ClassVSCore.bFctIsMechanismLinear(pApp.pMechData[nIndex].nIdentifier)                              ||
                 pApp.pMechData[nIndex].nIdentifier == (int)ModusMessage.eMechanismListIndex.eMClListServoReducer      ||
                 pApp.pMechData[nIndex].nIdentifier == (int)ModusMessage.eMechanismListIndex.eMClListRAServoReducer)
            {
                sDescriptionArray[nPos] = "";
                sDataArray[nPos] = "";
                sUnitArray[nPos] = "";
                nPos++;

                sDescriptionArray[nPos] = "<strong>Output Data</strong>";
                sDataArray[nPos] = "";
                sUnitArray[nPos] = "";
                nPos++;
                 
                if (ClassVSCore.bFctIsMechanismLinear(pApp.pMechData[nIndex].nIdentifier))
                {
                    // The travel range is shown as returned, with no conversion, next to the unit
                    // text of the identifier that came back with it.
                    dValue = ClassVSCore.dFctGetTravelRange(pApp, ref nUnitIdentifierIs);

                    sDescriptionArray[nPos] = "Max. Travel Range";
                    sDataArray[nPos] = ClassGlobal.sFctFormatSingle(dValue);
                    sUnitArray[nPos] = ClassDBControl.sFctGetUnitText(nUnitIdentifierIs);
                    nPos++;
                }

                if (pApp.pMechData[nIndex].nIdentifier == (int)ModusMessage.eMechanismListIndex.eMClListServoReducer ||
                    pApp.pMechData[nIndex].nIdentifier == (int)ModusMessage.eMechanismListIndex.eMClListRAServoReducer)
                {
                    dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaTorqueOutputRMS, ref nUnitIdentifierIs);
                    // The unit identifier returned with the result is replaced by the inch-pound
                    // identifier before formatting. The formatting call here is
                    // ClassDBControl.sFctGetValueAndUnit, not this form's own method of that name.
                    nUnitIdentifierIs = (int)ClassDBControl.eUnitAttributes.eUAIInchLb;

                    sDataValue = ClassDBControl.sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);

                    sDescriptionArray[nPos] = "RMS Torque at Output Shaft";
                    sDataArray[nPos] = sDataValue;
                    sUnitArray[nPos] = sUnit;
                    nPos++;

                    dValue = ClassVSCore.dFctGetCalculationResult(pApp, nIndex, (int)eEvaluationResult.eRaTorqueOutputPeak, ref nUnitIdentifierIs);
                    nUnitIdentifierIs = (int)ClassDBControl.eUnitAttributes.eUAIInchLb;

                    sDataValue = ClassDBControl.sFctGetValueAndUnit(dValue, (int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnitIdentifierIs, ref sUnit, sClass);

                    sDescriptionArray[nPos] = "Peak Torque at Output Shaft";
                    sDataArray[nPos] = sDataValue;
                    sUnitArray[nPos] = sUnit;
                    nPos++;
                }
            }

            return (nPos);
        }

        /// <summary>
        /// Fills the load section: the load table at __LOADTABLE__, then the load type name, then
        /// the load data's names, values and units. It reuses the mechanism tokens, taking the
        /// first ones left after SubReportInsertMechanismData has filled one set per mechanism, so
        /// it must run after that step. As in that step, Substring is called before each nPos
        /// check, so all four tokens must be present.
        /// </summary>
        private void SubReportInsertLoadData(ref string sReport, string sLoadTable)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            // load table

            nPos = sReportTmp.IndexOf(ReportToken.LoadTable) + 1;          // find the position of the link

            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sLoadTable + "<br />";
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.LoadTable.Length);
            }

            sReport = sReport + sReportTmp;

            //  load type name

            sReportTmp = sReport;
            sReport    = "";

            nPos = sReportTmp.IndexOf(ReportToken.MechDescription) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                // An identifier not in this list writes no name, so the place where the token
                // stood is left empty.
                switch (pApp.nLoadIdentifier)
                {
                    case (int)ModusMessage.eLoadListIndex.eLLINone:
                        sReport += "None";
                        break;

                    case (int)ModusMessage.eLoadListIndex.eLLIWeightOnly:
                        sReport += "Weight Only";
                        break;

                    case (int)ModusMessage.eLoadListIndex.eLLIHollowCylinder:
                        sReport += "Hollow Cylinder";
                        break;

                    case (int)ModusMessage.eLoadListIndex.eLLISolidCylinder:
                        sReport += "Solid Cylinder";
                        break;

                    case (int)ModusMessage.eLoadListIndex.eLLISolidRectangle:
                        sReport += "Solid Rectangular";
                        break;

                    case (int)ModusMessage.eLoadListIndex.eLLILoadInertia:
                        sReport += "Load Inertia";
                        break;
                }
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechDescription.Length);

            sReport = sReport + sReportTmp;

            // load parameter

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MechParameter) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                // nLoadDataNumber rows are written for each of the three columns.
                for (int j = 0; j < pApp.nLoadDataNumber; j++)
                    sReport = sReport + pApp.pLoadData[j].sText + "<br />";
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechParameter.Length);

            sReport = sReport + sReportTmp;

            // load data

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MechData) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                for (int j = 0; j < pApp.nLoadDataNumber; j++)
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pLoadData[j].dData) + "<br />";
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechData.Length);

            sReport = sReport + sReportTmp;

            // load unit

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MechUnit) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                for (int j = 0; j < pApp.nLoadDataNumber; j++)
                    sReport = sReport + pApp.pLoadData[j].sUnitText + "<br />";
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MechUnit.Length);

            sReport = sReport + sReportTmp;                        
        }

        /// <summary>
        /// Fills the quick setup section: the table at __QUICKSETUP__, then, depending on the mode,
        /// the mode name and the names, values and units of the quick setup data. Triangular mode
        /// shows the slots below eQuickMaskedConstant and trapezoidal mode those below
        /// eQuickMasked, using the enum value as a row count. Any other mode leaves the mode and
        /// column tokens in the page unfilled.
        /// </summary>
        private void SubReportInsertQuickSetup(ref string sReport, string sQuickSetupTable)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            // quick setup table

            nPos = sReportTmp.IndexOf(ReportToken.QuickSetup) + 1;
            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sQuickSetupTable + "<br />";
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetup.Length);
            }

            sReport = sReport + sReportTmp;          

            switch (pApp.nQuickSetupMode)
            {                
                case (int)ModusMessage.eQuickSetupMode.eQuickModeTriangularSymmetrical:

                    // mode description
                    sReportTmp = sReport;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupMode) + 1;
                    // Unlike the table step, this step and the column steps below call Substring
                    // without checking nPos first, so in these modes the tokens must exist.
                    sReport = sReportTmp.Substring(0, nPos - 1) + "Triangular<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupMode.Length);

                    sReport = sReport + sReportTmp;

                    // parameter

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupParameter) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMaskedConstant; j++)
                            sReport = sReport + pApp.pQuickSetupData[j].sText + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupParameter.Length);

                    sReport = sReport + sReportTmp;

                    // data

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupData) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMaskedConstant; j++)
                            sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pQuickSetupData[j].dData) + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupData.Length);

                    sReport = sReport + sReportTmp;

                    // unit

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupUnit) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMaskedConstant; j++)
                            sReport = sReport + pApp.pQuickSetupData[j].sUnitText + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupUnit.Length);

                    sReport = sReport + sReportTmp;

                    break;

                case (int)ModusMessage.eQuickSetupMode.eQuickModeTrapezoidalSymmetrical:
                    // mode description

                    sReportTmp = sReport;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupMode) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1) + "Trapezoidal<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupMode.Length);

                    sReport = sReport + sReportTmp;

                    // parameter

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupParameter) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMasked; j++)
                            sReport = sReport + pApp.pQuickSetupData[j].sText + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupParameter.Length);

                    sReport = sReport + sReportTmp;

                    // data

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupData) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMasked; j++)
                            sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pQuickSetupData[j].dData) + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupData.Length);

                    sReport = sReport + sReportTmp;

                    // unit

                    sReportTmp = sReport;
                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.QuickSetupUnit) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    if (nPos > 0)
                    {
                        for (int j = 0; j < (int)ModusMessage.eQuickSetupDataIndex.eQuickMasked; j++)
                            sReport = sReport + pApp.pQuickSetupData[j].sUnitText + "<br />";
                    }

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.QuickSetupUnit.Length);

                    sReport = sReport + sReportTmp;

                    break;
            }
        }

        /// <summary>
        /// Fills the S-curve section. With jerk limitation off, the status reads "Inactive" and the
        /// data and unit stay empty. With it on, the status is only a line break, the data is
        /// dJerkLimitation, and the unit is "%".
        /// </summary>
        private void SubReportInsertSCurve(ref string sReport, string sSCurveTable)
        {
            string sReportTmp;
            int nPos;

            sReportTmp = sReport;

            sReport = "";

            // s-curve table

            nPos = sReportTmp.IndexOf(ReportToken.SCurve) + 1;
            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sSCurveTable + "<br />";
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SCurve.Length);
            }

            sReport = sReport + sReportTmp;

            // Status

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.SCurveStatus) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                if (pApp.bJerkLimitationActive == false)
                    sReport = sReport + "Inactive<br />";

                else
                    sReport = sReport + "<br />";
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SCurveStatus.Length);

            sReport = sReport + sReportTmp;

            // Data

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.SCurveData) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                if (pApp.bJerkLimitationActive == true)
                    sReport = sReport + pApp.dJerkLimitation.ToString();
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SCurveData.Length);

            sReport = sReport + sReportTmp;

            // Unit

            sReportTmp = sReport;
            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.SCurveUnit) + 1;
            sReport = sReportTmp.Substring(0, nPos - 1);

            if (nPos > 0)
            {
                if (pApp.bJerkLimitationActive == true)
                    sReport = sReport + "%";
            }

            sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.SCurveUnit.Length);

            sReport = sReport + sReportTmp;            
        }

        /// <summary>
        /// Renders the motion graphs into the page at __GRAPHS__. A 600 by 300 chart, not placed on
        /// any form, is drawn, saved as a JPEG in the document folder, and linked with an img tag
        /// that uses the full file path. At the Advanced level, the torque graph is drawn into the
        /// same chart, saved to a second file and added as well. The chart is created and disposed
        /// only when the token is found.
        /// </summary>
        private void SubReportInsertGraphs(ref string sReport, int nReportLevel)
        {
            string sReportTmp;
            int nPos;
            
            sReportTmp = sReport;

            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.MotionGraphs) + 1;
            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                // velocity graph

                C1.Win.C1Chart.C1Chart pChart = new C1.Win.C1Chart.C1Chart();
                pChart.Height = 300;
                pChart.Width = 600;

                ClassVSCore.SubUpdateVelocityGraph(pChart, true, pApp, false);

                // The image file is overwritten on every build. The page refers to it by full
                // path, so the page shows whichever image was saved last.
                pChart.SaveImage(MDIMain.Globals.AppDocPath + Constants.HTML_GraphVelocity, System.Drawing.Imaging.ImageFormat.Jpeg);

                sReport = sReport + "<img src=\"" + MDIMain.Globals.AppDocPath + Constants.HTML_GraphVelocity + "\" />";

                // This check uses equality with eUserAdvanced, whereas the other sections test for
                // levels above eUserBasic.
                if (nReportLevel == (int)ModusMessage.eUserLevel.eUserAdvanced)
                {
                    ClassVSCore.SubUpdateTorqueGraph(pChart, false, pApp, true);

                    pChart.SaveImage(MDIMain.Globals.AppDocPath + Constants.HTML_GraphTorque, System.Drawing.Imaging.ImageFormat.Jpeg);

                    sReport = sReport + "<img src=\"" + MDIMain.Globals.AppDocPath + Constants.HTML_GraphTorque + "\" />";
                }

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionGraphs.Length);

                pChart.Dispose();
            }

            sReport = sReport + sReportTmp;
        }

        /// <summary>
        /// Fills the motion profile section. The velocity profile is rebuilt from the quick setup
        /// first and rebuilt again at the end, so the segments read in between reflect the quick
        /// setup. One profile table per active segment is inserted. Each later loop fills the first
        /// remaining token, so segment i lands in the i-th copy: heading, five parameter names,
        /// their values and their units. Additional data per segment follows only above the Basic
        /// level and only when mechanisms exist.
        /// </summary>
        private void SubReportInsertMotionProfile(ref string sReport, string sMotionProfileTable, string sAddDataTable, int nReportLevel)
        {
            int nSegmentNumber, nPos, nCount;
            string sReportTmp;
            double[] dVelocity;

            // The segment count is taken before the segments are filled below.
            nSegmentNumber = ClassVSCore.nFctGetNumberOfActiveMotionSegments(pApp);

            sReportTmp = sReport;

            sReport = "";

            // save data in motion profile to restore them afterwards

            dVelocity = new double[1];

            // dVelocity is passed by reference to nFctCheckQuickSetup and then handed to
            // SubCreateVelocityProfileFromQuickSetup to build the profile.
            ClassVSCore.nFctCheckQuickSetup(pApp, ref dVelocity);
            ClassVSCore.SubCreateVelocityProfileFromQuickSetup(ref pApp, dVelocity, false, true, true);          

            // step through all motion segments

            nPos = sReportTmp.IndexOf(ReportToken.MotionProfile) + 1;
            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1);

                // nSegmentNumber copies of the profile table are inserted, each followed by a line
                // break. With zero segments, the token simply disappears.
                for (int i = 0; i < nSegmentNumber; i++)
                    sReport = sReport + sMotionProfileTable + "<br />";

                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionProfile.Length);
            }

            sReport = sReport + sReportTmp;

            // Segments are numbered from 1, so the first heading reads "Segment No. 1".
            nCount = 1;
            for (int i = 0; i < nSegmentNumber; i++)
            {
                sReportTmp = sReport;

                sReport = "";

                // segment table

                nPos = sReportTmp.IndexOf(ReportToken.MotionSegment) + 1;
                // Substring is called before nPos is checked, here and in the loops below, so
                // every inserted table must carry each segment token.
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    sReport = sReport + "Segment No. " + nCount.ToString();
                    nCount++;

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionSegment.Length);
                }

                sReport = sReport + sReportTmp;
            }

            for (int i = 0; i < nSegmentNumber; i++)
            {
                // parameter

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MotionProfileParameter) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    // Each segment has five rows in a fixed order: initial velocity, final
                    // velocity, acceleration, duration and distance. The data and unit loops use
                    // the same order.
                    sReport = sReport + pApp.pMotionProfile[i].pInitialVelocity.sText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pFinalVelocity.sText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pAcceleration.sText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pDuration.sText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pDistance.sText + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionProfileParameter.Length);
                }

                sReport = sReport + sReportTmp;
            }

            for (int i = 0; i < nSegmentNumber; i++)
            {
                // data

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MotionProfileData) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotionProfile[i].pInitialVelocity.dData) + "<br />";
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotionProfile[i].pFinalVelocity.dData) + "<br />";
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotionProfile[i].pAcceleration.dData) + "<br />";
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotionProfile[i].pDuration.dData) + "<br />";
                    sReport = sReport + ClassGlobal.sFctFormatSingle(pApp.pMotionProfile[i].pDistance.dData) + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionProfileData.Length);
                }

                sReport = sReport + sReportTmp;
            }

            for (int i = 0; i < nSegmentNumber; i++)
            {
                // unit

                sReportTmp = sReport;
                sReport = "";

                nPos = sReportTmp.IndexOf(ReportToken.MotionProfileUnit) + 1;
                sReport = sReportTmp.Substring(0, nPos - 1);

                if (nPos > 0)
                {
                    sReport = sReport + pApp.pMotionProfile[i].pInitialVelocity.sUnitText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pFinalVelocity.sUnitText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pAcceleration.sUnitText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pDuration.sUnitText + "<br />";
                    sReport = sReport + pApp.pMotionProfile[i].pDistance.sUnitText + "<br />";

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.MotionProfileUnit.Length);
                }

                sReport = sReport + sReportTmp;
            }

            // At the Basic level, or with no mechanisms, one __ADDITIONAL__ token is removed per
            // segment. This loop calls Substring without checking nPos.
            if ((nReportLevel == (int)ModusMessage.eUserLevel.eUserBasic) || (pApp.nNumberOfMechanisms == 0))
            {
                for (int i = 0; i < nSegmentNumber; i++)
                {
                    // additional data = no

                    sReportTmp = sReport;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataTable) + 1;
                    sReport = sReportTmp.Substring(0, nPos - 1);

                    sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTable.Length);

                    sReport = sReport + sReportTmp;
                }
            }

            else
            {
                // Otherwise, the additional data fragment is inserted once per segment. One title
                // token is then removed per segment, so these tables have no heading.
                for (int i = 0; i < nSegmentNumber; i++)
                {
                    // additional data = yes              

                    sReportTmp = sReport;

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataTable) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1) + sAddDataTable + "<br />";
                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTable.Length);
                    }

                    sReport = sReport + sReportTmp;
                }

                for (int i = 0; i < nSegmentNumber; i++)
                {
                    // paramter headline

                    sReportTmp = sReport;

                    sReport = "";

                    // The title token is replaced with nothing.
                    nPos = sReportTmp.IndexOf(ReportToken.AddDataTitle) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataTitle.Length);
                    }

                    sReport = sReport + sReportTmp;
                }


                string[] sDescriptionArray, sDataArray, sUnitArray;
                int nParameter;

                sDescriptionArray = new string[10];
                sDataArray        = new string[10];
                sUnitArray        = new string[10];

                for (int i = 0; i < nSegmentNumber; i++)
                {
                    // get drive defaults

                    ClassSessionFile.DataType pData = default(ClassSessionFile.DataType);

                    // The motor constant is the torque assistant slot's value times its factor. It
                    // is used below to turn torque into current.
                    ClassVSCore.bFctGetSpecifiedMotorData(pApp, (int)ModusMessage.eMotorDataIndex.MTorqueAssistant, ref pData);

                    double dMotorConstant = pData.dData * pData.dFactor;

                    double[] dTorqueArray = new double[1];
                    double dTorque = 0;
                    int nTorqueUnit = 0;

                    // The torque profile comes back with its unit in nTorqueUnit. It is converted
                    // below to the default torque unit of the selected class.
                    ClassVSCore.dFctCreateTorqueProfile(pApp, ref dTorqueArray, ref nTorqueUnit, ref dTorque, true, false, true);

                    // get units

                    int nUnit = 0;

                    if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                        nUnit = ClassDBControl.nFctGetDefaultUnitID((int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, ref ClassDBControl.pUnitSelections.nIndexMTorque, "M");

                    else
                        nUnit = ClassDBControl.nFctGetDefaultUnitID((int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, ref ClassDBControl.pUnitSelections.nIndexEETorque, "EE");

                    // dUnitFactorTrq converts from the profile's torque unit to the display unit.
                    // dUnitFactorEDrive then scales the displayed torque to the basic unit before
                    // the current is computed.
                    double dUnitFactorTrq = ClassDBControl.dFctGetConversionFactor(nTorqueUnit, nUnit);
                    double dUnitFactorEDrive = ClassDBControl.dFctGetFactorToBasicUnit((int)ClassDBControl.eUnitAttributes.eUATTorqueAndForce, nUnit);

                    string sUnit = ClassDBControl.sFctGetUnitText(nUnit);
                    string sUnitCurrent = ClassDBControl.sFctGetUnitText((int)ClassDBControl.eUnitAttributes.eUAIArms);

                    // power and velocity profile

                    double[] dPowerArray = new double[1];
                    double[] dVelocityArray = new double[1];
                    int nPowerUnit = 0;

                    ClassVSCore.SubCreatePowerAndRpmProfile(pApp, ref dPowerArray, ref nPowerUnit, ref dVelocityArray);

                    string sPowerUnit = ClassDBControl.sFctGetUnitText(nPowerUnit);
                    string sVelocityUnit = ClassDBControl.sFctGetUnitText((int)ClassDBControl.eUnitAttributes.eUALRpm);

                    // The first three rows are status text with empty value and unit cells:
                    // whether load weight is applied for segment i, whether thrust forces are
                    // applied, and a blank row.
                    nParameter = 0;

                    ClassVSCore.SubGetMotionSegmentData(pApp, i, ModusMessage.eMoSegApplyLoadWeight, ref pData);

                    // A stored 0 means not applied; any other value counts as applied.
                    if (pData.dData == 0)
                        sDescriptionArray[nParameter] = "Load Weight Is Not Applied";

                    else
                        sDescriptionArray[nParameter] = "Load Weight Is Applied";

                    sDataArray[nParameter] = "";
                    sUnitArray[nParameter] = "";
                    nParameter++;

                    ClassVSCore.SubGetMotionSegmentData(pApp, i, ModusMessage.eMoSegApplyThrustForces, ref pData);
                    if (pData.dData == 0)
                        sDescriptionArray[nParameter] = "Thrust Forces Are Not Applied";

                    else
                        sDescriptionArray[nParameter] = "Thrust Forces Are Applied";

                    sDataArray[nParameter] = "";
                    sUnitArray[nParameter] = "";
                    nParameter++;
                    sDescriptionArray[nParameter] = "";
                    sDataArray[nParameter] = "";
                    sUnitArray[nParameter] = "";
                    nParameter++;

                    // An axis that fails the analysis gets a one-element torque profile (no
                    // segments, as SubCalculateRMSAndPeakTorque reads it), so its torque shows 0.
                    dTorque = 0;
                    if (i < dTorqueArray.GetUpperBound(0))
                        dTorque = dTorqueArray[i] * dUnitFactorTrq;
                    sDescriptionArray[nParameter] = "System (Total) Torque";
                    sDataArray[nParameter] = ClassGlobal.sFctFormatSingle(dTorque);
                    sUnitArray[nParameter] = sUnit;
                    nParameter++;


                    sDescriptionArray[nParameter] = "Max. Velocity at Motor Shaft";
                    // dVelocityArray and dPowerArray are indexed by segment directly, so both
                    // profiles must hold at least nSegmentNumber entries.
                    sDataArray[nParameter] = ClassGlobal.sFctFormatSingle(dVelocityArray[i]);
                    sUnitArray[nParameter] = sVelocityUnit;
                    nParameter++;

                    dTorque = dTorque * dUnitFactorEDrive;

                    // calculate current

                    if (dMotorConstant > 0)
                    {
                        // Example: a torque of 10 in basic units with a motor constant of 2 gives
                        // 5, shown with the RMS current unit text. The current row is left out
                        // when the constant is 0 or below, so the list then has one row fewer.
                        dTorque = Math.Abs(dTorque / dMotorConstant);
                        sDescriptionArray[nParameter] = "System Current";
                        sDataArray[nParameter] = ClassGlobal.sFctFormatSingle(dTorque);
                        sUnitArray[nParameter] = sUnitCurrent;
                        nParameter++;
                    }


                    sDescriptionArray[nParameter] = "System Power";
                    sDataArray[nParameter] = ClassGlobal.sFctFormatSingle(dPowerArray[i]);

                    // The sign of the power selects the label: positive is marked motoring,
                    // negative generating, and exactly 0 gets the bare unit.
                    if (dPowerArray[i] > 0)
                        sUnitArray[nParameter] = sPowerUnit + " (Motoring)";

                    else if (dPowerArray[i] == 0)
                        sUnitArray[nParameter] = sPowerUnit;

                    else
                        sUnitArray[nParameter] = sPowerUnit + " (Generating)";

                    // The list has seven rows with a current row and six without, well within the
                    // ten-entry arrays.
                    nParameter++;

                    // plug data in HTML code

                    // parameter

                    sReportTmp = sReport;

                    sReport = "";

                    // The descriptions go into the first remaining additional data table, which is
                    // the one inserted for this segment.
                    nPos = sReportTmp.IndexOf(ReportToken.AddDataParameter) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataParameter.Length);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sDescriptionArray[j] + "<br />";
                    }

                    sReportTmp = sReport + sReportTmp;

                    // data

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataData) + 1;

                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataData.Length);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sDataArray[j] + "<br />";
                    }

                    sReportTmp = sReport + sReportTmp;

                    // unit

                    sReport = "";

                    nPos = sReportTmp.IndexOf(ReportToken.AddDataUnit) + 1;
                    if (nPos > 0)
                    {
                        sReport = sReportTmp.Substring(0, nPos - 1);

                        sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AddDataUnit.Length);

                        for (int j = 0; j < nParameter; j++)
                            sReport = sReport + sUnitArray[j] + "<br />";
                    }

                    // Writing the result back lets the next segment's search start from the page
                    // filled so far.
                    sReport = sReport + sReportTmp;
                }
            }

            // restore data in motion profile

            dVelocity = new double[1];

            // These are the same two calls as at the start, now with the second argument of
            // SubCreateVelocityProfileFromQuickSetup set to true, and they run after every segment
            // has been read.
            ClassVSCore.nFctCheckQuickSetup(pApp, ref dVelocity);
            ClassVSCore.SubCreateVelocityProfileFromQuickSetup(ref pApp, dVelocity, true, true, true);          
        }

        /// <summary>
        /// Inserts the row of axis images from sFctGetGraphicalSetupHTMLString at the first
        /// __AXIS__ token.
        /// </summary>
        private void SubReportInsertGraphicalAxisSetup(ref string sReport)
        {
            string sTable, sReportTmp;
            int nPos;

            sTable = sFctGetGraphicalSetupHTMLString();

            sReportTmp = sReport;

            sReport = "";

            nPos = sReportTmp.IndexOf(ReportToken.AxisSetup) + 1;
            if (nPos > 0)
            {
                sReport = sReportTmp.Substring(0, nPos - 1) + sTable;
                sReportTmp = SimulateRight.Right(sReportTmp, sReportTmp.Length - nPos + 1 - ReportToken.AxisSetup.Length);
            }

            sReport = sReport + sReportTmp;

        }

        /// <summary>
        /// Builds a run of img tags that shows the drive train: the motor image first, chosen by
        /// the motor shaft position, then one image per mechanism in order. The loop runs up to
        /// gCNumberOfMechanisms but acts only below nNumberOfMechanisms, so the smaller of the two
        /// counts applies. Each mechanism's image variant depends on bFctGetShaftPosition for index
        /// i - 1, which is -1 for the first mechanism.
        /// </summary>
        private string sFctGetGraphicalSetupHTMLString()
        {
            string sHtml;
            string sPicture;

            sHtml = "";
            sPicture = "";

            // motor

            bool bMotorPosition;

            bMotorPosition = ClassVSCore.bFctGetMotorShaftPosition(pApp);

            if (bMotorPosition == true)
                sHtml = Images.mechMOTOR1;

            else
                sHtml = Images.mechMOTOR2;

            // step through all mechanisms

            for (int i = 0; i < ClassVSConst.gCNumberOfMechanisms; i++)
            {
                if (i < pApp.nNumberOfMechanisms)
                {
                    bool bPosition;

                    bPosition = ClassVSCore.bFctGetShaftPosition(pApp, i - 1);

                    switch (pApp.pMechData[i].nIdentifier)
                    {
                        case (int)ModusMessage.eMechanismListIndex.eMClListBeltPulley:			// belt/chain pulley

                            // The mapping from position to image is not the same for all
                            // mechanisms. Belt pulley, conveyor, coupling, both disks, gearbox,
                            // leadscrew, rack and pinion, rotary table, nip roll, generic, right
                            // angle gearbox and brake use variant 2 for true. Winder center, turn
                            // table, gears, both servo reducers, linear actuator and chain
                            // sprocket use variant 1 for true.
                            if (bPosition == true)
                                sPicture = Images.mechBELTPULLEY2;

                            else
                                sPicture = Images.mechBELTPULLEY1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListConveyor:			// conveyor

                            if (bPosition == true)
                                sPicture = Images.mechCONVEYOR2;

                            else
                                sPicture = Images.mechCONVEYOR1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListCoupling:			// coupling

                            if (bPosition == true)
                                sPicture = Images.mechCOUPLING2;

                            else
                                sPicture = Images.mechCOUPLING1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListDiskInchesOrLBin2:				// disk load

                            if (bPosition == true)
                                sPicture = Images.mechDISK2;

                            else
                                sPicture = Images.mechDISK1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListDiskInchesOrLBin2WithPart:			// disk load with object

                            if (bPosition == true)
                                sPicture = Images.mechDISKWITHPART2;

                            else
                                sPicture = Images.mechDISKWITHPART1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListGearbox:			// gearbox

                            if (bPosition == true)
                                sPicture = Images.mechGEARBOX2;

                            else
                                sPicture = Images.mechGEARBOX1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListLeadscrew:			// leadscrew

                            if (bPosition == true)
                                sPicture = Images.mechLEADSCREW2;

                            else
                                sPicture = Images.mechLEADSCREW1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListRackPinion:			// rack and pinion

                            if (bPosition == true)
                                sPicture = Images.mechRACKPINION2;

                            else
                                sPicture = Images.mechRACKPINION1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListRotaryTable:			// rotary table

                            if (bPosition == true)
                                sPicture = Images.mechROTARYTABLE2;

                            else
                                sPicture = Images.mechROTARYTABLE1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListNipRoll:			// nip roll

                            if (bPosition == true)
                                sPicture = Images.mechNIPROLL2;

                            else
                                sPicture = Images.mechNIPROLL1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListWinderCenter:			// winder core

                            if (bPosition == true)
                                sPicture = Images.mechWINDERCENTER1;

                            else
                                sPicture = Images.mechWINDERCENTER2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListWinderSurface:			// winder surface

                            // The surface winder has a single image, whatever the position.
                            sPicture = Images.mechWINDERSURFACE;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListGeneric:			// generic

                            if (bPosition == true)
                                sPicture = Images.mechGENERIC2;

                            else
                                sPicture = Images.mechGENERIC1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListRightAngleGearbox:			// right angle gearbox

                            if (bPosition == true)
                                sPicture = Images.mechRIGHTANGLEGEARBOX2;

                            else
                                sPicture = Images.mechRIGHTANGLEGEARBOX1;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListTurnTable:
                            if (bPosition == true)
                                sPicture = Images.mechTURNTABLE1;

                            else
                                sPicture = Images.mechTURNTABLE2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListGears:
                            if (bPosition == true)
                                sPicture = Images.mechGEARS1;

                            else
                                sPicture = Images.mechGEARS2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListServoReducer:
                            if (bPosition == true)
                                sPicture = Images.mechSERVOREDUCER1;

                            else
                                sPicture = Images.mechSERVOREDUCER2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListRAServoReducer:
                            if (bPosition == true)
                                sPicture = Images.mechRASERVOREDUCER1;

                            else
                                sPicture = Images.mechRASERVOREDUCER2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListLinearActuator:
                            if (bPosition == true)
                                sPicture = Images.mechLINEARACTUATOR1;

                            else
                                sPicture = Images.mechLINEARACTUATOR2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListChainSprocket:
                            if (bPosition == true)
                                sPicture = Images.mechCHAINSPROCKET1;

                            else
                                sPicture = Images.mechCHAINSPROCKET2;

                            break;

                        case (int)ModusMessage.eMechanismListIndex.eMClListBrake:
                            if (bPosition == true)
                                sPicture = Images.mechBRAKE2;

                            else
                                sPicture = Images.mechBRAKE1;

                            break;

                        default:                                // unknown mechanism

                            // An unknown identifier adds nothing. Clearing sPicture keeps the
                            // previous mechanism's image from being appended again.
                            sPicture = "";

                            break;
                    }


                    sHtml = sHtml + sPicture;
                }
            }

            return (sHtml);
        }

        /// <summary>
        /// Converts dValue from unit nUnitID to the default unit for nUnitType in class sClass, and
        /// returns it formatted, with that unit's text through sUnit. When the conversion factor
        /// comes back as 0, dFctSpecialConversion converts the value instead of a multiplication.
        /// Example: a factor of 1000 turns 2.5 into 2500.
        /// </summary>
        private string sFctGetValueAndUnit(double dValue, int nUnitType, int nUnitID, ref string sUnit, string sClass)
        {
            int nUnitIdentifierIs;
            double dFactor, dValueToDisplay;
            string sDataValue;

            nUnitIdentifierIs = 0;

            int nIndex = ClassDBControl.nFctGetDefaultIndex(nUnitType);
            nUnitIdentifierIs = ClassDBControl.nFctGetDefaultUnitID(nUnitType, ref nIndex, sClass);

            dFactor = ClassDBControl.dFctGetConversionFactor(nUnitID, nUnitIdentifierIs);

            if (dFactor == 0)
                dValueToDisplay = ClassDBControl.dFctSpecialConversion(nUnitID, nUnitIdentifierIs, dValue);

            else
                dValueToDisplay = dValue * dFactor;

            sDataValue = ClassGlobal.sFctFormatSingle(dValueToDisplay);
            sUnit = ClassDBControl.sFctGetUnitText(nUnitIdentifierIs);

            return (sDataValue);
        }

        /// <summary>
        /// Switches pApp to the current unit class and rebuilds the page, closing the form if the
        /// build fails.
        /// </summary>
        public void SubChangeUnits()
        {
            ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);

            if (!bFctCreateReport())
                Close();

            webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
        }

        /// <summary>
        /// For the level already selected, this rebuilds directly, because assigning the same
        /// SelectedIndex raises no change event. For a different level, setting the combo index
        /// raises comboBoxReportLevel_SelectedIndexChanged, which stores the level and rebuilds.
        /// </summary>
        public void SubChangeLevel(int nLevel)
        {
            if (nLevel == mnReportLevel)
            {
                if (!bFctCreateReport())
                    Close();

                webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
            }

            else
            {
                mnReportLevel = nLevel;
                comboBoxReportLevel.SelectedIndex = nLevel;
            }
        }

        /// <summary>
        /// Sets pApp from the submitted axis through SubCopyAxis and rebuilds the page. pAppOrg is
        /// left alone, so the change still counts when the form closes.
        /// </summary>
        public void SubSubmitApp(ClassSessionFile.Axis pUserApp)
        {
            ClassVSCore.SubCopyAxis(pUserApp, ref pApp);

            if (!bFctCreateReport())
                Close();

            webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
        }

        /// <summary>
        /// Also stores the motor type for the warnings and the supply voltage for the drive line
        /// before rebuilding.
        /// </summary>
        public void SubSubmitApp(ClassSessionFile.Axis pUserApp, int nMotorType, double dSupplyVoltage)
        {
            ClassVSCore.SubCopyAxis(pUserApp, ref pApp);
            mnMotorType = nMotorType;
            mdDriveSupplyVoltage = dSupplyVoltage;
            if (!bFctCreateReport())
                Close();

            webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
        }
        /// <summary>
        /// Returns the file name and fills pApplication from pApp through SubCopyAxis.
        /// </summary>
        public void SubGetAppAndFileName(ref string sFilename, ref ClassSessionFile.Axis pApplication)
        {
            sFilename = sAppFilename;

            ClassVSCore.SubCopyAxis(pApp, ref pApplication);
        }

        /// <summary>
        /// Loads an application under a file name. Both axes are reset, pApp is set from
        /// pApplication, and pAppOrg is then set from pApp, so the loaded application counts as
        /// unchanged. The title is the file name without its last four characters. The report level
        /// returns to the user level: the page is rebuilt directly if the combo box already shows
        /// that level, and through the change event otherwise.
        /// </summary>
        public void SubSetAppAndFileName(string sFilename, ClassSessionFile.Axis pApplication)
        {
            string sFilenameOnly;

            ClassVSCore.SubResetApplication(ref pApp);
            ClassVSCore.SubResetApplication(ref pAppOrg);

            sAppFilename = sFilename;
            ClassVSCore.SubCopyAxis(pApplication, ref pApp);

            sFilenameOnly = Path.GetFileName(sFilename);

            Text = sFilenameOnly.Substring(0, sFilenameOnly.Length - 4);

            ClassVSCore.SubCopyAxis(pApp, ref pAppOrg);

            mnReportLevel = MDIMain.Globals.nUserLevel;

            if (comboBoxReportLevel.SelectedIndex == mnReportLevel)
            {
                if (!bFctCreateReport())
                    Close();

                webBrowser.Navigate(MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed);
            }

            else
            {
                comboBoxReportLevel.SelectedIndex = mnReportLevel;
            }
        }

        /// <summary>
        /// Stores a new file name and updates the title, so "Press.mdd" shows as "Press". The file
        /// name part must be at least four characters long for the Substring.
        /// </summary>
        public void SubSetNewFilename(string sFilename)
        {
            sAppFilename = sFilename;

            string sFile;

            sFile = Path.GetFileName(sFilename);

            Text = sFile.Substring(0, sFile.Length - 4);
        }

        /// <summary>
        /// Sets pAppOrg from pApp, so a later close finds no change to save.
        /// </summary>
        public void SubUpdateApplication()
        {
            ClassVSCore.SubCopyAxis(pApp, ref pAppOrg);
        }

        /// <summary>
        /// Opens the browser's print dialog for the current page. The fallback message gives the
        /// path written by the last build.
        /// </summary>
        public void SubPrintReport()
        {
            // Mono's WebBrowser has no print dialog and throws; the written report can still be
            // printed from a browser.
            try
            {
                webBrowser.ShowPrintDialog();
            }
            catch (NotImplementedException)
            {
                MessageBox.Show("Printing is not available. The report is written to " + MDIMain.Globals.AppDocPath + Constants.HTML_AppReportProcessed + ".",
                                "Print", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the compiled help file next to the program at a fixed topic id.
        /// </summary>
        private void toolHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Application.StartupPath + "\\MotorSizing.chm", HelpNavigator.TopicId, "40");
        }
        #endregion

        #region Images

        /// <summary>
        /// Image tags for the axis diagram, all 100 pixels high, with a width set per picture. They
        /// are static fields built from MDIMain.Globals paths when the class is first used. Those
        /// paths must therefore be set before the first report is built, and later changes to them
        /// do not reach these strings.
        /// </summary>
        public class Images
        {
            public Images()
            {
            }

            public static string mechMOTOR1 = "<img src=\"" + MDIMain.Globals.imgRotaryMotor1 + "\" width=\"48\" height=\"100\">";
            public static string mechMOTOR2 = "<img src=\"" + MDIMain.Globals.imgRotaryMotor2 + "\" width=\"48\" height=\"100\">";
            public static string mechBELTPULLEY1 = "<img src=\"" + MDIMain.Globals.imgMechBeltPulley1 + "\" width=\"48\" height=\"100\">";
            public static string mechBELTPULLEY2 = "<img src=\"" + MDIMain.Globals.imgMechBeltPulley2 + "\" width=\"48\" height=\"100\">";
            public static string mechBRAKE1 = "<img src=\"" + MDIMain.Globals.imgMechBrake1 + "\" width=\"48\" height=\"100\">";
            public static string mechBRAKE2 = "<img src=\"" + MDIMain.Globals.imgMechBrake2 + "\" width=\"48\" height=\"100\">";
            public static string mechCHAINSPROCKET1 = "<img src=\"" + MDIMain.Globals.imgMechChainSprocket1 + "\" width=\"48\" height=\"100\">";
            public static string mechCHAINSPROCKET2 = "<img src=\"" + MDIMain.Globals.imgMechChainSprocket2 + "\" width=\"48\" height=\"100\">";
            public static string mechCONVEYOR1 = "<img src=\"" + MDIMain.Globals.imgMechConveyor1 + "\" width=\"74\" height=\"100\">";
            public static string mechCONVEYOR2 = "<img src=\"" + MDIMain.Globals.imgMechConveyor2 + "\" width=\"74\" height=\"100\">";
            public static string mechCOUPLING1 = "<img src=\"" + MDIMain.Globals.imgMechCoupling1 + "\" width=\"48\" height=\"100\">";
            public static string mechCOUPLING2 = "<img src=\"" + MDIMain.Globals.imgMechCoupling2 + "\" width=\"48\" height=\"100\">";
            public static string mechDISK1 = "<img src=\"" + MDIMain.Globals.imgMechDisk1 + "\" width=\"48\" height=\"100\">";
            public static string mechDISK2 = "<img src=\"" + MDIMain.Globals.imgMechDisk2 + "\" width=\"48\" height=\"100\">";
            public static string mechDISKWITHPART1 = "<img src=\"" + MDIMain.Globals.imgMechDiskWithPart1 + "\" width=\"42\" height=\"100\">";
            public static string mechDISKWITHPART2 = "<img src=\"" + MDIMain.Globals.imgMechDiskWithPart2 + "\" width=\"42\" height=\"100\">";
            public static string mechGEARBOX1 = "<img src=\"" + MDIMain.Globals.imgMechGearbox1 + "\" width=\"57\" height=\"100\">";
            public static string mechGEARBOX2 = "<img src=\"" + MDIMain.Globals.imgMechGearbox2 + "\" width=\"57\" height=\"100\">";
            public static string mechGEARS1 = "<img src=\"" + MDIMain.Globals.imgMechGears1 + "\" width=\"48\" height=\"100\">";
            public static string mechGEARS2 = "<img src=\"" + MDIMain.Globals.imgMechGears2 + "\" width=\"48\" height=\"100\">";
            public static string mechGENERIC1 = "<img src=\"" + MDIMain.Globals.imgMechGeneric1 + "\" width=\"65\" height=\"100\">";
            public static string mechGENERIC2 = "<img src=\"" + MDIMain.Globals.imgMechGeneric2 + "\" width=\"65\" height=\"100\">";
            public static string mechLEADSCREW1 = "<img src=\"" + MDIMain.Globals.imgMechLeadscrew1 + "\" width=\"133\" height=\"100\">";
            public static string mechLEADSCREW2 = "<img src=\"" + MDIMain.Globals.imgMechLeadscrew2 + "\" width=\"133\" height=\"100\">";
            public static string mechLINEARACTUATOR1 = "<img src=\"" + MDIMain.Globals.imgMechLinearActuator1 + "\" width=\"48\" height=\"100\">";
            public static string mechLINEARACTUATOR2 = "<img src=\"" + MDIMain.Globals.imgMechLinearActuator2 + "\" width=\"48\" height=\"100\">";
            public static string mechNIPROLL1 = "<img src=\"" + MDIMain.Globals.imgMechNipRoll1 + "\" width=\"133\" height=\"100\">";
            public static string mechNIPROLL2 = "<img src=\"" + MDIMain.Globals.imgMechNipRoll2 + "\" width=\"133\" height=\"100\">";
            public static string mechRACKPINION1 = "<img src=\"" + MDIMain.Globals.imgMechRackPinion1 + "\" width=\"48\" height=\"100\">";
            public static string mechRACKPINION2 = "<img src=\"" + MDIMain.Globals.imgMechRackPinion2 + "\" width=\"48\" height=\"100\">";
            public static string mechRASERVOREDUCER1 = "<img src=\"" + MDIMain.Globals.imgMechRAServoReducer1 + "\" width=\"58\" height=\"100\">";
            public static string mechRASERVOREDUCER2 = "<img src=\"" + MDIMain.Globals.imgMechRAServoReducer2 + "\" width=\"58\" height=\"100\">";
            public static string mechRIGHTANGLEGEARBOX1 = "<img src=\"" + MDIMain.Globals.imgMechRightAngleGearbox1 + "\" width=\"57\" height=\"100\">";
            public static string mechRIGHTANGLEGEARBOX2 = "<img src=\"" + MDIMain.Globals.imgMechRightAngleGearbox2 + "\" width=\"57\" height=\"100\">";
            public static string mechROTARYTABLE1 = "<img src=\"" + MDIMain.Globals.imgMechRotaryTable1 + "\" width=\"73\" height=\"100\">";
            public static string mechROTARYTABLE2 = "<img src=\"" + MDIMain.Globals.imgMechRotaryTable2 + "\" width=\"73\" height=\"100\">";
            public static string mechSERVOREDUCER1 = "<img src=\"" + MDIMain.Globals.imgMechServoReducer1 + "\" width=\"58\" height=\"100\">";
            public static string mechSERVOREDUCER2 = "<img src=\"" + MDIMain.Globals.imgMechServoReducer2 + "\" width=\"58\" height=\"100\">";
            public static string mechTURNTABLE1 = "<img src=\"" + MDIMain.Globals.imgMechTurnTable1 + "\" width=\"50\" height=\"100\">";
            public static string mechTURNTABLE2 = "<img src=\"" + MDIMain.Globals.imgMechTurnTable2 + "\" width=\"50\" height=\"100\">";
            public static string mechWINDERCENTER1 = "<img src=\"" + MDIMain.Globals.imgMechWinderCenter1 + "\" width=\"134\" height=\"100\">";
            public static string mechWINDERCENTER2 = "<img src=\"" + MDIMain.Globals.imgMechWinderCenter2 + "\" width=\"134\" height=\"100\">";
            public static string mechWINDERSURFACE = "<img src=\"" + MDIMain.Globals.imgMechWinderSurface + "\" width=\"134\" height=\"100\">";
        }

        #endregion

        #region Constants

        /// <summary>
        /// The file names are joined to MDIMain.Globals.HTMLPath or AppDocPath. The two graph
        /// images and the processed page are rewritten on every build.
        /// </summary>
        private static class Constants
        { 
            /* Filenames */
                public const string HTML_AppReportTemplate = "AppReport.html";
                public const string HTML_AppReportProcessed = "AppReportProcessed.html";
                public const string HTML_GraphVelocity = "VelocityGraph.jpg";
                public const string HTML_GraphTorque = "GraphTorque.jpg";
                public const string HTML_MechTable = "MechTable.txt";
                public const string HTML_MotorTable = "MotorTable.txt";
                public const string HTML_MotorTableEmpty = "MotorTableEmpty.txt";
                public const string HTML_LoadTable = "LoadTable.txt";
                public const string HTML_QuickSetupTable = "QuickSetupTable.txt";
                public const string HTML_SCurveTable = "SCurveTable.txt";
                public const string HTML_MotionProfileTable = "MotionProfileTable.txt";
                public const string HTML_AddDataTable = "AddData.txt";
                public const string HTML_Tasklist = "TaskList.html";

            /* Tasks */
                public const string TASK_None = "html";
                public const string TASK_AppLib = "1001";
                public const string TASK_AppUser = "1002";
                public const string TASK_SimpleProfile = "1003";
                public const string TASK_AdvProfile = "1004";
                public const string TASK_DBStandard = "1005";
                public const string TASK_DBAdvanced = "1006";
                public const string TASK_CreateReport = "1007";
                public const string TASK_PrintReport = "1008";

            /* Application */
                public const int nAppTypeNone = 0;
                public const int nAppTypeBeltPulley = 1;
                public const int nAppTypeConveyor = 2;
                public const int nAppTypeDisk = 3;
                public const int nAppTypeLeadscrew = 4;
                public const int nAppTypeRotaryTable = 5;
                public const int nAppTypeRackPinion = 6;
        }

        // token for report page

        private static class ReportToken
        {
            /// <summary>
            /// Placeholders in the template and fragment files. Each insert step replaces only the
            /// first occurrence, so a token that appears in every copy of a repeated fragment is
            /// filled once per copy, in page order. Some tokens are shared between sections: the
            /// __MECH__ group by mechanism and load data, and the __ADDTITLE__ group by motor,
            /// mechanism and motion profile data.
            /// </summary>
            public const string Date = "__DATE__";
            public const string File = "__FILE__";
            public const string AppTitle = "__APPTITLE__";
            public const string AppDescription = "__APPDESCR__";
            public const string AxisSetup = "__AXIS__";
            // motor
            public const string MotorTable = "__MOTOR__";
            public const string MotorDescription = "__MOTDESCR__";
            public const string MotorParameter = "__MOTPAR__";
            public const string MotorData = "__MOTDATA__";
            public const string MotorUnit = "__MOTUNIT__";
            public const string MotorWarnings = "__MOTWARN__";
            // mechanism
            public const string MechTable = "__MECHTABLE__";
            public const string MechDescription = "__MECH__";
            public const string MechInfo = "__MECHINFO__";
            public const string MechParameter = "__MECHPAR__";
            public const string MechData = "__MECHDATA__";
            public const string MechUnit = "__MECHUNIT__";
            public const string MechWarning = "__MECHWARN__";
            // load
            public const string LoadTable = "__LOADTABLE__";
            // quick setup
            public const string QuickSetup = "__QUICKSETUP__";
            public const string QuickSetupMode = "__QUICKMODE__";
            public const string QuickSetupParameter = "__QUICKPAR__";
            public const string QuickSetupData = "__QUICKDATA__";
            public const string QuickSetupUnit = "__QUICKUNIT__";
            // s-curve
            public const string SCurve = "__SCURVE__";
            public const string SCurveStatus = "__SCURVESTATUS__";
            public const string SCurveData = "__SCURVEDATA__";
            public const string SCurveUnit = "__SCURVEUNIT__";
            // motion
            public const string MotionGraphs = "__GRAPHS__";
            public const string MotionProfile = "__PROFILE__";
            public const string MotionSegment = "__SEGMENT__";
            public const string MotionProfileParameter = "__MOTPROFPAR__";
            public const string MotionProfileData = "__MOTPROFDATA__";
            public const string MotionProfileUnit = "__MOTPROFUNIT__";
            // add. data
            public const string AddDataTable = "__ADDITIONAL__";
            public const string SystemDataTable = "__SYSTEM__";
            public const string AddDataTitle = "__ADDTITLE__";
            public const string AddDataParameter = "__ADDPAR__";
            public const string AddDataData = "__ADDDATA__";
            public const string AddDataUnit = "__ADDUNIT__";
            public const string AddMechData = "__MECHADD__";
            public const string AddMechMsg = "__MECHMSG__";
        }
        #endregion
    }
}
