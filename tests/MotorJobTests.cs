using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The motor database editor and its CSV import, and the motor selection of a report, as the main
/// window opens them: imported motors, drives and performance points reach the database, files
/// without records or with a bad field are refused, and a chosen motor goes into the report.
/// </summary>
public class MotorJobTests : IDisposable
{
    private const string sMotorHeader = "Manufacturer,Motor Type,Product Label,Product Family,Rated Speed [rpm],Rated Torque,Peak Torque,Torque Unit ID,Rotor Inertia,Inertia Unit ID,Standard Drive,Drive Supply Voltage [V]\r\n";

    private readonly MDIMain pMain;
    private readonly string sDir;

    public MotorJobTests()
    {
        pMain = TestSupport.pFctStartMain(1, 0);
        sDir = MDIMain.Globals.AppDocPath;
    }

    public void Dispose()
    {
        TestSupport.SubCloseMain(pMain);
    }

    private string sFctWrite(string sName, string sText)
    {
        string sFile = Path.Combine(sDir, sName);
        File.WriteAllText(sFile, sText);
        return sFile;
    }

    // A file picked for one of the three imports: the box checked, the path kept in formImport's
    // private Globals and shown in the text box, as the Select File handler leaves them.
    private static void SubPick(formImport f, string sKind, string sFile)
    {
        TestSupport.Get<CheckBox>(f, "chk" + sKind).Checked = true;
        string sField = "s" + sKind + "FilePath";
        typeof(formImport).GetNestedType("Globals", BindingFlags.NonPublic).GetField(sField).SetValue(null, sFile);
        TestSupport.Get<TextBox>(f, "txtPath" + sKind).Text = sFile;
    }

    // The editor as the Options menu opens it and its import dialog, both shown without blocking,
    // with a motor data file of the given rows picked.
    private formImport pFctOpenImport(out formDatabaseEditor pEditor, string sMotorRows)
    {
        pEditor = new formDatabaseEditor(MDIMain.Globals.pDBConnection);
        pEditor.Show();
        formImport f = new formImport(MDIMain.Globals.pDBConnection, pEditor);
        f.Show();
        SubPick(f, "MotorData", sFctWrite("motors.csv", sMotorHeader + sMotorRows));
        return f;
    }

    private static List<string> pFctImport(formImport f)
    {
        return TestSupport.pFctCloseModals(() => TestSupport.Click(f, "btnImport_Click"));
    }

    private static int nFctCount(string sTable)
    {
        return Convert.ToInt32(new OleDbCommand("SELECT COUNT(*) FROM " + sTable, MDIMain.Globals.pDBConnection).ExecuteScalar());
    }

    [Fact]
    public void ImportPutsMotorsDrivesAndPointsIntoTheDatabase()
    {
        formDatabaseEditor pEditor;
        formImport f = pFctOpenImport(out pEditor,
            "Acme Motion,11,AM-100,AM Series,3000,1.2,3.6,55,0.5,60,AD-10,230\r\n" +
            "Acme Motion,11,AM-300,AM Series,3000,250,750,80,5,60,AD-30,230\r\n");
        SubPick(f, "AddDrive", sFctWrite("drives.csv", "Manufacturer,Product Label,Drive Label,Drive Supply Voltage [V],Rated Speed [rpm],Rated Torque,Peak Torque,Torque Unit ID\r\n" +
            "Acme Motion,AM-100,AD-10,400,3000,1.3,3.9,55\r\n"));
        SubPick(f, "Performance", sFctWrite("perf.csv", "Manufacturer,Product Label,Drive Label,Drive Supply Voltage [V],Peak,Speed [rpm],Torque,Torque Unit ID\r\n" +
            "Acme Motion,AM-100,AD-10,230,0,3000,1.1,55\r\n" +
            "Acme Motion,AM-100,AD-10,230,1,3000,2.5,55\r\n" +
            "Acme Motion,AM-100,AD-99,230,1,3000,2.5,55"));

        Assert.Empty(pFctImport(f));

        Assert.True(f.IsDisposed);
        ClassDBMotors.MotorResult[] pList = ClassDBMotors.pFctGetMotorList(MDIMain.Globals.pDBConnection);
        Assert.Equal(new[] { "AM-100 AD-10 230", "AM-100 AD-10 400", "AM-300 AD-30 230" },
            Array.ConvertAll(pList, p => p.sProductKey + " " + p.sDrive + " " + p.dSupplyVoltage));
        Assert.Equal("Acme Motion", pList[0].sManufacturer);
        Assert.Equal("AM Series", pList[0].sProductFamily);
        Assert.Equal(11, pList[0].nMotorType);
        Assert.Equal(50, pList[0].dSpeed, 9);                   // 3000 rpm in rev/s
        Assert.Equal(1.2, pList[0].dRatedTorque, 9);
        Assert.Equal(3.9, pList[1].dMaxTorque, 9);              // the extra drive's torque
        Assert.Equal(0.00005, pList[0].dInertia, 12);           // 0.5 kg-cm^2 in kg*m^2
        Assert.Equal(2.5, pList[2].dRatedTorque, 9);            // 250 Ncm
        Assert.Equal(2, nFctCount("PerformancePoints"));        // the point of an unknown drive is skipped
        Assert.Equal(3, TestSupport.Get<ListView>(pEditor, "listMotors").Items.Count);

        // The same motor again, with other values: updated, not added.
        f = new formImport(MDIMain.Globals.pDBConnection, pEditor);
        f.Show();
        SubPick(f, "MotorData", sFctWrite("motors2.csv", sMotorHeader + "Acme Motion,11,AM-100,AM Series,4000,1.5,4.5,55,0.6,60,AD-10,230\r\n"));
        Assert.Empty(pFctImport(f));

        pList = ClassDBMotors.pFctGetMotorList(MDIMain.Globals.pDBConnection);
        Assert.Equal(3, pList.Length);
        Assert.Equal(2, nFctCount("Motors"));
        Assert.Equal(4000.0 / 60, pList[0].dSpeed, 9);
        Assert.Equal(1.5, pList[0].dRatedTorque, 9);
        Assert.Equal(4000.0 / 60, pList[1].dSpeed, 9);
        Assert.Equal(1.3, pList[1].dRatedTorque, 9);
        pEditor.Close();
    }

    [Fact]
    public void ImportRefusesAFileWithoutRecordsAndAFileWithABadField()
    {
        formDatabaseEditor pEditor;
        formImport f = pFctOpenImport(out pEditor, "");

        List<string> pMessages = pFctImport(f);
        Assert.Single(pMessages);
        Assert.Contains("Motor Data Import - No Records Found in File", pMessages[0]);

        SubPick(f, "MotorData", sFctWrite("bad.csv", sMotorHeader + "Acme Motion,11,AM-100,AM Series,fast,1.2,3.6,55,0.5,60,AD-10,230\r\n"));
        pMessages = pFctImport(f);
        Assert.Single(pMessages);
        Assert.Contains("Motor Data Import - Data File Structure Not Compliant With Requirements", pMessages[0]);

        Assert.True(f.Visible);
        Assert.Empty(ClassDBMotors.pFctGetMotorList(MDIMain.Globals.pDBConnection));
        Assert.Equal(0, nFctCount("Manufacturers"));
        f.Close();
        pEditor.Close();
    }

    [Fact]
    public void ChoosingAMotorPutsItAndItsComparisonIntoTheReport()
    {
        formDatabaseEditor pEditor;
        formImport f = pFctOpenImport(out pEditor,
            "Acme Motion,11,AM-050,AM Series,6000,0.1,0.3,55,0.02,60,AD-05,230\r\n" +
            "Acme Motion,11,AM-300,AM Series,3000,2.5,7.5,55,5,60,AD-30,230\r\n");
        Assert.Empty(pFctImport(f));
        pEditor.Close();

        // A disk template with its solid cylinder load given through the application setup
        // (metric: 25 mm long, 100 mm across, 7.8 g/cm^3), applied.
        formReport pReport = pMain.pFctNewReport(3, false, false);
        ClassSessionFile.Axis pSetupApp = pReport.pApp;
        formApplicationSetup pSetup = new formApplicationSetup(pReport, ref pSetupApp);
        pSetup.Show();
        C1FlexGridClassic pLoad = TestSupport.Get<C1FlexGridClassic>(pSetup, "c1flexgridLoadData");
        string[] sLoad = { "25", "100", "7.8" };
        for (int i = 0; i < sLoad.Length; i++)
        {
            pLoad.Row = i + 1;
            pLoad.set_TextMatrix(i + 1, 2, sLoad[i]);
            TestSupport.Call(pSetup, "c1flexgridLoadData_AfterEdit", pLoad, new RowColEventArgs(i + 1, 2));
        }
        TestSupport.Click(pSetup, "buttonClose_Click");

        List<string> pResults = new List<string>();
        List<string> pMessages = TestSupport.pFctCloseModals(() => TestSupport.Click(pReport, "standardDatabaseAccessToolStripMenuItem_Click"), d =>
        {
            if (!(d is formMotorSelection)) return;
            ListView pMotors = TestSupport.Get<ListView>(d, "listMotors");
            foreach (ListViewItem pItem in pMotors.Items)
                pResults.Add(pItem.SubItems[2].Text + ": " + pItem.SubItems[8].Text);
            pMotors.Items[0].Selected = true;
            TestSupport.Click(d, "buttonOkay_Click");
        });

        Assert.Equal(new[] { "Motor Selection" }, pMessages.ConvertAll(s => s.Split('\n')[0]).ToArray());
        Assert.Equal(new[] { "AM-050: The factor of load to rotor inertia is greater than 10 : 1", "AM-300: Okay" }, pResults.ToArray());
        ClassSessionFile.Axis pApp = TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp");
        Assert.Equal("AM-050", pApp.sMotorProductKey);
        string sReport = File.ReadAllText(MDIMain.Globals.AppDocPath + "AppReportProcessed.html");
        Assert.Contains("Acme Motion - AM Series", sReport);
        Assert.Contains("AM-050", sReport);
        Assert.Contains("AD-05 @230V", sReport);
        // The report compares without the inertia check: the 0.3 Nm peak is short of the need.
        Assert.Contains("<span class=\"Warning\">Selected motor does not meet the max. (intermittend) torque requirements.</span>", sReport);

        // The advanced report's system data: total inertia 19.151 kg-cm^2 of the load plus the
        // 0.02 of the rotor.
        Assert.Empty(TestSupport.pFctCloseModals(() => pMain.SubUpdateAllOpenReportFormsLevel(1)));
        sReport = File.ReadAllText(MDIMain.Globals.AppDocPath + "AppReportProcessed.html");
        Assert.Contains("<br />19.171<br /></td><td>Nm<br />Nm<br />kg-cm^2<br />", sReport);
    }
}
