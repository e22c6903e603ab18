using System.Windows.Forms;
using Motor_Sizing;
using Xunit;

/// <summary>
/// The units setup dialog: OK hands the chosen system and units to ClassDBControl, Cancel leaves
/// the selection as it was.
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
    public void OkSetsTheSystemAndTheChosenUnit()
    {
        using (TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitUSStandard))
        {
            ComboBox pTorque;
            formUnitsSetup f = pFctOpenAndPickMetricTorque(out pTorque);
            TestSupport.Click(f, "buttonOkay_Click");

            Assert.Equal(ClassVSConst.gCUnitMetric, ClassDBControl.pUnitSelections.nSelectedUnit);
            Assert.Equal(1, ClassDBControl.pUnitSelections.nIndexMTorque);
            int nIndex = ClassDBControl.nFctGetDefaultIndex(12);
            Assert.Equal(pTorque.Text, ClassDBControl.sFctGetUnitText(ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "M")));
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
            Assert.Equal(-1, ClassDBControl.pUnitSelections.nIndexMTorque);
        }
    }
}
