/*
 * Builds the MDI main window: it opens the motor database connection, loads its unit tables once
 * at start, and keeps the connection and the user level in the static Globals that the rest of the
 * program shares. The File menu creates report windows, either empty or from a template, opens
 * .mdd application files, and saves or prints the active report child or every report child. Unit
 * and level changes are passed on to each open report. The constructor reads the ini settings
 * after the database step, and the close handler writes them back just before it closes the
 * connection.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Motor_Sizing
{
    /// <summary>
    /// The main MDI window: it holds the report windows of the open axes and the menus that reach
    /// every job of the program.
    /// </summary>
    public partial class MDIMain : Form
    {
        public static Icon pIcon;

        /// <summary>
        /// Static state shared by every window. Each folder path ends with a directory separator so
        /// that a file name can be appended by plain concatenation, as the image paths do. Static
        /// fields are initialized in textual order, so ImagePath must stay above the image fields
        /// that use it.
        /// </summary>
        public class Globals
        {
            public static MDIMain pMDIMain;
            public static int nUserLevel = 0;
            public static string AppPath = AppDomain.CurrentDomain.BaseDirectory;
            /// <summary>
            /// Per-user folder for application files and the ini file. The constructor creates it
            /// before the ini file is read from it.
            /// </summary>
            public static string AppDocPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Motor Sizing") + Path.DirectorySeparatorChar;
            public static string HTMLPath = Path.Combine(AppPath, "Html") + Path.DirectorySeparatorChar;
            public static string ImagePath = Path.Combine(AppPath, "Images") + Path.DirectorySeparatorChar;
            public static string sDatabaseFile = Path.Combine(AppPath, "MotorSizing.db");
            /// <summary>
            /// Set by the constructor. If Open throws, the field still holds the constructed
            /// connection, which stays closed.
            /// </summary>
            public static OleDbConnection pDBConnection;

            public static string imgMechBeltPulley1 = ImagePath + "BeltPulley1.gif";
            public static string imgMechBeltPulley2 = ImagePath + "BeltPulley2.gif";
            public static string imgMechBrake1 = ImagePath + "Brake1.gif";
            public static string imgMechBrake2 = ImagePath + "Brake2.gif";
            public static string imgMechChainSprocket1 = ImagePath + "ChainSprocket1.gif";
            public static string imgMechChainSprocket2 = ImagePath + "ChainSprocket2.gif";
            public static string imgMechConveyor1 = ImagePath + "Conveyor1.gif";
            public static string imgMechConveyor2 = ImagePath + "Conveyor2.gif";
            public static string imgMechCoupling1 = ImagePath + "Coupling1.gif";
            public static string imgMechCoupling2 = ImagePath + "Coupling2.gif";
            public static string imgMechDisk1 = ImagePath + "Disk1.gif";
            public static string imgMechDisk2 = ImagePath + "Disk2.gif";
            public static string imgMechDiskWithPart1 = ImagePath + "DiskWithPart1.gif";
            public static string imgMechDiskWithPart2 = ImagePath + "DiskWithPart2.gif";
            public static string imgMechGearbox1 = ImagePath + "Gearbox1.gif";
            public static string imgMechGearbox2 = ImagePath + "Gearbox2.gif";
            public static string imgMechGears1 = ImagePath + "Gears1.gif";
            public static string imgMechGears2 = ImagePath + "Gears2.gif";
            public static string imgMechGeneric1 = ImagePath + "Generic1.gif";
            public static string imgMechGeneric2 = ImagePath + "Generic2.gif";
            public static string imgMechLeadscrew1 = ImagePath + "Leadscrew1.gif";
            public static string imgMechLeadscrew2 = ImagePath + "Leadscrew2.gif";
            public static string imgMechLinearActuator1 = ImagePath + "LinearActuator1.gif";
            public static string imgMechLinearActuator2 = ImagePath + "LinearActuator2.gif";
            public static string imgMechNipRoll1 = ImagePath + "NipRoll1.gif";
            public static string imgMechNipRoll2 = ImagePath + "NipRoll2.gif";
            public static string imgMechRAServoReducer1 = ImagePath + "RAServoReducer1.gif";
            public static string imgMechRAServoReducer2 = ImagePath + "RAServoReducer2.gif";
            public static string imgMechRackPinion1 = ImagePath + "RackPinion1.gif";
            public static string imgMechRackPinion2 = ImagePath + "RackPinion2.gif";
            public static string imgMechRightAngleGearbox1 = ImagePath + "RightAngleGearbox1.gif";
            public static string imgMechRightAngleGearbox2 = ImagePath + "RightAngleGearbox2.gif";
            public static string imgMechRotaryTable1 = ImagePath + "RotaryTable1.gif";
            public static string imgMechRotaryTable2 = ImagePath + "RotaryTable2.gif";
            public static string imgMechServoReducer1 = ImagePath + "ServoReducer1.gif";
            public static string imgMechServoReducer2 = ImagePath + "ServoReducer2.gif";
            public static string imgMechTurnTable1 = ImagePath + "TurnTable1.gif";
            public static string imgMechTurnTable2 = ImagePath + "TurnTable2.gif";
            public static string imgMechWinderCenter1 = ImagePath + "WinderCenter1.gif";
            public static string imgMechWinderCenter2 = ImagePath + "WinderCenter2.gif";
            public static string imgMechWinderSurface = ImagePath + "WinderSurface.gif";
            public static string imgRotaryMotor1 = ImagePath + "RotaryMotor1.gif";
            public static string imgRotaryMotor2 = ImagePath + "RotaryMotor2.gif";
        }

        private MenuStrip menuStrip;
        /// <summary>
        /// The constructor reads this from the ini file, and the close handler writes it back.
        /// </summary>
        private int nDatabaseAccess = 0;

        public MDIMain()
        {
            Globals.pMDIMain = this;
            // CreateDirectory does nothing when the folder already exists. The folder must exist
            // before the ini file is read and later written in it.
            Directory.CreateDirectory(Globals.AppDocPath);

            InitializeComponent();
            pIcon = Icon;

            // Opening and loading the unit tables share one try block. An exception from either
            // shows the open error. A false result from the table load shows only its own message,
            // and the program keeps running in both cases.
            try
            {
                Globals.pDBConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Globals.sDatabaseFile);
                Globals.pDBConnection.Open();
                if (!ClassDBControl.bFctLoadTables(Globals.pDBConnection))
                    MessageBox.Show("The unit tables of the motor database could not be read.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to open the motor database " + Globals.sDatabaseFile + ".\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs whether or not the database opened, so the user level and the database access
            // setting are loaded either way.
            ClassSessionFile.bFctReadIniFile(Globals.AppDocPath + ClassSessionFile.sIniFile, ref Globals.nUserLevel, ref nDatabaseAccess);
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();

            ToolStripMenuItem menuFile = new ToolStripMenuItem("&File");
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&New", null, menuNew_Click, Keys.Control | Keys.N));
            ToolStripMenuItem menuTemplate = new ToolStripMenuItem("New from &Template");
            string[] sApplications = { "Belt / Pulley", "Conveyor", "Disk", "Leadscrew", "Rotary Table", "Rack and Pinion" };
            string[] sVariants = { "Direct Drive", "With Coupling", "With Gearbox", "With Coupling and Gearbox" };
            for (int i = 0; i < sApplications.Length; i++)
            {
                ToolStripMenuItem menuApp = new ToolStripMenuItem(sApplications[i]);
                // The tag numbers the template: application i + 1, variant j.
                for (int j = 0; j < sVariants.Length; j++)
                    menuApp.DropDownItems.Add(sVariants[j], null, menuTemplate_Click).Tag = i * 4 + j;
                menuTemplate.DropDownItems.Add(menuApp);
            }
            menuFile.DropDownItems.Add(menuTemplate);
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&Open...", null, menuOpen_Click, Keys.Control | Keys.O));
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&Save", null, menuSave_Click, Keys.Control | Keys.S));
            menuFile.DropDownItems.Add(new ToolStripMenuItem("Save &As...", null, menuSaveAs_Click));
            menuFile.DropDownItems.Add(new ToolStripMenuItem("Save A&ll", null, menuSaveAll_Click));
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add(new ToolStripMenuItem("&Print...", null, menuPrint_Click, Keys.Control | Keys.P));
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, menuExit_Click));

            ToolStripMenuItem menuOptions = new ToolStripMenuItem("&Options");
            menuOptions.DropDownItems.Add(new ToolStripMenuItem("&Preferences...", null, menuPreferences_Click));
            menuOptions.DropDownItems.Add(new ToolStripMenuItem("Motor &Database...", null, menuDatabase_Click));

            ToolStripMenuItem menuWindow = new ToolStripMenuItem("&Window");

            menuStrip.Items.AddRange(new ToolStripItem[] { menuFile, menuOptions, menuWindow });
            menuStrip.MdiWindowListItem = menuWindow;

            MainMenuStrip = menuStrip;
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            Text = ClassTextResources.AppName;
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterScreen;
            FormClosed += MDIMain_FormClosed;
        }

        private void MDIMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClassSessionFile.bFctWriteIniFile(Globals.AppDocPath + ClassSessionFile.sIniFile, Globals.nUserLevel, nDatabaseAccess);
            // The null check covers a connection object that was never created. Calling Close on a
            // connection that never opened raises no error.
            if (Globals.pDBConnection != null)
                Globals.pDBConnection.Close();
        }

        private void menuNew_Click(object sender, EventArgs e)
        {
            // Application 0 with neither coupling nor gearbox is the plain report; the template
            // items number their applications from 1.
            pFctNewReport(0, false, false);
        }

        private void menuTemplate_Click(object sender, EventArgs e)
        {
            int nTemplate = (int)((ToolStripItem)sender).Tag;
            // Decodes the tag set in InitializeComponent. tag / 4 + 1 is the application, an odd
            // tag means a coupling, and a remainder of 2 or 3 modulo 4 means a gearbox. Conveyor
            // With Gearbox has tag 1 * 4 + 2 = 6, which gives application 2; 6 % 2 = 0, so no
            // coupling, and 6 % 4 = 2, so a gearbox.
            pFctNewReport(nTemplate / 4 + 1, nTemplate % 2 == 1, nTemplate % 4 >= 2);
        }

        private void menuPrint_Click(object sender, EventArgs e)
        {
            // Print, Save and Save As act on the active child only when it is a report; any other
            // child is ignored.
            if (ActiveMdiChild is formReport)
                ((formReport)ActiveMdiChild).SubPrintReport();
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuPreferences_Click(object sender, EventArgs e)
        {
            new formPreferences(this, Globals.nUserLevel).ShowDialog(this);
        }

        private void menuDatabase_Click(object sender, EventArgs e)
        {
            new formDatabaseEditor(Globals.pDBConnection).ShowDialog(this);
        }

        public formReport pFctNewReport(int nApp, bool bCoupling, bool bGearbox)
        {
            formReport pReport = new formReport(nApp, bCoupling, bGearbox);
            pReport.MdiParent = this;
            pReport.Show();
            return pReport;
        }

        public formReport pFctOpenReport(string sFilename)
        {
            ClassSessionFile.Axis pApp = new ClassSessionFile.Axis();
            ClassVSCore.SubResetApplication(ref pApp);
            try
            {
                // A false result is turned into an exception so that both kinds of failure reach
                // the single message below. No window is then made, and the caller gets null.
                if (!ClassSessionFile.bFctReadSessionFile(sFilename, ref pApp))
                    throw new FileNotFoundException(sFilename);
            }
            catch (Exception e)
            {
                MessageBox.Show("Unable to open application file " + sFilename + ".\n" + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // This report is built without the template arguments. It receives the read axis and
            // the file name before Show.
            formReport pReport = new formReport();
            pReport.MdiParent = this;
            pReport.SubSetAppAndFileName(sFilename, pApp);
            pReport.Show();
            return pReport;
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialogOpen = new OpenFileDialog();
            dialogOpen.InitialDirectory = Globals.AppDocPath;
            dialogOpen.Filter = "Application files (*.mdd)|*.mdd";
            // The returned report is not needed here, because a failed open has already shown its
            // message.
            if (dialogOpen.ShowDialog(this) == DialogResult.OK)
                pFctOpenReport(dialogOpen.FileName);
        }

        private void menuSave_Click(object sender, EventArgs e)
        {
            if (ActiveMdiChild is formReport)
                SubSaveReport((formReport)ActiveMdiChild);
        }

        /// <summary>
        /// Saves under the report's name (asking for one when it has none); a saved axis becomes
        /// the report's baseline.
        /// </summary>
        private void SubSaveReport(formReport pReport)
        {
            pReport.SubMDIMainRequestSaveAll();
            // Only a report that ends up with a file name after the request takes its axis as the
            // baseline. With an empty name, the report keeps its old baseline.
            if (pReport.sAppFilename.Length > 0)
                pReport.SubUpdateApplication();
        }

        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            formReport pReport = ActiveMdiChild as formReport;
            if (pReport == null) return;
            bool bCancel = false;
            // The report's own save request gets an empty first argument and the report's axis. If
            // bCancel comes back true, both the rename and the baseline update are skipped.
            string sFilename = pReport.sFctReportFormSaveRequest("", pReport.pApp, ref bCancel);
            if (!bCancel)
            {
                pReport.SubSetNewFilename(sFilename);
                pReport.SubUpdateApplication();
            }
        }

        private void menuSaveAll_Click(object sender, EventArgs e)
        {
            // MdiChildren returns a new array on each call, so the loop works on a fixed list even
            // if a save changes the open children.
            Form[] pForms = MdiChildren;
            for (int i = 0; i < pForms.Length; i++)
                if (pForms[i] is formReport) SubSaveReport((formReport)pForms[i]);
        }

        /// <summary>
        /// Called after the unit selection changed: every open report converts its axis.
        /// </summary>
        public void SubUpdateFormSettings()
        {
            Form[] pForms = MdiChildren;
            for (int i = 0; i < pForms.Length; i++)
                if (pForms[i] is formReport) ((formReport)pForms[i]).SubChangeUnits();
        }

        public void SubUpdateAllOpenReportFormsLevel(int nLevel)
        {
            // The global is set before the open reports are told, so Globals already holds the new
            // level while each report changes.
            Globals.nUserLevel = nLevel;
            Form[] pForms = MdiChildren;
            for (int i = 0; i < pForms.Length; i++)
                if (pForms[i] is formReport) ((formReport)pForms[i]).SubChangeLevel(nLevel);
        }
    }
}
