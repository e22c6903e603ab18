/*
 * Works out what a motor must deliver for an axis, turning a load, a chain of mechanisms and a
 * motion profile into motor-side speed, inertia and torque. SubCalculateMechanism sends each
 * mechanism to its stage routine. SubCalculateAxis and the per-segment walks run the stages from
 * the last mechanism (load side) down to 0, passing the load between them through four shared
 * static fields. Profiles are read as five values per segment: start velocity, end velocity,
 * duration, acceleration and a fifth value passed only to the jerk limiter.
 * SubCalculateRMSAndPeakTorque calls dFctCreateTorqueProfile, which analyzes and recalculates the
 * axis first.
 */
using System;

public partial class ClassVSCore {

    /// <summary>
    /// Runs the stage routine that matches the identifier of mechanism nMech. The guard only checks
    /// that the axis has some mechanism, so nMech must already be a valid index. Only the conveyor,
    /// leadscrew, linear actuator and rack-and-pinion stages receive the thrust flag, and the two
    /// winder stages receive neither the load flag nor the thrust flag. An identifier with no case
    /// runs nothing, and neither do the four empty cases at the end, so the carried load values
    /// pass on unchanged.
    /// </summary>
    private static void SubCalculateMechanism(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bThrustApplied, bool bPostResult)
    {
        if (pApp.nNumberOfMechanisms > 0)
        {
            switch (pApp.pMechData[nMech].nIdentifier)
            {
                case ClassVSConst.gCBeltPulley:
                    SubCalculateBeltPulley(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCBrake:
                    SubCalculateBrake(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCChainSprocket:
                    SubCalculateChainSprocket(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCConveyor:
                    SubCalculateConveyor(ref pApp, nMech, bLoadApplied, bThrustApplied, bPostResult);
                    break;
                case ClassVSConst.gCCoupling:
                    SubCalculateCoupling(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCDisk:
                    SubCalculateDisk(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCDiskWithPart:
                    SubCalculateDiskWithPart(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCGearbox:
                    SubCalculateGearbox(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCGears:
                    SubCalculateGears(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCGenericMechanism:
                    SubCalculateGeneric(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCLeadscrew:
                    SubCalculateLeadscrew(ref pApp, nMech, bLoadApplied, bThrustApplied, bPostResult);
                    break;
                case ClassVSConst.gCLinearActuator:
                    SubCalculateLinearActuator(ref pApp, nMech, bLoadApplied, bThrustApplied, bPostResult);
                    break;
                case ClassVSConst.gCRackPinion:
                    SubCalculateRackPinion(ref pApp, nMech, bLoadApplied, bThrustApplied, bPostResult);
                    break;
                case ClassVSConst.gCRotaryTable:
                    SubCalculateRotaryTable(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCNipRoll:
                    SubCalculateNipRoll(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCCenterDrivenWinder:
                    SubCalculateCenterDrivenWinder(ref pApp, nMech, bPostResult);
                    break;
                case ClassVSConst.gCSurfaceDrivenWinder:
                    SubCalculateSurfaceDrivenWinder(ref pApp, nMech, bPostResult);
                    break;
                case ClassVSConst.gCRightAngleGearbox:
                    SubCalculateRightAngleGearbox(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCTurnTable:
                    SubCalculateTurntable(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                case ClassVSConst.gCServoReducer:
                    SubCalculateServoReducer(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                // The right-angle servo reducer goes to the same stage routine as the plain servo
                // reducer, with the same arguments.
                case ClassVSConst.gCRightAngleServoReducer:
                    SubCalculateServoReducer(ref pApp, nMech, bLoadApplied, bPostResult);
                    break;
                // The encoder, hoist, second coupling and last actuator identifiers are
                // pass-throughs here: no stage runs, so mdInLoadTorque, mdInLoadInertia and the
                // carried velocity and acceleration leave this call as they came in.
                case ClassVSConst.gCEncoder:
                    break;
                case ClassVSConst.gCHoist:
                    break;
                case ClassVSConst.gCCoupling_1:
                    break;
                case ClassVSConst.gCFESTOActuator:
                    break;
            }
        }
    }

    /// <summary>
    /// Multiplies together the efficiency of every mechanism. Each one is read as a percentage from
    /// the data slot its type keeps it in (slot 10 for a belt pulley, 0 for a gearbox, 3 for either
    /// servo reducer, and so on) and divided by 100. Types with no case count as 1, and so does an
    /// entry left at 0, so a blank efficiency never zeroes the product. Example: a 95 % belt pulley
    /// and a 90 % gearbox give 0.95 × 0.9 = 0.855. An axis with no mechanisms gives 1.0.
    /// </summary>
    public static double dFctGetTotalEfficiency(ClassSessionFile.Axis pApp)
    {
        double dEff = 1.0;
        double dTmp = 0;
        int i;
        for (i = 0; i < pApp.nNumberOfMechanisms; i++)
        {
            switch (pApp.pMechData[i].nIdentifier)
            {           
                case ClassVSConst.gCBeltPulley:
                    dTmp = pApp.pMechData[i].pData[10].dData / 100.0;
                    break;
                case ClassVSConst.gCConveyor:
                    dTmp = pApp.pMechData[i].pData[7].dData / 100.0;
                    break;
                case ClassVSConst.gCGearbox:
                    dTmp = pApp.pMechData[i].pData[0].dData / 100.0;
                    break;
                case ClassVSConst.gCGears:
                    dTmp = pApp.pMechData[i].pData[11].dData / 100.0;
                    break;
                case ClassVSConst.gCLeadscrew:
                    dTmp = pApp.pMechData[i].pData[4].dData / 100.0;
                    break;
                case ClassVSConst.gCRackPinion:
                    dTmp = pApp.pMechData[i].pData[6].dData / 100.0;
                    break;
                case ClassVSConst.gCRotaryTable:
                    dTmp = pApp.pMechData[i].pData[0].dData / 100.0;
                    break;
                case ClassVSConst.gCServoReducer:
                case ClassVSConst.gCRightAngleServoReducer:
                    dTmp = pApp.pMechData[i].pData[3].dData / 100.0;
                    break;
                case ClassVSConst.gCTurnTable:
                    dTmp = pApp.pMechData[i].pData[12].dData / 100.0;
                    break;
                default:
                    dTmp = 1.0;
                    break;
            }
            // A zero here would make every later product zero and turn the divisions by dTotalEff
            // in dFctCreateTorqueProfile into infinities, so that stage is treated as loss-free
            // instead.
            if (dTmp == 0.0)
                dTmp = 1.0;
            dEff *= dTmp;
        }
        return dEff;
    }

    /// <summary>
    /// True only when the segment's load flag is exactly 1.0. Any other stored value, and any index
    /// past the last motion segment, reads as not applied.
    /// </summary>
    public static bool bFctIsLoadApplied(ClassSessionFile.Axis pApp, int nSegment)
    {
        bool bIsLoadApplied = false;
        if (nSegment > pApp.nNumberOfMotionSegments-1)
            return bIsLoadApplied;
        if (pApp.pMotionProfile[nSegment].pLoadApplied.dData == 1.0)
            bIsLoadApplied = true;
        return bIsLoadApplied;
    }

    /// <summary>
    /// Same test as bFctIsLoadApplied, applied to the thrust flag: exactly 1.0 means applied, and a
    /// segment index beyond the last one gives false.
    /// </summary>
    public static bool bFctIsThrustApplied(ClassSessionFile.Axis pApp, int nSegment)
    {
        bool bThrustApplied = false;
        if (nSegment > pApp.nNumberOfMotionSegments - 1)
            return bThrustApplied;
        if (pApp.pMotionProfile[nSegment].pThrustApplied.dData == 1.0)
            bThrustApplied = true;        
        return bThrustApplied;
    }

    /// <summary>
    /// Fills dInertia and dConstantTorque with the inertia and constant torque reflected to the
    /// motor for each active segment, in units (the carried core-scale values divided by 1000).
    /// Each segment restarts the carry from the load inertia, zero torque, the larger end speed and
    /// the absolute acceleration. It then walks every stage from the last mechanism to mechanism 0
    /// without posting. Both arrays hold one element more than there are segments, and the extra
    /// one stays 0. As a side effect it resets the axis results.
    /// </summary>
    private static void SubCalculateInertiaAndConstantTorqueProfile(ref ClassSessionFile.Axis pApp,
                    ref double[] dInertia, ref double[] dConstantTorque)
    {
        bool bLoadApplied = false;
        bool bThrustApplied = false;
        int nSegmentsNr = 0;
        int i;
        int j, k;
        double[] dMotProfile = null;
        double dVelocity = 0;
        double dAccel = 0;

        nSegmentsNr = nFctGetNumberOfActiveMotionSegments(pApp);
        dInertia = new double[nSegmentsNr + 1];
        dConstantTorque = new double[nSegmentsNr + 1];
        // The reset zeroes pLoadInertia, so sFctCalculateLoad must run after it and before the
        // loop seeds mdInLoadInertia. Reversing the two would start every segment with no load
        // inertia.
        SubResetCalculationResults(ref pApp);
        dMotProfile = new double[1];
        SubCreateVelocityProfile(pApp, -1, ref dMotProfile, true, false);
        sFctCalculateLoad(ref pApp, false);
        for (i = 0; i < nSegmentsNr; i++)
        {
            bLoadApplied = bFctIsLoadApplied(pApp, i);
            bThrustApplied = bFctIsThrustApplied(pApp, i);
            // Offset of segment i in the profile: start velocity at j, end velocity at j+1,
            // acceleration at j+3.
            j = i * 5;
            // The stages see the larger magnitude of the two end speeds: a segment from -3 to 2
            // rev/s carries 3 rev/s. Direction is dropped here, and for the acceleration too.
            if (Math.Abs(dMotProfile[j]) > Math.Abs(dMotProfile[j+1]))
                dVelocity = Math.Abs(dMotProfile[j]);
            else
                dVelocity = Math.Abs(dMotProfile[j + 1]);
            dAccel = Math.Abs(dMotProfile[j + 3]);
            mdInLoadTorque = 0;
            mdInLoadInertia = pApp.pLoadInertia.dData;
            mdInLoadMaxVelocity = dVelocity;
            mdInLoadMaxAccel = dAccel;
            if (pApp.nNumberOfMechanisms > 0)
            {
                // The walk starts on the load side: the last mechanism sees the load, and
                // mechanism 0 is the stage nearest the motor. The body runs before the k == 0
                // test, so mechanism 0 is calculated and then the loop ends.
                k = pApp.nNumberOfMechanisms - 1;
                while (true) 
                {
                    SubCalculateMechanism(ref pApp, k, bLoadApplied, bThrustApplied, false);
                    // Only the stage next to the load gets the segment's own load flag. Every
                    // stage nearer the motor is always told the load is applied.
                    bLoadApplied = true;

                    if (k == 0) 
                        break;
                    k -= 1;
                }
            }
            // Back from the core scale (x1000) to units. dFctCreateTorqueProfile multiplies by
            // 1000 again before using these values.
            dInertia[i] = mdInLoadInertia / 1000;
            dConstantTorque[i] = mdInLoadTorque / 1000;
        }
    }

    /// <summary>
    /// Builds the motor torque of every active segment into pResult (one element more than there
    /// are segments; the last is left 0) and returns the larger of the positive and negative peak
    /// magnitudes, in the unit reported through nUnitID. It analyzes the axis first and returns 0
    /// with a one-element pResult if that fails. Motor motion is the profile scaled by motor
    /// requirement 0 over the profile's maximum velocity. Inertia comes from the per-segment chain
    /// walk, plus the motor's own with bMotorInertia. Vertical axes apply the chain efficiency
    /// according to direction and acceleration sign.
    /// </summary>
    public static double dFctCreateTorqueProfile(ClassSessionFile.Axis pApp, ref double[] pResult, ref int nUnitID, ref double dSpeedAtPeakTorque,
                                bool bUseBasicUnits, bool bUseJerkLimitation, bool bMotorInertia)
    {
        double dPeakTorque = 0;
        bool bIsStationary = false;
        int i;
        int nRec;
        int nMotionCount = 0;
        int nIsHorizontal = 0;
        double dCurrConvFactor = 0;
        double dInertia = 0;
        double dLoadTorque = 0;
        double dTorque = 0;
        double dRatio = 0;
        double dTmpPeakTorque = 0;
        double dNegPeakTorque = 0;
        double dInertialTorque = 0;
        double dVelToPeakTorque = 0;
        double dTmpAccel = 0;
        double dMotorAccel = 0;
        double dTotalEff = 0;
        double dMotorInertia = 0;
        double dTmp1 = 0;
        double dGearRatio = 0;
        double dTmpInertia = 0;
        double dTmpSpeedAtPeakTorque = 0;
        double dNegSpeedAtPeakTorque = 0;
        double[] dMotorProfile = null;
        double[] dJerkIn = null;
        double[] dJerkLimitedData = null;
        double[] dInertias = null;
        double[] dLoadTorques = null;
        string sResult = null;
        dSpeedAtPeakTorque = 0;
        nRec = 0;

        // Gives the caller an array even when the analysis fails and the method returns early. The
        // real size is set once the segment count is known.
        pResult = new double[1];

        sResult = "";
        // On failure dPeakTorque and dSpeedAtPeakTorque are still 0, and nUnitID is untouched.
        if (!bFctAnalyzeAxis(pApp, ref sResult)) return dPeakTorque;

        // Product of the mechanism efficiencies, used only by the vertical-axis branches below.
        dTotalEff = dFctGetTotalEfficiency(pApp);

        // create inertia,constant torque arrays to keep efficiencies between the mechanisms

        dInertias = new double[1]; dLoadTorques = new double[1];
        // The arrays come back in units. Each element is multiplied by 1000 in the loop to return
        // to the core scale.
        SubCalculateInertiaAndConstantTorqueProfile(ref pApp, ref dInertias, ref dLoadTorques);
        // Must run before dRatio is formed, because it rewrites pMaxVelocity and motor requirement
        // 0, the two values the ratio is built from. It also clears the messages and reposts every
        // warning.
        SubCalculateAxis(ref pApp);

        dMotorInertia = 0;
        if (bMotorInertia == true)
        {
            // Rotor inertia in the core scale (unit value × factor × 1000). With a gear ratio
            // above 0, the rotor is reflected through the gear as inertia / ratio² and the gear
            // inertia (motor entry 7) is added. For example, ratio 5 and rotor 10 give 10 / 25 =
            // 0.4, plus the gear inertia. The ratio is read as stored, without its factor.
            dMotorInertia = pApp.pMotorData[3].dData * pApp.pMotorData[3].dFactor * 1000;
            dGearRatio = pApp.pMotorData[6].dData;
            if (dGearRatio > 0)
            {
                dTmp1 = pApp.pMotorData[7].dData * pApp.pMotorData[7].dFactor * 1000;
                dTmpInertia = (1 / (Math.Pow(dGearRatio, 2))) * dMotorInertia;
                dMotorInertia = dTmp1 + dTmpInertia;
            }
        }

        dMotorProfile = new double[1];
        // Same profile call as the chain walk used, so segment nRec here lines up with
        // dInertias[nRec].
        SubCreateVelocityProfile(pApp, -1, ref dMotorProfile, true, false);

        // check if jerk limitation is on
        dJerkLimitedData = new double[1];
        // Without jerk limitation the array stays one element long, and the loop never indexes it.
        if (bUseJerkLimitation == true)
            nFctGetJerkData(pApp, ref dJerkLimitedData);

        // get conversion factor from basic units to desired torque units
        if (bUseBasicUnits == true)
        {
            // The basic torque unit is reached from the core-scale torque (N*mm) by a factor of
            // 0.001.
            nUnitID = ClassVSConst.gCBasicUnitTorque;
            dCurrConvFactor = 0.001;
        }
        else
        {
            // Default torque unit of the selected unit system: "M" when metric, otherwise "EE".
            // The selection index is passed by ref into the shared unit selections.
            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric) 
                nUnitID = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexMTorque, "M");
            else
                nUnitID = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexEETorque, "EE");
            // Basic-to-chosen conversion factor, divided by 1000 because the torques computed
            // below are still in the core scale.
            dCurrConvFactor = ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitTorque, nUnitID) / 1000;
        }

        nMotionCount = nFctGetNumberOfActiveMotionSegments(pApp);
        // One element larger than the segment count. SubCalculateRMSAndPeakTorque relies on the
        // upper bound equalling the segment count.
        pResult = new double[nMotionCount+1];
        // Scales load-side profile speeds and accelerations to the motor. A motor requirement 0 of
        // 50 rev/s over a maximum profile velocity of 10 gives 5, so an acceleration of 2 becomes
        // 10 at the motor. With no maximum velocity the ratio is 1 and the profile is used as it
        // stands.
        if (pApp.pMaxVelocity.dData > 0)
            dRatio = pApp.pMotorRequirements[0].dData / pApp.pMaxVelocity.dData;                         
        else
            dRatio = 1;
        i = 0;
        for (nRec = 0; nRec < nMotionCount; nRec++)
        {
            i = nRec * 5;
            if (bUseJerkLimitation == true)
            {
                dJerkIn = new double[1];
                // Acceleration after jerk limiting, computed from the segment's five profile
                // values and its jerk entry. The extra output in dJerkIn is not read here.
                dTmpAccel = dFctGetJerkLimitedSegment(dMotorProfile[i], dMotorProfile[i + 1], dMotorProfile[i + 2], dMotorProfile[i + 3], dMotorProfile[i + 4],
                                dJerkLimitedData[nRec], ref dJerkIn, false);
                dMotorAccel = dTmpAccel * dRatio;
            }
            else
                dMotorAccel = dMotorProfile[i + 3] * dRatio;
            // Clears rounding residue, so a near-zero acceleration takes the constant-speed
            // branches of the vertical case rather than an accelerating or decelerating one.
            if (Math.Abs(dMotorAccel) < 1E-15) dMotorAccel = 0;
            // Standing only when both ends are exactly zero. A segment that starts or ends at zero
            // still counts as moving.
            if ((dMotorProfile[i] == 0 && dMotorProfile[i + 1] == 0))
                bIsStationary = true;                                                 // NOT MOVING ...
            else
                bIsStationary = false;                                             // MOVING ..

            // Any non-zero angle from the linear mechanism counts as vertical, whatever its size.
            // With no linear mechanism the axis is horizontal.
            if (dFctGetAxisAngle(pApp) == 0)
                nIsHorizontal = 1;                                                          // Yes Horizontal
            else
                nIsHorizontal = 0;				                                            // No Vertical

            // Dynamic TORQUE CALCULATION
            dInertia = dInertias[nRec] * 1000 + dMotorInertia;
            // Back to the core scale. The motor's own inertia, already in that scale, has been
            // added to the chain's inertia on the line above.
            dLoadTorque = dLoadTorques[nRec] * 1000;
            if ((bIsStationary == true) && (nIsHorizontal == 1))
                dLoadTorque = 0;                                       // braked, so the axis is not affected by efficiency and constant torque ONLY if it is horizontal
            else if ((bIsStationary == true) && (nIsHorizontal == 0) && (pApp.bBrakeAppliedAtZeroSpeed == true))
                // if axis is holding (i.e. non moving) and brake is applied at zero speed, effect of efficiency (due to motor input) will be eliminated
                dLoadTorque = 0;
            // Calculate Inertial Torque
            dInertialTorque = dInertia * dMotorAccel * 2 * Math.PI;

            // dLoadTorque is scaled by the efficiency once, then each branch scales it again by
            // direction and acceleration sign. Any segment with a positive end takes one of the
            // first three branches, whatever its other end is. Example with efficiency 0.8, load
            // 100, moving positive while decelerating with inertial torque -50: the first scaling
            // gives 80. dTmp1 is 1 because 50 ≤ 80, then 80 / 0.8 = 100, and the torque is 100 -
            // 50 = 50.
            if (dFctGetAxisAngle(pApp) != 0)                // Vertical Axis
            {
                dLoadTorque *= dTotalEff;
                // +1 when the load torque is at least as large in magnitude as the inertial
                // torque, else -1. Used as an exponent below, it decides whether the efficiency
                // divides or multiplies the load torque: load 80 against inertia 50 gives +1,
                // against 120 gives -1.
                if ((0 - Math.Abs(dInertialTorque) + Math.Abs(dLoadTorque)) >= 0) dTmp1 = 1;
                else dTmp1 = -1;
                if (((dMotorProfile[i] > 0) || (dMotorProfile[i + 1] > 0)) && dMotorAccel > 0)
                {
                    // Undoes the scaling above, so when moving positive at rising speed the motor
                    // supplies the load torque as computed by the chain.
                    dLoadTorque = dLoadTorque / dTotalEff;
                    dTorque = dInertialTorque + dLoadTorque;
                }
                else if (((dMotorProfile[i] > 0) || (dMotorProfile[i + 1] > 0)) && dMotorAccel == 0)
                {
                    dLoadTorque = dLoadTorque / dTotalEff;
                    dTorque = dInertialTorque + dLoadTorque;
                }
                else if (((dMotorProfile[i] > 0) || (dMotorProfile[i + 1] > 0)) && dMotorAccel < 0)
                {
                    // With dTmp1 = 1 this undoes the earlier scaling. With -1 it multiplies again,
                    // leaving load × efficiency². The inertial magnitude is then subtracted.
                    dLoadTorque = dLoadTorque / Math.Pow(dTotalEff, dTmp1);
                    dTorque = dLoadTorque - Math.Abs(dInertialTorque);
                }
                else if (((dMotorProfile[i] < 0) || (dMotorProfile[i + 1] < 0)) && dMotorAccel > 0)
                {
                    // Moving negative with positive acceleration: the efficiency is raised to
                    // dTmp1 and multiplies, the mirror of the branch above, and again the inertial
                    // magnitude is subtracted.
                    dLoadTorque = dLoadTorque * Math.Pow(dTotalEff, dTmp1);
                    dTorque = dLoadTorque - Math.Abs(dInertialTorque);
                }
                else if (((dMotorProfile[i] < 0) || (dMotorProfile[i + 1] < 0)) && dMotorAccel == 0)
                {
                    // Moving negative at steady speed: the efficiency is applied a second time, so
                    // with 0.8 the result is 64 % of the chain's load torque.
                    dLoadTorque = dLoadTorque * dTotalEff;
                    dTorque = dInertialTorque + dLoadTorque;
                }
                else if (((dMotorProfile[i] < 0) || (dMotorProfile[i + 1] < 0)) && dMotorAccel < 0)
                {
                    // Moving negative and accelerating negatively: load × efficiency² plus the
                    // inertial magnitude.
                    dLoadTorque = dLoadTorque * dTotalEff;
                    dTorque = Math.Abs(dInertialTorque) + dLoadTorque;
                }
                else if (((dMotorProfile[i] == 0) || (dMotorProfile[i + 1] == 0)))                        // STANDING ..
                    dTorque = dInertialTorque + dLoadTorque;
            }
            else                                        // Horizontal Axis
                dTorque = dInertialTorque + dLoadTorque;

            // Speed recorded for the peak is the segment's end velocity at the motor, not the
            // larger of its two ends.
            dVelToPeakTorque = Math.Abs(dMotorProfile[i + 1]) * dRatio;

            // Both peaks start at 0, so a segment with zero torque updates both trackers. A new or
            // tied peak can only raise the stored speed, never lower it: a peak of 10 at 5 rev/s
            // followed by a peak of 12 at 3 rev/s keeps 5.
            if (dTorque >= dTmpPeakTorque)
            {
                dTmpPeakTorque = dTorque;
                if (dVelToPeakTorque > dTmpSpeedAtPeakTorque)
                    dTmpSpeedAtPeakTorque = dVelToPeakTorque;
            }
            if (dTorque <= dNegPeakTorque)
            {
                dNegPeakTorque = dTorque;
                if (dVelToPeakTorque > dNegSpeedAtPeakTorque)
                    dNegSpeedAtPeakTorque = dVelToPeakTorque;
            }
            // Signed per-segment torque in the chosen unit.
            pResult[nRec] = dTorque * dCurrConvFactor;
        }
        // The peaks are compared as magnitudes. On equal magnitudes the negative side is chosen,
        // because the test is strict.
        dNegPeakTorque = Math.Abs(dNegPeakTorque);
        if (dTmpPeakTorque > dNegPeakTorque)
        {
            dPeakTorque = dTmpPeakTorque * dCurrConvFactor;
            dSpeedAtPeakTorque = dTmpSpeedAtPeakTorque;
        }
        else
        {
            dPeakTorque = dNegPeakTorque * dCurrConvFactor;
            dSpeedAtPeakTorque = dNegSpeedAtPeakTorque;
        }
        // Torque maximums is about the same in magnitude. To be safe choose the higher velocity
        if (dTmpPeakTorque >= 0.99 * dNegPeakTorque && dTmpPeakTorque <= 1.01 * dNegPeakTorque)
        {
            if (dTmpSpeedAtPeakTorque > dNegSpeedAtPeakTorque)
                dSpeedAtPeakTorque = dTmpSpeedAtPeakTorque;
            else
                dSpeedAtPeakTorque = dNegSpeedAtPeakTorque;
        }
        return dPeakTorque;
    }

    /// <summary>
    /// Stores the RMS torque, peak torque and speed at peak, taken from the torque profile in basic
    /// units and converted to the selected torque unit; the speed keeps the basic velocity unit.
    /// With bMotorInertia the figures include the motor's own inertia and go to the system data.
    /// Without it they go to motor requirements 3 to 5. Nothing is written when the profile has no
    /// segments, which includes a failed analysis.
    /// </summary>
    public static void SubCalculateRMSAndPeakTorque(ref ClassSessionFile.Axis pApp, bool bMotorInertia)
    {
        int nUID = 0;
        int nRec;
        int nIndex;
        double dPeakTorque = 0;
        double dTmp0 = 0;
        double dDuration = 0;
        double dInitialVelocity = 0;
        double dRMS1 = 0;
        double dRMS2 = 0;
        double dPos = 0;
        double dNeg = 0;
        double dTotalTime = 0;
        double dRMSTorque = 0;
        double dSpeedAtPeakTorque = 0;
        double dAccel = 0;
        double dFinalVelocity = 0;
        double[] dTorque = null;
        double[] dMotorProfile = null;

        // Peak Torque
        nUID = -1;
        dTorque = new double[1];
        dFctCreateTorqueProfile(pApp, ref dTorque, ref nUID, ref dSpeedAtPeakTorque, true, pApp.bJerkLimitationActive, bMotorInertia);
        // pResult is one element longer than the segment count, so its upper bound equals that
        // count. A failed analysis leaves one element and an upper bound of 0.
        nRec = dTorque.GetUpperBound(0);
        if (nRec == 0) return;                 // if no record is in the file, then return
        dMotorProfile = new double[1];
        // Recreated here to sort segments by acceleration and speed. It uses the raw profile
        // acceleration even when the torques were jerk-limited.
        SubCreateVelocityProfile(pApp, -1, ref dMotorProfile, true, false);
        for (int i = 0; i < nRec; i++)
        {
            nIndex = i * 5;
            dInitialVelocity = dMotorProfile[nIndex];
            dFinalVelocity = dMotorProfile[nIndex + 1];
            dAccel = dMotorProfile[nIndex + 3];
            dDuration = dMotorProfile[nIndex + 2];
            // The peak is recomputed as the largest magnitude in basic units, which equals the
            // value dFctCreateTorqueProfile returned. dSpeedAtPeakTorque is taken from that call
            // unchanged.
            if (Math.Abs(dTorque[i]) > dPeakTorque)
            {
                dPeakTorque = Math.Abs(dTorque[i]);
            }
            // Three buckets (accelerating, standing, constant speed) are kept apart here but
            // summed with equal weight below, so the split does not change the result.
            if (dAccel != 0)
            {                             // neither standing or decel
                dRMS1 += (dTorque[i] * dTorque[i] * dDuration);
                dPos += dDuration;
            }
            else if ((dInitialVelocity == 0) && (dFinalVelocity == 0))
            {
                dNeg += dDuration;
                dTmp0 += (Math.Pow(dTorque[i], 2) * dDuration);
            }
            else
            {
                dTotalTime += dDuration;
                dRMS2 += (Math.Pow(dTorque[i], 2) * dDuration);
            }
        }
        // RMS = sqrt(Σ T² t / Σ t). For example, 2 N*m for 1 s then 0 for 3 s gives sqrt(4 / 4) =
        // 1 N*m.
        dRMS1 = dRMS1 + dRMS2 + dTmp0;
        dTotalTime = dPos + dTotalTime + dNeg;

        // A profile with zero total duration yields an RMS of 0 rather than a division by zero.
        if (dTotalTime > 0)
        {
            dRMSTorque = Math.Sqrt(dRMS1 / dTotalTime);
        }
        else
        {
            dRMSTorque = 0;
        }

        if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
        {
            nUID = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexMTorque, "M");
        }
        else
        {
            nUID = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexEETorque, "EE");
        }
        
        // Both values go from the basic torque unit into the default unit of the selected system.
        // The speed keeps the basic velocity unit.
        dRMSTorque *= ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitTorque, nUID);
        dPeakTorque *= ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitTorque, nUID);

        if (bMotorInertia)
        {
            pApp.pRMSTorque.dData = dRMSTorque;
            pApp.pRMSTorque.nUnit = nUID;
            pApp.pPeakTorque.dData = dPeakTorque;
            pApp.pPeakTorque.nUnit = nUID;
            pApp.pVelocityAtPeakTorque.dData = dSpeedAtPeakTorque;
            pApp.pVelocityAtPeakTorque.nUnit = ClassVSConst.gCBasicUnitVelocity;
        }
        else
        {
            pApp.pMotorRequirements[3].dData = dRMSTorque;
            pApp.pMotorRequirements[3].nUnit = nUID;
            pApp.pMotorRequirements[4].dData = dPeakTorque;
            pApp.pMotorRequirements[4].nUnit = nUID;
            pApp.pMotorRequirements[5].dData = dSpeedAtPeakTorque;
            pApp.pMotorRequirements[5].nUnit = ClassVSConst.gCBasicUnitVelocity;
        }
    }

    /// <summary>
    /// Fills a five-element array in basic units: [0] motor speed, [1] reflected inertia, [2] RMS
    /// torque, [3] peak torque; [4] stays 0. bUseSystemData reads the torques stored by the
    /// motor-inertia run (the system data) instead of motor requirements 3 and 4.
    /// </summary>
    public static void SubGetAllMotorRequirements(ClassSessionFile.Axis pApp, ref double[] dMotorReq, bool bUseSystemData)
    {
        dMotorReq = new double[5];
        // Read before SubCalculateAxis below, so the speed comes from the stored requirement. The
        // inertia is read after the recalculation rewrites requirements 0 to 2.
        dMotorReq[0] = pApp.pMotorRequirements[0].dData *
                        ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotorRequirements[0].nUnit);
        if (bUseSystemData)
        {
            dMotorReq[2] = pApp.pRMSTorque.dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pRMSTorque.nUnit);
            dMotorReq[3] = pApp.pPeakTorque.dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pPeakTorque.nUnit);
        }
        else
        {
            dMotorReq[2] = pApp.pMotorRequirements[3].dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pMotorRequirements[3].nUnit);
            dMotorReq[3] = pApp.pMotorRequirements[4].dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pMotorRequirements[4].nUnit);
        }
        // Recalculates requirements 0 to 2, and resets messages and mechanism results, before the
        // inertia is read.
        SubCalculateAxis(ref pApp);
        dMotorReq[1] = pApp.pMotorRequirements[1].dData *
                        ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDInertia, pApp.pMotorRequirements[1].nUnit);
    }

    /// <summary>
    /// Thin pass-through to the database unit text.
    /// </summary>
    public static string sFctGetUnitText(int nUnitID)
    {
        return ClassDBControl.sFctGetUnitText(nUnitID);
    }

    public static string sFctGetValueAndUnit(double dValue, int nUnitType, int nUnitID, ref string sUnit)
    {
        // Same as the five-argument overload, with an empty unit class.
        string sResult = sFctGetValueAndUnit(dValue, nUnitType, nUnitID, ref sUnit, "");
        return sResult;
    }

    public static string sFctGetValueAndUnit(double dValue, int nUnitType, int nUnitID, ref string sUnit, string sClass)
    {
        string sResult = ClassDBControl.sFctGetValueAndUnit(dValue, nUnitType, nUnitID, ref sUnit, sClass);
        return sResult;
    }

    /// <summary>
    /// Stores the signed rpm of each segment in pResult, taking whichever end has the larger
    /// magnitude, and returns the largest magnitude. A start of -120 and an end of 60 rpm store
    /// -120 and raise the maximum to 120. It loops over nNumberOfMotionSegments rather than the
    /// active segment count used by the torque code. With no segments it returns 0 and an array of
    /// one element.
    /// </summary>
    public static double dFctCreateRPMProfile(ClassSessionFile.Axis pApp, ref double[] pResult)
    {
        int i = 0;
        int j;
        int nCount = 0;
        double dMaxRPM = 0;
        double dTmp0;
        double dTmp1;
        double dRPM = 0;
        double[] dMotorProfile = null;

        dMaxRPM = 0;
        j = 0;
        nCount = pApp.nNumberOfMotionSegments;
        pResult = new double[nCount + 1];
        if (pApp.nNumberOfMotionSegments > 0)                // make sure there is some stuff in the file
        {
            dMotorProfile = new double[1];
            SubCreateVelocityProfile(pApp, -1, ref dMotorProfile, true, false);
            for (i = 0; i < nCount; i++)
            {
                // convert the motor profile to rpm
                dTmp0 = dMotorProfile[j] * ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitVelocity, (int)ClassDBControl.eUnitAttributes.eUALRpm);
                dTmp1 = dMotorProfile[j + 1] * ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitVelocity, (int)ClassDBControl.eUnitAttributes.eUALRpm);
                // On equal magnitudes the start value is kept.
                if (Math.Abs(dTmp1) > Math.Abs(dTmp0))
                    dRPM = dTmp1;
                else
                    dRPM = dTmp0;
                if (Math.Abs(dRPM) > dMaxRPM)
                    dMaxRPM = Math.Abs(dRPM);
                pResult[i] = dRPM;
                j += 5;
            }
        }
        return dMaxRPM;
    }

    /// <summary>
    /// Ratio of motor speed (requirement 0, converted to rpm) to the profile's maximum rpm: 3000
    /// over 600 gives 5. The result is 0 when the profile never moves.
    /// </summary>
    public static double dFctGetAxisRatio(ClassSessionFile.Axis pApp)
    {
        int nMotUnit;
        double dMaxProfileRPM = 0, dMotorRPM = 0, dRatio = 0;
        dRatio = 0;
        double[] dMotAxisRPM = new double[1];
        dMaxProfileRPM = dFctCreateRPMProfile(pApp, ref dMotAxisRPM);

        dMotorRPM = pApp.pMotorRequirements[0].dData;
        nMotUnit = pApp.pMotorRequirements[0].nUnit;
        dMotorRPM *= ClassDBControl.dFctGetConversionFactor(nMotUnit, (int)ClassDBControl.eUnitAttributes.eUALRpm);
        if (dMaxProfileRPM > 0) dRatio = dMotorRPM / dMaxProfileRPM;
        return dRatio;
    }

    /// <summary>
    /// Converts the first nRecords torques in place to the basic torque unit, each with its own
    /// unit id. Both arrays must hold at least nRecords entries.
    /// </summary>
    public static void SubConvertTorqueListToBasicUnits(int nRecords,
                            ref double[] dTorque, int[] nTorqueUnitID)
    {
        int i = 0;
        for (; i < nRecords; i++)             // CONVERT THE TORQUE TO PRIMARY UNIT
            dTorque[i] *= ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, nTorqueUnitID[i]);
    }

    /// <summary>
    /// Display name of a motor type. An unknown type gives an empty string.
    /// </summary>
    public static string sFctGetMotorTextID(int nIdentifier)
    {
        string sResult = "";
        switch (nIdentifier)
        {
            case ClassVSConst.gCMotorNone:
                sResult = "No Motor Defined";
                break;
            case ClassVSConst.gCMotorGeneric:
                sResult = "Generic Motor";
                break;
            case ClassVSConst.gCMotorACServoSyn:
                sResult = "Synchronous AC Servo";
                break;
            case ClassVSConst.gCMotorACServoAsyn:
                sResult = "Asynchronous AC Servo";
                break;
            case ClassVSConst.gCMotorDCServoAsyn:
                sResult = "Brushless DC Servo";
                break;
            case ClassVSConst.gCMotorDCServoSyn:
                sResult = "Brush DC Servo";
                break;
            case ClassVSConst.gCMotorLinearActuator:
                sResult = "Linear Actuator";
                break;
            case ClassVSConst.gCMotorStepper:
                sResult = "Stepper Motor";
                break;
        }
        return sResult;
    }

    /// <summary>
    /// Copies the axis's motor into pMotorData and returns how many data entries it has. A return
    /// of 0 means no motor, which is how nFctCompareSelectedMotor and SubUpdateMotorDataToMemory
    /// tell. pData is always reallocated to gCNumberOfMotorData + 1 entries, but the identity
    /// fields and entries are filled only when a motor exists.
    /// </summary>
    public static int nFctGetMotorData(ClassSessionFile.Axis pApp, ref ClassSessionFile.MotorData pMotorData)
    {
        int i = 0;
        int j = 0;
        pMotorData.pData = new ClassSessionFile.DataType[ClassVSConst.gCNumberOfMotorData + 1];
        i = pApp.nMotorDataNumber;
        if (i > 0)
        {
            pMotorData.nIdentifier = pApp.nMotorIdentifier;
            pMotorData.sManufacturer = pApp.sMotorManufacturer;
            pMotorData.sProductFamily = pApp.sMotorProductFamily;
            pMotorData.sProductKey = pApp.sMotorProductKey;
            pMotorData.sDrive = pApp.sDrive;
            pMotorData.nDataNumber = i;
            for (j = 0; j < i; j++)
            {
                // Each entry is copied into a local, filled from the axis, and stored back into
                // the array.
                ClassSessionFile.DataType temp = pMotorData.pData[j];
                ClassDBControl.SubCopyData(pApp.pMotorData[j], ref temp);
                pMotorData.pData[j] = temp;
            }
        }
        return i;
    }

    /// <summary>
    /// Writes a motor back into the axis: identity, data count and the first nDataNumber entries.
    /// pApp.pMotorData is not resized, so it must already hold that many entries.
    /// </summary>
    public static void SubUpdateMotorData(ref ClassSessionFile.Axis pApp, ClassSessionFile.MotorData pMotorData)
    {
        int i;
        pApp.nMotorIdentifier = pMotorData.nIdentifier;
        pApp.sMotorManufacturer = pMotorData.sManufacturer;
        pApp.sMotorProductFamily = pMotorData.sProductFamily;
        pApp.sMotorProductKey = pMotorData.sProductKey;
        pApp.sDrive = pMotorData.sDrive;
        pApp.nMotorDataNumber = pMotorData.nDataNumber;
        for (i = 0; i < pMotorData.nDataNumber; i++)
        {
            ClassSessionFile.DataType temp = pApp.pMotorData[i];
            ClassDBControl.SubCopyData(pMotorData.pData[i], ref temp);
            pApp.pMotorData[i] = temp;
        }
    }

    /// <summary>
    /// Replaces the axis's motor with a database result. It starts from the axis's motor or, when
    /// there is none, a blank generic one that supplies the unit types, then takes identity and
    /// type from the result. For each of the eight entries it picks a default display unit, stores
    /// that unit's factor to the basic unit, and stores the database value divided by the factor,
    /// so dData × dFactor gives the database value back.
    /// </summary>
    public static void SubUpdateMotorDataToMemory(ref ClassSessionFile.Axis pApp,
                                ClassDBMotors.MotorResult pMotorResult)
    {
        ClassSessionFile.MotorData pMotorData;
        pMotorData = new ClassSessionFile.MotorData();
        string sUnitClass = "";
        if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            sUnitClass = "M";
        else
            sUnitClass = "EE";
        // A blank motor is needed because the steps below read each entry's nUnitID, which an axis
        // without motor data does not have.
        if (nFctGetMotorData(pApp, ref pMotorData) == 0) SubInitializeMotor(ref pMotorData, ClassVSConst.gCMotorGeneric);
        pMotorData.sManufacturer = pMotorResult.sManufacturer;
        pMotorData.sProductFamily = pMotorResult.sProductFamily;
        pMotorData.sProductKey = pMotorResult.sProductKey;
        pMotorData.sDrive = pMotorResult.sDrive;
        // The database motor type overrides whatever type the axis had.
        pMotorData.nIdentifier = pMotorResult.nMotorType;

        // Base Speed
        int index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[0].nUnitID);
        pMotorData.pData[0].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[0].nUnitID, ref index, "NA");
        pMotorData.pData[0].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[0].nUnitID, pMotorData.pData[0].nUnit);
        // Example: a factor of 0.5 and a database speed of 10 store 20, and 20 × 0.5 recovers 10.
        pMotorData.pData[0].dData = pMotorResult.dSpeed / pMotorData.pData[0].dFactor;
        pMotorData.pData[0].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[0].nUnit);

        // Continuous Torque		    
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[1].nUnitID);
        // Torques, inertia, Kt, mass and gear inertia take the default unit of the selected system
        // ("M" or "EE"). Speed and gear ratio use "NA".
        pMotorData.pData[1].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[1].nUnitID, ref index, sUnitClass);
        pMotorData.pData[1].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[1].nUnitID, pMotorData.pData[1].nUnit);
        pMotorData.pData[1].dData = pMotorResult.dRatedTorque / pMotorData.pData[1].dFactor;
        pMotorData.pData[1].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[1].nUnit);

        // Max Torque		    
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[2].nUnitID);
        pMotorData.pData[2].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[2].nUnitID, ref index, sUnitClass);
        pMotorData.pData[2].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[2].nUnitID, pMotorData.pData[2].nUnit);
        pMotorData.pData[2].dData = pMotorResult.dMaxTorque / pMotorData.pData[2].dFactor;
        pMotorData.pData[2].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[2].nUnit);

        // Inertia
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[3].nUnitID);
        pMotorData.pData[3].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[3].nUnitID, ref index, sUnitClass);
        pMotorData.pData[3].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[3].nUnitID, pMotorData.pData[3].nUnit);
        pMotorData.pData[3].dData = pMotorResult.dInertia / pMotorData.pData[3].dFactor;
        pMotorData.pData[3].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[3].nUnit);

        // Torque Constant		    
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[4].nUnitID);
        pMotorData.pData[4].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[4].nUnitID, ref index, sUnitClass);
        pMotorData.pData[4].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[4].nUnitID, pMotorData.pData[4].nUnit);
        pMotorData.pData[4].dData = pMotorResult.dKt / pMotorData.pData[4].dFactor;
        pMotorData.pData[4].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[4].nUnit);

        // Mass
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[5].nUnitID);
        pMotorData.pData[5].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[5].nUnitID, ref index, sUnitClass);
        pMotorData.pData[5].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[5].nUnitID, pMotorData.pData[5].nUnit);
        pMotorData.pData[5].dData = pMotorResult.dWeight / pMotorData.pData[5].dFactor;
        pMotorData.pData[5].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[5].nUnit);

        // Gear Ratio		    
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[6].nUnitID);
        pMotorData.pData[6].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[6].nUnitID, ref index, "NA");
        pMotorData.pData[6].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[6].nUnitID, pMotorData.pData[6].nUnit);
        pMotorData.pData[6].dData = pMotorResult.dGearRatio / pMotorData.pData[6].dFactor;
        pMotorData.pData[6].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[6].nUnit);

        // Gear Inertia
        index = ClassDBControl.nFctGetDefaultIndex(pMotorData.pData[7].nUnitID);
        pMotorData.pData[7].nUnit = ClassDBControl.nFctGetDefaultUnitID(pMotorData.pData[7].nUnitID, ref index, sUnitClass);
        pMotorData.pData[7].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(pMotorData.pData[7].nUnitID, pMotorData.pData[7].nUnit);
        pMotorData.pData[7].dData = pMotorResult.dGearInertia / pMotorData.pData[7].dFactor;
        pMotorData.pData[7].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[7].nUnit);

        // Only now does the axis change; all eight entries were prepared on the local copy.
        SubUpdateMotorData(ref pApp, pMotorData);

    }

    // **********************   CALCULATION ENGINE  *********************** 
    //
    // The load carried through the chain: every stage reads these four, and leaves its own
    // reflected values in them for the next stage toward the motor (torque N*mm, inertia in the
    // core scale, velocity rev/s, acceleration rev/s^2).
    private static double mdInLoadTorque = 0;
    /// <summary>
    /// Each walk reseeds all four fields before its first stage: torque 0, inertia from
    /// pLoadInertia, and the walk's own velocity and acceleration.
    /// </summary>
    private static double mdInLoadInertia = 0;
    private static double mdInLoadMaxVelocity = 0;
    private static double mdInLoadMaxAccel = 0;

    // Preferences (formPreferences edits them); the defaults come from ClassVSConst.
    public static double dMinTorqueFactor = ClassVSConst.gCMinTorqueFactor;
    public static double dMaxTorqueFactor = ClassVSConst.gCMaxTorqueFactor;
    /// <summary>
    /// In this file dMinInertiaFactor and dMaxInertiaFactor2 appear only in the texts
    /// sFctGetResultText builds for codes 7 and 9.
    /// </summary>
    public static double dMinInertiaFactor = ClassVSConst.gCMinInertiaFactor;
    public static double dMaxInertiaFactor1 = ClassVSConst.gCMaxInertiaFactor1;
    public static double dMaxInertiaFactor2 = ClassVSConst.gCMaxInertiaFactor2;
    public static double dTerminalVelocityWarning = ClassVSConst.gCTerminalVelocityWarning;
    public static double dTravelRangeWarning = ClassVSConst.gCTravelRangeWarning;

    /// <summary>
    /// RMS and peak torque, in N*m, at the shaft on the load side of mechanism nShaft (-1 = the
    /// motor shaft): for every active segment the stages outside nShaft run without posting, and
    /// the torque is the carried constant torque plus the carried inertia times the segment
    /// acceleration scaled to the shaft by dVelAtShaft / max profile velocity. Must not call
    /// SubCalculateAxis: the stages call this from inside it.
    /// </summary>
    public static double dFctCalculateRMSAndPeakTorque(ClassSessionFile.Axis pApp, int nShaft, double dVelAtShaft, ref double dPeak)
    {
        bool bLoadApplied = false;
        bool bThrustApplied = false;
        int i, j, k;
        int nSegmentsNr = 0;
        double dRatio = 0;
        double dLoadTorque = 0;
        double dTorque = 0;
        double dTime = 0;
        double dSum = 0;
        double dTotalTime = 0;
        double dRMS = 0;
        double[] dMotProfile = null;

        // Reset before the loop, so a profile with no active segments returns an RMS of 0 and a
        // peak of 0.
        dPeak = 0;
        nSegmentsNr = nFctGetNumberOfActiveMotionSegments(pApp);
        dMotProfile = new double[1];
        // The ratio below divides by pMaxVelocity as last stored by SubCalculateAxis; this method
        // does not compute it.
        SubCreateVelocityProfile(pApp, -1, ref dMotProfile, true, false);

        // Same scaling as dFctCreateTorqueProfile: the profile runs at the load, the shaft turns
        // dVelAtShaft at the profile's maximum velocity.
        if (pApp.pMaxVelocity.dData > 0)
            dRatio = dVelAtShaft / pApp.pMaxVelocity.dData;
        else
            dRatio = 1;

        // Each segment restarts the carry the same way SubCalculateInertiaAndConstantTorqueProfile
        // does: zero torque, load inertia, larger end speed and absolute acceleration.
        for (i = 0; i < nSegmentsNr; i++)
        {
            j = i * 5;
            bLoadApplied = bFctIsLoadApplied(pApp, i);
            bThrustApplied = bFctIsThrustApplied(pApp, i);

            mdInLoadTorque = 0;
            mdInLoadInertia = pApp.pLoadInertia.dData;
            if (Math.Abs(dMotProfile[j]) > Math.Abs(dMotProfile[j + 1]))
                mdInLoadMaxVelocity = Math.Abs(dMotProfile[j]);
            else
                mdInLoadMaxVelocity = Math.Abs(dMotProfile[j + 1]);
            mdInLoadMaxAccel = Math.Abs(dMotProfile[j + 3]);

            // Only stages on the load side of nShaft run. With three mechanisms and nShaft 1, only
            // mechanism 2 runs. nShaft -1 runs all of them, and nShaft equal to the last index
            // runs none, leaving the bare load.
            for (k = pApp.nNumberOfMechanisms - 1; k > nShaft; k--)
            {
                SubCalculateMechanism(ref pApp, k, bLoadApplied, bThrustApplied, false);
                bLoadApplied = true;
            }

            dLoadTorque = mdInLoadTorque;
            // A standing axis holds no constant torque when horizontal, nor when vertical with the
            // brake applied at zero speed (as in dFctCreateTorqueProfile).
            if (dMotProfile[j] == 0 && dMotProfile[j + 1] == 0)
            {
                if (dFctGetAxisAngle(pApp) == 0 || pApp.bBrakeAppliedAtZeroSpeed)
                    dLoadTorque = 0;
            }
            // The signed profile acceleration is used, not the carried absolute one, so
            // decelerating segments subtract. Example: carried inertia 2000 (core scale),
            // acceleration 1 rev/s² and dRatio 2 give 2000 × 1 × 2 × 2π ≈ 25 133, plus the load
            // torque. No efficiency is applied here.
            dTorque = mdInLoadInertia * dMotProfile[j + 3] * dRatio * 2 * Math.PI + dLoadTorque;      // N*mm

            // Durations are taken as magnitudes, so a negative stored time cannot reduce the
            // total.
            dTime = Math.Abs(dMotProfile[j + 2]);
            dSum += dTorque * dTorque * dTime;
            dTotalTime += dTime;
            if (Math.Abs(dTorque) > dPeak) dPeak = Math.Abs(dTorque);
        }

        if (dTotalTime > 0) dRMS = Math.Sqrt(dSum / dTotalTime);

        // Both results go from N*mm to N*m by dividing by 1000. A zero total time gives an RMS of
        // 0.
        dPeak /= 1000;
        return dRMS / 1000;
    }

    /// <summary>
    /// Appends a warning of mechanism nMech (-1: the load) to the axis messages.
    /// </summary>
    public static void SubRegisterWarning(ref ClassSessionFile.Axis pApp, int nMech, string sWarning)
    {
        // The message array grows by one entry whenever it is missing or full. nMessages, not the
        // array length, marks the end, so entries left past it after a reset are overwritten as
        // new messages arrive.
        if (pApp.pMessages == null || pApp.nMessages >= pApp.pMessages.Length)
            Array.Resize(ref pApp.pMessages, pApp.nMessages + 1);
        pApp.pMessages[pApp.nMessages].nMechNo = nMech;
        // The load (-1) and any index outside the chain get an empty mechanism text id.
        if (nMech >= 0 && nMech < pApp.nNumberOfMechanisms)
            pApp.pMessages[pApp.nMessages].sMechTextID = pApp.pMechData[nMech].sTextID;
        else
            pApp.pMessages[pApp.nMessages].sMechTextID = "";
        pApp.pMessages[pApp.nMessages].sMsgID = sWarning;
        pApp.nMessages++;
    }

    /// <summary>
    /// The nIndex-th warning registered for mechanism nMech; "" past the last one.
    /// </summary>
    public static string sFctGetWarningString(ClassSessionFile.Axis pApp, int nMech, int nIndex)
    {
        // Returns the nIndex-th matching message, counting from 0 in registration order. With
        // mechanism 2's messages at positions 0 and 3, index 1 gives the one at position 3.
        int i;
        int nCount = 0;
        for (i = 0; i < pApp.nMessages; i++)
        {
            if (pApp.pMessages[i].nMechNo == nMech)
            {
                if (nCount == nIndex) return pApp.pMessages[i].sMsgID;
                nCount++;
            }
        }
        return "";
    }

    /// <summary>
    /// Clears what SubCalculateAxis computes: messages, mechanism results, load results, profile
    /// maxima and motor requirements 0 to 2, and sets their units (speed rev/s, inertia kg*m^2,
    /// torque N*m). Requirements 3 to 5 and the system data belong to SubCalculateRMSAndPeakTorque,
    /// which calls SubCalculateAxis before it writes them, so they are left alone.
    /// </summary>
    public static void SubResetCalculationResults(ref ClassSessionFile.Axis pApp)
    {
        // The unit table covers result slots 0 to 6 and also serves motor requirements 0 up to
        // gCMotorReqConstantTorque, so that constant must stay below 7.
        int i, j;
        int[] nResultUnit = { ClassVSConst.gCBasicUnitVelocity, ClassVSConst.gCBasicUnitInertia,
            ClassVSConst.gCBasicUnitTorque, ClassVSConst.gCBasicUnitTorque, ClassVSConst.gCBasicUnitInertia,
            ClassVSConst.gCBasicUnitTorque, ClassVSConst.gCBasicUnitTorque };

        // Only the count is reset; the array keeps its size, and SubRegisterWarning overwrites it
        // from the start.
        pApp.nMessages = 0;
        for (i = 0; i < pApp.nNumberOfMechanisms; i++)
        {
            for (j = 0; j < pApp.pMechData[i].pResult.Length; j++)
            {
                pApp.pMechData[i].pResult[j].dData = 0;
                // Every slot gets 0, but slots past the table keep their unit.
                if (j < nResultUnit.Length) pApp.pMechData[i].pResult[j].nUnit = nResultUnit[j];
            }
        }
        for (i = 0; i <= ClassVSConst.gCMotorReqConstantTorque; i++)
        {
            pApp.pMotorRequirements[i].dData = 0;
            pApp.pMotorRequirements[i].nUnit = nResultUnit[i];
        }
        pApp.pMaxVelocity.dData = 0;
        pApp.pMaxVelocity.nUnit = ClassVSConst.gCBasicUnitVelocity;
        pApp.pMaxAccel.dData = 0;
        pApp.pMaxAccel.nUnit = ClassVSConst.gCBasicUnitAcceleration;
        pApp.pLoadWeight.dData = 0;
        pApp.pLoadWeight.nUnit = ClassVSConst.gCBasicUnitWeight;
        // Kept in the core scale (x1000 of the unit).
        pApp.pLoadInertia.dData = 0;
        pApp.pLoadInertia.nUnit = ClassVSConst.gCBasicUnitInertia;
        pApp.pLoadTorque.dData = 0;
        pApp.pLoadTorque.nUnit = ClassVSConst.gCBasicUnitTorque;
    }

    /// <summary>
    /// Sets pLoadWeight (N) and pLoadInertia (core scale) from the load data and returns its
    /// warnings, one a line; with bPostResult they are also registered under mechanism -1.
    /// Weights are cross-checked within 1 % and the computed one wins.
    /// </summary>
    public static string sFctCalculateLoad(ref ClassSessionFile.Axis pApp, bool bPostResult)
    {
        string sResult = "";
        string sWarning = "";
        double dWeight = 0;
        double dWeightCalc = 0;
        double dInertia = 0;
        double dLength = 0;
        double dRadius = 0;
        double dRadiusIn = 0;
        double dRadiusOut = 0;
        double dHeight = 0;
        double dWidth = 0;
        double dDensity = 0;

        // A load identifier with no case leaves weight and inertia at 0.
        switch (pApp.nLoadIdentifier)
        {
            case ClassVSConst.gCLoadWeightOnly:
                dWeight = pApp.pLoadData[ClassVSConst.gCLDWeightOnlyWeight].dData * pApp.pLoadData[ClassVSConst.gCLDWeightOnlyWeight].dFactor;
                break;
            case ClassVSConst.gCLoadSolidCylinder:
                dLength = pApp.pLoadData[ClassVSConst.gCLDCylinderLength].dData * pApp.pLoadData[ClassVSConst.gCLDCylinderLength].dFactor;
                dRadius = pApp.pLoadData[ClassVSConst.gCLDCylinderDiameter].dData * pApp.pLoadData[ClassVSConst.gCLDCylinderDiameter].dFactor / 2;
                dDensity = pApp.pLoadData[ClassVSConst.gCLDCylinderDensity].dData * pApp.pLoadData[ClassVSConst.gCLDCylinderDensity].dFactor * ClassVSConst.gCDensityFactor;
                dWeight = pApp.pLoadData[ClassVSConst.gCLDCylinderWeight].dData * pApp.pLoadData[ClassVSConst.gCLDCylinderWeight].dFactor;
                dWeightCalc = dLength * dDensity * dRadius * dRadius * Math.PI;
                // Entered and computed weights must agree within 1 %. Entered 100 and computed 102
                // exceed 101, so 102 is used and a warning is added. Either weight at 0 skips the
                // check.
                if (dWeight != 0 && dWeightCalc != 0 && (dWeightCalc > 1.01 * dWeight || dWeightCalc < 0.99 * dWeight))
                {
                    dWeight = dWeightCalc;
                    sWarning += ClassTextResources.WrongWeight + "\n";
                }
                // A blank weight falls back to the computed one, which is itself 0 when length,
                // diameter or density is missing.
                if (dWeight == 0) dWeight = dWeightCalc;
                // Without a diameter the weight may still be set, but the inertia below comes out
                // 0.
                if (dRadius == 0)
                    sWarning += ClassTextResources.NeedDiameter + "\n";
                // Solid cylinder: W r^2 / (2 g).
                dInertia = dWeight * dRadius * dRadius / 19613.4;
                break;
            case ClassVSConst.gCLoadHollowCylinder:
                dLength = pApp.pLoadData[ClassVSConst.gCLDHollowCylLength].dData * pApp.pLoadData[ClassVSConst.gCLDHollowCylLength].dFactor;
                dRadiusIn = pApp.pLoadData[ClassVSConst.gCLDHollowCylInnerDiameter].dData * pApp.pLoadData[ClassVSConst.gCLDHollowCylInnerDiameter].dFactor / 2;
                dRadiusOut = pApp.pLoadData[ClassVSConst.gCLDHollowCylOuterDiameter].dData * pApp.pLoadData[ClassVSConst.gCLDHollowCylOuterDiameter].dFactor / 2;
                dDensity = pApp.pLoadData[ClassVSConst.gCLDHollowCylDensity].dData * pApp.pLoadData[ClassVSConst.gCLDHollowCylDensity].dFactor * ClassVSConst.gCDensityFactor;
                dWeight = pApp.pLoadData[ClassVSConst.gCLDHollowCylWeight].dData * pApp.pLoadData[ClassVSConst.gCLDHollowCylWeight].dFactor;
                dWeightCalc = dLength * dDensity * (dRadiusOut * dRadiusOut - dRadiusIn * dRadiusIn) * Math.PI;
                if (dWeight != 0 && dWeightCalc != 0 && (dWeightCalc > 1.01 * dWeight || dWeightCalc < 0.99 * dWeight))
                {
                    dWeight = dWeightCalc;
                    sWarning += ClassTextResources.WrongWeight + "\n";
                }
                if (dWeight == 0) dWeight = dWeightCalc;
                // Without an outer diameter the inertia is forced to 0 and a warning is added. An
                // inner diameter of 0 simply gives a solid section.
                if (dRadiusOut == 0)
                {
                    sWarning += ClassTextResources.NeedOuterDiameter + "\n";
                    dInertia = 0;
                }
                else
                    // Hollow cylinder: W (ro^2 + ri^2) / (2 g).
                    dInertia = dWeight * (dRadiusOut * dRadiusOut + dRadiusIn * dRadiusIn) / 19613.4;
                break;
            case ClassVSConst.gCLoadSolidRectangular:
                dLength = pApp.pLoadData[ClassVSConst.gCLDRectangularLength].dData * pApp.pLoadData[ClassVSConst.gCLDRectangularLength].dFactor;
                dHeight = pApp.pLoadData[ClassVSConst.gCLDRectangularHeight].dData * pApp.pLoadData[ClassVSConst.gCLDRectangularHeight].dFactor;
                dWidth = pApp.pLoadData[ClassVSConst.gCLDRectangularWidth].dData * pApp.pLoadData[ClassVSConst.gCLDRectangularWidth].dFactor;
                dDensity = pApp.pLoadData[ClassVSConst.gCLDRectangularDensity].dData * pApp.pLoadData[ClassVSConst.gCLDRectangularDensity].dFactor * ClassVSConst.gCDensityFactor;
                // The block has no entered weight to cross-check; its weight always comes from its
                // dimensions and density.
                dWeight = dLength * dHeight * dWidth * dDensity;
                // Block turning about its length (as the cylinders): W (h^2 + w^2) / (12 g).
                dInertia = dWeight * (dHeight * dHeight + dWidth * dWidth) / (12 * ClassVSConst.vbGravity);
                break;
            case ClassVSConst.gCLoadEnterInertia:
                // An entered inertia leaves the weight at 0 and goes straight into the core scale
                // (×1000).
                dInertia = pApp.pLoadData[ClassVSConst.gCLDEnterInertia].dData * pApp.pLoadData[ClassVSConst.gCLDEnterInertia].dFactor * 1000;
                break;
        }

        pApp.pLoadWeight.dData = dWeight;
        pApp.pLoadWeight.nUnit = ClassVSConst.gCBasicUnitWeight;
        pApp.pLoadInertia.dData = dInertia;
        pApp.pLoadInertia.nUnit = ClassVSConst.gCBasicUnitInertia;

        // The trailing newline is removed so that splitting gives exactly one line per warning,
        // with no empty entry.
        sResult = sWarning.TrimEnd('\n');
        if (bPostResult && sResult.Length > 0)
        {
            string[] sLines = sResult.Split('\n');
            for (int i = 0; i < sLines.Length; i++)
                SubRegisterWarning(ref pApp, -1, sLines[i]);
        }
        return sResult;
    }

    /// <summary>
    /// Calculates the axis at the profile's maximum velocity and acceleration: the load, every
    /// stage from the load to the motor with posting (results and warnings), and motor
    /// requirements 0 to 2 (speed rev/s, inertia kg*m^2, constant torque N*m). The load counts as
    /// applied, the thrust when any segment applies it. Must not call SubCalculateRMSAndPeakTorque
    /// or dFctCreateTorqueProfile, which call this.
    /// </summary>
    public static void SubCalculateAxis(ref ClassSessionFile.Axis pApp)
    {
        // Starts true, so the first stage, next to the load, is told the load is applied. The
        // per-segment walks use each segment's own flag instead.
        bool bLoadApplied = true;
        bool bThrustApplied = false;
        int i, j, k;
        int nSegmentsNr = 0;
        double dMaxVelocity = 0;
        double dMaxAccel = 0;
        double[] dMotProfile = null;

        // Clears earlier messages and results, so running this twice does not double the warnings.
        SubResetCalculationResults(ref pApp);

        nSegmentsNr = nFctGetNumberOfActiveMotionSegments(pApp);
        dMotProfile = new double[1];
        SubCreateVelocityProfile(pApp, -1, ref dMotProfile, true, false);
        // The maxima are magnitudes over both ends of every active segment. They are stored in
        // pMaxVelocity and pMaxAccel, and the torque code later divides by pMaxVelocity to form
        // its speed ratio.
        for (i = 0; i < nSegmentsNr; i++)
        {
            j = i * 5;
            if (Math.Abs(dMotProfile[j]) > dMaxVelocity) dMaxVelocity = Math.Abs(dMotProfile[j]);
            if (Math.Abs(dMotProfile[j + 1]) > dMaxVelocity) dMaxVelocity = Math.Abs(dMotProfile[j + 1]);
            if (Math.Abs(dMotProfile[j + 3]) > dMaxAccel) dMaxAccel = Math.Abs(dMotProfile[j + 3]);
            // Thrust is passed on if any single segment applies it.
            if (bFctIsThrustApplied(pApp, i)) bThrustApplied = true;
        }
        pApp.pMaxVelocity.dData = dMaxVelocity;
        pApp.pMaxAccel.dData = dMaxAccel;

        // Posts the load's warnings under mechanism -1 before the stages post theirs, so the
        // load's come first in the message list.
        sFctCalculateLoad(ref pApp, true);

        mdInLoadTorque = 0;
        mdInLoadInertia = pApp.pLoadInertia.dData;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;
        for (k = pApp.nNumberOfMechanisms - 1; k >= 0; k--)
        {
            SubCalculateMechanism(ref pApp, k, bLoadApplied, bThrustApplied, true);
            bLoadApplied = true;
        }

        // Speed stays in rev/s; inertia and torque leave the core scale by dividing by 1000.
        pApp.pMotorRequirements[ClassVSConst.gCMotorReqVelocity].dData = mdInLoadMaxVelocity;
        pApp.pMotorRequirements[ClassVSConst.gCMotorReqInertia].dData = mdInLoadInertia / 1000;
        pApp.pMotorRequirements[ClassVSConst.gCMotorReqConstantTorque].dData = mdInLoadTorque / 1000;
    }

    /// <summary>
    /// Checks that the axis can be calculated. Errors: no mechanism and no load, a load whose data
    /// give neither weight nor inertia, no motion profile, essential mechanism parameters at 0.
    /// Warnings: the load's. sMessage gets the counts and the list; false when there is an error.
    /// </summary>
    public static bool bFctAnalyzeAxis(ClassSessionFile.Axis pApp, ref string sMessage, bool bWarnings = false)
    {
        int i, j;
        int nErrors = 0;
        int nWarnings = 0;
        string sErrors = "";
        string sWarnings = "";
        string sMissing = "";
        string sLoadWarning = "";

        // This is an error only when both chain and load are absent; a load alone or mechanisms
        // alone pass.
        if (pApp.nNumberOfMechanisms == 0 && pApp.nLoadIdentifier == ClassVSConst.gCLoadNone)
        {
            nErrors++;
            sErrors += ClassTextResources.NoMechanism + "\n";
        }

        if (pApp.nLoadIdentifier != ClassVSConst.gCLoadNone)
        {
            // Computes the load without posting, both to test for missing data and to collect its
            // warnings.
            sLoadWarning = sFctCalculateLoad(ref pApp, false);
            // An error only when the load data yield neither weight nor inertia; one of them is
            // enough.
            if (pApp.pLoadWeight.dData == 0 && pApp.pLoadInertia.dData == 0)
            {
                nErrors++;
                sErrors += ClassTextResources.InsuffLoadParameters + "\n";
            }
        }

        if (nFctGetNumberOfActiveMotionSegments(pApp) == 0)
        {
            nErrors++;
            sErrors += ClassTextResources.NoMotionProfile + "\n";
        }

        for (i = 0; i < pApp.nNumberOfMechanisms; i++)
        {
            sMissing = "";
            // Every essential parameter left at 0 is named. A mechanism counts as one error
            // however many names it lists, and mechanisms are numbered from 1 in the text.
            for (j = 0; j < pApp.pMechData[i].nDataNumber; j++)
            {
                if (pApp.pMechData[i].pData[j].nStatus == ClassVSConst.gCParamEssential && pApp.pMechData[i].pData[j].dData == 0)
                {
                    if (sMissing.Length > 0) sMissing += ", ";
                    sMissing += pApp.pMechData[i].pData[j].sText;
                }
            }
            if (sMissing.Length > 0)
            {
                nErrors++;
                sErrors += ClassTextResources.MechanismNo + " " + (i + 1).ToString() + " (" + pApp.pMechData[i].sTextID + "): " +
                           ClassTextResources.ParameterMissing + " " + sMissing + "\n";
            }
        }

        if (sLoadWarning.Length > 0)
        {
            // The load warning text has no trailing newline, so the split count equals the number
            // of warnings.
            nWarnings += sLoadWarning.Split('\n').Length;
            sWarnings += sLoadWarning + "\n";
        }

        // Errors lead with their count and list, and warnings follow. With no errors the success
        // text comes first. The result is true whenever there are no errors, whether or not there
        // are warnings.
        if (nErrors > 0)
        {
            sMessage = ClassTextResources.ThereAre + nErrors.ToString() + ClassTextResources.Errors + "\n\n" + sErrors;
            if (nWarnings > 0)
                sMessage += "\n" + ClassTextResources.ThereAre + nWarnings.ToString() + ClassTextResources.Warnings + "\n\n" + sWarnings;
        }
        else
        {
            sMessage = ClassTextResources.AnalysisSuccessful;
            if (nWarnings > 0)
                sMessage += "\n" + ClassTextResources.ThereAre + nWarnings.ToString() + ClassTextResources.Warnings + "\n\n" + sWarnings;
        }
        // Removes the newline left by the last listed entry.
        sMessage = sMessage.TrimEnd('\n');
        return nErrors == 0;
    }

    /// <summary>
    /// The incline angle in degrees of the axis's linear mechanism (conveyor, leadscrew, rack and
    /// pinion, linear actuators); 0 (horizontal) when there is none.
    /// </summary>
    public static double dFctGetAxisAngle(ClassSessionFile.Axis pApp)
    {
        // Searches from the load end, so the linear mechanism nearest the load decides the angle.
        // Mechanism types not listed are passed over.
        int i;
        for (i = pApp.nNumberOfMechanisms - 1; i >= 0; i--)
        {
            switch (pApp.pMechData[i].nIdentifier)
            {
                case ClassVSConst.gCConveyor:
                    return pApp.pMechData[i].pData[ClassVSConst.gCCVAngle].dData;
                case ClassVSConst.gCLeadscrew:
                    return pApp.pMechData[i].pData[ClassVSConst.gCLSAngle].dData;
                case ClassVSConst.gCRackPinion:
                    return pApp.pMechData[i].pData[ClassVSConst.gCRPAngle].dData;
                case ClassVSConst.gCLinearActuator:
                    return pApp.pMechData[i].pData[ClassVSConst.gCLAAngle].dData;
                case ClassVSConst.gCFESTOActuator:
                    return pApp.pMechData[i].pData[ClassVSConst.gCFAAngle].dData;
            }
        }
        return 0;
    }

    /// <summary>
    /// The pitch of the axis's linear mechanism (the one nearest the load): as entered with its
    /// unit, or with bBasicUnits in the basic pitch unit (rev/mm). A conveyor has no pitch entry;
    /// its pulley gives 1 / (pi * D) rev/mm. False when the axis has no linear mechanism.
    /// </summary>
    public static bool bFctGetAxisPitch(ClassSessionFile.Axis pApp, ref double dPitch, ref int nUnitID, bool bBasicUnits)
    {
        int i;
        int nIndex = -1;
        double dDiameter = 0;
        ClassSessionFile.DataType pData;

        // The loop stops at the first linear mechanism found from the load end. A conveyor returns
        // at once with its pitch already in the basic unit, whatever bBasicUnits says.
        for (i = pApp.nNumberOfMechanisms - 1; i >= 0 && nIndex < 0; i--)
        {
            switch (pApp.pMechData[i].nIdentifier)
            {
                case ClassVSConst.gCLeadscrew:
                    nIndex = ClassVSConst.gCLSPitch;
                    break;
                case ClassVSConst.gCRackPinion:
                    nIndex = ClassVSConst.gCRPPitch;
                    break;
                case ClassVSConst.gCLinearActuator:
                    nIndex = ClassVSConst.gCLAPitch;
                    break;
                case ClassVSConst.gCFESTOActuator:
                    nIndex = ClassVSConst.gCFAPitch;
                    break;
                case ClassVSConst.gCConveyor:
                    dDiameter = pApp.pMechData[i].pData[ClassVSConst.gCCVMotorPulleyDiameter].dData * pApp.pMechData[i].pData[ClassVSConst.gCCVMotorPulleyDiameter].dFactor;
                    dPitch = 0;
                    // A pulley diameter of 50 mm gives 1 / (π × 50) ≈ 0.00637 rev/mm. A zero
                    // diameter leaves dPitch at 0, but the method still returns true.
                    if (dDiameter > 0) dPitch = 1 / (Math.PI * dDiameter);
                    nUnitID = ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch);
                    return true;
            }
            if (nIndex >= 0)
            {
                pData = pApp.pMechData[i].pData[nIndex];
                if (bBasicUnits)
                {
                    // Same reading as the leadscrew stage: factor 0 = special conversion, -1 = a
                    // lead to be inverted.
                    if (pData.dFactor == 0)
                        dPitch = ClassDBControl.dFctSpecialConversion(pData.nUnit, ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch), pData.dData);
                    else
                        dPitch = Math.Abs(pData.dData * pData.dFactor);
                    // Example: a lead of 5 with factor -1 becomes |5 × -1| = 5, then 1 / 5 = 0.2.
                    if (pData.dFactor == -1 && dPitch != 0) dPitch = 1 / dPitch;
                    nUnitID = ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch);
                }
                else
                {
                    // Unconverted: the value and unit as entered.
                    dPitch = pData.dData;
                    nUnitID = pData.nUnit;
                }
            }
        }
        // dPitch and nUnitID are left untouched when no linear mechanism is found.
        return nIndex >= 0;
    }

    // **********************   RESULTS  *********************** 
    //
    /// <summary>
    /// Motor requirement nIndex (gCMotorReq*) and its unit.
    /// </summary>
    public static double dFctGetMotorRequirement(ClassSessionFile.Axis pApp, int nIndex, ref int nUnitID)
    {
        nUnitID = pApp.pMotorRequirements[nIndex].nUnit;
        return pApp.pMotorRequirements[nIndex].dData;
    }

    /// <summary>
    /// System value nIndex (gCSystem*: RMS torque, peak torque, velocity at peak torque) and its
    /// unit.
    /// </summary>
    public static double dFctGetSystemData(ClassSessionFile.Axis pApp, int nIndex, ref int nUnitID)
    {
        // An index with no case returns 0 and leaves nUnitID as the caller set it.
        double dResult = 0;
        switch (nIndex)
        {
            case ClassVSConst.gCSystemRMSTorque:
                dResult = pApp.pRMSTorque.dData;
                nUnitID = pApp.pRMSTorque.nUnit;
                break;
            case ClassVSConst.gCSystemPeakTorque:
                dResult = pApp.pPeakTorque.dData;
                nUnitID = pApp.pPeakTorque.nUnit;
                break;
            case ClassVSConst.gCSystemVelocityAtPeakTorque:
                dResult = pApp.pVelocityAtPeakTorque.dData;
                nUnitID = pApp.pVelocityAtPeakTorque.nUnit;
                break;
        }
        return dResult;
    }

    /// <summary>
    /// Calculation result nIndex (gCResult*) of mechanism nMech and its unit. The servo reducer
    /// output torques (5, 6) come in lb-in: the report reads them in that unit (formReport
    /// nFctProcessMechLoadData).
    /// </summary>
    public static double dFctGetCalculationResult(ClassSessionFile.Axis pApp, int nMech, int nIndex, ref int nUnitID)
    {
        double dResult = pApp.pMechData[nMech].pResult[nIndex].dData;
        nUnitID = pApp.pMechData[nMech].pResult[nIndex].nUnit;
        // Converted from the stored unit to inch-pounds, with the unit id changed to match. All
        // other results keep their stored unit.
        if (nIndex == ClassVSConst.gCResultOutputRMSTorque || nIndex == ClassVSConst.gCResultOutputPeakTorque)
        {
            dResult *= ClassDBControl.dFctGetConversionFactor(nUnitID, (int)ClassDBControl.eUnitAttributes.eUAIInchLb);
            nUnitID = (int)ClassDBControl.eUnitAttributes.eUAIInchLb;
        }
        return dResult;
    }

    /// <summary>
    /// Compares the axis's chosen motor with the requirements, as nFctCompareMotorData does for a
    /// database motor (nMotorType overrides the stored motor type unless it is -1): returns its
    /// code (0 passes, 1-9 the failed check) with the text in sWarning (an HTML warning span with
    /// bHtml); -1 with NoMotorDefined when the axis has no motor.
    /// </summary>
    public static int nFctCompareSelectedMotor(ClassSessionFile.Axis pApp, int nMotorType, ref string sWarning, bool bUseSystemData, int nMethod, bool bHtml)
    {
        int nResult = 0;
        ClassSessionFile.MotorData pMotorData = new ClassSessionFile.MotorData();

        // No motor data means no motor: the result is -1 with the NoMotorDefined text.
        if (nFctGetMotorData(pApp, ref pMotorData) == 0)
        {
            nResult = -1;
            sWarning = ClassTextResources.NoMotorDefined;
        }
        else
        {
            // Any type except gCMotorNone replaces the stored type on the local copy only, for
            // this comparison. The axis keeps its own motor type.
            if (nMotorType != ClassVSConst.gCMotorNone) pMotorData.nIdentifier = nMotorType;
            nResult = nFctCompareMotorData(pApp, pMotorData, nMethod, bUseSystemData);
            sWarning = sFctGetResultText(nResult, ClassTextResources.MotorOkay);
        }
        // Every non-zero result is wrapped, including -1 for no motor.
        if (bHtml && nResult != 0)
            sWarning = "<span class=\"Warning\">" + sWarning + "</span>";
        return nResult;
    }

    /// <summary>
    /// The text of a nFctCompareMotorData code: sOkay for 0 (passes), else the failed check (1
    /// speed, 2-5 torque band, 6-9 inertia).
    /// </summary>
    public static string sFctGetResultText(int nResult, string sOkay)
    {
        // Code 9, and every code not listed, falls to the default text, which quotes
        // dMinInertiaFactor as a ratio.
        switch (nResult)
        {
            case 0:
                return sOkay;
            case 1:
                return ClassTextResources.MotorFailsSpeed;
            case 2:
                return ClassTextResources.MotorFailsTorque;
            case 3:
                return ClassTextResources.MotorFailsTorque1;
            case 4:
                return ClassTextResources.MotorFailsMaxTorque;
            case 5:
                return ClassTextResources.MotorFailsMaxTorque1;
            case 6:
                return ClassTextResources.MissingMotorInertia;
            case 7:
                return ClassTextResources.MotorFailsInertia1 + ClassGlobal.sFctFormatSingle(dMaxInertiaFactor2) + " : 1";
            case 8:
                return ClassTextResources.ResultInertia;
            default:
                return ClassTextResources.MotorFailsInertia2 + ClassGlobal.sFctFormatSingle(dMinInertiaFactor) + " : 1";
        }
    }

    /// <summary>
    /// Copies motor data entry nIndex (gCMotorData*) of the axis; false when the axis has no such
    /// entry.
    /// </summary>
    public static bool bFctGetSpecifiedMotorData(ClassSessionFile.Axis pApp, int nIndex, ref ClassSessionFile.DataType pData)
    {
        // An out-of-range index returns false and leaves pData as it was passed in.
        if (nIndex < 0 || nIndex >= pApp.nMotorDataNumber) return false;
        ClassDBControl.SubCopyData(pApp.pMotorData[nIndex], ref pData);
        return true;
    }

    /// <summary>
    /// A blank motor of type nMotorType: the 8 gCMotorData entries with their texts, unit types
    /// and the current system's default units, values 0.
    /// </summary>
    public static void SubInitializeMotor(ref ClassSessionFile.MotorData pMotorData, int nMotorType)
    {
        // The three tables are aligned by entry index, and the loop reads them up to
        // gCNumberOfMotorData, so that count must not exceed their eight entries. The first four
        // entries (speed, rated torque, maximum torque, rotor inertia) are marked essential and
        // the rest negligible.
        int i;
        int nIndex;
        string sClass;
        string[] sText = { ClassTextResources.ReportRatedSpeed, ClassTextResources.ReportRatedTorque, ClassTextResources.ReportMaxTorque,
                           ClassTextResources.ReportRotorInertia, ClassTextResources.ReportKt, ClassTextResources.ReportWeight,
                           ClassTextResources.ReportGearRatio, ClassTextResources.ReportGearInertia };
        int[] nUnitType = { ClassVSConst.gCUnitIDRotaryVelocity, ClassVSConst.gCUnitIDTorque, ClassVSConst.gCUnitIDTorque,
                            ClassVSConst.gCUnitIDInertia, ClassVSConst.gCUnitIDKt, ClassVSConst.gCUnitIDWeight,
                            ClassVSConst.gCUnitIDRatio, ClassVSConst.gCUnitIDInertia };
        int[] nStatus = { ClassVSConst.gCParamEssential, ClassVSConst.gCParamEssential, ClassVSConst.gCParamEssential,
                          ClassVSConst.gCParamEssential, ClassVSConst.gCParamNegligible, ClassVSConst.gCParamNegligible,
                          ClassVSConst.gCParamNegligible, ClassVSConst.gCParamNegligible };

        sClass = sFctGetUnitClass();

        pMotorData.nIdentifier = nMotorType;
        pMotorData.sManufacturer = "";
        pMotorData.sProductFamily = "";
        pMotorData.sProductKey = "";
        pMotorData.sDrive = "";
        // The full entry count is set even though every value starts at 0.
        pMotorData.nDataNumber = ClassVSConst.gCNumberOfMotorData;
        // Same size as nFctGetMotorData allocates.
        pMotorData.pData = new ClassSessionFile.DataType[ClassVSConst.gCNumberOfMotorData + 1];
        for (i = 0; i < ClassVSConst.gCNumberOfMotorData; i++)
        {
            pMotorData.pData[i].dData = 0;
            pMotorData.pData[i].nUnitID = nUnitType[i];
            nIndex = ClassDBControl.nFctGetDefaultIndex(nUnitType[i]);
            // Speed and ratio have no unit system.
            if (i == ClassVSConst.gCMotorDataVelocity || i == ClassVSConst.gCMotorDataGearRatio)
                pMotorData.pData[i].nUnit = ClassDBControl.nFctGetDefaultUnitID(nUnitType[i], ref nIndex, "NA");
            else
                pMotorData.pData[i].nUnit = ClassDBControl.nFctGetDefaultUnitID(nUnitType[i], ref nIndex, sClass);
            // The factor is found from the unit chosen just above, so dData × dFactor converts an
            // entered value to the basic unit.
            pMotorData.pData[i].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(nUnitType[i], pMotorData.pData[i].nUnit);
            pMotorData.pData[i].nStatus = nStatus[i];
            pMotorData.pData[i].sText = sText[i];
            pMotorData.pData[i].sUnitText = ClassDBControl.sFctGetUnitText(pMotorData.pData[i].nUnit);
        }
    }
}
