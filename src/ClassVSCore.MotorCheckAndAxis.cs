using System;
using System.Data.OleDb;
using System.Windows.Forms;


public partial class ClassVSCore
{
    // **********************   MOTOR CHECK FUNCTIONS  *********************** 
    //
    public static int nFctCompareMotorData(ClassSessionFile.Axis pApp, ClassSessionFile.MotorData pMotorData, int nMethod, bool bUseSystemData)
    {
        // Return values
        // 1 : the velocity is higher than the motor velocity
        // 2 : the motor nominal torque is smaller than the RMS torque times the minimum factor
        // 3 : the motor nominal torque is higher than the RMS torque times the maximum factor
        // 4 : the motor peak torque is smaller than the peak torque times the minimum factor
        // 5 : the motor peak torque is higher than the peak torque times the maximum factor
        // 6 : the motor inertia is zero
        // 7 : the inertia ratio is higher than the second maximum factor
        // 8 : the inertia ratio is higher than the first maximum factor
        // 9 : the inertia ratio is smaller than the minimum factor
        int nResult = 0;
        double dVelocity = 0;
        double dRMSTorque = 0;
        double dPeakTorque = 0;
        double dInertia = 0;
        double dMotorVelocity = 0;
        double dMotorNominalTorque = 0;
        double dMotorPeakTorque = 0;
        double dMotorInertia = 0;
        double dGearRatio = 0;
        double dGearInertia = 0;
        // Refreshes pApp.pMotorRequirements before any entry is read, so the RMS value below
        // reflects the current axis data.
        SubCalculateRMSAndPeakTorque(ref pApp, true);
        // Unit category -1 is passed here for the velocity while the torques use 12 and the inertia uses 13. Every
        // value is scaled to its basic unit before comparison.
        dVelocity = pApp.pMotorRequirements[0].dData * ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotorRequirements[0].nUnit);
        //
        if (bUseSystemData == true)
        {
            // With system data, the RMS torque is taken from pRMSTorque, not from
            // pMotorRequirements[3].
            dRMSTorque = pApp.pRMSTorque.dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pRMSTorque.nUnit);
            dPeakTorque = pApp.pPeakTorque.dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pPeakTorque.nUnit);
        }
        else
        {
            dRMSTorque = pApp.pMotorRequirements[3].dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pMotorRequirements[3].nUnit);
            dPeakTorque = pApp.pMotorRequirements[4].dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pApp.pMotorRequirements[4].nUnit);
        }
        //
        SubCalculateAxis(ref pApp);
        dInertia = pApp.pMotorRequirements[1].dData * ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDInertia, pApp.pMotorRequirements[1].nUnit);
        //
        dMotorVelocity = pMotorData.pData[0].dData * pMotorData.pData[0].dFactor;
        dMotorNominalTorque = pMotorData.pData[1].dData * pMotorData.pData[1].dFactor;
        dMotorPeakTorque = pMotorData.pData[2].dData * pMotorData.pData[2].dFactor;
        dMotorInertia = pMotorData.pData[3].dData * pMotorData.pData[3].dFactor;
        dGearRatio = pMotorData.pData[6].dData * pMotorData.pData[6].dFactor;
        dGearInertia = pMotorData.pData[7].dData * pMotorData.pData[7].dFactor;
        // Each enabled check overwrites the code, so the last failing check wins. For example, a
        // failed speed test (1) is replaced by 4 when the motor peak torque is also too small. Only one problem is
        // ever reported.
        if (nMethod == ClassVSConst.gCCmpMotorAllData || 
            nMethod == ClassVSConst.gCCmpMotorSpeed ||
            nMethod == ClassVSConst.gCCmpMotorWithoutInertia)
        {
            if (dVelocity > dMotorVelocity)
                nResult = 1;
        }

        if (nMethod == ClassVSConst.gCCmpMotorAllData || nMethod == ClassVSConst.gCCmpMotorTorque || nMethod == ClassVSConst.gCCmpMotorWithoutInertia)
        {
            // The motor torque must lie inside a band around the requirement. With min factor 1.0,
            // max factor 2.0 and a required 3 Nm, any motor torque from 3 to 6 Nm passes.
            if (dMotorNominalTorque < dRMSTorque * ClassVSCore.dMinTorqueFactor)
                nResult = 2;
            else if (dMotorNominalTorque > dRMSTorque * ClassVSCore.dMaxTorqueFactor)
                nResult = 3;
        }
        if (nMethod == ClassVSConst.gCCmpMotorAllData || nMethod == ClassVSConst.gCCmpMotorMaxTorque || nMethod == ClassVSConst.gCCmpMotorWithoutInertia)
        {
            if (dMotorPeakTorque < dPeakTorque * ClassVSCore.dMinTorqueFactor)
                nResult = 4;
            else if (dMotorPeakTorque > dPeakTorque * ClassVSCore.dMaxTorqueFactor)
                nResult = 5;
        }

        // AFTER THIS COMES THE INERTIA CHECKING
        // Everytime these are done, the last check done will overwrite 
        // a previously detected problem if it doesn't have the same value
        if (nMethod == ClassVSConst.gCCmpMotorAllData || nMethod == ClassVSConst.gCCmpMotorInertia)
        {
            // inertia reflected through the gear ratio, plus the gear inertia
            if (dGearRatio > 0.0)
                dInertia = dInertia / (dGearRatio * dGearRatio) + dGearInertia;

            // Placed before any division so the ratio is never taken against a zero motor inertia.
            if (dMotorInertia == 0.0)
            {
                nResult = 6;
            }
            else if (pMotorData.nIdentifier != ClassVSConst.gCMotorLinearActuator)
            {
                // Factor2 is tested before factor1, so a ratio above both reports 7 rather than 8.
                // The order only makes sense if factor2 is the larger bound.
                if (dInertia / dMotorInertia > ClassVSCore.dMaxInertiaFactor2)
                    nResult = 7;
                else if (dInertia / dMotorInertia > ClassVSCore.dMaxInertiaFactor1)
                    nResult = 8;
                else if (dInertia / dMotorInertia < ClassVSCore.dMinInertiaFactor)
                    nResult = 9;
            }
        }

        // Returns 0 when every selected check passes.
        return nResult;
    }

    /// <summary>
    /// Dispatches on the mechanism identifier. An unknown identifier, or an axis with no
    /// mechanisms, yields 0. nMech must be a valid index into pMechData.
    /// </summary>
    public static double dFctCalculateMechanismInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertia = 0.0;
        // Only the count is checked; nMech itself is not range-checked against it.
        if (pApp.nNumberOfMechanisms > 0)
        {
            if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCBeltPulley)
                dInertia = dFctCalculateBeltPulleyInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCBrake)
                dInertia = dFctCalculateBrakeInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCChainSprocket)
                dInertia = dFctCalculateChainSprocketInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCConveyor)
                dInertia = dFctCalculateConveyorInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCCoupling)
                dInertia = dFctCalculateCouplingInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCDisk)
                dInertia = dFctCalculateDiskInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCDiskWithPart)
                dInertia = dFctCalculateDiskWithPartInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCGearbox)
                dInertia = dFctCalculateGearboxInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCGears)
                dInertia = dFctCalculateGearsInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCGenericMechanism)
                dInertia = dFctCalculateGenericMechanismInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCLeadscrew)
                dInertia = dFctCalculateLeadscrewInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCRackPinion)
                dInertia = dFctCalculateRackPinionInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCRotaryTable)
                dInertia = dFctCalculateRotaryTableInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCNipRoll)
                dInertia = dFctCalculateNipRollInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCCenterDrivenWinder)
                dInertia = dFctCalculateCenterDrivenWinderInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCSurfaceDrivenWinder)
                dInertia = dFctCalculateSurfaceDrivenWinderInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCRightAngleGearbox)
                dInertia = dFctCalculateRightAngleGearboxInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCTurnTable)
                dInertia = dFctCalculateTurntableInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCServoReducer || 
                     pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCRightAngleServoReducer)
                dInertia = dFctCalculateServoReducerInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCLinearActuator)
                dInertia = dFctCalculateLinearActuatorInertia(pApp, nMech);
            else if (pApp.pMechData[nMech].nIdentifier == ClassVSConst.gCFESTOActuator)
                dInertia = dFctCalculateFESTOActuatorInertia(pApp, nMech);
        }
        return dInertia;
    }

    /// <summary>
    /// The geometry formulas below use radii: each diameter input is halved on read.
    /// </summary>
    private static double dFctCalculateBeltPulleyInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dMotorPulleyDensity = 0.0;
        double dRadiusDrive = 0.0;
        double dMotorPulleyWeight = 0.0;
        double dMotorPulleyThickness = 0.0;
        double dInertiaDrive = 0.0;
        double dRadiusDriven = 0.0;
        double dLoadPulleyWeight = 0.0;
        double dLoadPulleyThickness = 0.0;
        double dInertiaDriven = 0.0;
        double dLoadPulleyNumber = 0.0;
        double dRatio = 0.0;
        double dCalcWeight = 0.0;
        double dInertiaReflected = 0.0;
        double dLoadPulleyDensity = 0.0;
        double dBeltWeight = 0.0;
        double dEfficiency = 0.0;
        double dBeltInertia = 0.0;
        double dInertia = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dRadiusDrive = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; //  Drive diameter
        dMotorPulleyWeight = MechData.pData[1].dData * MechData.pData[1].dFactor;      //  Motor pulley weight
        dMotorPulleyThickness = MechData.pData[2].dData * MechData.pData[2].dFactor;    //  Motor pulley thickness
        dMotorPulleyDensity = MechData.pData[3].dData * MechData.pData[3].dFactor * ClassVSConst.gCDensityFactor;// Motor pulley density
        dLoadPulleyNumber = MechData.pData[4].dData;                                  // Number of load pulleys
        dRadiusDriven = MechData.pData[5].dData * MechData.pData[5].dFactor / 2;// Driven diameter
        dLoadPulleyWeight = MechData.pData[6].dData * MechData.pData[6].dFactor;     //  Load pulley weight
        dLoadPulleyThickness = MechData.pData[7].dData * MechData.pData[7].dFactor;    //  Load pulley thickness
        dLoadPulleyDensity = MechData.pData[8].dData * MechData.pData[8].dFactor * ClassVSConst.gCDensityFactor; // Load pulley density
        dBeltWeight = MechData.pData[9].dData * MechData.pData[9].dFactor;     //  Belt weight
        // The efficiency input is treated as a percentage and divided by 100. A zero input is replaced
        // by 1, so the divisions below never see zero.
        dEfficiency = MechData.pData[10].dData / 100;                                 // Efficiency
        if (dEfficiency == 0.0)
            dEfficiency = 1;

        // Calculate inertia :
        dCalcWeight = dMotorPulleyThickness * dMotorPulleyDensity * dRadiusDrive * dRadiusDrive * ClassVSConst.vbPI;
        // The computed weight, π·r²·density·factor, overrides the entered weight whenever the two
        // differ by more than 1 %. A zero entry takes the computed value. For example, an entry of
        // 10 against a computed 10.05 is kept, while against 10.2 it is replaced.
        if ((dMotorPulleyWeight != 0.0) && (dCalcWeight != 0.0))
        {
            if (dCalcWeight > 1.01 * dMotorPulleyWeight || dCalcWeight < 0.99 * dMotorPulleyWeight)
            {
                dMotorPulleyWeight = dCalcWeight;
            }
        }
        // error treatment if value is still not present
        if (dMotorPulleyWeight == 0.0)
        {
            dMotorPulleyWeight = dCalcWeight;
        }

        dCalcWeight = dLoadPulleyThickness * dLoadPulleyDensity * dRadiusDriven * dRadiusDriven * ClassVSConst.vbPI;
        if ((dLoadPulleyWeight != 0.0) && (dCalcWeight != 0.0))
        {
            if (dCalcWeight > 1.01 * dLoadPulleyWeight || dCalcWeight < 0.99 * dLoadPulleyWeight)
            {
                dLoadPulleyWeight = dCalcWeight;
            }
        }
        // error treatment if value is still not present
        if (dLoadPulleyWeight == 0.0)
        {
            dLoadPulleyWeight = dCalcWeight;
        }

        // 19613.4 is 2·9806.7, giving the solid cylinder term W·r²/(2g) in the scaled units used
        // here.
        dInertiaDrive = dMotorPulleyWeight * (dRadiusDrive * dRadiusDrive) / 19613.4; // inertia drive
        if (dEfficiency > 0.0)
        {
            dBeltInertia = dBeltWeight / (ClassVSConst.vbGravity * dEfficiency) * (dRadiusDrive * dRadiusDrive);
        }
        else
        {
            dBeltInertia = 0.0;
        }
        dInertiaDriven = dLoadPulleyWeight * (dRadiusDriven * dRadiusDriven) / 19613.4; // inertia driven
        // A missing radius on either side falls back to a 1:1 ratio, so a zero radius never
        // reaches a division.
        if (dRadiusDrive > 0.0 && dRadiusDriven > 0.0)
            dRatio = dRadiusDriven / dRadiusDrive;
        else
            dRatio = 1;

        // The driven inertia is reflected to the drive side through the ratio squared. Example:
        // radius ratio 2 reflects 1/4 of the scaled driven term.
        if (dEfficiency > 0.0)
            dInertiaReflected = 1 / dRatio * (1 / dRatio) * (dInertiaDriven * dLoadPulleyNumber / dEfficiency);
        else
            dInertiaReflected = 0.0;

        dInertia = dInertiaDrive + dBeltInertia + dInertiaReflected;

        // All terms are in gram-based scaled units here; the division by 1000 brings the sum to
        // the output unit.
        dInertia /= 1000; // conversion to kg.m.m^2
        return dInertia;
    }

    /// <summary>
    /// Same structure as the belt calculation. The ratio prefers diameters, then tooth counts, then
    /// 1:1.
    /// </summary>
    private static double dFctCalculateChainSprocketInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dDriveRadius = 0.0, dDriveWidth = 0.0, dDriveDens = 0.0, dDriveTeeth = 0.0;
        double dDrivenRadius = 0.0, dDrivenWidth = 0.0, dDrivenDens = 0.0, dDrivenTeeth = 0.0;
        double dChainWeight = 0.0, dEfficiency = 0.0, dTransRatio = 0.0, dDriveWeight = 0.0, dDrivenWeight = 0.0;
        double dInertia1 = 0.0, dInertia2 = 0.0, dChainInertia = 0.0, dInertiaReflected = 0.0, dInertia = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dDriveRadius = MechData.pData[0].dData * MechData.pData[0].dFactor / 2;     //  Drive diameter
        dDriveWidth = MechData.pData[1].dData * MechData.pData[1].dFactor;            //  Drive width
        // gCDensityFactor scales the density entry into a weight per volume, consistent with the g-based
        // divisors below.
        dDriveDens = MechData.pData[2].dData * MechData.pData[2].dFactor * ClassVSConst.gCDensityFactor; //  Drive density
        dDriveTeeth = MechData.pData[3].dData;                                         // Drive teeth
        dDrivenRadius = MechData.pData[4].dData * MechData.pData[4].dFactor / 2;    // Driven diameter
        dDrivenWidth = MechData.pData[5].dData * MechData.pData[5].dFactor;           // Driven width
        dDrivenDens = MechData.pData[6].dData * MechData.pData[6].dFactor * ClassVSConst.gCDensityFactor;// Driven densitiy
        dDrivenTeeth = MechData.pData[7].dData;                                        // Driven teeth
        dChainWeight = MechData.pData[8].dData * MechData.pData[8].dFactor;            // Chain weight
        dEfficiency = MechData.pData[10].dData / 100;                                   // Efficiency

        if (dEfficiency == 0.0)
            dEfficiency = 1;

        // Calculate inertia :
        dDriveWeight = dDriveWidth * dDriveDens * dDriveRadius * dDriveRadius * ClassVSConst.vbPI;
        dDrivenWeight = dDrivenWidth * dDrivenDens * dDrivenRadius * dDrivenRadius * ClassVSConst.vbPI;

        dInertia1 = dDriveWeight * (dDriveRadius * dDriveRadius) / 19613.4;  // Drive inertia
        if (dEfficiency > 0.0)
        {
            dChainInertia = dChainWeight / (ClassVSConst.vbGravity * dEfficiency) * (dDriveRadius * dDriveRadius);
        }
        else
        {
            dChainInertia = 0.0;
        }
        dInertia2 = dDrivenWeight * (dDrivenRadius * dDrivenRadius) / 19613.4; // Driven inertia
        // Diameters take priority over teeth when both are given, so teeth only matter when a
        // diameter is missing.
        if (dDriveRadius > 0.0 && dDrivenRadius > 0.0)
        {
            dTransRatio = dDrivenRadius / dDriveRadius;
        }
        else if (dDriveTeeth > 0.0 && dDrivenTeeth > 0.0)
        {
            dTransRatio = dDrivenTeeth / dDriveTeeth;
        }
        else
        {
            dTransRatio = 1;
        }
        if (dEfficiency > 0.0)
        {
            dInertiaReflected = (1 / dTransRatio) * (1 / dTransRatio) * (dInertia2 / dEfficiency); // driven inertia seen from the drive
        }
        else
        {
            dInertiaReflected = 0.0;
        }
        dInertia = dInertia1 + dChainInertia + dInertiaReflected;
        dInertia /= 1000; // conversion to kg.m.m^2
        return dInertia;
    }

    /// <summary>
    /// Annular disk: the inner-bore weight is subtracted before J = W/(2g)·(r1² + r2²) is applied.
    /// </summary>
    private static double dFctCalculateBrakeInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dMass = 0.0;
        double dRadiusOut = 0.0;
        double dRadiusIn = 0.0;
        double dWeight = 0.0;
        double dLength = 0.0;
        double dInertia = 0.0;
        double dTemp1 = 0.0;
        double dTemp2 = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        // Multiplied by 1000 so that it matches the scaled inertia it is compared against at the
        // end.
        dMass = MechData.pData[0].dData * MechData.pData[0].dFactor * 1000; // Brake inertia
        dRadiusOut = MechData.pData[1].dData * MechData.pData[1].dFactor / 2; // Outer diameter
        dRadiusIn = MechData.pData[2].dData * MechData.pData[2].dFactor / 2; // Inner diameter
        dLength = MechData.pData[3].dData * MechData.pData[3].dFactor;
        dWeight = MechData.pData[4].dData * MechData.pData[4].dFactor;
        dInertia = MechData.pData[5].dData * MechData.pData[5].dFactor * ClassVSConst.gCDensityFactor;

        dTemp1 = dLength * dInertia * dRadiusOut * dRadiusOut * ClassVSConst.vbPI;
        dTemp2 = dLength * dInertia * dRadiusIn * dRadiusIn * ClassVSConst.vbPI;
        dTemp1 = dTemp1 - dTemp2;

        if ((dWeight != 0.0) && (dTemp1 != 0.0))
        {
            if (dTemp1 > 1.01 * dWeight || dTemp1 < 0.99 * dWeight)
            {
                dWeight = dTemp1;
            }
        }
        // error treatment if value is still not present
        if (dWeight == 0.0)
        {
            dWeight = dTemp1;
        }

        dInertia = dWeight / 19613.4 * (System.Math.Pow(dRadiusOut, 2) + System.Math.Pow(dRadiusIn, 2));

        // An entered value within 1 % of the computed inertia keeps the computed one; otherwise
        // the entry replaces it. This is the reverse of the weight check above.
        if ((dInertia != 0.0) && (dMass != 0.0))
        {
            if (dInertia > 1.01 * dMass || dInertia < 0.99 * dMass)
            {
                dInertia = dMass;
            }
        }
        // error treatment if value is still not present
        if (dInertia == 0.0)
        {
            dInertia = dMass;
        }

        dInertia /= 1000; // conversion to kg.m.m^2
        return dInertia;
    }

    /// <summary>
    /// Hollow drive and retainer cylinders. The retainer inertia is scaled by the entry at index 4
    /// and reflected through the diameter ratio squared.
    /// </summary>
    private static double dFctCalculateCenterDrivenWinderInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dRadiusDrive1 = 0.0;
        double dRadiusDrive2 = 0.0;
        double dWidth = 0.0;
        double dDensity = 0.0;
        double dRollerCount = 0.0;
        double dRatioMax = 0.0;
        double dRadiusRetainer1 = 0.0;
        double dRadiusRetainer2 = 0.0;
        double dRollerWidth = 0.0;

        double dTemp1 = 0.0;
        double dTemp2 = 0.0;
        double dTemp3 = 0.0;
        double dInertiaDrive0 = 0.0;
        double dRollerDensity = 0.0;
        double dInertiaReflected = 0.0;
        double dInertia = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dRadiusDrive1 = MechData.pData[0].dData * MechData.pData[0].dFactor / 2;  // drive diameter1
        dRadiusDrive2 = MechData.pData[1].dData * MechData.pData[1].dFactor / 2;  // drive diameter2
        dWidth = MechData.pData[2].dData * MechData.pData[2].dFactor;        // width
        dDensity = MechData.pData[3].dData * MechData.pData[3].dFactor * ClassVSConst.gCDensityFactor; // density
        dRollerCount = MechData.pData[4].dData; // number of support rollers
        dRadiusRetainer1 = MechData.pData[5].dData * MechData.pData[5].dFactor / 2; // retainer diameter1
        dRadiusRetainer2 = MechData.pData[6].dData * MechData.pData[6].dFactor / 2; // retainer diameter2
        dRollerWidth = MechData.pData[7].dData * MechData.pData[7].dFactor;      // retainer width
        dRollerDensity = MechData.pData[8].dData * MechData.pData[8].dFactor * ClassVSConst.gCDensityFactor; // retainer density

        // Ratio = retainer radius / drive radius, with 1 when either is missing. Example: 100 and
        // 50 give 2, so a quarter of the retainer inertia is added.
        if (dRadiusDrive1 > 0.0 && dRadiusRetainer1 > 0.0)
            dRatioMax = dRadiusRetainer1 / dRadiusDrive1;
        else
            dRatioMax = 1;

        // If diameter2 exceeds diameter1, the annulus weight goes negative and the negative result
        // is carried through.
        dTemp1 = dWidth * dDensity * System.Math.Pow(dRadiusDrive1, 2) * ClassVSConst.vbPI;
        dTemp3 = dWidth * dDensity * System.Math.Pow(dRadiusDrive2, 2) * ClassVSConst.vbPI;
        dTemp1 = dTemp1 - dTemp3;

        dTemp2 = dRollerWidth * dRollerDensity * System.Math.Pow(dRadiusRetainer1, 2) * ClassVSConst.vbPI;
        dTemp3 = dRollerWidth * dRollerDensity * System.Math.Pow(dRadiusRetainer2, 2) * ClassVSConst.vbPI;
        dTemp2 = dTemp2 - dTemp3;

        dInertiaDrive0 = dTemp1 / 19613.4 * (System.Math.Pow(dRadiusDrive1, 2) + System.Math.Pow(dRadiusDrive2, 2));  // 1000 * 9.81 /2 
        dInertia = dTemp2 / 19613.4 * (System.Math.Pow(dRadiusRetainer1, 2) + System.Math.Pow(dRadiusRetainer2, 2)); //  * 1000 * 9.81 /2 
        dInertia = dInertia * dRollerCount;

        dInertiaReflected = 1 / dRatioMax * (1 / dRatioMax) * dInertia; // 1 / ratio^2 * J2
        dInertiaDrive0 = dInertiaDrive0 + dInertiaReflected; // sum of equivalent 
        dInertiaDrive0 = dInertiaDrive0 / 1000; // conversion to kg.m.m^2
        return dInertiaDrive0;
    }
    /// <summary>
    /// The load velocity and acceleration are read here but are not used in the result.
    /// </summary>
    private static double dFctCalculateConveyorInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dLinearSpeedMax = 0.0, dAccel = 0.0;
        double dMass = 0.0;
        double dLoadPulleyWeight = 0.0;
        double dMotorPulleyWeight = 0.0;
        double dLoadPulleyNumber = 0.0;
        double dInertia1 = 0.0;
        double dMotorPulleyRadius = 0.0;
        double dLoadPulleyRadius = 0.0;
        double dInertiaRoller = 0.0;
        double dEfficiency = 0.0;
        double dCouplingInertia = 0.0;
        double dTransRatio = 0.0;
        double dInertia = 0.0;

        // loads for conveyor belts
        dLinearSpeedMax = mdInLoadMaxVelocity;
        dAccel = mdInLoadMaxAccel;
        dMass = pApp.pLoadWeight.dData;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dMotorPulleyRadius = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; // motor pulley diameter
        dMotorPulleyWeight = MechData.pData[1].dData * MechData.pData[1].dFactor;        // motor pulley weight
        dLoadPulleyNumber = MechData.pData[2].dData;                                 // number of load pulleys
        dLoadPulleyRadius = MechData.pData[3].dData * MechData.pData[3].dFactor / 2; //  load pulley diameter
        dLoadPulleyWeight = MechData.pData[4].dData * MechData.pData[4].dFactor; // load pulley weight
        dInertiaRoller = MechData.pData[5].dData * MechData.pData[5].dFactor; // belt weight
        // Percentage input with a fallback of 1, so the divisions by this value further down never
        // see zero.
        dEfficiency = MechData.pData[7].dData / 100;  // efficiency
        if (dEfficiency == 0.0)
            dEfficiency = 1;
        // Scaled by 1000 and added directly to the total, which is divided by 1000 at the end.
        dCouplingInertia = MechData.pData[10].dData * MechData.pData[10].dFactor * 1000; // coupling inertia

        if (dMotorPulleyRadius > 0.0 && dLoadPulleyRadius > 0.0)
            dTransRatio = dLoadPulleyRadius / dMotorPulleyRadius;
        else
            dTransRatio = 1;

        dInertia1 = dMotorPulleyWeight * (dMotorPulleyRadius * dMotorPulleyRadius) / 19613.4;
        dInertia = dLoadPulleyWeight * (dLoadPulleyRadius * dLoadPulleyRadius) / 19613.4;
        // The load pulley inertia is reflected through the diameter ratio squared, weighted by
        // the number of load pulleys and divided by the index-7 efficiency.
        dInertia = 1 / dTransRatio * (1 / dTransRatio) * (dInertia * dLoadPulleyNumber / dEfficiency);
        if (dEfficiency > 0.0)
            dInertiaRoller = dInertiaRoller / (ClassVSConst.vbGravity * dEfficiency) * (dMotorPulleyRadius * dMotorPulleyRadius);
        else
            dInertiaRoller = 0.0;

        // total inertia
        dInertiaRoller = dInertiaRoller + dCouplingInertia + dInertia1 + dInertia;
        dInertiaRoller /= 1000; // conversion to kg.m.m^2
        return dInertiaRoller;
    }

    /// <summary>
    /// A nonzero entry at index 0 is returned directly, after scaling ×1000 and then ÷1000; the
    /// geometry is only used when it is zero.
    /// </summary>
    private static double dFctCalculateCouplingInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0, dRadiusOuter = 0.0;
        double dRadiusInner = 0.0, dLength = 0.0, dWeight = 0.0;
        double dWeightCalc = 0.0, dDensity = 0.0, dWeightBore = 0.0;

        dInertiaGlobal = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;  // coupling inertia is globa
        dRadiusOuter = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2; // outer diameter
        dRadiusInner = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor / 2; // inner diameter
        dLength = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;  // length
        dWeight = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor;  //  weight
        dDensity = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor * ClassVSConst.gCDensityFactor;  // density

        // The outer weight minus the bore weight is negative whenever the inner diameter exceeds
        // the outer.
        dWeightCalc = dLength * dDensity * dRadiusOuter * dRadiusOuter * ClassVSConst.vbPI;
        dWeightBore = dLength * dDensity * dRadiusInner * dRadiusInner * ClassVSConst.vbPI;
        dWeightCalc = dWeightCalc - dWeightBore;

        if ((dWeight != 0.0) && (dWeightCalc != 0.0))
        {
            if (dWeightCalc > 1.01 * dWeight || dWeightCalc < 0.99 * dWeight)
            {
                dWeight = dWeightCalc;
            }
        }
        // error treatment if value is still not present
        if (dWeight == 0.0)
        {
            dWeight = dWeightCalc;
        }
        // Only a zero global entry triggers the calculated annulus inertia.
        if (dInertiaGlobal == 0.0)
            dInertiaGlobal = dWeight / 19613.4 * (System.Math.Pow(dRadiusOuter, 2) + System.Math.Pow(dRadiusInner, 2));

        dInertiaGlobal /= 1000; // conversion to kg.m.m^2
        return dInertiaGlobal;
    }

    /// <summary>
    /// Same pattern as the coupling with a solid disk. A given global inertia takes precedence over
    /// the geometry.
    /// </summary>
    private static double dFctCalculateDiskInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        double dRadius = 0.0;
        double dWidth = 0.0;
        double dWeight = 0.0;
        double dDensity = 0.0;

        dInertiaGlobal = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;  // Global inertia
        dRadius = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;        // Driven diameter
        dWidth = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor;               //  Driven width
        dWeight = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;             //  Weight
        dDensity = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor * ClassVSConst.gCDensityFactor; // Density

        double dWeightCalc = dWidth * dDensity * dRadius * dRadius * ClassVSConst.vbPI;

        if ((dWeight != 0.0) && (dWeightCalc != 0.0))
        {
            if (dWeightCalc > 1.01 * dWeight || dWeightCalc < 0.99 * dWeight)
            {
                dWeight = dWeightCalc;
            }
        }
        // error treatment if value is still not present
        if (dWeight == 0.0)
        {
            dWeight = dWeightCalc;
        }

        // Solid disk: J = W·r²/(2g) in scaled units.
        if (dInertiaGlobal == 0.0)
            dInertiaGlobal = dWeight * dRadius * dRadius / 19613.4;

        dInertiaGlobal /= 1000; // conversion to kg.m.m^2
        return dInertiaGlobal;
    }

    /// <summary>
    /// Disk inertia as in the solid disk case, plus the part term, both scaled by the ÷1000 step.
    /// </summary>
    private static double dFctCalculateDiskWithPartInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        double dRadius = 0.0;
        double dWidth = 0.0;
        double dWeight = 0.0;
        double dDensity = 0.0;
        double dPartWeight = 0.0;
        double dPartDistance = 0.0;
        double dRadiusPart = 0.0;
        double dPartInertia = 0.0;

        dInertiaGlobal = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;  // Global inertia
        dRadius = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;           // Driven diameter
        dWidth = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor;                 //  Driven width
        dWeight = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;               //  Weight
        dDensity = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor * ClassVSConst.gCDensityFactor;   // Density
        dPartWeight = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor;            // Part weight
        dPartDistance = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor;             // Part radius
        dRadiusPart = pApp.pMechData[nMech].pData[7].dData;                                                      // Part inertia

        double dWeightCalc = dWidth * dDensity * dRadius * dRadius * ClassVSConst.vbPI;

        if ((dWeight != 0.0) && (dWeightCalc != 0.0))
        {
            if (dWeightCalc > 1.01 * dWeight || dWeightCalc < 0.99 * dWeight)
            {
                dWeight = dWeightCalc;
            }
        }
        // error treatment if value is still not present
        if (dWeight == 0.0)
        {
            dWeight = dWeightCalc;
        }

        if (dInertiaGlobal == 0.0)
            dInertiaGlobal = dWeight * dRadius * dRadius / 19613.4;

        dInertiaGlobal /= 1000; // conversion to kg.m.m^2

        dPartInertia = dPartDistance * dPartDistance * dPartWeight / ClassVSConst.vbGravity;
        dInertiaGlobal += dPartInertia / 1000;
        return dInertiaGlobal;
    }

    /// <summary>
    /// Catalogue-style mechanisms return the entry at index 0 already converted by its factor,
    /// without the ÷1000 scaling applied elsewhere.
    /// </summary>
    private static double dFctCalculateFESTOActuatorInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dInertiaGlobal = MechData.pData[0].dData * MechData.pData[0].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// Reads index 1, not 0, with no further scaling.
    /// </summary>
    private static double dFctCalculateGearboxInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dInertiaGlobal = MechData.pData[1].dData * MechData.pData[1].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// The ratio is taken from teeth first, then diameters. An entered ratio that differs by more
    /// than 1 % from the computed one is replaced.
    /// </summary>
    private static double dFctCalculateGearsInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dRadiusDrive = 0.0;
        double dWidthDrive = 0.0;
        double dDensityDrive = 0.0;
        double dWeightDrive = 0.0;
        double dTeethDrive = 0.0;
        double dRadiusDriven = 0.0;
        double dWidthDriven = 0.0;
        double dDensityDriven = 0.0;
        double dWeightDriven = 0.0;
        double dTeethDriven = 0.0;
        double dGearRatioCalc = 0.0;
        double dGearRatio = 0.0;
        double dTransEffic = 0.0;
        double dWeightCalc = 0.0;

        double dInertiaGlobal = 0.0;
        double dInertiaDrive0 = 0.0;
        double dInertiaDriven0 = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dRadiusDrive = MechData.pData[0].dData * MechData.pData[0].dFactor / 2;  // Drive diameter
        dWidthDrive = MechData.pData[1].dData * MechData.pData[1].dFactor;        // Drive width
        dDensityDrive = MechData.pData[2].dData * MechData.pData[2].dFactor * ClassVSConst.gCDensityFactor; // Drive density
        dWeightDrive = MechData.pData[3].dData * MechData.pData[3].dFactor;    // Drive weight
        dTeethDrive = MechData.pData[4].dData;       // Drive teeth
        dRadiusDriven = MechData.pData[5].dData * MechData.pData[5].dFactor / 2;  // Driven diameter
        dWidthDriven = MechData.pData[6].dData * MechData.pData[6].dFactor;     // Driven width
        dDensityDriven = MechData.pData[7].dData * MechData.pData[7].dFactor * ClassVSConst.gCDensityFactor;  // Driven density
        dWeightDriven = MechData.pData[8].dData * MechData.pData[8].dFactor;           // Driven weight
        dTeethDriven = MechData.pData[9].dData;         // Driven teeth
        dGearRatio = MechData.pData[10].dData;       // transmission ratio
        dTransEffic = MechData.pData[11].dData / 100;       //  transmission efficiency
        // The efficiency is a percentage; zero becomes 1 so the final division is defined.
        if (dTransEffic == 0.0)
        dTransEffic = 1;

        if (dTeethDriven > 0.0 && dTeethDrive > 0.0)
            dGearRatioCalc = dTeethDriven / dTeethDrive;
        else if (dRadiusDriven > 0.0 && dRadiusDrive > 0.0)
            dGearRatioCalc = dRadiusDriven / dRadiusDrive;
        else
            dGearRatioCalc = 0;

        if (dGearRatio != 0.0 && dGearRatioCalc != 0.0)
        {
            if (dGearRatioCalc > 1.01 *dGearRatio || dGearRatioCalc < 0.99 *dGearRatio)
            {
                dGearRatio = dGearRatioCalc;
            }
        }
        // error treatment if value is still not present
        if (dGearRatio == 0.0)
        {
            dGearRatio = dGearRatioCalc;
        }

        dWeightCalc = dWidthDriven * dDensityDriven * System.Math.Pow(dRadiusDriven, 2) * ClassVSConst.vbPI;
        // The same 1 % reconciliation is applied to each gear weight. Entries that are zero or
        // negative fall back to the computed weight.
        if (dWeightDriven > 0.0 && dWeightCalc > 0.0)
        {
            if (dWeightCalc > 1.01 *dWeightDriven || dWeightCalc < 0.99 *dWeightDriven)
            {
                dWeightDriven = dWeightCalc;
            }
        }
        // error treatment if value is still not present
        if (dWeightDriven == 0.0)
        {
            dWeightDriven = dWeightCalc;
        }

        dWeightCalc = dWidthDrive * dDensityDrive * System.Math.Pow(dRadiusDrive, 2) * ClassVSConst.vbPI;
        if (dWeightDrive > 0.0 && dWeightCalc > 0.0)
        {
            if (dWeightCalc > 1.01 *dWeightDrive || dWeightCalc < 0.99 *dWeightDrive)
            {
                dWeightDrive = dWeightCalc;
            }
        }
        // error treatment if value is still not present
        if (dWeightDrive == 0.0)
        {
            dWeightDrive = dWeightCalc;
        }

        // Each gear is treated as a cylinder: W·r²/(2g).
        dInertiaDrive0 = dWeightDrive * System.Math.Pow(dRadiusDrive, 2) / 19613.4;   // T *Diameter1^2/2
        dInertiaDriven0 = dWeightDriven * System.Math.Pow(dRadiusDriven, 2) / 19613.4;   // T *Diameter2^2/2
        if (dGearRatio > 0.0)
            dInertiaGlobal = 1 / System.Math.Pow(dGearRatio, 2) * (dInertiaDriven0);
        else
            dInertiaGlobal = 0.0;

        // calculate total inertia
        dInertiaGlobal = dInertiaDrive0 + dInertiaGlobal / dTransEffic;
        dInertiaGlobal /= 1000; // conversion to kg.m.m^2
        return dInertiaGlobal;
    }

    private static double dFctCalculateGenericMechanismInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dInertiaGlobal = MechData.pData[0].dData * MechData.pData[0].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// The screw body uses r⁴·length·density·π/(2g). The load is reflected through the pitch as
    /// m/(4π²·p²).
    /// </summary>
    private static double dFctCalculateLeadscrewInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dRadius = 0.0;
        double dLength = 0.0;
        double dDensity = 0.0;
        double dTableWeight = 0.0;
        double dEfficiency = 0.0;
        double dPitch = 0.0;
        double dInertiaLoad = 0.0;

        double dInertiaGlobal = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dRadius = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; // diameter
        dLength = MechData.pData[1].dData * MechData.pData[1].dFactor;       // length
        dDensity = MechData.pData[2].dData * MechData.pData[2].dFactor * ClassVSConst.gCDensityFactor; // density
        dEfficiency = MechData.pData[4].dData / 100;  // efficiency
        if (dEfficiency == 0.0)
        {
            dEfficiency = 1;
        }

        dTableWeight = MechData.pData[8].dData * MechData.pData[8].dFactor;   // table weight
        // pitch
        if (MechData.pData[3].dFactor == 0.0)
            dPitch = ClassDBControl.dFctSpecialConversion(MechData.pData[3].nUnit, ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch), MechData.pData[3].dData);
        else
            dPitch = System.Math.Abs(MechData.pData[3].dData * MechData.pData[3].dFactor);
        // A factor of -1 marks an inverse unit, such as turns per length, so the value is
        // inverted. The abs() above keeps it positive.
        if (MechData.pData[3].dFactor == -1.0)
        {
            if (dPitch != 0.0)
                dPitch = 1 / dPitch;
        }

        dInertiaGlobal = dLength * dDensity * (dRadius * dRadius * dRadius * dRadius) * ClassVSConst.vbPI;
        dInertiaGlobal = dInertiaGlobal / 19613.4;
        if (dPitch > 0.0)
            dInertiaLoad = dTableWeight / ClassVSConst.vbGravity * (1 / (39.478417604357354 *dPitch * dPitch));
        else
            dInertiaLoad = 0.0;

        if (dEfficiency > 0.0)
            dInertiaGlobal = dInertiaGlobal + (dInertiaLoad / dEfficiency);

        dInertiaGlobal /= 1000; // conversion to kg.m.m^2
        return dInertiaGlobal;
    }

    private static double dFctCalculateLinearActuatorInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// Hollow drive and driven rollers. The driven inertia is scaled by the number of driven rollers and
    /// reflected through the diameter ratio squared.
    /// </summary>
    private static double dFctCalculateNipRollInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dDriveRadius1 = 0.0;
        double dDriveRadius2 = 0.0;
        double dDriveLength = 0.0;
        double dDriveDensity = 0.0;
        double dDrivenRadius1 = 0.0;
        double dDrivenRadius2 = 0.0;
        double dDrivenLength = 0.0;
        double dDrivenDensity = 0.0;

        double dFactorMax = 0.0;
        double dDrivenRollerCount = 0.0;

        double dDriveWeight = 0.0;
        double dDrivenWeight = 0.0;
        double dTemp3 = 0.0;
        double dInertiaDriven = 0.0;
        double dInertiaDrive0 = 0.0;
        double dFactor = 0.0;
        double dInertia = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dDriveRadius1 = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; // Drive diameter1
        dDriveRadius2 = MechData.pData[1].dData * MechData.pData[1].dFactor / 2; // Drive diameter2
        dDriveLength = MechData.pData[2].dData * MechData.pData[2].dFactor;    // Drive length
        dDriveDensity = MechData.pData[3].dData * MechData.pData[3].dFactor * ClassVSConst.gCDensityFactor;  // Drive density
        dDrivenRollerCount = MechData.pData[4].dData;  // Number of driven rollers
        dDrivenRadius1 = MechData.pData[5].dData * MechData.pData[5].dFactor / 2; // Driven diameter1
        dDrivenRadius2 = MechData.pData[6].dData * MechData.pData[6].dFactor / 2; // Driven diameter2
        dDrivenLength = MechData.pData[7].dData * MechData.pData[7].dFactor;    // Driven length
        dDrivenDensity = MechData.pData[8].dData * MechData.pData[8].dFactor * ClassVSConst.gCDensityFactor;  // Driven density

        // calculate the inertia in several steps
        // effective value
        if (dDriveRadius1 > 0.0 && dDrivenRadius1 > 0.0)
            dFactorMax = dDrivenRadius1 / dDriveRadius1;
        else
            dFactorMax = 1;
        // Always 1, so dividing by it has no effect.
        dFactor = 1;

        // value of the weight for the Drive
        dDriveWeight = dDriveLength * dDriveDensity * dDriveRadius1 * dDriveRadius1 * ClassVSConst.vbPI;
        dTemp3 = dDriveLength * dDriveDensity * dDriveRadius2 * dDriveRadius2 * ClassVSConst.vbPI;
        dDriveWeight = dDriveWeight - dTemp3;

        // value of the weight for the Driven
        dDrivenWeight = dDrivenLength * dDrivenDensity * dDrivenRadius1 * dDrivenRadius1 * ClassVSConst.vbPI;
        dTemp3 = dDrivenLength * dDrivenDensity * dDrivenRadius2 * dDrivenRadius2 * ClassVSConst.vbPI;
        dDrivenWeight = dDrivenWeight - dTemp3;

        dInertiaDrive0 = dDriveWeight / 19613.4 * (System.Math.Pow(dDriveRadius1, 2) + System.Math.Pow(dDriveRadius2, 2));
        dInertiaDriven = dDrivenWeight / 19613.4 * (System.Math.Pow(dDrivenRadius1, 2) + System.Math.Pow(dDrivenRadius2, 2));
        dInertiaDriven = dInertiaDriven * dDrivenRollerCount;

        // dFactorMax is either a positive ratio or 1, so the else branch is never reached.
        if (dFactorMax > 0.0)
            dInertia = 1 / dFactorMax * (1 / dFactorMax) * (dInertiaDriven / dFactor);
        else
            dInertia = 0.0;

        // calculate total inertia
        dInertia = dInertiaDrive0 + dInertia;
        dInertia /= 1000; // conversion to kg.m.m^2
        return dInertia;
    }

    /// <summary>
    /// The pinion body uses the r⁴ cylinder formula. The rack weight is reflected as W·r²/g,
    /// divided by efficiency.
    /// </summary>
    private static double dFctCalculateRackPinionInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dPinionRadius = 0.0;
        double dPinionLength = 0.0;
        double dPinionDensity = 0.0;
        double dRackWeight = 0.0;
        double dTransEffic = 0.0;

        double dTemp1 = 0.0;
        double dInertiaLoad = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dPinionRadius = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; // Pinion diameter
        dPinionLength = MechData.pData[1].dData * MechData.pData[1].dFactor; // Pinion length
        // Note that index 3 is read before index 2; the density is at 2, the rack at 3.
        dRackWeight = MechData.pData[3].dData * MechData.pData[3].dFactor ; // Rack weight
        dPinionDensity = MechData.pData[2].dData * MechData.pData[2].dFactor * ClassVSConst.gCDensityFactor;  // Pinion density
        dTransEffic = MechData.pData[6].dData / 100;     // transmission efficiency
        if (dTransEffic == 0.0)
        {
            dTransEffic = 1;
        }

        dTemp1 = dPinionLength * dPinionDensity * (dPinionRadius * dPinionRadius * dPinionRadius * dPinionRadius) * ClassVSConst.vbPI;
        dTemp1 = dTemp1 / 19613.4;
        dInertiaLoad = dRackWeight / ClassVSConst.vbGravity * (dPinionRadius * dPinionRadius);
        if (dTransEffic > 0.0)
        {
            dInertiaLoad = dTemp1 + dInertiaLoad / dTransEffic; // total inertia
        }
        else
        {
            dInertiaLoad = dTemp1;
        }
        dInertiaLoad /= 1000; // conversion to kg.m.m^2
        return dInertiaLoad;
    }

    private static double dFctCalculateRightAngleGearboxInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dInertiaGlobal = MechData.pData[1].dData * MechData.pData[1].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// The index-0 entry is a percentage with a fallback of 1, used as a divisor on the load term.
    /// The index-2 entry is used raw, with zero treated as 1.
    /// </summary>
    private static double dFctCalculateRotaryTableInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dReducerInertia = 0.0;
        double dEfficiency = 0.0;
        double dRadius = 0.0;

        double dInertiaLoad = 0.0;
        double dRatio = 0.0;
        double dDiskThickness = 0.0;
        double dDiskInertia = 0.0;
        double dDiskDensity = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dEfficiency = MechData.pData[0].dData / 100;  // reducer efficiency
        if (dEfficiency == 0.0)
        {
            dEfficiency = 1;
        }
        // calculate inertia
        dReducerInertia = MechData.pData[1].dData * MechData.pData[1].dFactor * 1000;  // reducer inertia
        dRatio = MechData.pData[2].dData;                                  // reducer ratio
        if (dRatio == 0.0)
        {
            dRatio = 1;
        }
        dRadius = MechData.pData[4].dData * MechData.pData[4].dFactor / 2;           // disk diameter
        dDiskThickness = MechData.pData[5].dData * MechData.pData[5].dFactor;        // disk thickness
        dDiskDensity = MechData.pData[6].dData * MechData.pData[6].dFactor * ClassVSConst.gCDensityFactor;  // disk density

        // Load disk: the weight is π·r²·density·factor, then J = W·r²/(2g).
        double dDiskWeight = dDiskThickness * dDiskDensity * dRadius * dRadius * ClassVSConst.vbPI;
        dDiskInertia = dDiskWeight * dRadius * dRadius / 19613.4;

        if (dRatio > 0.0)
            dInertiaLoad = 1 / (dRatio * dRatio) * dDiskInertia;
        else
            dInertiaLoad = 0.0;

        if (dEfficiency > 0.0)
            dInertiaLoad = dReducerInertia + (dInertiaLoad / dEfficiency);  // total inertia
        else
            dInertiaLoad = dReducerInertia;
        dInertiaLoad /= 1000; // conversion to kg.m.m^2
        return dInertiaLoad;
    }

    /// <summary>
    /// Used for identifiers 69 and 70. Returns the index-1 entry scaled only by its factor.
    /// </summary>
    private static double dFctCalculateServoReducerInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dInertiaGlobal = 0.0;
        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dInertiaGlobal = MechData.pData[1].dData * MechData.pData[1].dFactor;
        return dInertiaGlobal;
    }

    /// <summary>
    /// Like the center-driven winder, but the ratio is inverted (drive/retainer), and the index-4
    /// entry enters as (value − 1).
    /// </summary>
    private static double dFctCalculateSurfaceDrivenWinderInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dLinearSpeedMax = 0.0, dAccel = 0.0;
        double dRadiusDrive1 = 0.0;
        double dRadiusDrive2 = 0.0;
        double dWidth = 0.0;
        double dInertiaDrive = 0.0;
        double dRollerCount = 0.0;
        double dRatioMax = 0.0;
        double dRadiusRetainer1 = 0.0;
        double dRadiusRetainer2 = 0.0;
        double dRollerWidth = 0.0;
        double dTemp1 = 0.0;
        double dTemp2 = 0.0;
        double dTemp3 = 0.0;
        double dInertiaDrive0 = 0.0;
        double dInertiaRetainer0 = 0.0;
        double dInertiaReflected = 0.0;
        double dInertia = 0.0;

        dLinearSpeedMax = mdInLoadMaxVelocity;
        dAccel = mdInLoadMaxAccel;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dRadiusDrive1 = MechData.pData[0].dData * MechData.pData[0].dFactor / 2; // drive diameter1
        dRadiusDrive2 = MechData.pData[1].dData * MechData.pData[1].dFactor / 2;  // drive diameter2
        dWidth = MechData.pData[2].dData * MechData.pData[2].dFactor;        // width
        dInertiaDrive = MechData.pData[3].dData * MechData.pData[3].dFactor * ClassVSConst.gCDensityFactor; // density
        dRollerCount = MechData.pData[4].dData ; // number of support rollers

        dRadiusRetainer1 = MechData.pData[5].dData * MechData.pData[5].dFactor / 2; // retainer diameter1
        dRadiusRetainer2 = MechData.pData[6].dData * MechData.pData[6].dFactor / 2; // retainer diameter2

        dRollerWidth = MechData.pData[7].dData * MechData.pData[7].dFactor;  // retainer width
        dInertiaRetainer0 = MechData.pData[8].dData * MechData.pData[8].dFactor * ClassVSConst.gCDensityFactor; // retainer density

        // Inverse of the center-driven case. Example: drive radius 50 over retainer radius 100
        // gives 0.5.
        if (dRadiusDrive1 > 0.0 && dRadiusRetainer1 > 0.0)
            dRatioMax = dRadiusDrive1 / dRadiusRetainer1;
        else
            dRatioMax = 1;

        dTemp1 = dWidth * dInertiaDrive * System.Math.Pow(dRadiusDrive1, 2) * ClassVSConst.vbPI;
        dTemp3 = dWidth * dInertiaDrive * System.Math.Pow(dRadiusDrive2, 2) * ClassVSConst.vbPI;
        dTemp1 = dTemp1 - dTemp3;

        dTemp2 = dRollerWidth * dInertiaRetainer0 * System.Math.Pow(dRadiusRetainer1, 2) * ClassVSConst.vbPI;
        dTemp3 = dRollerWidth * dInertiaRetainer0 * System.Math.Pow(dRadiusRetainer2, 2) * ClassVSConst.vbPI;
        dTemp2 = dTemp2 - dTemp3;

        dInertiaDrive0 = dTemp1 / 19613.4 * (System.Math.Pow(dRadiusDrive1, 2) + System.Math.Pow(dRadiusDrive2, 2));
        dInertiaRetainer0 = dTemp2 / 19613.4 * (System.Math.Pow(dRadiusRetainer1, 2) + System.Math.Pow(dRadiusRetainer2, 2));

        // An index-4 entry of 1 removes this term; values below 1 make it negative.
        dInertia = dInertiaRetainer0 * (dRollerCount - 1);
        dInertia = System.Math.Pow(dRatioMax, 2) * dInertia;

        // Multiplying by the ratio squared and then dividing by it leaves dInertia unreflected;
        // only the drive term is reflected.
        dInertiaReflected = 1 / dRatioMax * (1 / dRatioMax) * (dInertiaDrive0 + dInertia);

        // The retainer inertia is added unreflected, alongside the reflected sum.
        dInertiaDrive = dInertiaRetainer0 + dInertiaReflected;
        dInertiaDrive /= 1000; // conversion to kg.m.m^2
        return dInertiaDrive;
    }

    // **********************   AXIS STRUCTURE  *********************** 
    //
    /// <summary>
    /// Allocates every array of the axis and sets it to an empty axis: no motor, no mechanism, no
    /// load, a cleared velocity profile of 20 segments and a cleared quick setup. The session
    /// reader and SubCopyAxis rely on these sizes. Units must be loaded (ClassDBControl).
    /// </summary>
    public static void SubResetApplication(ref ClassSessionFile.Axis pApp)
    {
        pApp.nMotorIdentifier = ClassVSConst.gCMotorNone;
        pApp.sMotorManufacturer = "";
        pApp.sMotorProductFamily = "";
        pApp.sMotorProductKey = "";
        pApp.sDrive = "";
        pApp.nMotorDataNumber = 0;
        // Same size as the motor data of nFctGetMotorData and SubInitializeMotor.
        pApp.pMotorData = new ClassSessionFile.DataType[ClassVSConst.gCNumberOfMotorData + 1];
        pApp.pMotorRequirements = new ClassSessionFile.Result[ClassVSConst.gCNumberOfMotorReqData];

        pApp.nNumberOfMechanisms = 0;
        pApp.pMechData = new ClassSessionFile.MechData[ClassVSConst.gCNumberOfMechanisms];
        for (int i = 0; i < ClassVSConst.gCNumberOfMechanisms; i++)
            pApp.pMechData[i] = pFctCreateEmptyMechanism();

        pApp.nLoadIdentifier = ClassVSConst.gCLoadNone;
        pApp.nLoadDataNumber = 0;
        pApp.pLoadData = new ClassSessionFile.DataType[ClassVSConst.gCNumberOfLoadData];
        pApp.pLoadResultData = new ClassSessionFile.Result[ClassVSConst.gCNumberOfResultData];

        pApp.bBrakeAppliedAtZeroSpeed = false;
        pApp.bJerkLimitationActive = false;
        pApp.dJerkLimitation = ClassVSConst.gCJerkDefault;
        // Allocates the 20 segments and sets the rotary motion mode.
        ClassDBControl.SubInitializeVelocityProfile(ref pApp);

        pApp.nQuickSetupMode = ClassVSConst.gCQuickSetupModeTriangular;
        // Allocates the six quick setup values (rotary).
        ClassDBControl.SubInitializeQuickSetup(ref pApp.pQuickSetupData, false);

        pApp.pMaxVelocity = new ClassSessionFile.Result();
        pApp.pMaxAccel = new ClassSessionFile.Result();
        pApp.pLoadWeight = new ClassSessionFile.Result();
        pApp.pLoadInertia = new ClassSessionFile.Result();
        pApp.pLoadTorque = new ClassSessionFile.Result();
        pApp.pRMSTorque = new ClassSessionFile.Result();
        pApp.pPeakTorque = new ClassSessionFile.Result();
        pApp.pVelocityAtPeakTorque = new ClassSessionFile.Result();

        pApp.nMessages = 0;
        // SubRegisterWarning grows the list as warnings come.
        pApp.pMessages = new ClassSessionFile.Message[0];
    }

    /// <summary>
    /// Builds a template axis (nApp 1 belt/pulley, 2 conveyor, 3 disk, 4 leadscrew, 5 rotary
    /// table, 6 rack and pinion) on an axis from SubResetApplication: motor, then the optional
    /// gearbox and coupling, then the template's mechanism; a load (weight only for the linear
    /// templates, a solid cylinder for the rotary ones) and a triangular quick setup copied into
    /// the motion profile. All mechanism and load parameters start at 0 for the user to fill in.
    /// </summary>
    public static void SubCreateApplication(ref ClassSessionFile.Axis pApp, int nApp, bool bCoupling, bool bGear)
    {
        int nMechanism = ClassVSConst.gCNoMechanism;

        switch (nApp)
        {
            case 1:
                nMechanism = ClassVSConst.gCBeltPulley;
                break;
            case 2:
                nMechanism = ClassVSConst.gCConveyor;
                break;
            case 3:
                nMechanism = ClassVSConst.gCDisk;
                break;
            case 4:
                nMechanism = ClassVSConst.gCLeadscrew;
                break;
            case 5:
                nMechanism = ClassVSConst.gCRotaryTable;
                break;
            case 6:
                nMechanism = ClassVSConst.gCRackPinion;
                break;
        }
        if (nMechanism == ClassVSConst.gCNoMechanism)
            return;

        // The gearbox sits on the motor flange, the coupling joins its output to the mechanism.
        if (bGear)
            SubAppendMechanism(ref pApp, ClassVSConst.gCGearbox);
        if (bCoupling)
            SubAppendMechanism(ref pApp, ClassVSConst.gCCoupling);
        SubAppendMechanism(ref pApp, nMechanism);

        // A weight alone is only a load for a linear axis (formApplicationSetup refuses it
        // otherwise). SubInitializeLoad sets the parameter count.
        if (bFctIsAxisSetupLinear(pApp))
            pApp.nLoadIdentifier = ClassVSConst.gCLoadWeightOnly;
        else
            pApp.nLoadIdentifier = ClassVSConst.gCLoadSolidCylinder;
        ClassDBControl.SubInitializeLoad(ref pApp, pApp.nLoadIdentifier);

        // Default move at the motor shaft: 10 rev in 1 s (triangular, so 20 rev/s peak), then
        // 0.5 s dwell. Entered in basic units (rev, s) and stored in the display units.
        pApp.nMotionMode = ClassVSConst.gCMotionModeRotary;
        pApp.nQuickSetupMode = ClassVSConst.gCQuickSetupModeTriangular;
        pApp.pQuickSetupData[ClassVSConst.gCQuickSetupVelocity].dData = 0;
        pApp.pQuickSetupData[ClassVSConst.gCQuickSetupTotalTime].dData = 1.0 / pApp.pQuickSetupData[ClassVSConst.gCQuickSetupTotalTime].dFactor;
        pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDistance].dData = 10.0 / pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDistance].dFactor;
        pApp.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime].dData = 0.5 / pApp.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime].dFactor;
        SubCopyQuickSetupToMotionProfile(ref pApp);
    }

    /// <summary>
    /// Deep copy: pTarget gets its own arrays, so later edits of either axis leave the other one
    /// alone (Cancel of the dialogs and the change detection of the report rely on it).
    /// </summary>
    public static void SubCopyAxis(ClassSessionFile.Axis pSource, ref ClassSessionFile.Axis pTarget)
    {
        pTarget = pSource;

        pTarget.pMotorData = (ClassSessionFile.DataType[])pSource.pMotorData.Clone();
        pTarget.pMotorRequirements = (ClassSessionFile.Result[])pSource.pMotorRequirements.Clone();

        pTarget.pMechData = new ClassSessionFile.MechData[pSource.pMechData.Length];
        for (int i = 0; i < pSource.pMechData.Length; i++)
            pTarget.pMechData[i] = pFctCopyMechanism(pSource.pMechData[i]);

        pTarget.pLoadData = (ClassSessionFile.DataType[])pSource.pLoadData.Clone();
        pTarget.pLoadResultData = (ClassSessionFile.Result[])pSource.pLoadResultData.Clone();
        pTarget.pMotionProfile = (ClassSessionFile.MotionSegment[])pSource.pMotionProfile.Clone();
        pTarget.pQuickSetupData = (ClassSessionFile.DataType[])pSource.pQuickSetupData.Clone();
        pTarget.pMessages = (ClassSessionFile.Message[])pSource.pMessages.Clone();
    }

    /// <summary>
    /// True when both axes hold the same inputs: mechanisms, load, motion setup and motor. Each
    /// value counts with its unit (dData and nUnit); results, warnings and unit texts are ignored.
    /// </summary>
    public static bool bFctCompareAxis(ClassSessionFile.Axis pApp1, ClassSessionFile.Axis pApp2)
    {
        if (pApp1.nNumberOfMechanisms != pApp2.nNumberOfMechanisms)
            return false;
        for (int i = 0; i < pApp1.nNumberOfMechanisms; i++)
        {
            if (pApp1.pMechData[i].nIdentifier != pApp2.pMechData[i].nIdentifier ||
                pApp1.pMechData[i].sManufacturer != pApp2.pMechData[i].sManufacturer ||
                pApp1.pMechData[i].sProductKey != pApp2.pMechData[i].sProductKey ||
                pApp1.pMechData[i].nDataNumber != pApp2.pMechData[i].nDataNumber)
                return false;
            for (int j = 0; j < pApp1.pMechData[i].nDataNumber; j++)
                if (!bFctCompareData(pApp1.pMechData[i].pData[j], pApp2.pMechData[i].pData[j]))
                    return false;
        }

        if (pApp1.nLoadIdentifier != pApp2.nLoadIdentifier || pApp1.nLoadDataNumber != pApp2.nLoadDataNumber)
            return false;
        for (int i = 0; i < pApp1.nLoadDataNumber; i++)
            if (!bFctCompareData(pApp1.pLoadData[i], pApp2.pLoadData[i]))
                return false;

        if (pApp1.nMotionMode != pApp2.nMotionMode ||
            pApp1.bBrakeAppliedAtZeroSpeed != pApp2.bBrakeAppliedAtZeroSpeed ||
            pApp1.nNumberOfMotionSegments != pApp2.nNumberOfMotionSegments ||
            pApp1.bJerkLimitationActive != pApp2.bJerkLimitationActive ||
            pApp1.dJerkLimitation != pApp2.dJerkLimitation)
            return false;
        for (int i = 0; i < pApp1.nNumberOfMotionSegments; i++)
        {
            ClassSessionFile.MotionSegment pSeg1 = pApp1.pMotionProfile[i];
            ClassSessionFile.MotionSegment pSeg2 = pApp2.pMotionProfile[i];
            if (!bFctCompareData(pSeg1.pInitialVelocity, pSeg2.pInitialVelocity) ||
                !bFctCompareData(pSeg1.pFinalVelocity, pSeg2.pFinalVelocity) ||
                !bFctCompareData(pSeg1.pAcceleration, pSeg2.pAcceleration) ||
                !bFctCompareData(pSeg1.pDuration, pSeg2.pDuration) ||
                !bFctCompareData(pSeg1.pDistance, pSeg2.pDistance) ||
                !bFctCompareData(pSeg1.pLoadApplied, pSeg2.pLoadApplied) ||
                !bFctCompareData(pSeg1.pThrustApplied, pSeg2.pThrustApplied))
                return false;
        }

        if (pApp1.nQuickSetupMode != pApp2.nQuickSetupMode)
            return false;
        for (int i = 0; i < ClassVSConst.gCNumberOfQuickSetupData; i++)
            if (!bFctCompareData(pApp1.pQuickSetupData[i], pApp2.pQuickSetupData[i]))
                return false;

        if (pApp1.nMotorIdentifier != pApp2.nMotorIdentifier ||
            pApp1.sMotorManufacturer != pApp2.sMotorManufacturer ||
            pApp1.sMotorProductFamily != pApp2.sMotorProductFamily ||
            pApp1.sMotorProductKey != pApp2.sMotorProductKey ||
            pApp1.sDrive != pApp2.sDrive ||
            pApp1.nMotorDataNumber != pApp2.nMotorDataNumber)
            return false;
        for (int i = 0; i < pApp1.nMotorDataNumber; i++)
            if (!bFctCompareData(pApp1.pMotorData[i], pApp2.pMotorData[i]))
                return false;

        return true;
    }

    private static bool bFctCompareData(ClassSessionFile.DataType pData1, ClassSessionFile.DataType pData2)
    {
        return pData1.dData == pData2.dData && pData1.nUnit == pData2.nUnit;
    }

    /// <summary>
    /// Brings every value of the axis (mechanisms, load, quick setup, motion profile, motor) into
    /// the current unit selection (ClassDBControl.pUnitSelections): the default unit of its unit
    /// type, converted; factor and unit text follow. Values without a unit type stay as they are.
    /// </summary>
    public static void SubSwitchAxisToUnitClass(ref ClassSessionFile.Axis pApp)
    {
        for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
            for (int j = 0; j < pApp.pMechData[i].nDataNumber; j++)
                SubSwitchDataToUnitClass(ref pApp.pMechData[i].pData[j]);

        for (int i = 0; i < pApp.nLoadDataNumber; i++)
            SubSwitchDataToUnitClass(ref pApp.pLoadData[i]);

        for (int i = 0; i < ClassVSConst.gCNumberOfQuickSetupData; i++)
            SubSwitchDataToUnitClass(ref pApp.pQuickSetupData[i]);

        for (int i = 0; i < pApp.nNumberOfMotionSegments; i++)
        {
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pInitialVelocity);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pFinalVelocity);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pAcceleration);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pDuration);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pDistance);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pLoadApplied);
            SubSwitchDataToUnitClass(ref pApp.pMotionProfile[i].pThrustApplied);
        }

        for (int i = 0; i < pApp.nMotorDataNumber; i++)
            SubSwitchDataToUnitClass(ref pApp.pMotorData[i]);
    }

    /// <summary>
    /// Converts one value into the default unit of its type in the current selection. Pitch units
    /// that have no plain factor (conversion factor 0) go through dFctSpecialConversion.
    /// </summary>
    private static void SubSwitchDataToUnitClass(ref ClassSessionFile.DataType pData)
    {
        int nUnitType = pData.nUnitID;
        if (nUnitType <= 0)
            return;

        int nIndex = ClassDBControl.nFctGetDefaultIndex(nUnitType);
        int nUnit = ClassDBControl.nFctGetDefaultUnitID(nUnitType, ref nIndex, sFctGetUnitClass());

        if (nUnit != pData.nUnit)
        {
            double dConversion = ClassDBControl.dFctGetConversionFactor(pData.nUnit, nUnit);
            if (dConversion == 0)
                pData.dData = ClassDBControl.dFctSpecialConversion(pData.nUnit, nUnit, pData.dData);
            else
                pData.dData = pData.dData * dConversion;
            pData.nUnit = nUnit;
        }
        pData.dFactor = ClassDBControl.dFctGetFactorToBasicUnit(nUnitType, nUnit);
        pData.sUnitText = ClassDBControl.sFctGetUnitText(nUnit);
    }

    /// <summary>
    /// The unit class of the selected system ("M" or "EE"), as ClassDBControl sets up new data:
    /// its lists hold that system's units and the system-free ones.
    /// </summary>
    public static string sFctGetUnitClass()
    {
        if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            return "M";
        return "EE";
    }

    /// <summary>
    /// The identifier of the mechanism at nMech, or gCNoMechanism (-1) when there is none there
    /// (formApplicationSetup passes -1 for "nothing selected").
    /// </summary>
    public static int nFctGetMechanismID(ClassSessionFile.Axis pApp, int nMech)
    {
        if (nMech < 0 || nMech >= pApp.nNumberOfMechanisms)
            return ClassVSConst.gCNoMechanism;
        return pApp.pMechData[nMech].nIdentifier;
    }

    /// <summary>
    /// Mechanisms that turn the rotation into a linear motion through a pitch or a pulley:
    /// conveyor, leadscrew, rack and pinion and the linear actuators.
    /// </summary>
    public static bool bFctIsMechanismLinear(int nMechanismID)
    {
        switch (nMechanismID)
        {
            case ClassVSConst.gCConveyor:
            case ClassVSConst.gCLeadscrew:
            case ClassVSConst.gCRackPinion:
            case ClassVSConst.gCLinearActuator:
            case ClassVSConst.gCFESTOActuator:
                return true;
        }
        return false;
    }

    /// <summary>
    /// An axis is linear when its load end, the last mechanism, is linear (linear mechanisms may
    /// only end the chain).
    /// </summary>
    public static bool bFctIsAxisSetupLinear(ClassSessionFile.Axis pApp)
    {
        if (pApp.nNumberOfMechanisms == 0)
            return false;
        return bFctIsMechanismLinear(pApp.pMechData[pApp.nNumberOfMechanisms - 1].nIdentifier);
    }

    /// <summary>
    /// Parallel-shaft transmissions (belt/pulley, chain/sprocket, gears) move the shaft to the
    /// other of the two drawing heights; every other mechanism keeps it in line.
    /// </summary>
    private static bool bFctIsShaftOffset(int nMechanismID)
    {
        return nMechanismID == ClassVSConst.gCBeltPulley ||
               nMechanismID == ClassVSConst.gCChainSprocket ||
               nMechanismID == ClassVSConst.gCGears;
    }

    /// <summary>
    /// Height of the motor shaft in the axis drawing. It is chosen so that the shaft at the load
    /// end is always at height "true": with an even number of offsetting mechanisms the motor is
    /// at true, with an odd number at false.
    /// </summary>
    public static bool bFctGetMotorShaftPosition(ClassSessionFile.Axis pApp)
    {
        bool bPosition = true;
        for (int i = 0; i < pApp.nNumberOfMechanisms; i++)
            if (bFctIsShaftOffset(pApp.pMechData[i].nIdentifier))
                bPosition = !bPosition;
        return bPosition;
    }

    /// <summary>
    /// Height of the output shaft of mechanism nMech (nMech -1: the motor shaft), which is the
    /// input shaft of mechanism nMech + 1.
    /// </summary>
    public static bool bFctGetShaftPosition(ClassSessionFile.Axis pApp, int nMech)
    {
        bool bPosition = bFctGetMotorShaftPosition(pApp);
        for (int i = 0; i <= nMech && i < pApp.nNumberOfMechanisms; i++)
            if (bFctIsShaftOffset(pApp.pMechData[i].nIdentifier))
                bPosition = !bPosition;
        return bPosition;
    }

    /// <summary>
    /// Removes the mechanism at nMech into pClipboard (a copy of its own); the mechanisms behind
    /// it move up one place.
    /// </summary>
    public static void SubCutMechanism(ref ClassSessionFile.Axis pApp, int nMech, ref ClassSessionFile.MechData pClipboard)
    {
        pClipboard = pFctCopyMechanism(pApp.pMechData[nMech]);

        for (int i = nMech; i < pApp.nNumberOfMechanisms - 1; i++)
            pApp.pMechData[i] = pApp.pMechData[i + 1];

        pApp.nNumberOfMechanisms--;
        // The freed slot would still share its arrays with the one moved before it.
        pApp.pMechData[pApp.nNumberOfMechanisms] = pFctCreateEmptyMechanism();
    }

    /// <summary>
    /// Deep copy of one mechanism (own data and result arrays).
    /// </summary>
    public static ClassSessionFile.MechData pFctCopyMechanism(ClassSessionFile.MechData pMechData)
    {
        ClassSessionFile.MechData pCopy = pMechData;
        pCopy.pData = (ClassSessionFile.DataType[])pMechData.pData.Clone();
        pCopy.pResult = (ClassSessionFile.Result[])pMechData.pResult.Clone();
        return pCopy;
    }

    /// <summary>
    /// Adds a mechanism of kind nMechanismID with its default parameter list behind the last one.
    /// </summary>
    public static void SubAppendMechanism(ref ClassSessionFile.Axis pApp, int nMechanismID)
    {
        SubSetMechanism(ref pApp, nMechanismID, pApp.nNumberOfMechanisms);
        pApp.nNumberOfMechanisms++;
    }

    /// <summary>
    /// Inserts a mechanism of kind nMechanismID with its default parameter list at nPosition; the
    /// mechanisms from there on move back one place.
    /// </summary>
    public static void SubInsertMechanism(ref ClassSessionFile.Axis pApp, int nMechanismID, int nPosition)
    {
        for (int i = pApp.nNumberOfMechanisms; i > nPosition; i--)
            pApp.pMechData[i] = pApp.pMechData[i - 1];

        pApp.nNumberOfMechanisms++;
        SubSetMechanism(ref pApp, nMechanismID, nPosition);
    }

    /// <summary>
    /// Puts a fresh mechanism of kind nMechanismID at nPosition: name, parameter texts, unit
    /// types, default units of the current system, nStatus (gCParamEssential: must not be 0,
    /// gCParamNegligible: 0 allowed, gCParamAlternate: one of a group of alternatives, e.g.
    /// weight or dimensions and density) and values 0 (counts of pulleys 1). Parameter layouts
    /// follow the gC* index constants of ClassVSConst.
    /// </summary>
    public static void SubSetMechanism(ref ClassSessionFile.Axis pApp, int nMechanismID, int nPosition)
    {
        const int nL = ClassVSConst.gCUnitIDLinearLength;
        const int nW = ClassVSConst.gCUnitIDWeight;
        const int nD = ClassVSConst.gCUnitIDDensity;
        const int nJ = ClassVSConst.gCUnitIDInertia;
        const int nT = ClassVSConst.gCUnitIDTorque;
        const int nE = ClassVSConst.gCUnitIDPercentage;
        const int nR = ClassVSConst.gCUnitIDRatio;
        const int nP = ClassVSConst.gCUnitIDPitch;
        const int nA = ClassVSConst.gCUnitIDDegree;
        const int nVL = ClassVSConst.gCUnitIDLinearVelocity;
        const int nVR = ClassVSConst.gCUnitIDRotaryVelocity;
        const int nN = ClassVSConst.gCUnitIDNone;     // counts and coefficients of friction

        const int nEss = ClassVSConst.gCParamEssential;
        const int nNeg = ClassVSConst.gCParamNegligible;
        const int nAlt = ClassVSConst.gCParamAlternate;

        string sName = "";
        string[] sTexts = new string[0];
        int[] nTypes = new int[0];
        int[] nStates = new int[0];

        switch (nMechanismID)
        {
            case ClassVSConst.gCBeltPulley:
                sName = "Belt/Pulley";
                sTexts = new string[] { "Motor Pulley Diameter", "Motor Pulley Weight", "Motor Pulley Thickness", "Motor Pulley Density",
                                        "Number of Load Pulleys", "Load Pulley Diameter", "Load Pulley Weight", "Load Pulley Thickness",
                                        "Load Pulley Density", "Belt Weight", "Efficiency", "Friction Torque" };
                nTypes = new int[] { nL, nW, nL, nD, nN, nL, nW, nL, nD, nW, nE, nT };
                nStates = new int[] { nEss, nAlt, nAlt, nAlt, nNeg, nEss, nAlt, nAlt, nAlt, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCBrake:
            case ClassVSConst.gCCoupling:
                if (nMechanismID == ClassVSConst.gCBrake)
                    sName = "Brake";
                else
                    sName = "Coupling";
                sTexts = new string[] { "Inertia", "Outer Diameter", "Inner Diameter", "Length", "Weight", "Density" };
                nTypes = new int[] { nJ, nL, nL, nL, nW, nD };
                nStates = new int[] { nAlt, nAlt, nNeg, nAlt, nAlt, nAlt };
                break;
            case ClassVSConst.gCChainSprocket:
                sName = "Chain/Sprocket";
                sTexts = new string[] { "Input Sprocket Diameter", "Input Sprocket Thickness", "Input Sprocket Density", "Input Sprocket Number of Teeth",
                                        "Output Sprocket Diameter", "Output Sprocket Thickness", "Output Sprocket Density", "Output Sprocket Number of Teeth",
                                        "Chain Weight", "Coefficient of Friction", "Efficiency", "Friction Torque" };
                nTypes = new int[] { nL, nL, nD, nN, nL, nL, nD, nN, nW, nN, nE, nT };
                nStates = new int[] { nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCConveyor:
                sName = "Conveyor";
                sTexts = new string[] { "Motor Pulley Diameter", "Motor Pulley Weight", "Number of Load Pulleys", "Load Pulley Diameter",
                                        "Load Pulley Weight", "Belt Weight", "Coefficient of Friction", "Efficiency",
                                        "Push/Pull Forces", "Angle", "Coupling Inertia" };
                nTypes = new int[] { nL, nW, nN, nL, nW, nW, nN, nE, nW, nA, nJ };
                nStates = new int[] { nEss, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCDisk:
                sName = "Disk";
                sTexts = new string[] { "Inertia", "Diameter", "Length", "Weight", "Density" };
                nTypes = new int[] { nJ, nL, nL, nW, nD };
                nStates = new int[] { nAlt, nAlt, nAlt, nAlt, nAlt };
                break;
            case ClassVSConst.gCDiskWithPart:
                sName = "Disk with Part";
                sTexts = new string[] { "Inertia", "Diameter", "Length", "Weight", "Density",
                                        "Part Weight", "Part Radius", "Part Inertia" };
                nTypes = new int[] { nJ, nL, nL, nW, nD, nW, nL, nJ };
                nStates = new int[] { nAlt, nAlt, nAlt, nAlt, nAlt, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCGearbox:
            case ClassVSConst.gCRightAngleGearbox:
                if (nMechanismID == ClassVSConst.gCGearbox)
                    sName = "Gearbox";
                else
                    sName = "Right Angle Gearbox";
                sTexts = new string[] { "Efficiency", "Inertia", "Ratio", "Weight" };
                nTypes = new int[] { nE, nJ, nR, nW };
                nStates = new int[] { nNeg, nNeg, nEss, nNeg };
                break;
            case ClassVSConst.gCGears:
                sName = "Gears";
                sTexts = new string[] { "Driver Gear Diameter", "Driver Gear Thickness", "Driver Gear Density", "Driver Gear Weight", "Driver Gear Number of Teeth",
                                        "Driven Gear Diameter", "Driven Gear Thickness", "Driven Gear Density", "Driven Gear Weight", "Driven Gear Number of Teeth",
                                        "Gear Ratio", "Gear Efficiency", "Friction Torque at Shaft" };
                nTypes = new int[] { nL, nL, nD, nW, nN, nL, nL, nD, nW, nN, nR, nE, nT };
                nStates = new int[] { nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nNeg, nNeg };
                break;
            case ClassVSConst.gCGenericMechanism:
                sName = "Generic Mechanism";
                sTexts = new string[] { "Inertia", "Friction Torque", "Ratio", "Efficiency" };
                nTypes = new int[] { nJ, nT, nR, nE };
                nStates = new int[] { nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCLeadscrew:
                sName = "Leadscrew";
                sTexts = new string[] { "Diameter", "Length", "Density", "Pitch", "Efficiency", "Coefficient of Friction",
                                        "Preload Torque", "Push/Pull Forces", "Table Weight", "Angle", "Max. Velocity" };
                nTypes = new int[] { nL, nL, nD, nP, nE, nN, nT, nW, nW, nA, nVL };
                nStates = new int[] { nNeg, nNeg, nNeg, nEss, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCLinearActuator:
            case ClassVSConst.gCFESTOActuator:
                if (nMechanismID == ClassVSConst.gCLinearActuator)
                    sName = "Linear Actuator";
                else
                    sName = "Actuator";
                sTexts = new string[] { "Inertia", "Stroke", "Pitch", "Efficiency", "Coefficient of Friction", "Table Weight",
                                        "Friction Torque", "Thrust Force", "Terminal Velocity", "Max. Input Torque", "Angle" };
                nTypes = new int[] { nJ, nL, nP, nE, nN, nW, nT, nW, nVL, nT, nA };
                nStates = new int[] { nNeg, nNeg, nEss, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCRackPinion:
                sName = "Rack and Pinion";
                sTexts = new string[] { "Pinion Diameter", "Pinion Length", "Pinion Density", "Rack Weight", "Rack Length", "Pitch",
                                        "Efficiency", "Coefficient of Friction", "Push/Pull Forces", "Angle", "Coupling Inertia" };
                nTypes = new int[] { nL, nL, nD, nW, nL, nP, nE, nN, nW, nA, nJ };
                nStates = new int[] { nAlt, nAlt, nAlt, nNeg, nNeg, nEss, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCRotaryTable:
                sName = "Rotary Table";
                sTexts = new string[] { "Reducer Efficiency", "Reducer Inertia", "Reducer Ratio", "Coefficient of Friction",
                                        "Disk Diameter", "Disk Thickness", "Disk Density", "Max. Velocity" };
                nTypes = new int[] { nE, nJ, nR, nN, nL, nL, nD, nVR };
                nStates = new int[] { nNeg, nNeg, nEss, nNeg, nAlt, nAlt, nAlt, nNeg };
                break;
            case ClassVSConst.gCNipRoll:
                sName = "Nip Roll";
                sTexts = new string[] { "Drive Roller Outer Diameter", "Drive Roller Inner Diameter", "Drive Roller Length", "Drive Roller Density",
                                        "Number of Driven Rollers", "Driven Roller Outer Diameter", "Driven Roller Inner Diameter", "Driven Roller Length",
                                        "Driven Roller Density", "Web Tension", "Friction Torque" };
                nTypes = new int[] { nL, nL, nL, nD, nN, nL, nL, nL, nD, nW, nT };
                nStates = new int[] { nEss, nNeg, nAlt, nAlt, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCCenterDrivenWinder:
            case ClassVSConst.gCSurfaceDrivenWinder:
                if (nMechanismID == ClassVSConst.gCCenterDrivenWinder)
                    sName = "Center Driven Winder";
                else
                    sName = "Surface Driven Winder";
                sTexts = new string[] { "Roller Outer Diameter", "Roller Inner Diameter", "Roller Width", "Roller Density",
                                        "Number of Support Rollers", "Support Roller Outer Diameter", "Support Roller Inner Diameter", "Support Roller Length",
                                        "Support Roller Density", "Web Tension", "Friction Torque" };
                nTypes = new int[] { nL, nL, nL, nD, nN, nL, nL, nL, nD, nW, nT };
                nStates = new int[] { nEss, nNeg, nAlt, nAlt, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
            case ClassVSConst.gCTurnTable:
                sName = "Turn Table";
                sTexts = new string[] { "Driver Gear Diameter", "Driver Gear Thickness", "Driver Gear Density", "Driver Gear Weight", "Driver Gear Number of Teeth",
                                        "Driven Gear Diameter", "Driven Gear Hole Diameter", "Driven Gear Thickness", "Driven Gear Density", "Driven Gear Weight",
                                        "Driven Gear Number of Teeth", "Gear Ratio", "Gear Efficiency", "Friction Torque at Shaft",
                                        "Disk Diameter", "Disk Hole Diameter", "Disk Thickness", "Disk Density", "Disk Weight" };
                nTypes = new int[] { nL, nL, nD, nW, nN, nL, nL, nL, nD, nW, nN, nR, nE, nT, nL, nL, nL, nD, nW };
                nStates = new int[] { nAlt, nAlt, nAlt, nAlt, nAlt, nAlt, nNeg, nAlt, nAlt, nAlt, nAlt, nAlt, nNeg, nNeg, nAlt, nNeg, nAlt, nAlt, nAlt };
                break;
            case ClassVSConst.gCServoReducer:
            case ClassVSConst.gCRightAngleServoReducer:
                if (nMechanismID == ClassVSConst.gCServoReducer)
                    sName = "Servo Reducer";
                else
                    sName = "Right Angle Servo Reducer";
                sTexts = new string[] { "Reducer Ratio", "Moment of Inertia", "Internal Friction", "Reducer Efficiency", "Weight",
                                        "Nominal Output Torque", "Maximum Output Torque", "Maximum Input Speed" };
                nTypes = new int[] { nR, nJ, nT, nE, nW, nT, nT, nVR };
                nStates = new int[] { nEss, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg, nNeg };
                break;
        }

        ClassSessionFile.MechData pMech = pFctCreateEmptyMechanism();
        pMech.nIdentifier = nMechanismID;
        pMech.sTextID = sName;
        pMech.nDataNumber = sTexts.Length;
        for (int i = 0; i < sTexts.Length; i++)
        {
            pMech.pData[i].sText = sTexts[i];
            pMech.pData[i].nUnitID = nTypes[i];
            pMech.pData[i].nStatus = nStates[i];
            pMech.pData[i].dData = 0;
            // Counts and coefficients (gCUnitIDNone) get no unit: factor 1, empty text.
            int nIndex = ClassDBControl.nFctGetDefaultIndex(nTypes[i]);
            pMech.pData[i].nUnit = ClassDBControl.nFctGetDefaultUnitID(nTypes[i], ref nIndex, sFctGetUnitClass());
            pMech.pData[i].dFactor = ClassDBControl.dFctGetFactorToBasicUnit(nTypes[i], pMech.pData[i].nUnit);
            pMech.pData[i].sUnitText = ClassDBControl.sFctGetUnitText(pMech.pData[i].nUnit);
        }
        // formApplicationSetup refuses fewer than one load pulley (belt/pulley index 4, conveyor
        // index 2), so a new one starts with one.
        if (nMechanismID == ClassVSConst.gCBeltPulley)
            pMech.pData[ClassVSConst.gCBPLoadPulleyNumber].dData = 1;
        else if (nMechanismID == ClassVSConst.gCConveyor)
            pMech.pData[ClassVSConst.gCCVLoadPulleyNumber].dData = 1;

        pApp.pMechData[nPosition] = pMech;
    }

    /// <summary>
    /// An unused mechanism slot with its own arrays: 20 parameters (the clipboard of
    /// formApplicationSetup has as many) and the calculation results.
    /// </summary>
    private static ClassSessionFile.MechData pFctCreateEmptyMechanism()
    {
        ClassSessionFile.MechData pMech = new ClassSessionFile.MechData();
        pMech.nIdentifier = ClassVSConst.gCNoMechanism;
        pMech.sTextID = "";
        pMech.sManufacturer = "";
        pMech.sProductKey = "";
        pMech.nDataNumber = 0;
        pMech.pData = new ClassSessionFile.DataType[20];
        pMech.pResult = new ClassSessionFile.Result[ClassVSConst.gCNumberOfResultData];
        return pMech;
    }

    /// <summary>
    /// Load parameter nIndex of the axis; false (pData unchanged) past the load's parameters.
    /// </summary>
    public static bool bFctGetLoadData(ClassSessionFile.Axis pApp, int nIndex, ref ClassSessionFile.DataType pData)
    {
        if (nIndex < 0 || nIndex >= pApp.nLoadDataNumber)
            return false;
        pData = pApp.pLoadData[nIndex];
        return true;
    }
}
