using System;
using System.Data.OleDb;
using System.IO;
using Xunit;

public class EngineTests
{
    public EngineTests()
    {
        TestSupport.pFctFreshDatabase(ClassVSConst.gCUnitMetric).Dispose();
    }

    /// <summary>
    /// Rotary table template (nApp 5, no coupling, no gearbox), filled in:
    /// rotary table: reducer ratio 10, reducer inertia 0.001 kg*m^2, efficiency 0 (read as 100 %),
    /// no table disk; load: solid steel cylinder, length 100 mm, diameter 200 mm, 7.85 g/cm^3, weight
    /// left 0 (computed); trapezoidal quick setup 2 rev/s, 1.5 s move, 0.5 s accel, 0.5 s decel,
    /// 0.5 s dwell, copied into the profile as formMotionProfile does.
    /// </summary>
    private static ClassSessionFile.Axis pFctRotaryTableAxis()
    {
        ClassSessionFile.Axis pApp = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref pApp);
        ClassVSCore.SubCreateApplication(ref pApp, 5, false, false);
        Assert.Equal(ClassVSConst.gCRotaryTable, pApp.pMechData[0].nIdentifier);
        Assert.Equal(ClassVSConst.gCLoadSolidCylinder, pApp.nLoadIdentifier);

        TestSupport.SubSetBasic(ref pApp.pMechData[0].pData[ClassVSConst.gCRTReducerRatio], 10);
        TestSupport.SubSetBasic(ref pApp.pMechData[0].pData[ClassVSConst.gCRTReducerInertia], 0.001);

        TestSupport.SubSetBasic(ref pApp.pLoadData[ClassVSConst.gCLDCylinderLength], 100);
        TestSupport.SubSetBasic(ref pApp.pLoadData[ClassVSConst.gCLDCylinderDiameter], 200);
        TestSupport.SubSetBasic(ref pApp.pLoadData[ClassVSConst.gCLDCylinderDensity], 7.85);

        pApp.nQuickSetupMode = ClassVSConst.gCQuickSetupModeTrapezoidal;
        ClassDBControl.SubInitializeQuickSetup(ref pApp.pQuickSetupData, false);
        TestSupport.SubSetBasic(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupVelocity], 2);
        TestSupport.SubSetBasic(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupTotalTime], 1.5);
        TestSupport.SubSetBasic(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupAccelTime], 0.5);
        TestSupport.SubSetBasic(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDecelTime], 0.5);
        TestSupport.SubSetBasic(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime], 0.5);
        ClassVSCore.SubCopyQuickSetupToMotionProfile(ref pApp);
        Assert.Equal(4, ClassVSCore.nFctGetNumberOfActiveMotionSegments(pApp));
        return pApp;
    }

    // By hand (core scale: inertia x1000 kg*m^2, torque N*mm):
    // load weight  W = 100 mm * (7.85 * 9.81e-6 N/mm^3) * pi * (100 mm)^2      = 241.929 N
    // load inertia J = W * r^2 / 19613.4 = 241.929 * 10000 / 19613.4          = 123.349 (0.123349 kg*m^2)
    // table: no disk, so the payload weight adds W * 0^2 = 0; inertia at the table 123.349,
    //   through ratio 10: 123.349 / 10^2 = 1.23349, plus the reducer 0.001 * 1000 = 1
    //   -> at the motor 2.23349 core = 0.00223349 kg*m^2; no constant torque (a table has none)
    // profile: 0 -> 2 rev/s in 0.5 s (4 rev/s^2), 0.5 s at 2 rev/s, 2 -> 0 in 0.5 s, 0.5 s dwell;
    //   at the motor x10: 20 rev/s, +-40 rev/s^2
    // torque while accelerating/decelerating 2.23349 * 40 * 2 * pi = 561.33 N*mm = 0.56133 N*m
    // RMS = sqrt(0.56133^2 * (0.5 + 0.5) / 2.0 s) = 0.56133 * sqrt(0.5) = 0.39692 N*m; peak 0.56133 N*m
    private const double dMotorInertia = 0.00223349;
    private const double dPeak = 2.23349 * 40 * 2 * Math.PI / 1000;
    private static readonly double dRMS = dPeak * Math.Sqrt(0.5);

    [Fact]
    public void RotaryTableGivesTheMotorRequirementsWorkedOutByHand()
    {
        ClassSessionFile.Axis pApp = pFctRotaryTableAxis();
        int nUnit = 0;

        ClassVSCore.SubCalculateAxis(ref pApp);
        Assert.Equal(241.929, pApp.pLoadWeight.dData, 0.001);
        Assert.Equal(123.349, pApp.pLoadInertia.dData, 0.001);
        double dVelocity = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMaxVelocity, ref nUnit);
        Assert.Equal(20, dVelocity * ClassDBControl.dFctGetFactorToBasicUnit(-1, nUnit), 1e-9);
        double dInertia = ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRInertia, ref nUnit);
        Assert.Equal(dMotorInertia, dInertia * ClassDBControl.dFctGetFactorToBasicUnit(-1, nUnit), 1e-8);
        Assert.Equal(0, ClassVSCore.dFctGetMotorRequirement(pApp, (int)eEvaluationResult.eRMotorTorqueConstant, ref nUnit), 1e-12);

        // the table's own results: input speed 20 rev/s, peak torque at its input shaft (the motor)
        Assert.Equal(20, ClassVSCore.dFctGetCalculationResult(pApp, 0, (int)eEvaluationResult.eRaMaxVelocity, ref nUnit), 1e-9);
        double dMechPeak = ClassVSCore.dFctGetCalculationResult(pApp, 0, (int)eEvaluationResult.eRaTorquePeak, ref nUnit);
        Assert.Equal(dPeak, dMechPeak * ClassDBControl.dFctGetFactorToBasicUnit(-1, nUnit), 1e-6);

        // RMS and peak through the torque profile, all four in basic units
        ClassVSCore.SubCalculateRMSAndPeakTorque(ref pApp, false);
        double[] dReq = new double[1];
        ClassVSCore.SubGetAllMotorRequirements(pApp, ref dReq, false);
        Assert.Equal(20, dReq[0], 1e-9);
        Assert.Equal(dMotorInertia, dReq[1], 1e-8);
        Assert.Equal(dRMS, dReq[2], 1e-6);
        Assert.Equal(dPeak, dReq[3], 1e-6);

        // a turntable in the table's place (ratio 10, no gears, no disk) carries the load alone,
        // 1.23349 at the motor: its peak at its input shaft is 1.23349 * 40 * 2 * pi N*mm
        ClassVSCore.SubSetMechanism(ref pApp, ClassVSConst.gCTurnTable, 0);
        pApp.pMechData[0].pData[ClassVSConst.gCTTGearRatio].dData = 10;
        ClassVSCore.SubCalculateAxis(ref pApp);
        dMechPeak = ClassVSCore.dFctGetCalculationResult(pApp, 0, (int)eEvaluationResult.eRaTorquePeak, ref nUnit);
        Assert.Equal(1.23349 * 40 * 2 * Math.PI / 1000, dMechPeak * ClassDBControl.dFctGetFactorToBasicUnit(-1, nUnit), 1e-6);
    }

    [Fact]
    public void AnalysisReportsMissingProfileAndEssentialParameter()
    {
        // the bare template: reducer ratio (essential) 0, load data 0, and no profile
        ClassSessionFile.Axis pApp = new ClassSessionFile.Axis();
        ClassVSCore.SubResetApplication(ref pApp);
        ClassVSCore.SubCreateApplication(ref pApp, 5, false, false);
        ClassDBControl.SubInitializeVelocityProfile(ref pApp);
        string sMessage = "";

        Assert.False(ClassVSCore.bFctAnalyzeAxis(pApp, ref sMessage));
        Assert.Contains(ClassTextResources.NoMotionProfile, sMessage);
        Assert.Contains(ClassTextResources.MechanismNo + " 1", sMessage);
        Assert.Contains(ClassTextResources.ParameterMissing + " Reducer Ratio", sMessage);
        Assert.Contains(ClassTextResources.InsuffLoadParameters, sMessage);
        Assert.StartsWith(ClassTextResources.ThereAre + "3" + ClassTextResources.Errors, sMessage);

        pApp = pFctRotaryTableAxis();
        Assert.True(ClassVSCore.bFctAnalyzeAxis(pApp, ref sMessage));
        Assert.Equal(ClassTextResources.AnalysisSuccessful, sMessage);
    }

    [Fact]
    public void SelectedMotorPassesOrFailsOnRatedTorque()
    {
        // motor inertia 0.0005 kg*m^2 at the motor: (2.23349 + 0.5) * 40 * 2 * pi = 687.00 N*mm peak,
        // RMS 0.68700 * sqrt(0.5) = 0.48578 N*m; speed 20 rev/s
        ClassSessionFile.Axis pApp = pFctRotaryTableAxis();
        ClassSessionFile.MotorData pMotor = new ClassSessionFile.MotorData();
        ClassVSCore.SubInitializeMotor(ref pMotor, ClassVSConst.gCMotorACServoSyn);
        TestSupport.SubSetBasic(ref pMotor.pData[ClassVSConst.gCMotorDataVelocity], 50);
        TestSupport.SubSetBasic(ref pMotor.pData[ClassVSConst.gCMotorDataNominalTorque], 1);
        TestSupport.SubSetBasic(ref pMotor.pData[ClassVSConst.gCMotorDataPeakTorque], 3);
        TestSupport.SubSetBasic(ref pMotor.pData[ClassVSConst.gCMotorDataInertia], 0.0005);
        ClassVSCore.SubUpdateMotorData(ref pApp, pMotor);
        string sWarning = "";

        // rated 1 N*m within 0.48578 * [1, 20], peak 3 N*m within 0.68700 * [1, 20], 50 rev/s >= 20
        Assert.Equal(0, ClassVSCore.nFctCompareSelectedMotor(pApp, -1, ref sWarning, true, 1, true));
        Assert.Equal(ClassTextResources.MotorOkay, sWarning);

        // rated 0.3 N*m < 0.48578 N*m RMS
        TestSupport.SubSetBasic(ref pApp.pMotorData[ClassVSConst.gCMotorDataNominalTorque], 0.3);
        Assert.Equal(2, ClassVSCore.nFctCompareSelectedMotor(pApp, -1, ref sWarning, true, 1, true));
        Assert.Equal("<span class=\"Warning\">" + ClassTextResources.MotorFailsTorque + "</span>", sWarning);
    }
}
