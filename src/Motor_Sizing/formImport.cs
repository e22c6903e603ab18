/*
 * Shows a dialog that imports motor, additional-drive and motor-performance records from up to
 * three comma-separated text files into the database behind the OleDbConnection supplied by the
 * calling editor form. Ticking a checkbox enables its Select File button. Choosing a file stores
 * the full path in a static field, shows a shortened path and enables Import. btnImport_Click
 * reads each ticked file into one string and makes sure it ends with CRLF. It counts the data
 * lines with nFctGetNumberOfRecords, parses them into a struct array with the matching nFctRead
 * method, and then looks up, creates or updates database rows one record at a time. Motor data is
 * handled first, then additional drives, then performance; the first warning skips the later
 * sections and keeps the dialog open, otherwise the caller's screen is refreshed and the dialog
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace Motor_Sizing
{
    /// <summary>
    /// btnImport_Click and its final refresh read the connection and the caller from Globals, so
    /// the two-argument constructor must have run at least once before Import is clicked.
    /// </summary>
    public class formImport : Form
    {
        private CheckBox chkMotorData;
        private CheckBox chkAddDrive;
        private CheckBox chkPerformance;
        private Button btnMotorData;
        private Button btnAddDrive;
        private Button btnPerformance;
        private TextBox txtPathMotorData;
        private Button btnClose;
        private Button btnImport;
        private TextBox txtPathAddDrive;
        private TextBox txtPathPerformance;
        private OpenFileDialog openFileDialog;
        private IContainer components = null;

        /// <summary>
        /// Column count per file type. Each value equals the number of switch cases its reader
        /// fills, so every record line must supply at least this many comma-separated fields, and
        /// any fields beyond it are ignored.
        /// </summary>
        private struct Constants
        {
            public const int nMotorDataEntries = 12;
            public const int nAddDriveEntries = 8;
            public const int nPerformanceEntries = 8;
        }

        /// <summary>
        /// These are static fields in a nested struct, so they are shared by every formImport
        /// instance and keep their values after the dialog closes. A path stays "" until a file is
        /// chosen and goes back to "" when its checkbox is cleared.
        /// </summary>
        private struct Globals
        {
            public static OleDbConnection         myAccessConnection;
            public static formDatabaseEditor      callingForm;

            public static string                  sMotorDataFilePath = "";
            public static string                  sAddDriveFilePath = "";
            public static string                  sPerformanceFilePath = "";
        }

        /// <summary>
        /// NoFileSelected also serves as the placeholder text of the three path boxes, and
        /// btnImport_Click detects a missing selection by comparing the box text with it.
        /// </summary>
        private struct TextResources
        {
            public const string                   MotorDataImport = "Motor Data Import";
            public const string                   AddDriveImport = "Additional Drive Data Import";
            public const string                   PerformanceImport = "Motor Performance Data Import";
            public const string                   DataFileCorrupt = "Data File Structure Not Compliant With Requirements";
            public const string                   NoFileSelected = "No File Selected";
            public const string                   NoRecordsFound = "No Records Found in File";
            public const string                   ErrorDatabaseAccess = "Database Access Error: ";
            public const string                   Error = "Import Data Error";
        }

        /// <summary>
        /// One parsed row of the motor file, with fields in CSV column order: manufacturer, motor
        /// type, product label, family label, rated speed, rated torque, peak torque, torque unit
        /// ID, rotor inertia, inertia unit ID, standard drive and drive supply voltage.
        /// </summary>
        private struct MotorData
        {
            public string                         sManufacturer;
            public int                            nMotorType;
            public string                         sProductLabel;
            public string                         sProductFamilyLabel;
            public double                         dRatedSpeed;
            public double                         dRatedTorque;
            public double                         dPeakTorque;
            public int                            nTorqueUnitID;
            public double                         dRotorInertia;
            public int                            nInertiaUnitID;
            public string                         sStandardDrive;
            public double                         dDriveSupplyVoltage;
        }

        /// <summary>
        /// One row of the additional drive file, with its eight columns in field order. dRatedSpeed
        /// is parsed, but btnImport_Click does not copy it into the drive row.
        /// </summary>
        private struct AddDriveData
        {
            public string                         sManufacturer;
            public string                         sProductLabel;
            public string                         sDriveLabel;
            public double                         dDriveSupplyVoltage;
            public double                         dRatedSpeed;
            public double                         dRatedTorque;
            public double                         dPeakTorque;
            public int                            nTorqueUnitID;
        }

        /// <summary>
        /// One row of the performance file, holding a single speed/torque point. bPeakPerformance
        /// is passed along with the point when it is stored.
        /// </summary>
        private struct PerformanceData
        {
            public string                         sManufacturer;
            public string                         sProductLabel;
            public string                         sDriveLabel;
            public double                         dDriveSupplyVoltage;
            public bool                           bPeakPerformance;
            public double                         dSpeed;
            public double                         dTorque;
            public int                            nTorqueUnitID;
        }

        /// <summary>
        /// Leaves Globals as it is, so this instance uses whatever connection and caller an earlier
        /// instance stored.
        /// </summary>
        public formImport()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the connection and the caller in the shared static fields before the controls are
        /// built.
        /// </summary>
        public formImport(OleDbConnection myAccessConnection, formDatabaseEditor callingForm)
        {
            Globals.myAccessConnection = myAccessConnection;
            Globals.callingForm = callingForm;

            InitializeComponent();
        }
        /// <summary>
        /// Opens the dialog in the application document folder and shows only .csv files.
        /// </summary>
        private void formImport_Load(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = MDIMain.Globals.AppDocPath;
            openFileDialog.Title = "Select Excel Worksheet";
            openFileDialog.Filter = "Excel Worksheet (*.csv)|*.csv";
        }
        /// <summary>
        /// Enables the Select File button for this file. Clearing the box forgets the chosen path
        /// and restores the placeholder text, so the import check treats the file as unselected.
        /// </summary>
        private void chkMotorData_CheckedChanged(object sender, EventArgs e)
        {
            btnMotorData.Enabled = chkMotorData.Checked;
            if (!chkMotorData.Checked)
            {
                Globals.sMotorDataFilePath = "";
                txtPathMotorData.Text = TextResources.NoFileSelected;
            }
        }
        /// <summary>
        /// Same behaviour as chkMotorData_CheckedChanged, applied to the additional drive file.
        /// </summary>
        private void chkAddDrive_CheckedChanged(object sender, EventArgs e)
        {
            btnAddDrive.Enabled = chkAddDrive.Checked;
            if (!chkAddDrive.Checked)
            {
                Globals.sAddDriveFilePath = "";
                txtPathAddDrive.Text = TextResources.NoFileSelected;
            }
        }
        /// <summary>
        /// Same behaviour as chkMotorData_CheckedChanged, applied to the performance file.
        /// </summary>
        private void chkPerformance_CheckedChanged(object sender, EventArgs e)
        {
            btnPerformance.Enabled = chkPerformance.Checked;
            if (!chkPerformance.Checked)
            {
                Globals.sPerformanceFilePath = "";
                txtPathPerformance.Text = TextResources.NoFileSelected;
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// On OK, stores the full path and displays a version shortened by
        /// ClassGlobal.sFctGetShortPath with 60 as its limit. Cancelling keeps the previous
        /// selection and leaves the Import button as it was.
        /// </summary>
        private void btnMotorData_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = "*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Globals.sMotorDataFilePath = openFileDialog.FileName;
                txtPathMotorData.Text = ClassGlobal.sFctGetShortPath(openFileDialog.FileName, 60);
                // Import is enabled whenever any of the three paths is set; right after a
                // successful selection, that includes the path just stored.
                if (Globals.sMotorDataFilePath.Length > 0 || Globals.sAddDriveFilePath.Length > 0 || Globals.sPerformanceFilePath.Length > 0) btnImport.Enabled = true;
                else btnImport.Enabled = false;
            }
        }
        /// <summary>
        /// Same steps as btnMotorData_Click, but it fills the additional drive path and its text
        /// box.
        /// </summary>
        private void btnAddDrive_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = "*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Globals.sAddDriveFilePath = openFileDialog.FileName;
                txtPathAddDrive.Text = ClassGlobal.sFctGetShortPath(openFileDialog.FileName, 60);
                if (Globals.sMotorDataFilePath.Length > 0 || Globals.sAddDriveFilePath.Length > 0 || Globals.sPerformanceFilePath.Length > 0) btnImport.Enabled = true;
                else btnImport.Enabled = false;
            }
        }
        /// <summary>
        /// Same steps as btnMotorData_Click, but it fills the performance path and its text box.
        /// </summary>
        private void btnPerformance_Click(object sender, EventArgs e)
        {
            openFileDialog.FileName = "*.csv";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                Globals.sPerformanceFilePath = openFileDialog.FileName;
                txtPathPerformance.Text = ClassGlobal.sFctGetShortPath(openFileDialog.FileName, 60);
                if (Globals.sMotorDataFilePath.Length > 0 || Globals.sAddDriveFilePath.Length > 0 || Globals.sPerformanceFilePath.Length > 0) btnImport.Enabled = true;
                else btnImport.Enabled = false;
            }
        }
        /// <summary>
        /// The sections run in a fixed order. Motors and their standard drives are written first,
        /// so the additional drive and performance rows in the same run can find motors that this
        /// import just created.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // Any warning sets this flag. Later sections are then skipped and the dialog stays
            // open so the user can correct the selection.
            bool bAbort = false;
            string sdelim = "\r\n";                             // Deliminator

            try
            {
                //-----------------------------
                // Import Motor Data File
                //-----------------------------
                if (chkMotorData.Checked)
                {
                    // Checks the text box instead of the stored path; the checkbox and file-button
                    // handlers always set and clear the two together.
                    if (txtPathMotorData.Text == TextResources.NoFileSelected)
                    {
                        MessageBox.Show(TextResources.MotorDataImport + " - " + TextResources.NoFileSelected, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bAbort = true;
                    }
                    else
                    {
                        string sFileContent = "";
                        ClassFileControl.bFctReadFileToString(Globals.sMotorDataFilePath, ref sFileContent);
                        // Appending a missing CRLF lets the last line be counted and parsed like
                        // the others; for example, "H\r\nA\r\nB" becomes "H\r\nA\r\nB\r\n", which
                        // counts as 2 records.
                        if (SimulateRight.Right(sFileContent, 2) != sdelim) sFileContent = sFileContent + (sdelim);

                        // The header line is excluded from this count, so a file holding only a
                        // header returns 0 and triggers the warning below.
                        int nRecords = nFctGetNumberOfRecords(sFileContent);
                        if (nRecords == 0)
                        {
                            MessageBox.Show(TextResources.MotorDataImport + " - " + TextResources.NoRecordsFound, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bAbort = true;
                        }
                        else
                        {
                            // The array has one spare element; only indices 0 to nRecords-1 are
                            // filled and read.
                            MotorData[] MotorData = new MotorData[nRecords + 1];
                            int nRecordsImported = nFctReadMotorDataRecords(sFileContent, nRecords, ref MotorData);
                            // The reader returns 0 after any parse error, so one bad row rejects
                            // the whole file before anything is written to the database.
                            if (nRecordsImported != nRecords)
                            {
                                MessageBox.Show(TextResources.MotorDataImport + " - " + TextResources.DataFileCorrupt, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bAbort = true;
                            }
                            else
                            {
                                // For each row, the code resolves the manufacturer, then the
                                // family, then the motor, then the optional standard drive. Each
                                // is looked up first and created only when missing, and each step
                                // passes its ID on to the later inserts.
                                for (int i = 0; i < nRecords; i++)
                                {
                                    // A returned ID of 0 means not found. After adding the
                                    // manufacturer, the lookup is repeated to get the new ID.
                                    int nMfIdx = ClassDBMotors.nFctGetManufacturerID(Globals.myAccessConnection, MotorData[i].sManufacturer, false);
                                    if (nMfIdx == 0)
                                    {
                                        ClassDBMotors.bFctAddManufacturer(Globals.myAccessConnection, MotorData[i].sManufacturer);
                                        nMfIdx = ClassDBMotors.nFctGetManufacturerID(Globals.myAccessConnection, MotorData[i].sManufacturer, false);

                                    }

                                    // The family is found by label alone. A new family is linked
                                    // to this row's manufacturer and motor type, while an existing
                                    // family is used as it is.
                                    int nProdFamIdx = ClassDBMotors.nFctGetMotorFamilyID(Globals.myAccessConnection, MotorData[i].sProductFamilyLabel, false);
                                    if (nProdFamIdx == 0)
                                    {
                                        ClassDBMotors.bFctAddMotorFamily(Globals.myAccessConnection, MotorData[i].sProductFamilyLabel, nMfIdx, MotorData[i].nMotorType);
                                        nProdFamIdx = ClassDBMotors.nFctGetMotorFamilyID(Globals.myAccessConnection, MotorData[i].sProductFamilyLabel, false);
                                    }

                                    // SubInitializeMotor prepares the record for this motor type,
                                    // including the nUnit of each pData slot that the values below
                                    // are scaled into.
                                    ClassSessionFile.MotorData tMotor = new ClassSessionFile.MotorData();
                                    ClassVSCore.SubInitializeMotor(ref tMotor, MotorData[i].nMotorType);

                                    tMotor.sProductKey = MotorData[i].sProductLabel;
                                    tMotor.sProductFamily = MotorData[i].sProductFamilyLabel;
                                    tMotor.sManufacturer = MotorData[i].sManufacturer;
                                    tMotor.sDrive = MotorData[i].sStandardDrive;
                                    // Each value is multiplied by the factor
                                    // dFctGetConversionFactor gives for the file's unit and the
                                    // slot's unit. Speed is always treated as rpm, torques use the
                                    // row's torque unit ID, and inertia uses its inertia unit ID.
                                    tMotor.pData[0].dData = MotorData[i].dRatedSpeed * ClassDBControl.dFctGetConversionFactor((int)ClassDBControl.eUnitAttributes.eUALRpm, tMotor.pData[0].nUnit);
                                    tMotor.pData[1].dData = MotorData[i].dRatedTorque * ClassDBControl.dFctGetConversionFactor(MotorData[i].nTorqueUnitID, tMotor.pData[1].nUnit);
                                    tMotor.pData[2].dData = MotorData[i].dPeakTorque * ClassDBControl.dFctGetConversionFactor(MotorData[i].nTorqueUnitID, tMotor.pData[1].nUnit);
                                    tMotor.pData[3].dData = MotorData[i].dRotorInertia * ClassDBControl.dFctGetConversionFactor(MotorData[i].nInertiaUnitID, tMotor.pData[3].nUnit);

                                    // The product label is the key: a motor with the same label is
                                    // updated in place, otherwise a new one is inserted and its ID
                                    // fetched for the drive step.
                                    int nMotorIdx = ClassDBMotors.nFctGetMotorID(Globals.myAccessConnection, MotorData[i].sProductLabel, false);

                                    if (nMotorIdx == 0)
                                    {
                                        ClassDBMotors.bFctInsertMotorData(Globals.myAccessConnection, tMotor, nProdFamIdx, nMfIdx, false);
                                        nMotorIdx = ClassDBMotors.nFctGetMotorID(Globals.myAccessConnection, MotorData[i].sProductLabel, false);
                                    }
                                    else ClassDBMotors.bFctUpdateMotorData(Globals.myAccessConnection, tMotor, nMotorIdx, nProdFamIdx, nMfIdx, false);

                                    // A drive row is written only when the standard drive column
                                    // is non-empty. It is identified by name, motor ID and supply
                                    // voltage, and it stores the torque values as read together
                                    // with their unit ID.
                                    if (MotorData[i].sStandardDrive.Length > 0)
                                    {
                                        int nDriveIdx = ClassDBMotors.nFctGetDriveID(Globals.myAccessConnection, MotorData[i].sStandardDrive, nMotorIdx, MotorData[i].dDriveSupplyVoltage, false);

                                        ClassDBMotors.TableDrives tDriveTable = new ClassDBMotors.TableDrives();
                                        tDriveTable.nID = nDriveIdx;
                                        tDriveTable.sName = MotorData[i].sStandardDrive;
                                        tDriveTable.nMotorID = nMotorIdx;
                                        tDriveTable.dRatedTorque = MotorData[i].dRatedTorque;
                                        tDriveTable.dMaxTorque = MotorData[i].dPeakTorque;
                                        tDriveTable.nTorqueUnitID = MotorData[i].nTorqueUnitID;
                                        tDriveTable.dSupplyVoltage = MotorData[i].dDriveSupplyVoltage;

                                        // nID stays 0 for a new drive. An existing drive is
                                        // updated by its name.
                                        if (nDriveIdx == 0)
                                        {
                                            ClassDBMotors.bFctInsertDriveData(Globals.myAccessConnection, tDriveTable, false);
                                        }
                                        else ClassDBMotors.bFctUpdateDriveData(Globals.myAccessConnection, tDriveTable.sName, tDriveTable, false);
                                    }

                                }
                            }
                        }
                    }
                }


                //-----------------------------
                // Import Drive Data File
                //-----------------------------
                if (!bAbort && chkAddDrive.Checked)
                {
                    // Same selection, record-count and parse checks as the motor section, each
                    // with its own message.
                    if (txtPathAddDrive.Text == TextResources.NoFileSelected)
                    {
                        MessageBox.Show(TextResources.AddDriveImport + " - " + TextResources.NoFileSelected, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bAbort = true;
                    }
                    else
                    {
                        string sFileContent = "";
                        ClassFileControl.bFctReadFileToString(Globals.sAddDriveFilePath, ref sFileContent);
                        if (SimulateRight.Right(sFileContent, 2) != sdelim) sFileContent = sFileContent + (sdelim);

                        int nRecords = nFctGetNumberOfRecords(sFileContent);
                        if (nRecords == 0)
                        {
                            MessageBox.Show(TextResources.AddDriveImport + " - " + TextResources.NoRecordsFound, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bAbort = true;
                        }
                        else
                        {
                            // One spare element again; only the first nRecords entries are used.
                            AddDriveData[] DriveData = new AddDriveData[nRecords + 1];
                            int nRecordsImported = nFctReadAddDriveRecords(sFileContent, nRecords, ref DriveData);
                            if (nRecordsImported != nRecords)
                            {
                                MessageBox.Show(TextResources.AddDriveImport + " - " + TextResources.DataFileCorrupt, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bAbort = true;
                            }
                            else
                            {
                                // An additional drive row attaches only to a motor that already
                                // exists. A row whose manufacturer or product label is not in the
                                // database is skipped without a message.
                                for (int i = 0; i < nRecords; i++)
                                {
                                    int nMfIdx = ClassDBMotors.nFctGetManufacturerID(Globals.myAccessConnection, DriveData[i].sManufacturer, false);
                                    if (nMfIdx != 0)
                                    {
                                        // The motor is found by product label alone; the
                                        // manufacturer ID only decides whether the row is
                                        // processed at all.
                                        int nMotorIdx = ClassDBMotors.nFctGetMotorID(Globals.myAccessConnection, DriveData[i].sProductLabel, false);
                                        if (nMotorIdx != 0)
                                        {
                                            // Uses the same insert-or-update rule, keyed by name,
                                            // motor and voltage, as the standard drive in the
                                            // motor section.
                                            int nDriveIdx = ClassDBMotors.nFctGetDriveID(Globals.myAccessConnection, DriveData[i].sDriveLabel, nMotorIdx, DriveData[i].dDriveSupplyVoltage, false);

                                            ClassDBMotors.TableDrives tDriveTable = new ClassDBMotors.TableDrives();
                                            tDriveTable.nID = nDriveIdx;
                                            tDriveTable.sName = DriveData[i].sDriveLabel;
                                            tDriveTable.nMotorID = nMotorIdx;
                                            tDriveTable.dRatedTorque = DriveData[i].dRatedTorque;
                                            tDriveTable.dMaxTorque = DriveData[i].dPeakTorque;
                                            tDriveTable.nTorqueUnitID = DriveData[i].nTorqueUnitID;
                                            tDriveTable.dSupplyVoltage = DriveData[i].dDriveSupplyVoltage;

                                            if (nDriveIdx == 0)
                                            {
                                                ClassDBMotors.bFctInsertDriveData(Globals.myAccessConnection, tDriveTable, false);
                                            }
                                            else ClassDBMotors.bFctUpdateDriveData(Globals.myAccessConnection, tDriveTable.sName, tDriveTable, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //-----------------------------
                // Import Performance Data File
                //-----------------------------
                if (!bAbort && chkPerformance.Checked)
                {
                    // Same selection, record-count and parse checks as the other two sections.
                    if (txtPathPerformance.Text == TextResources.NoFileSelected)
                    {
                        MessageBox.Show(TextResources.PerformanceImport + " - " + TextResources.NoFileSelected, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bAbort = true;
                    }
                    else
                    {
                        string sFileContent = "";
                        ClassFileControl.bFctReadFileToString(Globals.sPerformanceFilePath, ref sFileContent);
                        if (SimulateRight.Right(sFileContent, 2) != sdelim) sFileContent = sFileContent + (sdelim);

                        int nRecords = nFctGetNumberOfRecords(sFileContent);
                        if (nRecords == 0)
                        {
                            MessageBox.Show(TextResources.PerformanceImport + " - " + TextResources.NoRecordsFound, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            bAbort = true;
                        }
                        else
                        {
                            PerformanceData[] PerformanceData = new PerformanceData[nRecords + 1];
                            int nRecordsImported = nFctReadPerformanceRecords(sFileContent, nRecords, ref PerformanceData);
                            if (nRecordsImported != nRecords)
                            {
                                MessageBox.Show(TextResources.PerformanceImport + " - " + TextResources.DataFileCorrupt, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                bAbort = true;
                            }
                            else
                            {
                                // A performance row is stored only when its manufacturer, its
                                // motor and its drive (by name, motor and voltage) already exist;
                                // otherwise it is skipped silently.
                                for (int i = 0; i < nRecords; i++)
                                {
                                    int nMfIdx = ClassDBMotors.nFctGetManufacturerID(Globals.myAccessConnection, PerformanceData[i].sManufacturer, false);
                                    if (nMfIdx != 0)
                                    {
                                        int nMotorIdx = ClassDBMotors.nFctGetMotorID(Globals.myAccessConnection, PerformanceData[i].sProductLabel, false);
                                        if (nMotorIdx != 0)
                                        {
                                            int nDriveIdx = ClassDBMotors.nFctGetDriveID(Globals.myAccessConnection, PerformanceData[i].sDriveLabel, nMotorIdx, PerformanceData[i].dDriveSupplyVoltage, false);

                                            if (nDriveIdx != 0)
                                            {
                                                ClassDBMotors.PerformanceData tPerf = new ClassDBMotors.PerformanceData();

                                                tPerf.dSpeed = PerformanceData[i].dSpeed;
                                                tPerf.dTorque = PerformanceData[i].dTorque;
                                                // Speed is tagged with the rpm unit attribute and
                                                // torque keeps the file's unit ID; neither value is
                                                // converted here.
                                                tPerf.nSpeedUnitID = (int)ClassDBControl.eUnitAttributes.eUALRpm;
                                                tPerf.nTorqueUnitID = PerformanceData[i].nTorqueUnitID;

                                                ClassDBMotors.bFctAddMotorDrivePerformanceSingleRecord(Globals.myAccessConnection, tPerf,
                                                    PerformanceData[i].bPeakPerformance, nMotorIdx, nDriveIdx, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                // An exception anywhere above stops the remaining rows and sections. bAbort stays
                // false, so the refresh and close below still run.
                MessageBox.Show(TextResources.ErrorDatabaseAccess + ee.Message, TextResources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs only when no warning was raised: the editor redraws through SubUpdateScreen and
            // the dialog closes; otherwise the dialog stays open.
            if (!bAbort)
            {
                Globals.callingForm.SubUpdateScreen();
                Close();
            }
        }
        /// <summary>
        /// Counts CRLF pairs, resuming just past each one found, and then subtracts one for the
        /// header. For "H\r\nA\r\nB\r\n" the pairs are at 1, 4 and 7, giving 3 and returning 2. A
        /// lone CR or LF is not counted, and an empty line between two pairs counts as a record.
        /// </summary>
        private int nFctGetNumberOfRecords(string sTextFile)
        {
            bool bDone = false;
            int nCount = 0;
            int nStartPos = 0;

            string sdelim = "\r\n";
            while (!bDone)
            {
                int nPos = sTextFile.IndexOf(sdelim, nStartPos);
                if (nPos == -1) bDone = true;
                else
                {
                    nStartPos = nPos + sdelim.Length;
                    nCount++;
                }
            }
            // Guards against returning -1 when the text has no CRLF at all.
            if (nCount > 0) nCount--;

            return nCount;
        }
        /// <summary>
        /// Walks the lines after the header; each line is cut at commas into twelve fields that the
        /// switch assigns by column index. Returns the number of lines handled, or 0 if anything
        /// throws.
        /// </summary>
        private int nFctReadMotorDataRecords(string sMotorDataFile, int nRecords, 
            ref MotorData[] pMotorData)
        {
            string sdelim = "\r\n";
            int nImpCount = 0;
            // btnImport_Click guarantees at least one CRLF, so this points at the first character
            // after the header line.
            int nStartPos = sMotorDataFile.IndexOf(sdelim) + sdelim.Length;     // Skip Header Line
            int nEndPos = 0;

            try
            {
                for (int i = 0; i < nRecords; i++)
                {
                    // Stops early when the text runs out before nRecords lines, so the smaller
                    // count makes the caller report the file as non-compliant.
                    if (nStartPos >= sMotorDataFile.Length) break;

                    // nEndPos is the index of the CR that ends the current line.
                    nEndPos = sMotorDataFile.IndexOf(sdelim, nStartPos);
                    if (nEndPos == -1) nEndPos = sMotorDataFile.Length - 1;

                    nImpCount++;
                    int nLocalStart = nStartPos;
                    for (int j = 0; j < Constants.nMotorDataEntries; j++)
                    {
                        // A field ends at the next comma but never past the line end, so the last
                        // field of a line stops at its CR. For the line "M,1,P" starting at 0, the
                        // comma at 1 gives "M" and the next field starts at 2.
                        int nPosition = sMotorDataFile.IndexOf(",", nLocalStart);
                        if (nPosition > nEndPos) nPosition = nEndPos;
                        if (nPosition == -1) nPosition = sMotorDataFile.Length - 1;
                        // When a line is short of fields and a later line still holds a comma, the
                        // missing field clamps to nEndPos while nLocalStart is nEndPos + 1.
                        // Substring then receives a length of -1 and throws, so the method returns
                        // 0.
                        string sEntry = sMotorDataFile.Substring(nLocalStart, nPosition - nLocalStart);

                        switch (j)
                        {
                            case 0:
                                pMotorData[i].sManufacturer = sEntry;
                                break;
                            case 1:
                                pMotorData[i].nMotorType = Convert.ToInt32(sEntry);
                                break;
                            case 2:
                                pMotorData[i].sProductLabel = sEntry;
                                break;
                            case 3:
                                pMotorData[i].sProductFamilyLabel = sEntry;
                                break;
                            case 4:
                                pMotorData[i].dRatedSpeed = Convert.ToDouble(sEntry);
                                break;
                            case 5:
                                pMotorData[i].dRatedTorque = Convert.ToDouble(sEntry);
                                break;
                            case 6:
                                if (sEntry.Length == 0) pMotorData[i].dPeakTorque = 0.0;
                                else pMotorData[i].dPeakTorque = Convert.ToDouble(sEntry);
                                break;
                            case 7:
                                pMotorData[i].nTorqueUnitID = Convert.ToInt32(sEntry);
                                break;
                            case 8:
                                pMotorData[i].dRotorInertia = Convert.ToDouble(sEntry);
                                break;
                            case 9:
                                pMotorData[i].nInertiaUnitID = Convert.ToInt32(sEntry);
                                break;
                            case 10:
                                pMotorData[i].sStandardDrive = sEntry;
                                break;
                            case 11:
                                if (sEntry.Length == 0) pMotorData[i].dDriveSupplyVoltage = 0.0;
                                else pMotorData[i].dDriveSupplyVoltage = Convert.ToDouble(sEntry);
                                break;
                            default: break;
                        }
                        // Moves one past the comma to the first character of the next field.
                        nLocalStart = nPosition + 1;
                    }

                    // Skips the CRLF to reach the first character of the next line.
                    nStartPos = nEndPos + sdelim.Length;
                }
            }
            catch
            {
                // Resetting the count to 0 makes it differ from nRecords, so the caller rejects
                // the file; the partly filled array is then not used.
                nImpCount = 0;
            }

            return nImpCount;
        }
        /// <summary>
        /// Same line and field walk as nFctReadMotorDataRecords, with eight columns. Every numeric
        /// column here must be non-empty, because an empty one makes Convert throw and the method
        /// return 0.
        /// </summary>
        private int nFctReadAddDriveRecords(string sAddDriveFile, int nRecords, ref AddDriveData[] pDriveData)
        {
            string sdelim = "\r\n";
            int nImpCount = 0;
            int nStartPos = sAddDriveFile.IndexOf(sdelim) + sdelim.Length;     // Skip Header Line
            int nEndPos = 0;

            try
            {
                for (int i = 0; i < nRecords; i++)
                {
                    if (nStartPos >= sAddDriveFile.Length) break;

                    nEndPos = sAddDriveFile.IndexOf(sdelim, nStartPos);
                    if (nEndPos == -1) nEndPos = sAddDriveFile.Length - 1;

                    nImpCount++;
                    int nLocalStart = nStartPos;
                    for (int j = 0; j < Constants.nAddDriveEntries; j++)
                    {
                        int nPosition = sAddDriveFile.IndexOf(",", nLocalStart);
                        if (nPosition > nEndPos) nPosition = nEndPos;
                        if (nPosition == -1) nPosition = sAddDriveFile.Length - 1;
                        string sEntry = sAddDriveFile.Substring(nLocalStart, nPosition - nLocalStart);

                        switch (j)
                        {
                            case 0:
                                pDriveData[i].sManufacturer = sEntry;
                                break;
                            case 1:
                                pDriveData[i].sProductLabel = sEntry;
                                break;
                            case 2:
                                pDriveData[i].sDriveLabel = sEntry;
                                break;
                            case 3:
                                pDriveData[i].dDriveSupplyVoltage = Convert.ToDouble(sEntry);
                                break;
                            case 4:
                                pDriveData[i].dRatedSpeed = Convert.ToDouble(sEntry);
                                break;
                            case 5:
                                pDriveData[i].dRatedTorque = Convert.ToDouble(sEntry);
                                break;
                            case 6:
                                pDriveData[i].dPeakTorque = Convert.ToDouble(sEntry);
                                break;
                            case 7:
                                pDriveData[i].nTorqueUnitID = Convert.ToInt32(sEntry);
                                break;
                            default: break;
                        }
                        nLocalStart = nPosition + 1;
                    }

                    nStartPos = nEndPos + sdelim.Length;
                }
            }
            catch
            {
                nImpCount = 0;
            }

            return nImpCount;
        }
        /// <summary>
        /// Same line and field walk with eight columns. Some empty text fields are replaced by
        /// defaults, and an empty peak flag is allowed.
        /// </summary>
        private int nFctReadPerformanceRecords(string sPerformanceFile, int nRecords, ref PerformanceData[] pPerformanceData)
        {
            string sdelim = "\r\n";
            int nImpCount = 0;
            int nStartPos = sPerformanceFile.IndexOf(sdelim) + sdelim.Length;     // Skip Header Line
            int nEndPos = 0;

            try
            {
                for (int i = 0; i < nRecords; i++)
                {
                    if (nStartPos >= sPerformanceFile.Length) break;

                    nEndPos = sPerformanceFile.IndexOf(sdelim, nStartPos);
                    if (nEndPos == -1) nEndPos = sPerformanceFile.Length - 1;

                    nImpCount++;
                    int nLocalStart = nStartPos;
                    for (int j = 0; j < Constants.nPerformanceEntries; j++)
                    {
                        int nPosition = sPerformanceFile.IndexOf(",", nLocalStart);
                        if (nPosition > nEndPos) nPosition = nEndPos;
                        if (nPosition == -1) nPosition = sPerformanceFile.Length - 1;
                        string sEntry = sPerformanceFile.Substring(nLocalStart, nPosition - nLocalStart);

                        switch (j)
                        {
                            case 0:
                                // An empty manufacturer field takes a fixed default name, so such
                                // rows can still match a manufacturer stored under that name.
                                if (sEntry.Length == 0) pPerformanceData[i].sManufacturer = "Contoso Drives";
                                else pPerformanceData[i].sManufacturer = sEntry;
                                break;
                            case 1:
                                pPerformanceData[i].sProductLabel = sEntry;
                                break;
                            case 2:
                                // An empty drive label takes a fixed default label, which the
                                // drive lookup in btnImport_Click then searches for.
                                if (sEntry.Length == 0) pPerformanceData[i].sDriveLabel = "Integrated Drive";
                                else pPerformanceData[i].sDriveLabel = sEntry;
                                break;
                            case 3:
                                pPerformanceData[i].dDriveSupplyVoltage = Convert.ToDouble(sEntry);
                                break;
                            case 4:
                                // An empty flag means false. Otherwise the text is parsed as a
                                // byte and any nonzero value is true: "0" gives false, "1" or "2"
                                // gives true, and "256" or "-1" throws OverflowException, which
                                // rejects the file.
                                if (sEntry.Length == 0) pPerformanceData[i].bPeakPerformance = false;
                                else
                                {
                                    byte nResult = Convert.ToByte(sEntry);
                                    pPerformanceData[i].bPeakPerformance = Convert.ToBoolean(nResult);
                                }
                                break;
                            case 5:
                                pPerformanceData[i].dSpeed = Convert.ToDouble(sEntry);
                                break;
                            case 6:
                                pPerformanceData[i].dTorque = Convert.ToDouble(sEntry);
                                break;
                            case 7:
                                pPerformanceData[i].nTorqueUnitID = Convert.ToInt32(sEntry);
                                break;
                            default: break;
                        }
                        nLocalStart = nPosition + 1;
                    }

                    nStartPos = nEndPos + sdelim.Length;
                }
            }
            catch
            {
                nImpCount = 0;
            }

            return nImpCount;
        }
        /// <summary>
        /// Disposes the components container only when one was assigned, then lets the base Form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The three Select File buttons, the path boxes and Import all start disabled. Each path
        /// box starts with the same text as TextResources.NoFileSelected, so the import check
        /// treats files as unselected until one is chosen. The checkbox, button and Load handlers
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkMotorData = new System.Windows.Forms.CheckBox();
            this.chkAddDrive = new System.Windows.Forms.CheckBox();
            this.chkPerformance = new System.Windows.Forms.CheckBox();
            this.btnMotorData = new System.Windows.Forms.Button();
            this.btnAddDrive = new System.Windows.Forms.Button();
            this.btnPerformance = new System.Windows.Forms.Button();
            this.txtPathMotorData = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.txtPathAddDrive = new System.Windows.Forms.TextBox();
            this.txtPathPerformance = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // chkMotorData
            // 
            this.chkMotorData.AutoSize = true;
            this.chkMotorData.Location = new System.Drawing.Point(12, 29);
            this.chkMotorData.Name = "chkMotorData";
            this.chkMotorData.Size = new System.Drawing.Size(111, 17);
            this.chkMotorData.TabIndex = 0;
            this.chkMotorData.Text = "Import Motor Data";
            this.chkMotorData.UseVisualStyleBackColor = true;
            this.chkMotorData.CheckedChanged += new System.EventHandler(this.chkMotorData_CheckedChanged);
            // 
            // chkAddDrive
            // 
            this.chkAddDrive.AutoSize = true;
            this.chkAddDrive.Location = new System.Drawing.Point(12, 66);
            this.chkAddDrive.Name = "chkAddDrive";
            this.chkAddDrive.Size = new System.Drawing.Size(204, 17);
            this.chkAddDrive.TabIndex = 1;
            this.chkAddDrive.Text = "Import Additional Drive Data (optional)";
            this.chkAddDrive.UseVisualStyleBackColor = true;
            this.chkAddDrive.CheckedChanged += new System.EventHandler(this.chkAddDrive_CheckedChanged);
            // 
            // chkPerformance
            // 
            this.chkPerformance.AutoSize = true;
            this.chkPerformance.Location = new System.Drawing.Point(12, 101);
            this.chkPerformance.Name = "chkPerformance";
            this.chkPerformance.Size = new System.Drawing.Size(220, 17);
            this.chkPerformance.TabIndex = 2;
            this.chkPerformance.Text = "Import Motor Performance Data (optional)";
            this.chkPerformance.UseVisualStyleBackColor = true;
            this.chkPerformance.CheckedChanged += new System.EventHandler(this.chkPerformance_CheckedChanged);
            // 
            // btnMotorData
            // 
            this.btnMotorData.Enabled = false;
            this.btnMotorData.Location = new System.Drawing.Point(234, 24);
            this.btnMotorData.Name = "btnMotorData";
            this.btnMotorData.Size = new System.Drawing.Size(82, 25);
            this.btnMotorData.TabIndex = 3;
            this.btnMotorData.Text = "Select File";
            this.btnMotorData.UseVisualStyleBackColor = true;
            this.btnMotorData.Click += new System.EventHandler(this.btnMotorData_Click);
            // 
            // btnAddDrive
            // 
            this.btnAddDrive.Enabled = false;
            this.btnAddDrive.Location = new System.Drawing.Point(234, 61);
            this.btnAddDrive.Name = "btnAddDrive";
            this.btnAddDrive.Size = new System.Drawing.Size(82, 25);
            this.btnAddDrive.TabIndex = 4;
            this.btnAddDrive.Text = "Select File";
            this.btnAddDrive.UseVisualStyleBackColor = true;
            this.btnAddDrive.Click += new System.EventHandler(this.btnAddDrive_Click);
            // 
            // btnPerformance
            // 
            this.btnPerformance.Enabled = false;
            this.btnPerformance.Location = new System.Drawing.Point(234, 96);
            this.btnPerformance.Name = "btnPerformance";
            this.btnPerformance.Size = new System.Drawing.Size(82, 25);
            this.btnPerformance.TabIndex = 5;
            this.btnPerformance.Text = "Select File";
            this.btnPerformance.UseVisualStyleBackColor = true;
            this.btnPerformance.Click += new System.EventHandler(this.btnPerformance_Click);
            // 
            // txtPathMotorData
            // 
            this.txtPathMotorData.Enabled = false;
            this.txtPathMotorData.Location = new System.Drawing.Point(322, 27);
            this.txtPathMotorData.Name = "txtPathMotorData";
            this.txtPathMotorData.Size = new System.Drawing.Size(322, 20);
            this.txtPathMotorData.TabIndex = 6;
            this.txtPathMotorData.Text = "No File Selected";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(562, 139);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 25);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnImport
            // 
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(474, 139);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(82, 25);
            this.btnImport.TabIndex = 7;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // txtPathAddDrive
            // 
            this.txtPathAddDrive.Enabled = false;
            this.txtPathAddDrive.Location = new System.Drawing.Point(322, 64);
            this.txtPathAddDrive.Name = "txtPathAddDrive";
            this.txtPathAddDrive.Size = new System.Drawing.Size(322, 20);
            this.txtPathAddDrive.TabIndex = 10;
            this.txtPathAddDrive.Text = "No File Selected";
            // 
            // txtPathPerformance
            // 
            this.txtPathPerformance.Enabled = false;
            this.txtPathPerformance.Location = new System.Drawing.Point(322, 99);
            this.txtPathPerformance.Name = "txtPathPerformance";
            this.txtPathPerformance.Size = new System.Drawing.Size(322, 20);
            this.txtPathPerformance.TabIndex = 11;
            this.txtPathPerformance.Text = "No File Selected";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // formImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 176);
            this.Controls.Add(this.txtPathPerformance);
            this.Controls.Add(this.txtPathAddDrive);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.txtPathMotorData);
            this.Controls.Add(this.btnPerformance);
            this.Controls.Add(this.btnAddDrive);
            this.Controls.Add(this.btnMotorData);
            this.Controls.Add(this.chkPerformance);
            this.Controls.Add(this.chkAddDrive);
            this.Controls.Add(this.chkMotorData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motor and Drive Data Import";
            this.Load += new System.EventHandler(this.formImport_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
