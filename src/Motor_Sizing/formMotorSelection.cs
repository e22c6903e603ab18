/*
 * Lists the database motors next to the axis's motor requirements and lets the user pick one for
 * the axis. On load, the dialog computes the requirements from its own copy of the axis. It then
 * converts each database row to display units and compares it with those requirements. Selecting a
 * row enables OK; OK or a double-click writes the motor into the copy and passes it to the calling
 * report. Each list row keeps its index into pMotorList, so the list and the array must stay
 * aligned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Motor_Sizing
{
    /// <summary>
    /// Shows the motor requirements of the axis and the motors of the database, each with the
    /// result of its comparison against those requirements. OK puts the chosen motor into the axis
    /// and hands the axis back through formCalling.SubSubmitApp; Cancel discards everything.
    /// </summary>
    public class formMotorSelection : Form
    {
        /// <summary>
        /// Working copy of the axis. It only reaches the report through SubSubmitApp on OK.
        /// </summary>
        private ClassSessionFile.Axis pApp;
        private formReport formCalling = null;
        /// <summary>
        /// Starts as an empty array rather than null; Load replaces it, and each list row's Tag
        /// indexes into it.
        /// </summary>
        private ClassDBMotors.MotorResult[] pMotorList = new ClassDBMotors.MotorResult[0];

        private GroupBox groupRequirements;
        private Label labelRequirements;
        private ListView listMotors;
        private Button buttonOkay;
        private Button buttonCancel;

        public formMotorSelection(formReport callingForm, ref ClassSessionFile.Axis pUserApp)
        {
            formCalling = callingForm;

            ClassVSCore.SubResetApplication(ref pApp);
            ClassVSCore.SubCopyAxis(pUserApp, ref pApp);

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            groupRequirements = new GroupBox();
            labelRequirements = new Label();
            listMotors = new ListView();
            buttonOkay = new Button();
            buttonCancel = new Button();

            labelRequirements.Location = new Point(10, 18);
            labelRequirements.Size = new Size(740, 70);

            groupRequirements.Text = "Motor Requirements";
            groupRequirements.Location = new Point(12, 8);
            groupRequirements.Size = new Size(760, 96);
            groupRequirements.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupRequirements.Controls.Add(labelRequirements);

            listMotors.View = View.Details;
            listMotors.FullRowSelect = true;
            listMotors.MultiSelect = false;
            listMotors.HideSelection = false;
            listMotors.Location = new Point(12, 112);
            listMotors.Size = new Size(760, 300);
            listMotors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            string[] sColumns = { "Manufacturer", "Family", "Product Key", "Drive", "Speed", "Rated Torque", "Max Torque", "Inertia" };
            for (int i = 0; i < sColumns.Length; i++)
                listMotors.Columns.Add(sColumns[i], 85);
            listMotors.Columns.Add("Result", 300);
            listMotors.SelectedIndexChanged += new EventHandler(listMotors_SelectedIndexChanged);
            listMotors.DoubleClick += new EventHandler(buttonOkay_Click);

            buttonOkay.Text = "OK";
            buttonOkay.Enabled = false;
            buttonOkay.Location = new Point(616, 424);
            buttonOkay.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOkay.Click += new EventHandler(buttonOkay_Click);

            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(697, 424);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;

            // Set before the anchored controls are added, so they keep their places.
            ClientSize = new Size(784, 459);
            Controls.Add(groupRequirements);
            Controls.Add(listMotors);
            Controls.Add(buttonOkay);
            Controls.Add(buttonCancel);
            CancelButton = buttonCancel;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Motor Selection";
            Load += new EventHandler(formMotorSelection_Load);
        }

        private void formMotorSelection_Load(object sender, EventArgs e)
        {
            double[] dMotorReq = new double[5];
            ClassSessionFile.MotorData pMotorData;
            int nResult;

            // Requirements at the motor shaft without a motor inertia, in basic units: speed,
            // inertia, RMS torque, peak torque.
            ClassVSCore.SubCalculateAxis(ref pApp);
            ClassVSCore.SubCalculateRMSAndPeakTorque(ref pApp, false);
            ClassVSCore.SubGetAllMotorRequirements(pApp, ref dMotorReq, false);

            // dMotorReq holds speed at 0, inertia at 1, RMS torque at 2 and peak torque at 3.
            // Velocity is looked up with class "NA" because rotary units are shared by both
            // systems, and the other three use the current system's class.
            labelRequirements.Text = "Max. Velocity: " + sFctGetRequirementText(dMotorReq[0], ClassVSConst.gCUnitIDRotaryVelocity, "NA") + "\n"
                + "RMS Torque: " + sFctGetRequirementText(dMotorReq[2], ClassVSConst.gCUnitIDTorque, ClassVSCore.sFctGetUnitClass()) + "\n"
                + "Peak Torque: " + sFctGetRequirementText(dMotorReq[3], ClassVSConst.gCUnitIDTorque, ClassVSCore.sFctGetUnitClass()) + "\n"
                + "Load Inertia: " + sFctGetRequirementText(dMotorReq[1], ClassVSConst.gCUnitIDInertia, ClassVSCore.sFctGetUnitClass());

            // Read once per load; the loop below builds exactly one list row per entry.
            pMotorList = ClassDBMotors.pFctGetMotorList(MDIMain.Globals.pDBConnection);

            // BeginUpdate and EndUpdate keep the list from repainting after every added row.
            listMotors.BeginUpdate();

            for (int i = 0; i < pMotorList.Length; i++)
            {
                // The columns and the comparison both use this converted copy, so they show the
                // same values.
                pMotorData = pFctGetMotorData(pMotorList[i]);

                // All checks (torque band, speed, inertia ratio) against the requirements without
                // motor inertia.
                nResult = ClassVSCore.nFctCompareMotorData(pApp, pMotorData, ClassVSConst.gCCmpMotorAllData, false);

                ListViewItem pItem = new ListViewItem(new string[] { pMotorList[i].sManufacturer, pMotorList[i].sProductFamily, pMotorList[i].sProductKey, pMotorList[i].sDrive,
                    sFctGetDataText(pMotorData.pData[ClassVSConst.gCMotorDataVelocity]),
                    sFctGetDataText(pMotorData.pData[ClassVSConst.gCMotorDataNominalTorque]),
                    sFctGetDataText(pMotorData.pData[ClassVSConst.gCMotorDataPeakTorque]),
                    sFctGetDataText(pMotorData.pData[ClassVSConst.gCMotorDataInertia]),
                    ClassVSCore.sFctGetResultText(nResult, ClassTextResources.ResultOkay) });

                // The row's index into pMotorList, read back in buttonOkay_Click.
                pItem.Tag = i;

                // Only a result of 0 is drawn in dark green; every other result keeps the default
                // color.
                if (nResult == 0)
                    pItem.ForeColor = Color.DarkGreen;

                listMotors.Items.Add(pItem);
            }

            listMotors.EndUpdate();
        }

        private void listMotors_SelectedIndexChanged(object sender, EventArgs e)
        {
            // OK is enabled only while a row is selected, because MultiSelect is off.
            buttonOkay.Enabled = (listMotors.SelectedItems.Count > 0);
        }

        private void buttonOkay_Click(object sender, EventArgs e)
        {
            // The double-click handler also leads here, and it can run with no row selected.
            if (listMotors.SelectedItems.Count == 0)
                return;

            ClassDBMotors.MotorResult pResult = pMotorList[(int)listMotors.SelectedItems[0].Tag];

            // The motor data goes into pApp first, and then the updated axis is handed to the
            // report. Motor type and supply voltage are passed on their own from the database row.
            ClassVSCore.SubUpdateMotorDataToMemory(ref pApp, pResult);
            formCalling.SubSubmitApp(pApp, pResult.nMotorType, pResult.dSupplyVoltage);

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The motor data of a database row in the display units, built as SubUpdateMotorDataToMemory
        /// builds it: the default units SubInitializeMotor sets up, each value the basic value
        /// divided by its unit's factor to basic.
        /// </summary>
        private ClassSessionFile.MotorData pFctGetMotorData(ClassDBMotors.MotorResult pMotorResult)
        {
            ClassSessionFile.MotorData pMotorData = new ClassSessionFile.MotorData();
            double[] dValues;

            // Sets up the default units and their factors, which the division below relies on.
            ClassVSCore.SubInitializeMotor(ref pMotorData, pMotorResult.nMotorType);

            pMotorData.sManufacturer = pMotorResult.sManufacturer;
            pMotorData.sProductFamily = pMotorResult.sProductFamily;
            pMotorData.sProductKey = pMotorResult.sProductKey;
            pMotorData.sDrive = pMotorResult.sDrive;

            // In gCMotorData* order.
            dValues = new double[] { pMotorResult.dSpeed, pMotorResult.dRatedTorque, pMotorResult.dMaxTorque, pMotorResult.dInertia,
                                     pMotorResult.dKt, pMotorResult.dWeight, pMotorResult.dGearRatio, pMotorResult.dGearInertia };

            // Assumes pData has at least eight entries in the same order as dValues. For example,
            // a basic value of 10 with a factor of 2 is stored as 5.
            for (int i = 0; i < dValues.Length; i++)
                pMotorData.pData[i].dData = dValues[i] / pMotorData.pData[i].dFactor;

            return pMotorData;
        }

        /// <summary>
        /// A basic-unit value in the current default unit of its type, with the unit text.
        /// </summary>
        private string sFctGetRequirementText(double dValue, int nUnitType, string sClass)
        {
            int nIndex, nUnit;

            nIndex = ClassDBControl.nFctGetDefaultIndex(nUnitType);
            // The default index is resolved to a unit ID for the class, and that unit's factor to
            // basic divides the value; for example, 2 with a factor of 0.5 shows as 4.
            nUnit = ClassDBControl.nFctGetDefaultUnitID(nUnitType, ref nIndex, sClass);

            return ClassGlobal.sFctFormatSingle(dValue / ClassDBControl.dFctGetFactorToBasicUnit(nUnitType, nUnit)) + " " + ClassDBControl.sFctGetUnitText(nUnit);
        }

        private string sFctGetDataText(ClassSessionFile.DataType pData)
        {
            return ClassGlobal.sFctFormatSingle(pData.dData) + " " + pData.sUnitText;
        }
    }
}
