/*
 * Tests make report windows through the main window started in US standard units, and judge them
 * by AppReportProcessed.html, which each rebuild writes into the document folder. Each creation,
 * save, open or level change runs under pFctCloseModals, and an empty message list means no dialog
 * came up. Save and open are checked as a round trip: the reopened axis must compare equal and
 * give the same report text. nFctSetTenInches marks an axis as changed, so closing asks to save,
 * and gives the index of the value it set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The report windows as the main window makes them: a template axis gets its report, save and
/// open give the same axis and report, the setup's unit menu and the report's level combo rebuild
/// the report, and a malformed application file is reported without a window.
/// </summary>
public class ReportJobTests : IDisposable
{
    private readonly MDIMain pMain;
    private readonly string sDir;

    public ReportJobTests()
    {
        pMain = TestSupport.pFctStartMain(ClassVSConst.gCUnitUSStandard, 0);
        sDir = MDIMain.Globals.AppDocPath;
    }

    public void Dispose()
    {
        // A changed report asks to save on closing: answered No.
        TestSupport.SubCloseMain(pMain);
    }

    /// <summary>
    /// Every rebuild rewrites this one file, so it always holds the report built last, whichever
    /// window built it.
    /// </summary>
    private string sFctReport()
    {
        return File.ReadAllText(MDIMain.Globals.AppDocPath + "AppReportProcessed.html");
    }

    private formReport pFctNewReport(int nApp, bool bCoupling, bool bGearbox)
    {
        formReport f = null;
        // Template nApp with optional coupling and gearbox; the report must be built without any
        // message.
        Assert.Empty(TestSupport.pFctCloseModals(() => f = pMain.pFctNewReport(nApp, bCoupling, bGearbox)));
        return f;
    }

    [Fact]
    public void NewFromTemplateWritesTheReportWithItsMechanisms()
    {
        formReport f = pFctNewReport(4, true, true);

        Assert.Same(pMain, f.MdiParent);
        // Template 4 with coupling and gearbox gives three mechanisms: gearbox, coupling and
        // leadscrew, all named in the report.
        Assert.Equal(3, f.pApp.nNumberOfMechanisms);
        string sReport = sFctReport();
        Assert.DoesNotContain("__", sReport);
        foreach (string sMech in new[] { ">Gearbox<", ">Coupling<", ">Leadscrew<", "Leadscrew2.gif", "Load Type: Weight Only", "Quick Setup: Triangular", "Segment No. 2" })
            Assert.Contains(sMech, sReport);
        // The velocity graph image is written to the same folder as the report.
        Assert.True(File.Exists(MDIMain.Globals.AppDocPath + "VelocityGraph.jpg"));
    }

    [Fact]
    public void SaveThenOpenGivesTheSameAxisAndReport()
    {
        string sFile = Path.Combine(sDir, "Axis1.mdd");
        formReport f = pFctNewReport(1, true, false);
        // With a path already set, Save All writes the file without asking for a name, as the
        // empty message list shows.
        f.SubSetNewFilename(sFile);
        Assert.Empty(TestSupport.pFctCloseModals(() => TestSupport.Click(pMain, "menuSaveAll_Click")));
        string sSaved = sFctReport();

        formReport g = null;
        Assert.Empty(TestSupport.pFctCloseModals(() => g = pMain.pFctOpenReport(sFile)));

        // The window title is the file name without its extension.
        Assert.Equal("Axis1", g.Text);
        Assert.Equal(sFile, g.sAppFilename);
        Assert.True(ClassVSCore.bFctCompareAxis(f.pApp, g.pApp));
        // The reopened axis rebuilds a report with the same text as the one saved.
        Assert.Equal(sSaved, sFctReport());
    }

    [Fact]
    public void ClosingWithASaveThatFailsKeepsTheWindowOpen()
    {
        formReport f = pFctNewReport(4, false, false);
        // The folder "missing" is never created under sDir, so saving to this path fails.
        f.SubSetNewFilename(Path.Combine(sDir, "missing", "Axis1.mdd"));
        // Changing a value marks the axis as changed, so closing asks whether to save.
        TestSupport.nFctSetTenInches(f);

        // Yes to saving the changed axis; its folder does not exist
        List<string> pMessages = TestSupport.pFctCloseModals(() => f.Close(), d => d.DialogResult = DialogResult.Yes);

        // The first message is the save question, answered Yes; the second is the failure, and the
        // close is cancelled so the window stays a child.
        Assert.Equal(2, pMessages.Count);
        Assert.Contains("Unable to save application file.", pMessages[1]);
        Assert.Contains(f, pMain.MdiChildren);
    }

    [Fact]
    public void SetupUnitMenuConvertsTheReportedValues()
    {
        formReport f = pFctNewReport(4, false, false);
        // j is the index in the first mechanism's data that now holds 10 inches, shown as
        // "<td>10<br />".
        int j = TestSupport.nFctSetTenInches(f);
        ClassSessionFile.Axis pApp = f.pApp;
        Assert.Contains("<td>10<br />", sFctReport());

        formApplicationSetup pSetup = new formApplicationSetup(f, ref pApp);
        pSetup.Show();
        // The metric menu converts the axis in place: 10 in times 25.4 mm/in gives the 254 mm
        // checked below.
        Assert.Empty(TestSupport.pFctCloseModals(() => TestSupport.Click(pSetup, "metricToolStripMenuItem_Click")));
        // Cancel follows the unit change, yet the report's axis and report still show 254 mm.
        TestSupport.Click(pSetup, "buttonCancel_Click");

        Assert.Equal(254, f.pApp.pMechData[0].pData[j].dData, 6);
        Assert.Contains("<td>254<br />", sFctReport());
        Assert.Contains("<td>mm<br />", sFctReport());
    }

    [Fact]
    public void LevelComboAddsTheAdvancedData()
    {
        // Template 6 with a gearbox, at level 0, has no torque graph in its report.
        formReport f = pFctNewReport(6, false, true);
        Assert.DoesNotContain("GraphTorque.jpg", sFctReport());

        ToolStripComboBox pLevel = TestSupport.Get<ToolStripComboBox>(f, "comboBoxReportLevel");
        // Setting SelectedIndex fires the combo's handler, which rebuilds the report at level 1
        // with the torque graph and system torque.
        Assert.Empty(TestSupport.pFctCloseModals(() => pLevel.SelectedIndex = 1));

        Assert.Equal(1, f.mnReportLevel);
        string sReport = sFctReport();
        Assert.Contains("GraphTorque.jpg", sReport);
        Assert.Contains("System (Total) Torque", sReport);
        Assert.True(File.Exists(MDIMain.Globals.AppDocPath + "GraphTorque.jpg"));
    }

    [Fact]
    public void HandEnteredProfileSurvivesTheReportAndShowsItsCalculatedValues()
    {
        // v0, v1, t, a, s (gCMG order) in rpm, s, rpm/s, rev: 0 to 600 rpm in 0.5 s, 600 rpm for
        // 1 s, -2400 rpm/s for 0.25 s, 0.5 s dwell; the template's quick setup stays valid.
        double[,] dHand = { { 0, 600, 0.5, 0, 0 }, { 600, 600, 1, 0, 0 }, { 600, 0, 0.25, -2400, 0 }, { 0, 0, 0.5, 0, 0 } };
        formReport f = pFctNewReport(4, false, false);
        ClassSessionFile.Axis pApp = f.pApp;
        // Every segment of the axis is written; segments after the fourth are set to zero.
        for (int i = 0; i < pApp.nNumberOfMotionSegments; i++)
            for (int k = 0; k < 5; k++)
                ClassVSCore.SubUpdateSpecifiedVelProfileData(ref pApp, i, k, i < 4 ? dHand[i, k] : 0);

        // The report takes the edited axis, then every open report is rebuilt at level 1, where
        // calculated values are shown.
        f.SubSubmitApp(pApp);
        Assert.Empty(TestSupport.pFctCloseModals(() => pMain.SubUpdateAllOpenReportFormsLevel(1)));

        Assert.True(ClassVSCore.bFctCompareAxis(pApp, f.pApp));
        // Segment 1, worked: 600 rpm over 0.5 s gives 1200 rpm/s; an average of 300 rpm (5 rev/s)
        // for 0.5 s gives 2.5 rev.
        Assert.Contains("<td>0<br />600<br />1200<br />0.5<br />2.5<br /></td>", sFctReport());
        Assert.Contains("<td>rpm<br />rpm<br />rpm/s<br />s<br />rev<br /></td>", sFctReport());
    }

    [Fact]
    public void MalformedFileIsReportedAndOpensNoWindow()
    {
        string sFile = Path.Combine(sDir, "Bad.mdd");
        // "abc" cannot be read as a mechanism count, so opening returns null with a single message
        // and adds no child window.
        File.WriteAllText(sFile, "[AxisData]\nNumberOfMechanisms=abc\n");
        formReport f = null;

        List<string> pMessages = TestSupport.pFctCloseModals(() => f = pMain.pFctOpenReport(sFile));

        Assert.Null(f);
        Assert.Single(pMessages);
        Assert.Contains("Unable to open application file", pMessages[0]);
        Assert.Empty(pMain.MdiChildren);
    }
}
