using System;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using Xunit;

/// <summary>
/// The unit system and help tables of ClassDBControl, each test on a fresh database built from
/// Database/MotorSizing.sql. Unit IDs used: 10 rev/s, 11 rpm, 36 rev/mm, 37 rev/in, 38 mm/rev,
/// 39 in/rev, 55 N*m, 56 lb-in, 57 oz-in, 59 kg*m^2, 60 kg*cm^2, 77 s.
/// </summary>
public class ClassDBControlTests
{
    private static void SubLoadFreshDatabase(int nSelectedUnit)
    {
        TestSupport.pFctFreshDatabase(nSelectedUnit).Dispose();
    }

    [Fact]
    public void ConversionFactorsAreRatiosOfFactorsToBasic()
    {
        SubLoadFreshDatabase(1);

        Assert.Equal(60, ClassDBControl.dFctGetConversionFactor(10, 11), 9);           // 1 rev/s = 60 rpm
        Assert.Equal(8.850745768, ClassDBControl.dFctGetConversionFactor(55, 56), 6);  // 1 N*m = 1 / 0.112984829 lb-in
        Assert.Equal(10000, ClassDBControl.dFctGetConversionFactor(59, 60), 6);        // 1 kg*m^2 = 10000 kg*cm^2
        Assert.Equal(0, ClassDBControl.dFctGetConversionFactor(38, 36));               // a lead has no plain factor
    }

    [Fact]
    public void SpecialConversionTurnsPitchIntoLeadAndBack()
    {
        SubLoadFreshDatabase(1);

        Assert.Equal(0.2, ClassDBControl.dFctSpecialConversion(38, 36, 5), 9);          // 5 mm/rev = 0.2 rev/mm
        Assert.Equal(6.35, ClassDBControl.dFctSpecialConversion(37, 38, 4), 9);         // 4 rev/in = 25.4 / 4 mm/rev
        Assert.Equal(5, ClassDBControl.dFctSpecialConversion(39, 37, 0.2), 9);          // 0.2 in/rev = 5 rev/in
        Assert.Equal(2 / 25.4, ClassDBControl.dFctSpecialConversion(36, 39, 0.5), 9);   // 0.5 rev/mm = 2 mm/rev
        Assert.Equal(36, ClassDBControl.nFctGetReversedPitchUnitID(38));
        Assert.Equal(7, ClassDBControl.nFctGetDistanceUnitIDAccordingToPitch(37));       // rev/in -> in
    }

    [Fact]
    public void ValueAndUnitShowsTheSelectedUnitOfTheType()
    {
        SubLoadFreshDatabase(1);
        string sUnit = "";

        // 10 lb-in in the metric default torque unit: 1.12985 N*m.
        Assert.Equal(1.1298, double.Parse(ClassDBControl.sFctGetValueAndUnit(10, 12, 56, ref sUnit, "M"), CultureInfo.CurrentCulture), 4);
        Assert.Equal("Nm", sUnit);

        // 4 rev/in in the metric default pitch unit, a lead: 6.35 mm/rev.
        Assert.Equal(6.35, double.Parse(ClassDBControl.sFctGetValueAndUnit(4, 10, 37, ref sUnit, "M"), CultureInfo.CurrentCulture), 4);
        Assert.Equal("mm/rev", sUnit);

        // 120 rpm as velocity of class "NA" with rev/s (list position 1) chosen: 2 rev/s.
        ClassDBControl.pUnitSelections.nIndexRotaryVelocity = 1;
        Assert.Equal(2, double.Parse(ClassDBControl.sFctGetValueAndUnit(120, (int)ClassDBControl.eUnitAttributes.eUATLinearVelocity, 11, ref sUnit, "NA"), CultureInfo.CurrentCulture), 4);
        Assert.Equal("rev/s", sUnit);
    }

    [Fact]
    public void DefaultUnitFollowsSystemAndResolvesBadIndexes()
    {
        SubLoadFreshDatabase(0);
        int nIndex = -1;

        Assert.Equal(55, ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "M"));
        Assert.Equal(0, nIndex);
        nIndex = -1;
        Assert.Equal(56, ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "EE"));
        nIndex = 99;
        Assert.Equal(56, ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "EE"));
        Assert.Equal(0, nIndex);
        nIndex = 1;
        Assert.Equal(57, ClassDBControl.nFctGetDefaultUnitID(12, ref nIndex, "EE"));
        Assert.Equal(1, nIndex);

        nIndex = -1;
        Assert.Equal(11, ClassDBControl.nFctGetDefaultUnitID(5, ref nIndex, "NA"));
        nIndex = -1;
        Assert.Equal(77, ClassDBControl.nFctGetDefaultUnitID(22, ref nIndex, ""));
        // "" for a type with systems takes the current one (0, English engineering): rev/in.
        nIndex = -1;
        Assert.Equal(37, ClassDBControl.nFctGetDefaultUnitID(10, ref nIndex, ""));
    }

    [Fact]
    public void HelpTablesLeaveNumbersWhereTheSetupFormCutsThem()
    {
        SubLoadFreshDatabase(1);

        // The setup form drops the first character of a coefficient and keeps characters 2 to 4
        // of an efficiency: both must leave a number.
        Assert.True(ClassDBControl.nCoefficientsCounter > 0 && ClassDBControl.nEfficienciesCounter > 0 && ClassDBControl.nDensitiesCounter > 0);
        for (int i = 0; i < ClassDBControl.nCoefficientsCounter; i++)
            Assert.True(double.TryParse(ClassDBControl.pCoefficients[i].sCoefficient.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out _));
        for (int i = 0; i < ClassDBControl.nEfficienciesCounter; i++)
            Assert.InRange(double.Parse(ClassDBControl.pEfficiencies[i].sEfficiency.Substring(1, 3), NumberStyles.Float, CultureInfo.InvariantCulture), 1, 100);
    }
}
