using System;
using System.Data.OleDb;
using System.IO;
using Xunit;

/// <summary>
/// The belt/pulley, brake, chain/sprocket and conveyor stages, each on a one-mechanism axis
/// checked against a hand calculation, and the stages that divide by a ratio when it is left at
/// 0. Values are set in basic units (mm, N, g/cm^3, kg*m^2, N*m) by dividing by the dFactor that
/// SubSetMechanism left, so the hand figures hold in any unit system. Profile: one segment 0 -> 10 rev/s in 1 s (max velocity 10 rev/s).
/// Internal scale: J = W*r^2/(2*9806.7) in 1e-3 kg*m^2; density * 9.81e-6 gives N/mm^3.
/// </summary>
public class StageTests
{
    public StageTests()
    {
        TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitUSStandard).Dispose();
    }

    private static ClassSessionFile.Axis pFctAxis(int nMechanismID, int nLoadID, double dLoad)
    {
        ClassSessionFile.Axis a = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref a);
        ClassVSCore.SubAppendMechanism(ref a, nMechanismID);

        a.nLoadIdentifier = nLoadID;
        ClassDBControl.SubInitializeLoad(ref a, nLoadID);
        a.pLoadData[0].dData = dLoad / a.pLoadData[0].dFactor;      // weight N or inertia kg*m^2

        ClassDBControl.SubInitializeVelocityProfile(ref a);
        a.pMotionProfile[0].pInitialVelocity.dData = 0;
        a.pMotionProfile[0].pFinalVelocity.dData = 10 / a.pMotionProfile[0].pFinalVelocity.dFactor;
        a.pMotionProfile[0].pDuration.dData = 1 / a.pMotionProfile[0].pDuration.dFactor;
        return a;
    }

    // a value in basic units, stored in the unit SubSetMechanism chose
    private static void SubSet(ref ClassSessionFile.Axis a, int nIndex, double dBasic)
    {
        a.pMechData[0].pData[nIndex].dData = dBasic / a.pMechData[0].pData[nIndex].dFactor;
    }

    private static void SubNear(double dExpected, double dActual)
    {
        Assert.True(Math.Abs(dExpected - dActual) <= 1e-4 * Math.Abs(dExpected) + 1e-12,
                    "expected " + dExpected + ", got " + dActual);
    }

    [Fact]
    public void RatioStagesWithTheRatioLeftAtZeroPassNoTorqueOn()
    {
        // Every entry left at 0, as a template starts: no NaN or infinite torque is passed on.
        int[] nIDs = { ClassVSConst.gCGearbox, ClassVSConst.gCGears, ClassVSConst.gCRightAngleGearbox,
                       ClassVSConst.gCTurnTable, ClassVSConst.gCServoReducer };
        for (int i = 0; i < nIDs.Length; i++)
        {
            ClassSessionFile.Axis a = pFctAxis(nIDs[i], ClassVSConst.gCLoadEnterInertia, 0.002);
            ClassVSCore.SubCalculateAxis(ref a);
            Assert.True(a.pMechData[0].pResult[2].dData == 0, "stage " + nIDs[i] + ": " + a.pMechData[0].pResult[2].dData);
        }
    }

    [Fact]
    public void BrakeAddsHollowCylinderAndWarnsOnWrongWeight()
    {
        // Outer 100 mm (r 50), bore 20 mm (r 10), length 50 mm, 7.85 g/cm^3, entered weight 40 N.
        // W = 50 * 7.85*9.81e-6 * (2500 - 100) * pi = 29.0315 N: 40 is off by > 1 %, the computed
        // weight wins and a warning is posted. J = 29.0315 * (2500 + 100) / 19613.4 = 3.84849
        // -> 0.00384849 kg*m^2. Load 0.002 kg*m^2: total 0.00584849. No torque; 10 rev/s.
        ClassSessionFile.Axis a = pFctAxis(ClassVSConst.gCBrake, ClassVSConst.gCLoadEnterInertia, 0.002);
        SubSet(ref a, ClassVSConst.gCBROuterDiameter, 100);
        SubSet(ref a, ClassVSConst.gCBRInnerDiameter, 20);
        SubSet(ref a, ClassVSConst.gCBRLength, 50);
        SubSet(ref a, ClassVSConst.gCBRWeight, 40);
        SubSet(ref a, ClassVSConst.gCBRDensity, 7.85);

        ClassVSCore.SubCalculateAxis(ref a);

        SubNear(10, a.pMechData[0].pResult[0].dData);
        SubNear(0.00584849, a.pMechData[0].pResult[1].dData);
        Assert.Equal(0, a.pMechData[0].pResult[2].dData);
        SubNear(0.00384849, a.pMechData[0].pResult[4].dData);
        SubNear(0.00584849, a.pMotorRequirements[1].dData);
        Assert.Equal(ClassTextResources.WarningBrakeWeight, ClassVSCore.sFctGetWarningString(a, 0, 0));
        Assert.Equal("", ClassVSCore.sFctGetWarningString(a, 0, 1));
    }

    [Fact]
    public void BeltPulleyReflectsLoadPulleyAndLoadThroughRatio()
    {
        // Motor pulley 50 mm (r 25) x 20 mm, load pulley 100 mm (r 50) x 20 mm, both 7.85 g/cm^3,
        // weights left 0 (computed); 1 load pulley, belt 5 N, efficiency 90 %, friction 0.1 N*m.
        // Wm = 20*7.70085e-5*625*pi = 3.02412 N, Jm = 3.02412*625/19613.4 = 0.0963664
        // Wl = 20*7.70085e-5*2500*pi = 12.0965 N, Jl = 12.0965*2500/19613.4 = 1.54186
        // belt = 5/9806.7*625 = 0.318660; ratio 50/25 = 2; load 0.002 kg*m^2 = 2.
        // J = 0.0963664 + (0.318660 + (1.54186 + 2)/4)/0.9 = 1.434283 -> 0.00143428 kg*m^2
        // no load: 0.0963664 + (0.318660 + 1.54186/4)/0.9 = 0.878728 -> 0.000878728
        // torque = 0.1 N*m (no load torque); motor side 10 * 2 = 20 rev/s.
        ClassSessionFile.Axis a = pFctAxis(ClassVSConst.gCBeltPulley, ClassVSConst.gCLoadEnterInertia, 0.002);
        SubSet(ref a, ClassVSConst.gCBPMotorPulleyDiameter, 50);
        SubSet(ref a, ClassVSConst.gCBPMotorPulleyThickness, 20);
        SubSet(ref a, ClassVSConst.gCBPMotorPulleyDensity, 7.85);
        a.pMechData[0].pData[ClassVSConst.gCBPLoadPulleyNumber].dData = 1;
        SubSet(ref a, ClassVSConst.gCBPLoadPulleyDiameter, 100);
        SubSet(ref a, ClassVSConst.gCBPLoadPulleyThickness, 20);
        SubSet(ref a, ClassVSConst.gCBPLoadPulleyDensity, 7.85);
        SubSet(ref a, ClassVSConst.gCBPBeltWeight, 5);
        a.pMechData[0].pData[ClassVSConst.gCBPEfficiency].dData = 90;
        SubSet(ref a, ClassVSConst.gCBPFrictionTorque, 0.1);

        ClassVSCore.SubCalculateAxis(ref a);

        SubNear(20, a.pMechData[0].pResult[0].dData);
        SubNear(0.00143428, a.pMechData[0].pResult[1].dData);
        SubNear(0.1, a.pMechData[0].pResult[2].dData);
        SubNear(0.000878728, a.pMechData[0].pResult[4].dData);
        SubNear(20, a.pMotorRequirements[0].dData);
        Assert.Equal("", ClassVSCore.sFctGetWarningString(a, 0, 0));
    }

    [Fact]
    public void ChainSprocketAddsChainFrictionAtInputRadius()
    {
        // Input sprocket 50 mm (r 25), output 150 mm (r 75), both 10 mm thick, 7.85 g/cm^3;
        // chain 10 N, friction coefficient 0.2, efficiency 95 %. Ratio 75/25 = 3.
        // Ji = (10*7.70085e-5*625*pi)*625/19613.4 = 0.0481832, Jo = (10*7.70085e-5*5625*pi)*5625/19613.4
        // = 3.90284, chain = 10/9806.7*625 = 0.637319, load 0.002 kg*m^2 = 2.
        // J = 0.0481832 + (0.637319 + (3.90284 + 2)/9)/0.95 = 1.409436 -> 0.00140944 kg*m^2
        // no load: 0.0481832 + (0.637319 + 3.90284/9)/0.95 = 1.175518 -> 0.00117552
        // torque = 0.2 * 10 N * 25 mm / 0.95 = 52.6316 N*mm -> 0.0526316 N*m; 10 * 3 = 30 rev/s.
        ClassSessionFile.Axis a = pFctAxis(ClassVSConst.gCChainSprocket, ClassVSConst.gCLoadEnterInertia, 0.002);
        SubSet(ref a, ClassVSConst.gCCSInputSprocketDiameter, 50);
        SubSet(ref a, ClassVSConst.gCCSInputSprocketThickness, 10);
        SubSet(ref a, ClassVSConst.gCCSInputSprocketDensity, 7.85);
        SubSet(ref a, ClassVSConst.gCCSOutputSprocketDiameter, 150);
        SubSet(ref a, ClassVSConst.gCCSOutputSprocketThickness, 10);
        SubSet(ref a, ClassVSConst.gCCSOutputSprocketDensity, 7.85);
        SubSet(ref a, ClassVSConst.gCCSChainWeight, 10);
        a.pMechData[0].pData[ClassVSConst.gCCSCoefficientOfFriction].dData = 0.2;
        a.pMechData[0].pData[ClassVSConst.gCCSEfficiency].dData = 95;

        ClassVSCore.SubCalculateAxis(ref a);

        SubNear(30, a.pMechData[0].pResult[0].dData);
        SubNear(0.00140944, a.pMechData[0].pResult[1].dData);
        SubNear(0.0526316, a.pMechData[0].pResult[2].dData);
        SubNear(0.00117552, a.pMechData[0].pResult[4].dData);
    }

    [Fact]
    public void ConveyorCarriesLoadWeightAtMotorPulleyRadius()
    {
        // Motor and load pulley 100 mm (r 50), 20 N each, 1 load pulley (ratio 1); belt 30 N;
        // friction 0.1; efficiency 0 (read as 100 %); push/pull 50 N (thrust applied); angle 0;
        // coupling 0.0001 kg*m^2 = 0.1. Load weight 100 N.
        // pulleys: 20*2500/19613.4 = 2.54928 each; belt 30/9806.7*2500 = 7.64783; load
        // 100/9806.7*2500 = 25.4928. J = 0.1 + 2.54928 + 7.64783 + 25.4928 + 2.54928 = 38.3392
        // -> 0.0383392 kg*m^2; no load 12.8464 -> 0.0128464.
        // torque = (50 + 0.1*(100 + 30)) N * 50 mm = 3150 N*mm -> 3.15 N*m; 10 rev/s.
        ClassSessionFile.Axis a = pFctAxis(ClassVSConst.gCConveyor, ClassVSConst.gCLoadWeightOnly, 100);
        SubSet(ref a, ClassVSConst.gCCVMotorPulleyDiameter, 100);
        SubSet(ref a, ClassVSConst.gCCVMotorPulleyWeight, 20);
        a.pMechData[0].pData[ClassVSConst.gCCVLoadPulleyNumber].dData = 1;
        SubSet(ref a, ClassVSConst.gCCVLoadPulleyDiameter, 100);
        SubSet(ref a, ClassVSConst.gCCVLoadPulleyWeight, 20);
        SubSet(ref a, ClassVSConst.gCCVBeltWeight, 30);
        a.pMechData[0].pData[ClassVSConst.gCCVCoefficient].dData = 0.1;
        SubSet(ref a, ClassVSConst.gCCVPushPullForces, 50);
        SubSet(ref a, ClassVSConst.gCCVCouplingInertia, 0.0001);

        ClassVSCore.SubCalculateAxis(ref a);

        SubNear(10, a.pMechData[0].pResult[0].dData);
        SubNear(0.0383392, a.pMechData[0].pResult[1].dData);
        SubNear(3.15, a.pMechData[0].pResult[2].dData);
        SubNear(0.0128464, a.pMechData[0].pResult[4].dData);
        SubNear(3.15, a.pMotorRequirements[2].dData);
    }
}
