/*
 * Builds a modal window that lists the motor database, one row per motor and drive in the order
 * pFctGetMotorList returns them. It uses the connection the caller passes in, which must already
 * be open. The Import button opens the import dialog on the same connection, with this window as
 * the owner that receives the refresh call.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Motor_Sizing
{
    /// <summary>
    /// Lists the motors of the motor database and opens the CSV import, which calls SubUpdateScreen
    /// when it has written its rows.
    /// </summary>
    public class formDatabaseEditor : Form
    {
        private OleDbConnection myAccessConnection;
        private ListView listMotors;
        private Button buttonImport;
        private Button buttonClose;

        public formDatabaseEditor(OleDbConnection connection)
        {
            myAccessConnection = connection;
            InitializeComponent();
            SubUpdateScreen();
        }

        private void InitializeComponent()
        {
            listMotors = new ListView();
            buttonImport = new Button();
            buttonClose = new Button();

            listMotors.View = View.Details;
            listMotors.FullRowSelect = true;
            listMotors.Location = new Point(12, 12);
            listMotors.Size = new Size(760, 380);
            listMotors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            string[] sColumns = { "Manufacturer", "Family", "Product Key", "Drive", "Speed [rpm]", "Rated Torque [N*m]", "Max Torque [N*m]" };
            for (int i = 0; i < sColumns.Length; i++)
                listMotors.Columns.Add(sColumns[i], 105);

            buttonImport.Text = "Import...";
            buttonImport.Location = new Point(12, 404);
            buttonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonImport.Click += new EventHandler(buttonImport_Click);

            buttonClose.Text = "Close";
            buttonClose.Location = new Point(697, 404);
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;

            // Set before the anchored controls are added, so they keep their places.
            ClientSize = new Size(784, 439);
            Controls.Add(listMotors);
            Controls.Add(buttonImport);
            Controls.Add(buttonClose);
            CancelButton = buttonClose;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Motor Database";
        }

        /// <summary>
        /// Reloads the motor list from the database.
        /// </summary>
        public void SubUpdateScreen()
        {
            // The list is cleared first, so each refresh replaces the rows instead of appending to
            // them.
            listMotors.Items.Clear();
            ClassDBMotors.MotorResult[] pMotors = ClassDBMotors.pFctGetMotorList(myAccessConnection);
            for (int i = 0; i < pMotors.Length; i++)
            {
                ClassDBMotors.MotorResult pMotor = pMotors[i];
                // Speed arrives in rev/s and is multiplied by 60 for the rpm column, so 50 rev/s
                // shows as 3000. The torques are already in N*m.
                listMotors.Items.Add(new ListViewItem(new string[] { pMotor.sManufacturer, pMotor.sProductFamily, pMotor.sProductKey, pMotor.sDrive,
                    ClassGlobal.sFctFormatSingle(pMotor.dSpeed * 60), ClassGlobal.sFctFormatSingle(pMotor.dRatedTorque), ClassGlobal.sFctFormatSingle(pMotor.dMaxTorque) }));
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            new formImport(myAccessConnection, this).ShowDialog(this);
        }
    }
}
