/*
 * Drives the units setup dialog through its private combos and handler, reached by reflection. The
 * helper shows a dialog and picks system index 1 (asserted as metric) and the second entry of the
 * sixth unit combo (torque). One test clicks OK while a report is open; the other closes the
 * dialog without OK.
 */
using System.IO;
using System.Windows.Forms;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The units setup dialog: OK hands the chosen system and units to ClassDBControl and converts
/// the open reports, Cancel leaves the selection as it was.
/// </summary>
public class UnitsSetupJobTests
{
    private static formUnitsSetup pFctOpenAndPickMetricTorque(out ComboBox pTorque)
    {
        formUnitsSetup f = new formUnitsSetup();
        f.Show();
        TestSupport.Get<ComboBox>(f, "comboSystem").SelectedIndex = 1;
        pTorque = TestSupport.Get<ComboBox[]>(f, "comboUnits")[5];
        pTorque.SelectedIndex = 1;
        return f;
    }

    [Fact]
    public void OkSetsTheSystemAndTheChosenUnitAndConvertsTheOpenReports()
    {
        MDIMain pMain = TestSupport.pFctStartMain(ClassVSConst.gCUnitUSStandard, 0);
        try
        {
            formReport pReport = null;
            Assert.Empty(TestSupport.pFctCloseModals(() => pReport = pMain.pFctNewReport(4, false, false)));
            // The entry now holds 10 in, so after the switch to metric it must read 254 (10 * 25.4
            // mm), both in the axis and in the processed HTML report.
            int j = TestSupport.nFctSetTenInches(pReport);

            ComboBox pTorque;
            formUnitsSetup f = pFctOpenAndPickMetricTorque(out pTorque);
            // An empty list means OK opened no message box or dialog.
            Assert.Empty(TestSupport.pFctCloseModals(() => TestSupport.Click(f, "buttonOkay_Click")));

            Assert.Equal(ClassVSConst.gCUnitMetric, ClassDBControl.pUnitSelections.nSelectedUnit);
            Assert.Equal(1, ClassDBControl.pUnitSelections.nIndexMTorque);
            int nIndex = ClassDBControl.nFctGetDefaultIndex(12);
            Assert.Equal(pTorque.Text, ClassDBControl.sFctGetUnitText(ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "M")));
            Assert.Equal(254, pReport.pApp.pMechData[0].pData[j].dData, 6);
            Assert.Contains("<td>254<br />", File.ReadAllText(MDIMain.Globals.AppDocPath + "AppReportProcessed.html"));
        }
        finally
        {
            TestSupport.SubCloseMain(pMain);
        }
    }

    [Fact]
    public void CancelLeavesTheSelection()
    {
        using (TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitUSStandard))
        {
            ComboBox pTorque;
            formUnitsSetup f = pFctOpenAndPickMetricTorque(out pTorque);
            f.Close();

            Assert.Equal(ClassVSConst.gCUnitUSStandard, ClassDBControl.pUnitSelections.nSelectedUnit);
            // The value -1 is what pFctNewDatabase puts in every nIndex field, so it still holding
            // -1 shows that closing did not store the torque pick.
            Assert.Equal(-1, ClassDBControl.pUnitSelections.nIndexMTorque);
        }
    }
}
