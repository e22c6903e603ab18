using System;
using System.Data.OleDb;
using System.IO;
using Xunit;

/// <summary>
/// Velocity profile, quick setup and jerk (ClassVSCore). Values are set and read in
/// basic units (rev/s, rev, s) through each row's factor, so they hold in any unit selection.
/// </summary>
public class ProfileTests : IDisposable
{
    private readonly OleDbConnection pConn = TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitUSStandard);
    private ClassSessionFile.Axis pApp;

    public ProfileTests()
    {
        ClassVSCore.SubResetApplication(ref pApp);
        ClassVSCore.SubCreateApplication(ref pApp, 5, false, false);     // rotary table
    }

    public void Dispose()
    {
        pConn.Dispose();
    }

    private void SetQuickSetup(int nMode, double dV, double dT, double dD, double dTa, double dTd, double dDwell)
    {
        double[] dValues = { dV, dT, dD, dTa, dTd, dDwell };

        pApp.nQuickSetupMode = nMode;
        for (int i = 0; i < 6; i++)
            pApp.pQuickSetupData[i].dData = dValues[i] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pQuickSetupData[i].nUnit);
    }

    [Theory]
    [InlineData(0, 10, 1, 5, 0, 0, 0)]          // triangular: D = V * T / 2
    [InlineData(1, 10, 1, 8, 0.2, 0.2, 0)]      // trapezoidal: D = V * (T - (ta + td) / 2)
    [InlineData(1, 10, 1, 0, 0.2, 0, 1)]        // only one of accel/decel time
    [InlineData(0, 10, 0, 0, 0, 0, 2)]          // one of velocity, time, distance
    [InlineData(1, 10, 0, 1, 0.2, 0.2, 3)]      // ramps alone cover 2 rev > 1 rev
    [InlineData(1, 10, 0.3, 0, 0.2, 0.2, 4)]    // ramps 0.4 s > total 0.3 s
    [InlineData(0, 10, 1, 8, 0, 0, 5)]          // triangle gives 5 rev, not 8
    public void QuickSetupCheckGivesErrorCode(int nMode, double dV, double dT, double dD, double dTa, double dTd, int nExpected)
    {
        double[] dCalc = new double[1];

        SetQuickSetup(nMode, dV, dT, dD, dTa, dTd, 0);
        Assert.Equal(nExpected, ClassVSCore.nFctCheckQuickSetup(pApp, ref dCalc));
    }

    [Fact]
    public void TrapezoidalQuickSetupGivesSegmentsWorkedByHand()
    {
        // 10 rev/s for 1 s, 0.2 s accel, 0.3 s decel, then 0.5 s dwell:
        // distance 10 * (1 - 0.25) = 7.5 rev; accel 50 rev/s^2 over 1 rev, constant 0.5 s over
        // 5 rev, decel -33.3 rev/s^2 over 1.5 rev, dwell.
        double[] dCalc = new double[1];
        double[] dProfile = null;
        double[][] dExpected =
        {
            new[] { 0.0, 10, 0.2, 50, 1 },
            new[] { 10.0, 10, 0.5, 0, 5 },
            new[] { 10.0, 0, 0.3, -100.0 / 3, 1.5 },
            new[] { 0.0, 0, 0.5, 0, 0 },
        };

        SetQuickSetup(1, 10, 1, 0, 0.2, 0.3, 0.5);
        Assert.Equal(0, ClassVSCore.nFctCheckQuickSetup(pApp, ref dCalc));
        Assert.Equal(7.5, dCalc[2] * ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pQuickSetupData[2].nUnit), 9);

        ClassVSCore.SubCopyQuickSetupToMotionProfile(ref pApp);
        Assert.Equal(4, ClassVSCore.nFctGetNumberOfActiveMotionSegments(pApp));

        ClassVSCore.SubCreateVelocityProfile(pApp, -1, ref dProfile, true, false);
        for (int i = 0; i < 4; i++)
            for (int k = 0; k < 5; k++)
                Assert.Equal(dExpected[i][k], dProfile[i * 5 + k], 9);
    }

    [Fact]
    public void VelocityProfileSolvesMissingValues()
    {
        double[] dProfile = null;

        ClassVSCore.SubResetApplication(ref pApp);
        // segment 1: to 5 rev/s over 2.5 rev -> 1 s at 5 rev/s^2; segment 2: 2 s alone -> constant
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[0].pFinalVelocity, 5);
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[0].pDistance, 2.5);
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[1].pInitialVelocity, 5);
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[1].pDuration, 2);

        ClassVSCore.SubCreateVelocityProfile(pApp, 0, ref dProfile, true, false);
        Assert.Equal(new[] { 0.0, 5, 1, 5, 2.5 }, dProfile);
        ClassVSCore.SubCreateVelocityProfile(pApp, 1, ref dProfile, true, false);
        Assert.Equal(new[] { 5.0, 5, 2, 0, 10 }, dProfile);
    }

    [Fact]
    public void JerkLimitedSegmentDoublesPeakAccelAtFullSCurve()
    {
        // 0 to 10 rev/s in 1 s at 100 %: ramps of 0.5 s each, peak 20 rev/s^2, jerk 40 rev/s^3
        double[] dJerk = null;
        double[] dPoints = null;
        double[] dProfile = null;

        ClassVSCore.SubResetApplication(ref pApp);
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[0].pFinalVelocity, 10);
        TestSupport.SubSetBasic(ref pApp.pMotionProfile[0].pDuration, 1);
        pApp.bJerkLimitationActive = true;
        pApp.dJerkLimitation = 100;

        Assert.Equal(1, ClassVSCore.nFctGetJerkData(pApp, ref dJerk));
        Assert.Equal(40, dJerk[0], 9);

        ClassVSCore.SubCreateVelocityProfile(pApp, 0, ref dProfile, true, false);
        double dPeak = ClassVSCore.dFctGetJerkLimitedSegment(dProfile[0], dProfile[1], dProfile[2], dProfile[3], dProfile[4], dJerk[0], ref dPoints, true);
        Assert.Equal(20, dPeak, 9);
        Assert.Equal(1, dPoints[dPoints.Length - 2], 9);     // ends at t = 1 s
        Assert.Equal(10, dPoints[dPoints.Length - 1], 9);    // at 10 rev/s

        // no jerk limit: the constant acceleration itself
        Assert.Equal(10, ClassVSCore.dFctGetJerkLimitedSegment(0, 10, 1, 10, 5, 0, ref dPoints, false), 9);
    }
}
