/*
 * Drives the main window through start and exit, each time against a new temp folder and database
 * from TestSupport. The first test changes the user level and unit system, closes the window so
 * the settings file is written, then resets both globals and builds a new window to see them read
 * back. The second test points the database path at a file that does not exist and collects the
 * messages the constructor shows.
 */
using System.Collections.Generic;
using System.IO;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The start of the program: the main window opens the motor database, loads the units, reads the
/// settings that the last exit wrote; a missing database is reported.
/// </summary>
public class StartJobTests
{
    [Fact]
    public void StartLoadsUnitsAndExitKeepsTheSettings()
    {
        MDIMain pMain = TestSupport.pFctStartMain(ClassVSConst.gCUnitUSStandard, 0);
        Assert.Equal("lb-in", ClassDBControl.sFctGetUnitText(56));
        pMain.SubUpdateAllOpenReportFormsLevel(1);
        ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitMetric;
        TestSupport.SubCloseMain(pMain);
        Assert.True(File.Exists(MDIMain.Globals.AppDocPath + ClassSessionFile.sIniFile));

        // Both globals are set away from the saved values, so the asserts below pass only if the
        // new window reads the settings file.
        MDIMain.Globals.nUserLevel = 0;
        ClassDBControl.pUnitSelections.nSelectedUnit = ClassVSConst.gCUnitUSStandard;
        pMain = new MDIMain();
        Assert.Equal(1, MDIMain.Globals.nUserLevel);
        Assert.Equal(ClassVSConst.gCUnitMetric, ClassDBControl.pUnitSelections.nSelectedUnit);
        TestSupport.SubCloseMain(pMain);
        MDIMain.Globals.nUserLevel = 0;
    }

    [Fact]
    public void MissingDatabaseIsReported()
    {
        // Starting and closing once sets AppDocPath to a new temp folder before the database path
        // is redirected.
        TestSupport.SubCloseMain(TestSupport.pFctStartMain(ClassVSConst.gCUnitUSStandard, 0));
        MDIMain.Globals.sDatabaseFile = MDIMain.Globals.AppDocPath + "Missing.db";
        MDIMain pMain = null;

        List<string> pMessages = TestSupport.pFctCloseModals(() => pMain = new MDIMain());

        Assert.Single(pMessages);
        Assert.Contains("Unable to open the motor database", pMessages[0]);
        Assert.False(File.Exists(MDIMain.Globals.sDatabaseFile));
        TestSupport.SubCloseMain(pMain);
    }
}
