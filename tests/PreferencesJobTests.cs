/*
 * Tests drive formPreferences on a running main window with one open report. They write cells of
 * the safety-factor grid directly, press OK or Default through their private handlers, and then
 * read ClassVSCore's static factors, the global user level and the report's level. pFctCloseModals
 * runs each click and returns a list, which the tests read as the messages shown. ClassVSCore's
 * factors are static and live on from test to test, so Dispose puts them back after the main
 * window closes.
 */
using System;
using System.IO;
using C1.Win.C1FlexGrid.Classic;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The preferences dialog as the main window opens it: OK hands the safety factors to the core and
/// the level to the open reports; a factor below its minimum is refused; Default restores the
/// defaults.
/// </summary>
public class PreferencesJobTests : IDisposable
{
    private readonly MDIMain pMain;
    private formReport pReport;

    public PreferencesJobTests()
    {
        pMain = TestSupport.pFctStartMain(1, 0);
        // pReport is assigned inside the lambda, so making the report runs under pFctCloseModals
        // like the clicks do.
        TestSupport.pFctCloseModals(() => pReport = pMain.pFctNewReport(5, false, false));
    }

    public void Dispose()
    {
        TestSupport.SubCloseMain(pMain);
        // The first test leaves 15 and 90 in these statics, and the second reads dMinTorqueFactor
        // as 1; resetting here keeps each test starting from these values.
        ClassVSCore.dMinTorqueFactor = 1;
        ClassVSCore.dMaxTorqueFactor = 20;
        ClassVSCore.dTerminalVelocityWarning = 98;
    }

    private formPreferences pFctOpen(out C1FlexGridClassic pFactors)
    {
        // The dialog gets the main window and the current global user level.
        formPreferences f = new formPreferences(pMain, MDIMain.Globals.nUserLevel);
        f.Show();
        pFactors = TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridSafetyFactors");
        return f;
    }

    [Fact]
    public void OkSetsTheFactorsAndTheLevelOfOpenReports()
    {
        C1FlexGridClassic pFactors;
        formPreferences f = pFctOpen(out pFactors);
        // Row 1 of the factor grid is the maximum torque factor (dMaxTorqueFactor below) and row 5
        // the terminal velocity warning.
        Assert.Equal("20", pFactors.get_TextMatrix(1, 1));
        Assert.Equal("Terminal Velocity Violation Warning", pFactors.get_TextMatrix(5, 0));

        pFactors.set_TextMatrix(1, 1, "15");
        pFactors.set_TextMatrix(5, 1, "90");
        // Row 0 of the misc grid holds the level; "Advanced" becomes level 1 in both the global
        // and the open report.
        TestSupport.Get<C1FlexGridClassic>(f, "c1flexgridMisc").set_TextMatrix(0, 1, "Advanced");
        Assert.Empty(TestSupport.pFctCloseModals(() => TestSupport.Click(f, "buttonOkay_Click")));

        Assert.Equal(15, ClassVSCore.dMaxTorqueFactor);
        Assert.Equal(90, ClassVSCore.dTerminalVelocityWarning);
        Assert.Equal(1, MDIMain.Globals.nUserLevel);
        Assert.Equal(1, pReport.mnReportLevel);
    }

    [Fact]
    public void FactorBelowItsMinimumIsRefusedAndDefaultRestores()
    {
        C1FlexGridClassic pFactors;
        formPreferences f = pFctOpen(out pFactors);
        // Row 0 is the minimum torque factor and row 4 the load/rotor inertia ratio; both values
        // are below their minimums, and the refusal names both in one message while
        // dMinTorqueFactor stays 1.
        pFactors.set_TextMatrix(0, 1, "0.5");
        pFactors.set_TextMatrix(4, 1, "0");

        var pMessages = TestSupport.pFctCloseModals(() => TestSupport.Click(f, "buttonOkay_Click"));
        Assert.Single(pMessages);
        Assert.Contains("Minimum Torque Factor", pMessages[0]);
        Assert.Contains("Max. Allowed Load/Rotor Inertia Ratio", pMessages[0]);
        Assert.Equal(1, ClassVSCore.dMinTorqueFactor);

        // Default rewrites the grid cells; rows 0, 4 and 6 are checked against 1, 10 and 95.
        TestSupport.Click(f, "buttonDefault_Click");
        Assert.Equal("1", pFactors.get_TextMatrix(0, 1));
        Assert.Equal("10", pFactors.get_TextMatrix(4, 1));
        Assert.Equal("95", pFactors.get_TextMatrix(6, 1));
        f.Close();
    }
}
