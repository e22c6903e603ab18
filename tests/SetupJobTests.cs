/*
 * Tests open formApplicationSetup and formMotionProfile on a report's axis, call their private
 * handlers by name, and then read the report's pApp and the processed HTML. SubEnter stands in for
 * typing into a grid: it sets the current row, writes the cell and calls that grid's AfterEdit
 * handler with the same row and column. Closing a dialog after edits hands the axis to the report,
 * which rebuilds its HTML. Refused actions are checked by their single message and by the axis or
 * grid cell keeping its earlier value. The main window starts with a second argument of 1, and
 * Dispose sets the global user level back to 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The application setup and the motion profile as the report's toolbar opens them: Apply hands the
/// edited axis to the report; the refused actions show their messages and leave the axis as it was.
/// </summary>
public class SetupJobTests : IDisposable
{
    private readonly MDIMain pMain;

    public SetupJobTests()
    {
        pMain = TestSupport.pFctStartMain(1, 1);
    }

    public void Dispose()
    {
        TestSupport.SubCloseMain(pMain);
        // The user level is a global shared by all tests, so it is put back to 0 after the main
        // window closes.
        MDIMain.Globals.nUserLevel = 0;
    }

    private static string sFctReport()
    {
        return File.ReadAllText(MDIMain.Globals.AppDocPath + "AppReportProcessed.html");
    }

    // The dialogs as formReport opens them, shown without blocking.
    private static formApplicationSetup pFctOpenSetup(formReport pReport)
    {
        // The axis is read from the report's private pApp field and passed by ref to the dialog's
        // constructor.
        ClassSessionFile.Axis pApp = TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp");
        formApplicationSetup f = new formApplicationSetup(pReport, ref pApp);
        f.Show();
        return f;
    }

    private static formMotionProfile pFctOpenProfile(formReport pReport)
    {
        ClassSessionFile.Axis pApp = TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp");
        formMotionProfile f = new formMotionProfile(pReport, ref pApp);
        f.Show();
        return f;
    }

    // A value typed into the grid's value column, committed as the grid commits an edit.
    private static void SubEnter(object f, string sGrid, int nRow, int nCol, string sValue)
    {
        C1FlexGridClassic pGrid = TestSupport.Get<C1FlexGridClassic>(f, sGrid);
        // The grid's current row is moved to the edited row, as it is when a user types there,
        // before the cell is written and the edit handler runs.
        pGrid.Row = nRow;
        pGrid.set_TextMatrix(nRow, nCol, sValue);
        TestSupport.Call(f, sGrid + "_AfterEdit", pGrid, new RowColEventArgs(nRow, nCol));
    }

    [Fact]
    public void ApplyWithAnAppendedMechanismShowsItInTheReport()
    {
        // Template 0 starts with no mechanism: after one append the axis has exactly one.
        formReport pReport = pMain.pFctNewReport(0, false, false);
        Assert.DoesNotContain("Disk with Part", sFctReport());

        formApplicationSetup f = pFctOpenSetup(pReport);
        TestSupport.Click(f, "toolDiskWithPart_Click");
        // A kind must be chosen before Append; the new mechanism's parameters fill grid rows from
        // 2 on.
        TestSupport.Click(f, "cmdAppend_Click");
        C1FlexGridClassic pGrid = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridMechanismData");
        Assert.True(pGrid.Rows > 2);
        // Column 1 holds the parameter's name and column 2 its value; row 2 maps to pData[1],
        // which gets the 7.5.
        string sParameter = pGrid.get_TextMatrix(2, 1);
        SubEnter(f, "c1flexgridMechanismData", 2, 2, "7.5");
        // a part of 10 kg at 100 mm adds 10 kg * (0.1 m)^2 = 0.1 kg*m^2 to the shown inertia
        SubEnter(f, "c1flexgridMechanismData", 6, 2, "10");
        SubEnter(f, "c1flexgridMechanismData", 7, 2, "100");
        // 0.1 kg*m^2 times 10,000 cm^2 per m^2 is the 1000 kg-cm^2 the label shows.
        Assert.Equal("1000 kg-cm^2", TestSupport.Get<ToolStripLabel>(f, "toolStripMechanismInertia").Text);
        // Closing hands the edited axis to the report, whose HTML then shows the new mechanism and
        // its values.
        TestSupport.Click(f, "buttonClose_Click");

        ClassSessionFile.Axis pApp = TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp");
        Assert.Equal(1, pApp.nNumberOfMechanisms);
        Assert.Equal(ClassVSConst.gCDiskWithPart, pApp.pMechData[0].nIdentifier);
        Assert.Equal(7.5, pApp.pMechData[0].pData[1].dData);
        string sReport = sFctReport();
        Assert.Contains("Disk with Part", sReport);
        Assert.Contains(sParameter + "<br />", sReport);
        Assert.Contains("7.5<br />", sReport);
    }

    [Fact]
    public void AppendWithoutAKindAndAnEighthMechanismAreRefused()
    {
        formReport pReport = pMain.pFctNewReport(0, false, false);
        formApplicationSetup f = pFctOpenSetup(pReport);

        // Append with no kind chosen is refused with a single message.
        List<string> pMessages = TestSupport.pFctCloseModals(() => TestSupport.Click(f, "cmdAppend_Click"));
        Assert.Single(pMessages);
        Assert.Contains("Please select a mechanism from the list", pMessages[0]);

        TestSupport.Click(f, "toolGearbox_Click");
        // Seven appends fill the axis; the eighth is refused and the count stays at 7.
        for (int i = 0; i < 7; i++)
            TestSupport.Click(f, "cmdAppend_Click");
        pMessages = TestSupport.pFctCloseModals(() => TestSupport.Click(f, "cmdAppend_Click"));
        Assert.Single(pMessages);
        Assert.Contains("The number of maximum mechanisms", pMessages[0]);
        Assert.Equal(7, TestSupport.Get<ClassSessionFile.Axis>(f, "pApp").nNumberOfMechanisms);
        f.Close();
    }

    [Fact]
    public void CutMechanismDisablesItsHelpAndAppendsFromTheClipboardWithItsValues()
    {
        formReport pReport = pMain.pFctNewReport(0, false, false);
        formApplicationSetup f = pFctOpenSetup(pReport);
        C1FlexGridClassic pGrid = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridMechanismData");
        PictureBox[] pPictures = TestSupport.Get<PictureBox[]>(f, "picMechanismArray");
        TestSupport.Click(f, "toolDiskWithPart_Click");
        TestSupport.Click(f, "cmdAppend_Click");
        SubEnter(f, "c1flexgridMechanismData", 2, 2, "7.5");

        // the only mechanism selected by a click and cut: nothing is left to help on
        TestSupport.Call(f, "picMechanism_Click", pPictures[0], EventArgs.Empty);
        TestSupport.Call(f, "picMechanism_Click", pPictures[0], EventArgs.Empty);
        // Help is on while a mechanism is selected.
        Assert.True(TestSupport.Get<ToolStripButton>(f, "toolMechHelp").Enabled);
        // Cutting the only mechanism leaves none, so help is turned off.
        TestSupport.Click(f, "cmdCut_Click");
        Assert.Equal(0, TestSupport.Get<ClassSessionFile.Axis>(f, "pApp").nNumberOfMechanisms);
        Assert.False(TestSupport.Get<ToolStripButton>(f, "toolMechHelp").Enabled);

        // The clipboard kind appends the cut mechanism again with its 7.5 still in row 2.
        TestSupport.Click(f, "toolClipboardMech_Click");
        TestSupport.Click(f, "cmdAppend_Click");
        Assert.Equal("7.5", pGrid.get_TextMatrix(2, 2));

        // with the mechanism unselected, an edit of its manufacturer is refused
        TestSupport.Call(f, "picMechanism_Click", pPictures[0], EventArgs.Empty);
        // Row 0, column 1 of the manufacturer grid; the key press is sent straight to OnKeyPress,
        // as a typed key would reach the grid.
        C1FlexGridClassic pInfo = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridManufacturerInfo");
        pInfo.Row = 0;
        pInfo.Col = 1;
        List<string> pMessages = TestSupport.pFctCloseModals(() => TestSupport.Call(pInfo, "OnKeyPress", new KeyPressEventArgs('x')));
        Assert.Contains("Please select a mechansim", pMessages[0]);
        // Any edit left open by the key press is ended before the form closes.
        pInfo.FinishEditing();
        f.Close();
    }

    [Fact]
    public void ApplyWithATrapezoidalQuickSetupShowsTheProfileAndItsVelocityGraph()
    {
        formReport pReport = pMain.pFctNewReport(4, false, false);
        Assert.Contains("Quick Setup: Triangular", sFctReport());
        Assert.DoesNotContain("Segment No. 4", sFctReport());

        formMotionProfile f = pFctOpenProfile(pReport);
        // the brake at zero speed switched on, then off again as applied
        TestSupport.Click(f, "toolBrakeApplied_Click");
        Assert.True(TestSupport.Get<ClassSessionFile.Axis>(f, "pApp").bBrakeAppliedAtZeroSpeed);
        TestSupport.Click(f, "toolBrakeApplied_Click");
        // Index 1 is the trapezoidal mode, as nQuickSetupMode 1 and the report's "Trapezoidal"
        // confirm.
        TestSupport.Get<ToolStripComboBox>(f, "toolStripComboBoxQuickSetup").SelectedIndex = 1;
        // velocity 600, total time 1, distance left to the calculation: a third each for accel,
        // constant and decel gives 600 * 2/3 of a second
        SubEnter(f, "c1flexgridQuickSetup", 1, 1, "600");
        // A distance of 0 leaves it to be calculated from velocity and time.
        SubEnter(f, "c1flexgridQuickSetup", 3, 1, "0");
        C1FlexGridClassic pProfile = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridMotionProfile");
        Assert.Equal("600", pProfile.get_TextMatrix(9, 3));
        // the velocity graph's points: each segment's start and end, the trapezoid's corners, then
        // the last segment at rest to 1.5
        ChartDataSeries pSeries = TestSupport.Get<C1Chart>(f, "c1Chart1").ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0];
        double[] pdTime = { 0, 0, 1 / 3.0, 1 / 3.0, 2 / 3.0, 2 / 3.0, 1, 1, 1.5 };
        double[] pdVelocity = { 0, 0, 600, 600, 600, 600, 0, 0, 0 };
        // The counts are compared first so the loop below stays within the series.
        Assert.Equal(pdTime.Length, pSeries.X.Length);
        for (int i = 0; i < pdTime.Length; i++)
        {
            Assert.Equal(pdTime[i], (double)pSeries.X[i], 9);
            Assert.Equal(pdVelocity[i], (double)pSeries.Y[i], 9);
        }
        TestSupport.Click(f, "buttonClose_Click");

        string sReport = sFctReport();
        Assert.Contains("Quick Setup: Trapezoidal", sReport);
        // The brake was switched on and off again, so the report's axis keeps it off.
        Assert.False(TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp").bBrakeAppliedAtZeroSpeed);
        Assert.Contains("Segment No. 4", sReport);
        Assert.Contains("600<br />600<br />0<br />", sReport);
        // The quick setup mode chosen in the combo is kept in the report's axis.
        Assert.Equal(1, TestSupport.Get<ClassSessionFile.Axis>(pReport, "pApp").nQuickSetupMode);
    }

    [Fact]
    public void BrakeAtZeroSpeedRedrawsTheHoldingTorqueOfAVerticalAxis()
    {
        formReport pReport = pMain.pFctNewReport(4, false, false);
        ClassSessionFile.Axis pApp = pReport.pApp;
        // A leadscrew at 90 degrees with a 10 pitch and a load of 100 gives a torque to hold at
        // rest; submitting rebuilds the report from these values.
        pApp.pMechData[0].pData[ClassVSConst.gCLSPitch].dData = 10;
        pApp.pMechData[0].pData[ClassVSConst.gCLSAngle].dData = 90;
        pApp.pLoadData[0].dData = 100;
        pReport.SubSubmitApp(pApp);

        // the last segment, from 1 s to 1.5 s, holds the load at rest
        formMotionProfile f = pFctOpenProfile(pReport);
        C1Chart pChart = TestSupport.Get<C1Chart>(f, "c1Chart2");
        // Point 4 of the torque series is at t = 1 s, the start of the resting segment, where the
        // load still needs holding torque.
        Assert.Equal(1.0, (double)pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].X[4]);
        Assert.NotEqual(0.0, (double)pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Y[4]);
        TestSupport.Click(f, "toolBrakeApplied_Click");
        // With the brake applied at zero speed, the resting segment's torque is drawn as 0.
        Assert.Equal(0.0, (double)pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList[0].Y[4]);
        f.Close();
    }

    [Fact]
    public void AnInconsistentQuickSetupIsRefusedAndLeavesTheProfile()
    {
        formReport pReport = pMain.pFctNewReport(4, false, false);
        formMotionProfile f = pFctOpenProfile(pReport);
        C1FlexGridClassic pProfile = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridMotionProfile");
        // The final velocity cell is kept so it can be compared once the quick setup has been
        // refused.
        string sFinalVelocity = pProfile.get_TextMatrix(2, 2);

        // velocity, time and distance all entered and disagreeing
        SubEnter(f, "c1flexgridQuickSetup", 1, 1, "12345");
        List<string> pMessages = TestSupport.pFctCloseModals(() => TestSupport.Click(f, "cmdAnalyze_Click"));
        Assert.Single(pMessages);
        Assert.Contains("Entered distance is inconsistent with calculation.", pMessages[0]);
        Assert.Equal(sFinalVelocity, pProfile.get_TextMatrix(2, 2));
        f.Close();
    }
}
