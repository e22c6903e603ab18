using System;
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

        public class Globals
        {
            public static MDIMain pMDIMain;
            public static int nUserLevel = 0;
            public static string AppPath = AppDomain.CurrentDomain.BaseDirectory;
            public static string AppDocPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Motor Sizing") + Path.DirectorySeparatorChar;
            public static string HTMLPath = Path.Combine(AppPath, "Html") + Path.DirectorySeparatorChar;
            public static string ImagePath = Path.Combine(AppPath, "Images") + Path.DirectorySeparatorChar;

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
        private ToolStripMenuItem menuFile;

        public MDIMain()
        {
            Globals.pMDIMain = this;
            Directory.CreateDirectory(Globals.AppDocPath);

            InitializeComponent();
            pIcon = Icon;
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            menuFile = new ToolStripMenuItem("&File");
            menuFile.DropDownItems.Add(new ToolStripMenuItem("E&xit", null, (s, e) => Close()));
            menuStrip.Items.Add(menuFile);

            MainMenuStrip = menuStrip;
            Controls.Add(menuStrip);
            IsMdiContainer = true;
            Text = ClassTextResources.AppName;
            Size = new Size(1024, 768);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
