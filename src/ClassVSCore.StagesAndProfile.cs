/*
 * Computes, mechanism by mechanism, the inertia, torque and velocity each drive stage passes
 * toward the motor, and builds, checks, converts and draws the axis motion profile. Each mechanism
 * routine reads the incoming values from the shared fields mdInLoadTorque, mdInLoadInertia,
 * mdInLoadMaxVelocity and mdInLoadMaxAccel and its parameters from pApp.pMechData[nMech].pData,
 * then overwrites those fields with the values at its input, so every call sees what the call
 * before it left there. The two winder routines take only velocity and acceleration from those
 * fields. With bPostResult the routines also register warnings and write velocity, inertia,
 * torque, peak torque and a fifth figure into pResult. The motion profile part solves each segment
 * from two entered values, chains segments through their final velocities, derives S-curve data
 * from the jerk setting, turns the quick setup into segments, and feeds velocity, torque and power
 * data to the charts.
 */
using System;

public partial class ClassVSCore
{
    /// <summary>
    /// Roll driven at its centre, with dRollerCount rollers running on it. Only the incoming
    /// velocity and acceleration are read from the shared fields, so torque or inertia left there
    /// by an earlier call is replaced, not added. The roll is a hollow cylinder, the rollers are
    /// reflected through the ratio of their radius to the roll radius, and web tension acts at the
    /// outer roll radius. Slot 4 of the results repeats the inertia, since no separate no-load
    /// figure is formed.
    /// </summary>
    static void SubCalculateCenterDrivenWinder(ref ClassSessionFile.Axis pApp, int nMech, bool bPostResult)
    {
        double dV = 0;
        double dA = 0;
        double dRro = 0;
        double dRri = 0;
        double dWidth = 0;
        double dDensity = 0;
        double dRollerCount = 0;
        double dRollerRo = 0;
        double dRollerRi = 0;
        double dRollerWidth = 0;
        double dRollerDensity = 0;
        double dTension = 0;
        double dAddTorque = 0;
        double dGearRatio = 0;
        double dRollWeight = 0;
        double dCoreWeight = 0;
        double dRollerWeight = 0;
        double dRollerCoreWeight = 0;
        double dIL = 0;
        double dIR = 0;
        double dILoad = 0;
        double dInertia = 0;
        double dPeakTorque = 0;
        double dRmsTorque = 0;
        double dTorque = 0;
        double dMaxTorque = 0;
        //===================================================
        //Reassignments---------------------------

        dV = mdInLoadMaxVelocity; dA = mdInLoadMaxAccel;

        // Diameters are halved to radii, and every value is scaled by its dFactor into basic units
        // before use.
        dRro = (pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor) / 2;
        dRri = (pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor) / 2;
        dWidth = (pApp.pMechData[nMech].pData[2].dData) * pApp.pMechData[nMech].pData[2].dFactor;
        // Density is further scaled by gCDensityFactor; every density in this file goes through
        // the same factor, so the weights below are on one common scale.
        dDensity = (pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor) * ClassVSConst.gCDensityFactor;
        // The roller count is a plain number, so no unit factor applies.
        dRollerCount = pApp.pMechData[nMech].pData[4].dData;

        dRollerRo = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor) / 2;
        dRollerRi = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) / 2;
        dRollerWidth = (pApp.pMechData[nMech].pData[7].dData) * pApp.pMechData[nMech].pData[7].dFactor;
        dRollerDensity = (pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor) * ClassVSConst.gCDensityFactor;
        dTension = pApp.pMechData[nMech].pData[9].dData * pApp.pMechData[nMech].pData[9].dFactor;
        dAddTorque = pApp.pMechData[nMech].pData[10].dData * pApp.pMechData[nMech].pData[10].dFactor;
        //==========================================================
        if (dRro > 0 & dRollerRo > 0)
            dGearRatio = dRollerRo / dRro;
        else
            dGearRatio = 1;

        // The radius ratio above falls back to 1 when either radius is missing, so the divisions
        // by it stay defined; with roll radius 0.1 and roller radius 0.05 it is 0.5. The weight
        // here is width·density·π·r² of the full cylinder, and the core cylinder is subtracted
        // next.
        dRollWeight = dWidth * dDensity * Math.Pow(dRro, 2) * ClassVSConst.vbPI;
        dCoreWeight = dWidth * dDensity * Math.Pow(dRri, 2) * ClassVSConst.vbPI;
        dRollWeight = dRollWeight - dCoreWeight;

        dRollerWeight = dRollerWidth * dRollerDensity * Math.Pow(dRollerRo, 2) * ClassVSConst.vbPI;
        dRollerCoreWeight = dRollerWidth * dRollerDensity * Math.Pow(dRollerRi, 2) * ClassVSConst.vbPI;
        dRollerWeight = dRollerWeight - dRollerCoreWeight;

        // Hollow cylinder inertia, weight/(2g)·(Ro² + Ri²). Example: weight 20, Ro 0.1 and Ri 0.05
        // give 20/(2g)·0.0125.
        dIL = (dRollWeight / (2 * ClassVSConst.vbGravity)) * (Math.Pow(dRro, 2) + Math.Pow(dRri, 2));
        dIR = (dRollerWeight / (2 * ClassVSConst.vbGravity)) * (Math.Pow(dRollerRo, 2) + Math.Pow(dRollerRi, 2));

        // All rollers are taken as identical, so one roller's inertia is multiplied by the count;
        // a count of 0 removes the rollers entirely.
        dIR = dIR * dRollerCount;

        // Reflected by the square of the radius ratio: with a ratio of 0.5 the rollers count four
        // times (1/0.5²).
        dILoad = 1 / dGearRatio * (1 / dGearRatio) * dIR;

        dInertia = dIL + dILoad;

        // Steady torque: the extra torque plus the web tension acting at the outer roll radius.
        // Example: tension 100 at radius 0.1 adds 10.
        dTorque = dAddTorque + dTension * dRro;

        // The 2π factor turns the revolution-based acceleration into radians before it multiplies
        // the inertia.
        dMaxTorque = dTorque + dInertia * dA * 2 * ClassVSConst.vbPI;

        // The RMS and peak routine gets the index before this mechanism and runs before the shared
        // fields are overwritten below; only its dPeakTorque output is posted.
        if (bPostResult)
            dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV, ref dPeakTorque);

        // These become the incoming values of the next routine; the winder passes velocity and
        // acceleration on unchanged.
        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV;
        mdInLoadMaxAccel = dA;

        // The shared fields above keep the internal scale; only the posted copies are divided by
        // 1000.
        dTorque = dTorque / 1000;
        dMaxTorque = dMaxTorque / 1000;
        dInertia = dInertia / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertia;
        }
    }

    /// <summary>
    /// Rack driven by a pinion. The payload and rack weights act at the pinion radius, and thrust,
    /// the gravity part along the incline and friction make up the load torque, all divided by the
    /// efficiency. bLoadApplied and bThrustApplied switch the payload and the thrust on for the
    /// case being evaluated. The travel range of the velocity profile is also checked against the
    /// rack length.
    /// </summary>
    static void SubCalculateRackPinion(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bThrustApplied, bool bPostResult)
    {
        int nUnitIDRead = 0;
        double dLoadWeight = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dRadius = 0;
        double dPinionWidth = 0;
        double dDensity = 0;
        double dPitch = 0;
        double dEfficiency = 0;
        double dFriction = 0;
        double dThrust = 0;
        double dRackWeight = 0;
        double dRackLength = 0;
        double dAddInertia = 0;
        double dAngle = 0;
        double dTravelRange = 0;
        double dIPinion = 0;
        double dILoad = 0;
        double dINoLoad = 0;
        double dInertia = 0;
        double dFrictionForce = 0;
        double dGravityForce = 0;
        double dLoadTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;

        // Only magnitudes are used, so a negative incoming velocity or acceleration gives the same
        // result as a positive one.
        dV = Math.Abs(mdInLoadMaxVelocity); dMaxAccel = Math.Abs(mdInLoadMaxAccel);
        if (bLoadApplied) dLoadWeight = pApp.pLoadWeight.dData; else dLoadWeight = 0;

        // Data index 2 is the density and 3 the rack weight, so the reads below are not in index
        // order.
        dRadius = (pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor) / 2;
        dPinionWidth = (pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor);
        dRackWeight = (pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor);
        dRackLength = (pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor);
        dDensity = (pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor) * ClassVSConst.gCDensityFactor;
        // Efficiency is entered in percent; 90 gives 0.9, and 0 is read as 100 % so the divisions
        // by it below never divide by zero.
        dEfficiency = pApp.pMechData[nMech].pData[6].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        // Friction coefficient, a plain number, so no unit factor.
        dFriction = pApp.pMechData[nMech].pData[7].dData;
        if (bThrustApplied) dThrust = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor; else dThrust = 0;
        dAngle = (pApp.pMechData[nMech].pData[9].dData) * 0.017453292519943278d;//phi = phi * 2 * Pi / 360
        // Extra inertia is multiplied by 1000 into the internal scale that all inertias here
        // share; results are divided back by 1000 before they are posted.
        dAddInertia = (pApp.pMechData[nMech].pData[10].dData * pApp.pMechData[nMech].pData[10].dFactor) * 1000;

        // A factor of 0 marks a unit that has no linear factor, so the value goes through the
        // special conversion to the basic pitch unit (gCUnitIDPitch) instead.
        if (pApp.pMechData[nMech].pData[5].dFactor == 0)
        {
            dPitch = ClassDBControl.dFctSpecialConversion(pApp.pMechData[nMech].pData[5].nUnit, ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch), pApp.pMechData[nMech].pData[5].dData);
        }
        else dPitch = Math.Abs(pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor);

        if (pApp.pMechData[nMech].pData[5].dFactor == -1)
            if (dPitch != 0)
                dPitch = 1 / dPitch;

        // The travel range comes back in the unit nUnitIDRead names and is moved to basic units so
        // it compares with the rack length.
        dTravelRange = dFctGetTravelRange(pApp, ref nUnitIDRead);
        dTravelRange *= ClassDBControl.dFctGetFactorToBasicUnit(-1, nUnitIDRead);

        // Exceeding the rack length is checked first and the near warning only otherwise. Example:
        // dTravelRangeWarning 90 and rack length 1000 warn as close from a travel of 900 up to
        // 1000; a dTravelRangeWarning of 0 switches the near warning off.
        if (dTravelRange > dRackLength)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile exceeds the rack length.");
        }
        else if (dTravelRangeWarning > 0 && dTravelRange >= dTravelRangeWarning / 100 * dRackLength)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile is very close to the rack length.");
        }

        // Solid pinion: its weight width·density·π·r² times r²/(2g), written here as r⁴ in one
        // product.
        dIPinion = dPinionWidth * dDensity * (dRadius * dRadius * dRadius * dRadius) * ClassVSConst.vbPI;
        dIPinion /= (2 * ClassVSConst.vbGravity);
        // A linear mass moving at the pinion radius reflects as m·r². The no-load figure leaves
        // out the payload weight dLoadWeight.
        dILoad = (dLoadWeight + dRackWeight) / ClassVSConst.vbGravity * (dRadius * dRadius);
        dINoLoad = dRackWeight / ClassVSConst.vbGravity * (dRadius * dRadius);

        // Only the reflected linear part is divided by the efficiency; the extra and pinion
        // inertias count as they are.
        dInertia = dAddInertia + dIPinion + dILoad / dEfficiency;
        dINoLoad = dAddInertia + dIPinion + dINoLoad / dEfficiency;

        // Friction acts on the part of the weight normal to the rack (cos) and gravity on the part
        // along it (sin); at 0° only friction remains, at 90° only gravity.
        dFrictionForce = dFriction * (dLoadWeight + dRackWeight) * Math.Cos(dAngle);
        dGravityForce = (dLoadWeight + dRackWeight) * Math.Sin(dAngle);
        // Example: thrust 10, gravity 0, friction 5, efficiency 0.75 and radius 0.02 give
        // 15/0.75·0.02 = 0.4.
        dLoadTorque = (dThrust + dGravityForce + dFrictionForce) / dEfficiency * dRadius;

        // Acceleration torque uses the payload inertia; 2π turns the revolution-based acceleration
        // into radians.
        dAccelTorque = dInertia * dMaxAccel * 2 * ClassVSConst.vbPI;
        dMaxTorque = dAccelTorque + dLoadTorque;

        // Called before the shared fields change, with the index before this mechanism and the
        // incoming velocity.
        if (bPostResult) dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV, ref dPeakTorque);

        // The load torque without the acceleration part and the total inertia are handed to the
        // next routine.
        mdInLoadTorque = dLoadTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV;
        mdInLoadMaxAccel = dMaxAccel;

        dLoadTorque /= 1000;
        dMaxTorque /= 1000;
        dILoad /= 1000;
        dInertia /= 1000;
        dINoLoad /= 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            // Slot 4 holds the inertia without the payload weight.
            pApp.pMechData[nMech].pResult[4].dData = dINoLoad;
        }
    }

    /// <summary>
    /// Rotary table behind a ratio dRatio. The table is a solid disk whose weight takes in the
    /// payload weight, and any inertia passed in is added; the sum is reflected by 1/ratio² and
    /// divided by the efficiency. Velocity and acceleration are multiplied by the ratio on the way
    /// out. A warning is raised when the motor-side velocity nears or passes dnmax.
    /// </summary>
    static void SubCalculateRotaryTable(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;
        double dLoadInertia = 0;
        double dLoadWeight = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dEfficiency = 0;
        double dAddInertia = 0;
        double dRatio = 0;
        double dFrictCoef = 0;
        double dRadius = 0;
        double dThickness = 0;
        double dDensity = 0;
        double dnmax = 0;
        double dTableWeight = 0;
        double dITable = 0;
        double dInertia = 0;
        double dIReflected = 0;
        double dINoLoad = 0;
        double dTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;
        //======================================================
        dV = mdInLoadMaxVelocity; dMaxAccel = mdInLoadMaxAccel;
        // Without load the payload weight and everything passed in from the earlier stage are left
        // out.
        if (bLoadApplied) { dLoadWeight = pApp.pLoadWeight.dData; dLoadTorque = mdInLoadTorque; dLoadInertia = mdInLoadInertia; }
        else
        { dLoadWeight = 0; dLoadTorque = 0; dLoadInertia = 0; }

        dEfficiency = pApp.pMechData[nMech].pData[0].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dAddInertia = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor * 1000;
        // A plain number: velocity at the input equals velocity at the table times this ratio.
        dRatio = pApp.pMechData[nMech].pData[2].dData;
        dFrictCoef = pApp.pMechData[nMech].pData[3].dData;
        dRadius = (pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor) / 2;
        dThickness = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor);
        dDensity = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) * ClassVSConst.gCDensityFactor;
        dnmax = (pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor);

        // Checked only when both a speed limit and a warning percentage are set. Example: dnmax
        // 3000, warning 90, ratio 10: an incoming 280 gives 2800, at least 2700, and warns as
        // close; 310 gives 3100 and warns as exceeded.
        if ((dnmax != 0) && (dTerminalVelocityWarning > 0))
        {
            if (dV * dRatio > dnmax)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity exceeds the allowed terminal velocity.");
            }
            else if (dV * dRatio >= dTerminalVelocityWarning / 100 * dnmax)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity is close to allowed terminal velocity.");
            }
        }

        dTableWeight = dThickness * dDensity * dRadius * dRadius * ClassVSConst.vbPI;
        // The payload is treated as part of the disk, spread over the same radius.
        dTableWeight += dLoadWeight;
        dITable = dTableWeight * dRadius * dRadius / (2 * ClassVSConst.vbGravity);
        dInertia = dITable + dLoadInertia;
        dLoadTorque = 0;
        dLoadInertia = dInertia;
        if (dRatio > 0)
        {
            // Example: ratio 5 and output inertia 50 reflect to 50/25 = 2. A ratio of 0 or below
            // reflects nothing.
            dIReflected = 1 / (dRatio * dRatio) * dLoadInertia;
            dINoLoad = 1 / (dRatio * dRatio) * dITable;
        }
        else
        {
            dIReflected = 0; dINoLoad = 0;
        }
        // After the 0-to-1 fallback above, only a negative efficiency entry reaches the else
        // branch, which sets both inertias to 0.
        if (dEfficiency > 0)
        {
            dInertia = (dAddInertia + dIReflected / dEfficiency);
            dINoLoad = (dAddInertia + dINoLoad / dEfficiency);
        }
        else
        {
            dInertia = 0; dINoLoad = 0;
        }

        if (dRatio > 0 && dEfficiency > 0) dTorque = dLoadTorque / (dRatio * dEfficiency); else dTorque = 0;

        // Acceleration at the input is the incoming acceleration times the ratio, matching the
        // reflected inertia.
        dAccelTorque = dInertia * dMaxAccel * dRatio * 2 * ClassVSConst.vbPI;
        dMaxTorque = dAccelTorque + dTorque;

        // The RMS and peak routine gets the input-side velocity, dV·dRatio.
        if (bPostResult) dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV * dRatio, ref dPeakTorque);

        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        // The next routine sees velocity and acceleration at this table's input.
        mdInLoadMaxVelocity = dV * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;

        dTorque /= 1000;
        dMaxTorque /= 1000;
        dIReflected /= 1000;
        dInertia /= 1000;
        dINoLoad /= 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dINoLoad;
        }
    }

    /// <summary>
    /// Nip roll with dRollerCount rollers. Unlike the winders it takes the torque and inertia
    /// passed in when bLoadApplied. The incoming inertia is added to the rollers' inertia and both
    /// are reflected through the radius ratio, with a gear efficiency fixed at 1. Both the inertia
    /// with and without the incoming inertia are posted.
    /// </summary>
    static void SubCalculateNipRoll(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;
        double dLoadInertia = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dRro = 0;
        double dRri = 0;
        double dWidth = 0;
        double dDensity = 0;
        double dRollerCount = 0;
        double dRollerRo = 0;
        double dRollerRi = 0;
        double dRollerWidth = 0;
        double dRollerDensity = 0;
        double dTension = 0;
        double dAddTorque = 0;
        double dRollWeight = 0;
        double dCoreWeight = 0;
        double dIL = 0;
        double dRollerWeight = 0;
        double dRollerCoreWeight = 0;
        double dIR = 0;
        double dInertia = 0;
        double dTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        double dGearRatio = 0;
        double dGearEfficiency = 0;
        double dILoad = 0;
        double dIReflectedNoLoad = 0;
        double dINoLoad = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;

        if (bLoadApplied)
        {
            dLoadTorque = mdInLoadTorque;
            dLoadInertia = mdInLoadInertia;
        }
        else
        {
            dLoadTorque = 0;
            dLoadInertia = 0;
        }

        dV = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;
        dRro = (pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor) / 2;
        dRri = (pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor) / 2;
        dWidth = (pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor);
        dDensity = (pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor) * ClassVSConst.gCDensityFactor;
        // Plain count, no unit factor.
        dRollerCount = (pApp.pMechData[nMech].pData[4].dData);

        dRollerRo = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor) / 2;
        dRollerRi = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) / 2;
        dRollerWidth = (pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor);
        dRollerDensity = (pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor) * ClassVSConst.gCDensityFactor;

        dTension = (pApp.pMechData[nMech].pData[9].dData) * pApp.pMechData[nMech].pData[9].dFactor;
        // Unlike the two winders, the extra torque here is multiplied by 1000 into the internal
        // scale.
        dAddTorque = pApp.pMechData[nMech].pData[10].dData * pApp.pMechData[nMech].pData[10].dFactor * 1000;

        // Same radius ratio as the centre-driven winder: roller radius over roll radius, 1 when
        // either radius is missing.
        if (dRro > 0 && dRollerRo > 0)
            dGearRatio = dRollerRo / dRro;
        else
            dGearRatio = 1;

        // Fixed at 1, so the divisions by it below leave the reflected inertias unchanged.
        dGearEfficiency = 1;

        dRollWeight = dWidth * dDensity * dRro * dRro * ClassVSConst.vbPI;
        dCoreWeight = dWidth * dDensity * dRri * dRri * ClassVSConst.vbPI;
        dRollWeight = dRollWeight - dCoreWeight;

        dRollerWeight = dRollerWidth * dRollerDensity * dRollerRo * dRollerRo * ClassVSConst.vbPI;
        dRollerCoreWeight = dRollerWidth * dRollerDensity * dRollerRi * dRollerRi * ClassVSConst.vbPI;
        dRollerWeight = dRollerWeight - dRollerCoreWeight;

        dIL = dRollWeight / (2 * ClassVSConst.vbGravity) * (Math.Pow(dRro, 2) + Math.Pow(dRri, 2));
        dIR = dRollerWeight / (2 * ClassVSConst.vbGravity) * (Math.Pow(dRollerRo, 2) + Math.Pow(dRollerRi, 2));
        dIR = dIR * dRollerCount;

        if (dGearRatio > 0)
        {
            // The incoming inertia is reflected together with the rollers; the no-load line leaves
            // it out. Example: ratio 0.5, rollers 2 and incoming 1 give (2 + 1)·4 = 12.
            dILoad = 1 / dGearRatio * (1 / dGearRatio) * ((dIR + dLoadInertia) / dGearEfficiency);
            dIReflectedNoLoad = 1 / dGearRatio * (1 / dGearRatio) * (dIR / dGearEfficiency);
        }
        else
        {
            dILoad = 0;
            dIReflectedNoLoad = 0;
        }

        // The roll's own inertia is added without reflection.
        dInertia = dIL + dILoad;
        dINoLoad = dIL + dIReflectedNoLoad;

        // The upstream torque dLoadTorque is included in the maximum torque but left out of the torque
        // passed on and posted.
        dTorque = dAddTorque + dTension * dRro;
        // 2π turns the revolution-based acceleration into radians.
        dAccelTorque = dInertia * dMaxAccel * 2 * ClassVSConst.vbPI;
        dMaxTorque = dTorque + dLoadTorque + dAccelTorque;

        if (bPostResult) dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV, ref dPeakTorque);

        // The next routine gets only tension plus extra torque, not dLoadTorque.
        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV;
        mdInLoadMaxAccel = dMaxAccel;

        dTorque /= 1000;
        dMaxTorque /= 1000;
        dINoLoad /= 1000;
        dInertia /= 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dINoLoad;
        }
    }

    /// <summary>
    /// Roll driven at its surface by one of the rollers. The ratio is roll radius over roller
    /// radius, the inverse of the centre-driven case. The driving roller's inertia counts as it is,
    /// while the roll and the other dRollerCount − 1 rollers are reflected onto it; tension acts at
    /// the roll radius and is divided by the ratio. Slot 4 repeats the inertia.
    /// </summary>
    static void SubCalculateSurfaceDrivenWinder(ref ClassSessionFile.Axis pApp, int nMech, bool bPostResult)
    {
        double dV = 0;
        double dA = 0;
        double dRro = 0;
        double dRri = 0;
        double dWidth = 0;
        double dDensity = 0;
        double dRollerCount = 0;
        double dRollerRo = 0;
        double dRollerRi = 0;
        double dRollerWidth = 0;
        double dRollerDensity = 0;
        double dTension = 0;
        double dAddTorque = 0;
        double dGearRatio = 0;
        double dRollWeight = 0;
        double dCoreWeight = 0;
        double dRollerWeight = 0;
        double dRollerCoreWeight = 0;
        double dIExtraRollers = 0;
        double dIL = 0;
        double dIR = 0;
        double dILoad = 0;
        double dInertia = 0;
        double dPeakTorque = 0;
        double dRmsTorque = 0;
        double dAccelTorque = 0;
        double dTorque = 0;
        double dMaxTorque = 0;
        //===================================================
        //Reassignments---------------------------

        dV = mdInLoadMaxVelocity; dA = mdInLoadMaxAccel;

        dRro = (pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor) / 2;
        dRri = (pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor) / 2;
        dWidth = (pApp.pMechData[nMech].pData[2].dData) * pApp.pMechData[nMech].pData[2].dFactor;
        dDensity = (pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor) * ClassVSConst.gCDensityFactor;
        // Plain count, no unit factor.
        dRollerCount = pApp.pMechData[nMech].pData[4].dData;

        dRollerRo = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor) / 2;
        dRollerRi = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) / 2;
        dRollerWidth = (pApp.pMechData[nMech].pData[7].dData) * pApp.pMechData[nMech].pData[7].dFactor;
        dRollerDensity = (pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor) * ClassVSConst.gCDensityFactor;
        dTension = pApp.pMechData[nMech].pData[9].dData * pApp.pMechData[nMech].pData[9].dFactor;
        dAddTorque = pApp.pMechData[nMech].pData[10].dData * pApp.pMechData[nMech].pData[10].dFactor;
        //==========================================================
        if (dRro > 0 & dRollerRo > 0)
            dGearRatio = dRro / dRollerRo;
        else
            dGearRatio = 1;

        // The ratio above falls back to 1 when either radius is missing; roll radius 0.1 and
        // roller radius 0.05 give 2.
        dRollWeight = dWidth * dDensity * Math.Pow(dRro, 2) * ClassVSConst.vbPI;
        dCoreWeight = dWidth * dDensity * Math.Pow(dRri, 2) * ClassVSConst.vbPI;
        dRollWeight = dRollWeight - dCoreWeight;

        dRollerWeight = dRollerWidth * dRollerDensity * Math.Pow(dRollerRo, 2) * ClassVSConst.vbPI;
        dRollerCoreWeight = dRollerWidth * dRollerDensity * Math.Pow(dRollerRi, 2) * ClassVSConst.vbPI;
        dRollerWeight = dRollerWeight - dRollerCoreWeight;

        dIL = (dRollWeight / (2 * ClassVSConst.vbGravity)) * (Math.Pow(dRro, 2) + Math.Pow(dRri, 2));
        dIR = (dRollerWeight / (2 * ClassVSConst.vbGravity)) * (Math.Pow(dRollerRo, 2) + Math.Pow(dRollerRi, 2));

        // One roller drives, so only the other rollers are extra; a count of 1 leaves none. They
        // are multiplied by ratio² here and divided by ratio² in the line after next, so they end
        // up at their own inertia while the roll alone is reflected: the total is IR·count +
        // IL/ratio².
        dIExtraRollers = dIR * (dRollerCount - 1);
        dIExtraRollers = Math.Pow(dGearRatio, 2) * dIExtraRollers;
        dILoad = 1 / dGearRatio * (1 / dGearRatio) * (dIL + dIExtraRollers);

        dInertia = dIR + dILoad;
        // Example: tension 100, roll radius 0.1, ratio 2 and no extra torque give 100·0.1/2 = 5.
        dTorque = dAddTorque + dTension * dRro / dGearRatio;
        // 2π turns the revolution-based acceleration into radians.
        dAccelTorque = dInertia * dA * 2 * ClassVSConst.vbPI;
        dMaxTorque = dTorque + dAccelTorque;

        if (bPostResult)
            dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV, ref dPeakTorque);

        // Velocity and acceleration go on unchanged; torque and inertia become the incoming values
        // of the next routine.
        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV;
        mdInLoadMaxAccel = dA;
        dTorque = dTorque / 1000;
        dMaxTorque = dMaxTorque / 1000;
        dInertia = dInertia / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertia;
        }
    }

    /// <summary>
    /// Gearbox with its own inertia and a ratio dRatio. The incoming inertia is reflected by
    /// 1/ratio² and divided by the efficiency, the incoming torque is divided by ratio·efficiency,
    /// and velocity and acceleration are multiplied by the ratio. Slot 4 posts the gearbox's own
    /// inertia.
    /// </summary>
    static void SubCalculateRightAngleGearbox(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;
        double dLoadInertia = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dEfficiency = 0;
        double dGearInertia = 0;
        double dRatio = 0;
        double dIReflected = 0;
        double dInertia = 0;
        double dTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;
        if (bLoadApplied) { dLoadTorque = mdInLoadTorque; dLoadInertia = mdInLoadInertia; }
        else
        {
            dLoadTorque = 0; dLoadInertia = 0;
        }
        dV = mdInLoadMaxVelocity; dMaxAccel = mdInLoadMaxAccel;
        // Percent to a fraction; 0 is read as 100 %.
        dEfficiency = pApp.pMechData[nMech].pData[0].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dGearInertia = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor * 1000;
        dRatio = pApp.pMechData[nMech].pData[2].dData;

        // Example: ratio 5, incoming inertia 50 and efficiency 0.9: 50/25 = 2, then 2/0.9 ≈ 2.22
        // plus the gearbox inertia.
        if (dRatio > 0)
            dIReflected = 1 / (dRatio * dRatio) * dLoadInertia;
        else
            dIReflected = 0;

        dInertia = dGearInertia + dIReflected / dEfficiency;
        // The torque is divided by the ratio and the efficiency. A ratio of 0 passes no torque on,
        // as it passes no inertia.
        if (dRatio > 0) dTorque = dLoadTorque / (dRatio * dEfficiency); else dTorque = 0;
        // Acceleration at the input is the incoming acceleration times the ratio; 2π turns it into
        // radians.
        dAccelTorque = dInertia * dMaxAccel * dRatio * 2 * ClassVSConst.vbPI;
        dMaxTorque = dAccelTorque + dTorque;

        // Called with the input-side velocity and the index before this mechanism, before the
        // shared fields change.
        if (bPostResult) dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV * dRatio, ref dPeakTorque);

        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;

        dTorque = dTorque / 1000;
        dMaxTorque = dMaxTorque / 1000;
        dIReflected = dIReflected / 1000;
        dInertia = dInertia / 1000;
        dGearInertia = dGearInertia / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dGearInertia;
        }
    }

    /// <summary>
    /// Turntable on a gear pair: the driver gear on the input side and the driven gear carrying a
    /// disk. Gear and disk weights may be entered or follow from dimensions and density; an entered
    /// weight more than 1 % off the computed one is replaced by it. The disk, the driven gear and
    /// the incoming inertia are reflected through the ratio and efficiency, the driver gear counts
    /// directly, and an extra torque is added on the driver side.
    /// </summary>
    static void SubCalculateTurntable(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadWeight = 0;
        double dLoadTorque = 0;
        double dLoadInertia = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dDriverRadius = 0;
        double dDriverWidth = 0;
        double dDriverDensity = 0;
        double dDriverWeight = 0;
        double dDriverTeeth = 0;
        double dDrivenRo = 0;
        double dDrivenRi = 0;
        double dDrivenWidth = 0;
        double dDrivenDensity = 0;
        double dDrivenWeight = 0;
        double dDrivenTeeth = 0;
        double dRatio = 0;
        double dEfficiency = 0;
        double dAddTorque = 0;
        double dDiskRo = 0;
        double dDiskRi = 0;
        double dDiskThickness = 0;
        double dDiskDensity = 0;
        double dDiskWeight = 0;
        double dCalcWeight = 0;
        double dCalcCoreWeight = 0;
        double dTeethRatio = 0;
        double dIDisk = 0;
        double dIDriven = 0;
        double dIDriver = 0;
        double dINoLoad = 0;
        double dIReflected = 0;
        double dInertia = 0;
        double dTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;

        //=================
        if (bLoadApplied)
        {
            dLoadWeight = pApp.pLoadWeight.dData;
            dLoadTorque = mdInLoadTorque;
            dLoadInertia = mdInLoadInertia;
        }
        else
        {
            dLoadWeight = 0;
            dLoadTorque = 0;
            dLoadInertia = 0;
        }
        dV = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;
        dDriverRadius = (pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor) / 2;
        dDriverWidth = (pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor);
        dDriverDensity = (pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor) * ClassVSConst.gCDensityFactor;
        // Gear weights are entered directly and then checked against the dimensions below.
        dDriverWeight = (pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor);
        dDriverTeeth = (pApp.pMechData[nMech].pData[4].dData);
        dDrivenRo = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor) / 2;
        dDrivenRi = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) / 2;
        dDrivenWidth = (pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor);
        dDrivenDensity = (pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor) * ClassVSConst.gCDensityFactor;
        dDrivenWeight = (pApp.pMechData[nMech].pData[9].dData * pApp.pMechData[nMech].pData[9].dFactor);
        dDrivenTeeth = (pApp.pMechData[nMech].pData[10].dData);
        // An entered ratio takes precedence over teeth or radii.
        dRatio = (pApp.pMechData[nMech].pData[11].dData);
        dEfficiency = pApp.pMechData[nMech].pData[12].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dAddTorque = (pApp.pMechData[nMech].pData[13].dData * pApp.pMechData[nMech].pData[13].dFactor) * 1000;
        dDiskRo = (pApp.pMechData[nMech].pData[14].dData * pApp.pMechData[nMech].pData[14].dFactor) / 2;
        dDiskRi = (pApp.pMechData[nMech].pData[15].dData * pApp.pMechData[nMech].pData[15].dFactor) / 2;
        dDiskThickness = (pApp.pMechData[nMech].pData[16].dData * pApp.pMechData[nMech].pData[16].dFactor);
        dDiskDensity = (pApp.pMechData[nMech].pData[17].dData * pApp.pMechData[nMech].pData[17].dFactor) * ClassVSConst.gCDensityFactor;
        dDiskWeight = (pApp.pMechData[nMech].pData[18].dData * pApp.pMechData[nMech].pData[18].dFactor);

        // Teeth first, radii second. Example: 60 driven and 20 driver teeth give 3; without teeth,
        // radii 0.15 and 0.05 give 3 as well.
        if (dDrivenTeeth > 0 && dDriverTeeth > 0) dTeethRatio = dDrivenTeeth / dDriverTeeth;
        else if (dDrivenRo > 0 && dDriverRadius > 0)
            dTeethRatio = dDrivenRo / dDriverRadius;
        else
            dTeethRatio = 0;

        if (dRatio == 0)
        {
            dRatio = dTeethRatio;
        }

        // Still 0 means no ratio, teeth or radii were complete; the reflected parts then drop out
        // and only driver inertia and extra torque remain.
        if (dRatio == 0)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process gear ratio due to incomplete data.");
        }
        // Driven gear as a hollow cylinder, like the disk below.
        dCalcWeight = dDrivenWidth * dDrivenDensity * Math.Pow(dDrivenRo, 2) * ClassVSConst.vbPI;
        dCalcCoreWeight = dDrivenWidth * dDrivenDensity * Math.Pow(dDrivenRi, 2) * ClassVSConst.vbPI;
        dCalcWeight -= dCalcCoreWeight;
        // Band of ±1 %. Example: entered 10 and computed 10.2 differ by 2 %, so 10.2 is used and a
        // warning is raised; a computed 10.05 keeps the entered 10.
        if (dDrivenWeight > 0 && dCalcWeight > 0)
        {
            if (dCalcWeight > 1.01 * dDrivenWeight || dCalcWeight < 0.99 * dDrivenWeight)
            {
                dDrivenWeight = dCalcWeight;
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The Driven Gear Weight as entered is not consistent with the corresponding parameters.");
            }
        }

        // No entered weight: the computed one is used; both 0 leaves the gear without weight and
        // warns.
        if (dDrivenWeight == 0)
        {
            dDrivenWeight = dCalcWeight;
        }
        if (dDrivenWeight == 0)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process Driven Gear Weight due to incomplete data.");
        }
        // The driver gear is taken as solid, with no core radius.
        dCalcWeight = dDriverWidth * dDriverDensity * Math.Pow(dDriverRadius, 2) * ClassVSConst.vbPI;
        if (dDriverWeight > 0 && dCalcWeight > 0)
        {
            if (dCalcWeight > 1.01 * dDriverWeight || dCalcWeight < 0.99 * dDriverWeight)
            {
                dDriverWeight = dCalcWeight;
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The Driver Gear Weight as entered is not consistent with the corresponding parameters.");
            }
        }
        if (dDriverWeight == 0)
        {
            dDriverWeight = dCalcWeight;
        }
        if (dDriverWeight == 0)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process Driver Gear Weight due to incomplete data.");
        }
        //----------------------------
        dCalcWeight = dDiskThickness * dDiskDensity * Math.Pow(dDiskRo, 2) * ClassVSConst.vbPI;
        dCalcCoreWeight = dDiskThickness * dDiskDensity * Math.Pow(dDiskRi, 2) * ClassVSConst.vbPI;
        dCalcWeight -= dCalcCoreWeight;
        // Same 1 % check as for the gears.
        if ((dDiskWeight != 0) && (dCalcWeight != 0))
        {
            if (dCalcWeight > 1.01 * dDiskWeight || dCalcWeight < 0.99 * dDiskWeight)
            {
                dDiskWeight = dCalcWeight;
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The disk weight as entered  is not consistent with the other parameters.");
            }
        }
        if (dDiskWeight == 0)
        {
            dDiskWeight = dCalcWeight;
        }
        if (dDiskWeight == 0)
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate disk weight due to incomplete data.");
        }

        // Disk and driven gear as hollow cylinders, weight/(2g)·(Ro² + Ri²); the driver gear as a
        // solid one, weight·r²/(2g).
        dIDisk = dDiskWeight / (2 * ClassVSConst.vbGravity) * (Math.Pow(dDiskRo, 2) + Math.Pow(dDiskRi, 2));
        dIDriven = dDrivenWeight / (2 * ClassVSConst.vbGravity) * (Math.Pow(dDrivenRo, 2) + Math.Pow(dDrivenRi, 2));
        dIDriver = dDriverWeight * Math.Pow(dDriverRadius, 2) / (2 * ClassVSConst.vbGravity);

        // The incoming inertia joins the disk and driven gear on the output side; the no-load
        // figure leaves it out.
        dLoadInertia = dLoadInertia + dIDisk + dIDriven;
        dINoLoad = dIDisk + dIDriven;

        if (dRatio > 0)
        {
            // Example: ratio 3 divides the output-side inertia by 9.
            dIReflected = 1 / Math.Pow(dRatio, 2) * dLoadInertia;
            dINoLoad = 1 / Math.Pow(dRatio, 2) * dINoLoad;
        }
        else
        {
            dIReflected = 0;
            dINoLoad = 0;
        }

        // Efficiency applies only to the reflected part, not to the driver gear.
        dInertia = dIDriver + dIReflected / dEfficiency;
        dINoLoad = dIDriver + dINoLoad / dEfficiency;

        // The extra torque acts on the driver side and is not reflected. Without a ratio it is all
        // that remains.
        if (dRatio > 0) dTorque = dAddTorque + dLoadTorque / (dRatio * dEfficiency); else dTorque = dAddTorque;

        // Acceleration at the input is the incoming acceleration times the ratio.
        dAccelTorque = dInertia * dMaxAccel * dRatio * 2 * ClassVSConst.vbPI;
        dMaxTorque = dAccelTorque + dTorque;

        // Called before the shared fields change, with the input-side velocity.
        if (bPostResult) dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV * dRatio, ref dPeakTorque);

        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;
        dTorque = dTorque / 1000;
        dMaxTorque = dMaxTorque / 1000;
        dIReflected = dIReflected / 1000;
        dInertia = dInertia / 1000;
        dINoLoad = dINoLoad / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dINoLoad;
        }
    }

    /// <summary>
    /// Servo reducer with ratio dRatio: reflects like the right-angle gearbox and adds a friction
    /// torque at its input. With bPostResult it computes RMS and peak torque twice, at its output
    /// (this index, the incoming velocity) and at its input (the index before, velocity times
    /// ratio), checks them against the nominal and maximum output torque and the maximum input
    /// speed, and also posts the output pair.
    /// </summary>
    static void SubCalculateServoReducer(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;
        double dLoadInertia = 0;
        double dV = 0;
        double dMaxAccel = 0;
        double dRatio = 0;
        double dReducerInertia = 0;
        double dFrictionTorque = 0;
        double dEfficiency = 0;
        double dNominalTorque = 0;
        double dMaxOutputTorque = 0;
        double dnmax = 0;
        double dOutRmsTorque = 0;
        double dOutPeakTorque = 0;
        double dRmsTorque = 0;
        double dPeakTorque = 0;
        double dIReflected = 0;
        double dInertia = 0;
        double dTorque = 0;
        double dAccelTorque = 0;
        double dMaxTorque = 0;
        //=====================================
        //Reassignments

        if (bLoadApplied) { dLoadTorque = mdInLoadTorque; dLoadInertia = mdInLoadInertia; }
        else
        {
            dLoadTorque = 0; dLoadInertia = 0;
        }
        dV = mdInLoadMaxVelocity; dMaxAccel = mdInLoadMaxAccel;
        // A plain number: input velocity is incoming velocity times this ratio.
        dRatio = (pApp.pMechData[nMech].pData[0].dData);
        dReducerInertia = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor * 1000;
        // dFrictionTorque is added straight to the input torque as a reducer loss term.
        dFrictionTorque = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor * 1000;
        // Percent to a fraction; 0 is read as 100 %.
        dEfficiency = pApp.pMechData[nMech].pData[3].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        // Torque limits are multiplied by 1000 to compare with the output torques scaled the same
        // way below.
        dNominalTorque = (pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor) * 1000;
        dMaxOutputTorque = (pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor) * 1000;
        // Maximum input speed, compared with the velocity at the reducer input; 0 switches the
        // check off.
        dnmax = (pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor);

        //------------------------

        if (dRatio > 0)
            dIReflected = 1 / (dRatio * dRatio) * dLoadInertia;
        else
            dIReflected = 0;

        // Example: ratio 10, incoming inertia 100 and efficiency 0.8: 100/100 = 1, then 1/0.8 =
        // 1.25 plus the reducer inertia.
        dInertia = dReducerInertia + dIReflected / dEfficiency;

        // Example: incoming 100, ratio 10, efficiency 0.9, friction 0.5: 100/9 + 0.5 ≈ 11.61.
        // Without a ratio only the friction torque remains.
        if (dRatio > 0) dTorque = dLoadTorque / (dRatio * dEfficiency) + dFrictionTorque; else dTorque = dFrictionTorque;
        // Acceleration at the input is the incoming acceleration times the ratio; 2π turns it into
        // radians.
        dAccelTorque = dInertia * dMaxAccel * dRatio * 2 * ClassVSConst.vbPI;
        dMaxTorque = dAccelTorque + dTorque;
        if (bPostResult)
        {
            // The two calls differ only in index and velocity. The output pair is brought to the
            // internal scale for the limit checks and back again for posting.
            dOutRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech, dV, ref dOutPeakTorque);
            dRmsTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dV * dRatio, ref dPeakTorque);
            dOutRmsTorque *= 1000;
            dOutPeakTorque *= 1000;

            // The two torque checks run only when nNumberOfMechanisms is greater than nMech + 1;
            // the speed check below runs regardless.
            if (dNominalTorque != 0 && pApp.nNumberOfMechanisms > nMech + 1)
            {
                if (dOutRmsTorque > dNominalTorque) SubRegisterWarning(ref pApp, nMech, "Load torque exceeds nominal output torque of servo reducer.");
            }

            if (dMaxOutputTorque != 0 && pApp.nNumberOfMechanisms > nMech + 1)
            {
                if (dOutPeakTorque > dMaxOutputTorque) SubRegisterWarning(ref pApp, nMech, "Load acceleration torque exceeds maximum output torque of servo reducer.");
            }

            if (dnmax != 0)
            {
                // Example: an incoming 300 at ratio 10 is 3000 at the input; with dnmax 2800 this
                // warns. There is no near-limit warning here, unlike the rotary table.
                if (dV * dRatio > dnmax)
                {
                    SubRegisterWarning(ref pApp, nMech, "Servo reducer's maximum input speed exceeded.");
                }
            }
        }

        // The next routine sees torque, inertia, velocity and acceleration at the reducer input.
        mdInLoadTorque = dTorque;
        mdInLoadInertia = dInertia;
        mdInLoadMaxVelocity = dV * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;
        dTorque = dTorque / 1000;
        dMaxTorque = dMaxTorque / 1000;
        dIReflected = dIReflected / 1000;
        dInertia = dInertia / 1000;
        dReducerInertia = dReducerInertia / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dV * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertia;
            pApp.pMechData[nMech].pResult[2].dData = dTorque;
            pApp.pMechData[nMech].pResult[3].dData = dPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dReducerInertia;
            // Slots 5 and 6 hold the output RMS and peak torque, back in the posted scale.
            pApp.pMechData[nMech].pResult[5].dData = dOutRmsTorque / 1000;
            pApp.pMechData[nMech].pResult[6].dData = dOutPeakTorque / 1000;
        }
    }

    /// <summary>
    /// Counts the motion segments up to the last one that holds an entry (final velocity,
    /// duration, acceleration or distance); empty segments before it count as well.
    /// </summary>
    public static int nFctGetNumberOfActiveMotionSegments(ClassSessionFile.Axis pApp)
    {
        int nActive = 0;

        for (int i = 0; i < pApp.nNumberOfMotionSegments; i++)
        {
            // A later filled segment raises nActive again. Example: segment 0 empty, 1 filled, 2
            // empty gives 2; all empty gives 0. Initial velocity and the load and thrust flags do
            // not count.
            if (pApp.pMotionProfile[i].pFinalVelocity.dData != 0 || pApp.pMotionProfile[i].pDuration.dData != 0 ||
                pApp.pMotionProfile[i].pAcceleration.dData != 0 || pApp.pMotionProfile[i].pDistance.dData != 0)
                nActive = i + 1;
        }
        return nActive;
    }

    /// <summary>
    /// Solves every motion segment from its initial velocity and two of final velocity, duration,
    /// acceleration and distance (a zero counts as not entered; a duration or a distance alone
    /// means constant velocity), and returns 5 values a segment in gCMG order: v0, v1, t, a, s.
    /// Each segment starts at the solved final velocity of the one before. nSegment -1 returns
    /// all nNumberOfMotionSegments segments, else only that segment. bUseBasicUnits: rev/s,
    /// rev/s^2, rev, s (a linear profile goes through the axis pitch to revolutions); else the
    /// units of the profile's own rows. bAtMotorShaft scales the basic values by the axis ratio.
    /// </summary>
    public static void SubCreateVelocityProfile(ClassSessionFile.Axis pApp, int nSegment, ref double[] pdData, bool bUseBasicUnits, bool bAtMotorShaft)
    {
        int nCount = pApp.nNumberOfMotionSegments;
        // Segment i occupies pdAll[5i] to pdAll[5i + 4] as v0, v1, t, a, s.
        double[] pdAll = new double[nCount * 5];
        double dV0 = 0, dV1 = 0, dT = 0, dA = 0, dS = 0;
        double dFactorV, dFactorT, dFactorA, dFactorS;
        double dPitch = 0;
        double dRatio = 1;

        // Pitch and ratio are looked up only when the basic output needs them; otherwise they stay
        // at 0 and 1 and are not applied.
        if (bUseBasicUnits && pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
            dPitch = dFctGetAxisPitchInBasicUnits(pApp);
        if (bUseBasicUnits && bAtMotorShaft)
            dRatio = dFctGetAxisRatio(pApp);

        for (int i = 0; i < nCount; i++)
        {
            ClassSessionFile.MotionSegment pSeg = pApp.pMotionProfile[i];

            // Work in basic units so that velocity, time, acceleration and distance agree.
            dFactorV = ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pFinalVelocity.nUnit);
            dFactorT = ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pDuration.nUnit);
            dFactorA = ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pAcceleration.nUnit);
            dFactorS = ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pDistance.nUnit);

            // Only the first segment's initial velocity is read; each later segment starts from
            // the solved v1 of the one before, so its own initial velocity entry has no effect
            // here.
            if (i == 0)
                dV0 = pSeg.pInitialVelocity.dData * ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pInitialVelocity.nUnit);
            else
                dV0 = dV1;
            dV1 = pSeg.pFinalVelocity.dData * dFactorV;
            dT = pSeg.pDuration.dData * dFactorT;
            dA = pSeg.pAcceleration.dData * dFactorA;
            dS = pSeg.pDistance.dData * dFactorS;

            // Values not entered stay 0 and are filled in; entered values beyond the pair the
            // solver uses are overwritten.
            SubSolveMotionSegment(dV0, ref dV1, ref dT, ref dA, ref dS);

            if (bUseBasicUnits)
            {
                // Linear: every value but time goes through the pitch in rev per length, so a
                // linear axis without pitch gives 0 there. Example: 100 mm/s with a pitch of 0.2
                // rev/mm gives 20 rev/s.
                if (pApp.nMotionMode == ClassVSConst.gCMotionModeLinear)
                {
                    pdAll[i * 5] = dV0 * dPitch * dRatio;
                    pdAll[i * 5 + 1] = dV1 * dPitch * dRatio;
                    pdAll[i * 5 + 3] = dA * dPitch * dRatio;
                    pdAll[i * 5 + 4] = dS * dPitch * dRatio;
                }
                else
                {
                    pdAll[i * 5] = dV0 * dRatio;
                    pdAll[i * 5 + 1] = dV1 * dRatio;
                    pdAll[i * 5 + 3] = dA * dRatio;
                    pdAll[i * 5 + 4] = dS * dRatio;
                }
                // Time is the same in both modes and is never scaled by pitch or ratio.
                pdAll[i * 5 + 2] = dT;
            }
            else
            {
                // Back into each row's own unit; v0 uses the same segment's initial velocity unit
                // even when its value came from the previous segment.
                pdAll[i * 5] = dV0 / ClassDBControl.dFctGetFactorToBasicUnit(-1, pSeg.pInitialVelocity.nUnit);
                pdAll[i * 5 + 1] = dV1 / dFactorV;
                pdAll[i * 5 + 2] = dT / dFactorT;
                pdAll[i * 5 + 3] = dA / dFactorA;
                pdAll[i * 5 + 4] = dS / dFactorS;
            }
        }

        // nSegment must be below nNumberOfMotionSegments; every segment is solved either way,
        // since each depends on the ones before it.
        if (nSegment < 0)
            pdData = pdAll;
        else
        {
            pdData = new double[5];
            for (int k = 0; k < 5; k++)
                pdData[k] = pdAll[nSegment * 5 + k];
        }
    }

    /// <summary>
    /// Fills the missing values of one segment from v0 and the entered ones (all in basic
    /// units). Pairs are taken in the order (v1,t), (t,a), (t,s), (v1,a), (v1,s), (a,s).
    /// </summary>
    private static void SubSolveMotionSegment(double dV0, ref double dV1, ref double dT, ref double dA, ref double dS)
    {
        // The first branch whose two values are both non-zero wins. With v1, t and a all entered,
        // a is recomputed from v1 and t. Example: v0 0, v1 10, t 2 give a 5 and s 10.
        if (dV1 != 0 && dT != 0)
        {
            dA = (dV1 - dV0) / dT;
            dS = (dV0 + dV1) / 2 * dT;
        }
        else if (dT != 0 && dA != 0)
        {
            // Example: v0 0, t 2, a 5 give v1 10 and s 10.
            dV1 = dV0 + dA * dT;
            dS = dV0 * dT + dA * dT * dT / 2;
        }
        else if (dT != 0 && dS != 0)
        {
            // The mean velocity is s/t, so v1 = 2s/t − v0. Example: v0 0, t 2, s 10 give v1 10 and
            // a 5.
            dV1 = 2 * dS / dT - dV0;
            dA = (dV1 - dV0) / dT;
        }
        else if (dV1 != 0 && dA != 0)
        {
            // An acceleration entered with the wrong sign is read as its magnitude.
            dA = Math.Abs(dA) * Math.Sign(dV1 - dV0);
            // Example: v0 10, v1 0, a 5 becomes a −5, t 2 and s 10. When v1 equals v0 the sign is
            // 0, so t and then s stay 0.
            if (dA != 0)
                dT = (dV1 - dV0) / dA;
            dS = (dV0 + dV1) / 2 * dT;
        }
        else if (dV1 != 0 && dS != 0)
        {
            // Example: v0 0, v1 10, s 10 give t 2 and a 5; with v0 equal to −v1, t and a stay 0.
            if (dV0 + dV1 != 0)
                dT = 2 * dS / (dV0 + dV1);
            if (dT != 0)
                dA = (dV1 - dV0) / dT;
        }
        else if (dA != 0 && dS != 0)
        {
            // From v1² = v0² + 2as; a negative value has no real end velocity and leaves v1 and t
            // at 0. Example: v0 0, a 5, s 10 give 100, v1 10 and t 2. The sign of v1 follows s.
            double dSquare = dV0 * dV0 + 2 * dA * dS;
            if (dSquare >= 0)
            {
                dV1 = Math.Sign(dS) * Math.Sqrt(dSquare);
                dT = (dV1 - dV0) / dA;
            }
        }
        else if (dT != 0)
        {
            // duration only: constant velocity (a dwell when v0 is zero)
            dV1 = dV0;
            dA = 0;
            dS = dV0 * dT;
        }
        else if (dS != 0 && dV0 != 0)
        {
            // distance only: constant velocity
            dV1 = dV0;
            dA = 0;
            // A distance alone with v0 0 is not solvable; the guard leaves v1, a and t at 0.
            dT = dS / dV0;
        }
    }

    /// <summary>
    /// The axis pitch in revolutions per basic length unit (rev/mm), 0 when the axis has none.
    /// </summary>
    private static double dFctGetAxisPitchInBasicUnits(ClassSessionFile.Axis pApp)
    {
        double dPitch = 0;
        int nPitchUnit = 0;

        // A false return is turned into 0, which callers read as no pitch.
        if (!bFctGetAxisPitch(pApp, ref dPitch, ref nPitchUnit, true))
            return 0;
        return dPitch;
    }

    /// <summary>
    /// Jerk of each active segment (basic units, rev/s^3) for the S-curve setting
    /// pApp.dJerkLimitation: that percentage of half the segment time is spent ramping the
    /// acceleration up and as much ramping it down. 0 for segments without acceleration or with
    /// a 0 % setting. Returns the number of active segments.
    /// </summary>
    public static int nFctGetJerkData(ClassSessionFile.Axis pApp, ref double[] pdJerk)
    {
        int nCount = nFctGetNumberOfActiveMotionSegments(pApp);
        double[] pdProfile = new double[1];

        // Basic units at the load, not the motor shaft, with all segments solved.
        SubCreateVelocityProfile(pApp, -1, ref pdProfile, true, false);
        // pdJerk has one slot more than nCount; the last one stays 0.
        pdJerk = pFctGetJerkArray(pApp, pdProfile, nCount);
        return nCount;
    }

    /// <summary>
    /// Jerk per segment of a profile array (5 values a segment), in the units of that array.
    /// </summary>
    private static double[] pFctGetJerkArray(ClassSessionFile.Axis pApp, double[] pdProfile, int nCount)
    {
        // One spare slot beyond nCount stays 0, as do segments without a velocity change.
        double[] pdJerk = new double[nCount + 1];
        double dDeltaV, dT, dTj, dPeakAccel;

        for (int i = 0; i < nCount; i++)
        {
            // Only the size of the velocity change counts; dFctGetJerkLimitedSegment restores the
            // direction from the sign of v1 − v0.
            dDeltaV = Math.Abs(pdProfile[i * 5 + 1] - pdProfile[i * 5]);
            dT = pdProfile[i * 5 + 2];
            // Example: dJerkLimitation 50 and t 2 give tj = 0.5 at each end of the segment.
            dTj = pApp.dJerkLimitation / 100 * dT / 2;
            if (dDeltaV == 0 || dTj <= 0)
                continue;
            // v1 - v0 = a_peak * (t - tj) with equal ramps of length tj
            dPeakAccel = dDeltaV / (dT - dTj);
            // Continuing the example with a velocity change of 10: peak 10/1.5 ≈ 6.67 and jerk
            // 6.67/0.5 ≈ 13.3. At 100 % tj is half of t and the acceleration ramps up and straight
            // down again.
            pdJerk[i] = dPeakAccel / dTj;
        }
        return pdJerk;
    }

    /// <summary>
    /// S-curve form of one segment (v0 to v1 in time t, constant acceleration a, distance s) under
    /// the jerk dJerk: returns the peak acceleration needed to reach v1 in the same time (a
    /// itself when there is no jerk limit or no acceleration). With bCreatePoints, pdPoints gets
    /// the velocity curve as (time from segment start, velocity) pairs.
    /// </summary>
    public static double dFctGetJerkLimitedSegment(double dV0, double dV1, double dT, double dA, double dS, double dJerk,
                                ref double[] pdPoints, bool bCreatePoints)
    {
        // Each ramp is drawn with 10 intervals, that is 11 points.
        const int nSteps = 10;
        double dDeltaV = dV1 - dV0;
        double dPeakAccel = dA;
        double dTj = 0;
        double dRoot = 0;

        if (dJerk > 0 && dDeltaV != 0 && dT > 0)
        {
            // |dv| = a_peak * (t - a_peak / jerk): the smaller root keeps the ramps within t
            dRoot = dJerk * dJerk * dT * dT - 4 * dJerk * Math.Abs(dDeltaV);
            // A negative value is clamped to 0, which caps the peak at jerk·t/2, where the two
            // ramps meet in the middle.
            if (dRoot < 0)
                dRoot = 0;
            dPeakAccel = (dJerk * dT - Math.Sqrt(dRoot)) / 2;
            dTj = dPeakAccel / dJerk;
            // The magnitude came from |dv|; the sign now follows the direction of the change.
            dPeakAccel = dPeakAccel * Math.Sign(dDeltaV);
        }

        if (bCreatePoints)
        {
            if (dTj <= 0)
            {
                // No ramps: a straight line from (0, v0) to (t, v1), the constant-acceleration
                // case.
                pdPoints = new double[] { 0, dV0, dT, dV1 };
            }
            else
            {
                double dJ = dJerk * Math.Sign(dDeltaV);
                double dVRamp = dJ * dTj * dTj / 2;       // velocity gained in one ramp
                int n = 0;

                // 22 pairs: the up-ramp from 0 to tj and the down-ramp from t − tj to t; the
                // constant-acceleration part between them is the straight line joining the two
                // groups.
                pdPoints = new double[(2 * nSteps + 2) * 2];
                for (int k = 0; k <= nSteps; k++)
                {
                    double dTime = dTj * k / nSteps;
                    pdPoints[n++] = dTime;
                    pdPoints[n++] = dV0 + dJ * dTime * dTime / 2;
                }
                for (int k = 0; k <= nSteps; k++)
                {
                    double dTime = dTj * k / nSteps;
                    pdPoints[n++] = dT - dTj + dTime;
                    // Down-ramp: starts at v1 − vRamp, slopes at the peak acceleration and eases
                    // to zero slope; at dTime = tj it reaches v1 exactly, since the peak equals
                    // jerk·tj.
                    pdPoints[n++] = dV1 - dVRamp + dPeakAccel * dTime - dJ * dTime * dTime / 2;
                }
            }
        }
        return dPeakAccel;
    }

    /// <summary>
    /// One DataType of a motion segment; nParameter in gCMG order.
    /// </summary>
    public static void SubGetMotionSegmentData(ClassSessionFile.Axis pApp, int nSegment, int nParameter, ref ClassSessionFile.DataType pData)
    {
        // pData receives the entry the reference points to.
        pData = pFctMotionSegmentData(pApp, nSegment, nParameter);
    }

    /// <summary>
    /// Sets the value of one motion segment entry; nParameter in gCMG order.
    /// </summary>
    public static void SubUpdateSpecifiedVelProfileData(ref ClassSessionFile.Axis pApp, int nSegment, int nParameter, double dValue)
    {
        // Writes through the returned reference, so the entry inside pApp.pMotionProfile itself
        // changes.
        pFctMotionSegmentData(pApp, nSegment, nParameter).dData = dValue;
    }

    /// <summary>
    /// The entry itself (not a copy) of a motion segment; nParameter in gCMG order, 0 to 6.
    /// </summary>
    private static ref ClassSessionFile.DataType pFctMotionSegmentData(ClassSessionFile.Axis pApp, int nSegment, int nParameter)
    {
        // Any nParameter other than the first six constants, including out-of-range values, lands
        // on the thrust flag.
        switch (nParameter)
        {
            case ClassVSConst.gCMGInitialVelocity:
                return ref pApp.pMotionProfile[nSegment].pInitialVelocity;
            case ClassVSConst.gCMGFinalVelocity:
                return ref pApp.pMotionProfile[nSegment].pFinalVelocity;
            case ClassVSConst.gCMGDuration:
                return ref pApp.pMotionProfile[nSegment].pDuration;
            case ClassVSConst.gCMGAcceleration:
                return ref pApp.pMotionProfile[nSegment].pAcceleration;
            case ClassVSConst.gCMGDistance:
                return ref pApp.pMotionProfile[nSegment].pDistance;
            case ClassVSConst.gCMGLoadApplied:
                return ref pApp.pMotionProfile[nSegment].pLoadApplied;
            default:
                return ref pApp.pMotionProfile[nSegment].pThrustApplied;
        }
    }

    /// <summary>
    /// The quick setup entry shown in row nRow: the triangular mode shows velocity, total time,
    /// distance and then the dwell time (slot gCQuickSetupHoldTime); the trapezoidal mode shows
    /// the slots in order.
    /// </summary>
    public static void SubGetQuickSetupData(ClassSessionFile.Axis pApp, int nRow, ref ClassSessionFile.DataType pData)
    {
        // Example: in triangular mode row gCTriangularHoldTime reads slot gCQuickSetupHoldTime;
        // all other rows, and every row in trapezoidal mode, read the slot with the same number.
        if (pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular && nRow == ClassVSConst.gCTriangularHoldTime)
            pData = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime];
        else
            pData = pApp.pQuickSetupData[nRow];
    }

    /// <summary>
    /// Checks the quick setup and completes it into pdCalc (6 slots in quick setup order, in the
    /// slots' own units): velocity, total time (the move without the dwell), distance, accel
    /// time, decel time, dwell. Two of velocity, total time and distance give the third.
    /// Triangular: accel and decel time are half the total time each. Trapezoidal: accel and
    /// decel times as entered; both 0 means a third of the total time each.
    /// Returns 0 okay, 1 only one of accel/decel time is 0, 2 fewer than two of velocity, total
    /// time and distance, 3 accel and decel alone cover more than the distance, 4 accel plus
    /// decel time exceed the total time, 5 the three entered values disagree (more than 1 %).
    /// On an error pdCalc holds zeros.
    /// </summary>
    public static int nFctCheckQuickSetup(ClassSessionFile.Axis pApp, ref double[] pdCalc)
    {
        double[] dFactor = new double[ClassVSConst.gCNumberOfQuickSetupData];
        double dV, dT, dD, dTa, dTd, dDwell;
        double dTdCalc = 0;
        double dTCalc = 0;
        int nEntered = 0;
        bool bTriangular = (pApp.nQuickSetupMode == ClassVSConst.gCQuickSetupModeTriangular);

        pdCalc = new double[ClassVSConst.gCNumberOfQuickSetupData];

        // One factor per slot, so each value goes to basic units and comes back with the same
        // factor at the end.
        for (int i = 0; i < ClassVSConst.gCNumberOfQuickSetupData; i++)
            dFactor[i] = ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pQuickSetupData[i].nUnit);

        dV = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupVelocity].dData * dFactor[ClassVSConst.gCQuickSetupVelocity];
        dT = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupTotalTime].dData * dFactor[ClassVSConst.gCQuickSetupTotalTime];
        dD = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDistance].dData * dFactor[ClassVSConst.gCQuickSetupDistance];
        dTa = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupAccelTime].dData * dFactor[ClassVSConst.gCQuickSetupAccelTime];
        dTd = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDecelTime].dData * dFactor[ClassVSConst.gCQuickSetupDecelTime];
        dDwell = pApp.pQuickSetupData[ClassVSConst.gCQuickSetupHoldTime].dData * dFactor[ClassVSConst.gCQuickSetupHoldTime];

        // Trapezoidal needs both ramp times or neither; the triangular mode ignores the entered
        // ones and uses half the total time each.
        if (!bTriangular && ((dTa == 0) != (dTd == 0)))
            return 1;

        if (dV != 0) nEntered++;
        if (dT != 0) nEntered++;
        if (dD != 0) nEntered++;
        // With two of the three set, a missing T means V and D are both set, and a missing V means
        // T and D are set, so the formulas below never divide by a missing value.
        if (nEntered < 2)
            return 2;

        // velocity and distance run in the same direction
        if (dV != 0 && dD != 0 && Math.Sign(dV) != Math.Sign(dD))
            return 5;

        // Example: V 100, D 50, T missing: T = 2·50/100 = 1, ta = td = 0.5, and D is then checked
        // against 100·1/2.
        if (bTriangular)
        {
            // D = V * T / 2
            if (dT == 0)
                dTCalc = 2 * dD / dV;
            else
                dTCalc = dT;
            if (dV == 0)
                dV = 2 * dD / dTCalc;
            if (dD == 0)
                dD = dV * dTCalc / 2;
            else if (Math.Abs(dD - dV * dTCalc / 2) > 0.01 * Math.Abs(dD))
                return 5;
            dTa = dTCalc / 2;
            dTdCalc = dTCalc / 2;
        }
        else
        {
            // Both ramp times 0, which the check above makes come in pairs, selects thirds.
            bool bThirds = (dTa == 0);

            // Example of error 4: T 2 with ta 1.5 and td 1. Example of error 3: V 100 with ta 0.5
            // and td 0.5 covers 50 on the ramps, more than a D of 40.
            if (!bThirds && dT != 0 && dTa + dTd > dT)
                return 4;
            if (!bThirds && dV != 0 && dD != 0 && Math.Abs(dV) * (dTa + dTd) / 2 > Math.Abs(dD))
                return 3;

            // D = V * (T - (ta + td) / 2); with thirds ta = td = T / 3, so D = V * T * 2 / 3
            if (dT == 0)
            {
                // Example with thirds: V 100, D 200, T missing: T = 1.5·200/100 = 3, ta = td = 1,
                // and D = 100·(3 − 1) = 200 checks out. With ta = td = 0.5 instead: T = 2 + 0.5 =
                // 2.5.
                if (bThirds)
                    dTCalc = 1.5 * dD / dV;
                else
                    dTCalc = dD / dV + (dTa + dTd) / 2;
            }
            else
                dTCalc = dT;
            if (bThirds)
            {
                dTa = dTCalc / 3;
                dTd = dTCalc / 3;
            }
            if (dV == 0)
                dV = dD / (dTCalc - (dTa + dTd) / 2);
            // The 1 % check compares against D as entered; when D was the missing value it is
            // derived here and the check does not apply.
            if (dD == 0)
                dD = dV * (dTCalc - (dTa + dTd) / 2);
            else if (Math.Abs(dD - dV * (dTCalc - (dTa + dTd) / 2)) > 0.01 * Math.Abs(dD))
                return 5;
            // dTdCalc carries the decel time out of either branch; the triangular branch never
            // touches dTd.
            dTdCalc = dTd;
        }

        // Results go back through the same slot factors, so pdCalc is in the user's units; the
        // dwell passes through unchanged.
        pdCalc[ClassVSConst.gCQuickSetupVelocity] = dV / dFactor[ClassVSConst.gCQuickSetupVelocity];
        pdCalc[ClassVSConst.gCQuickSetupTotalTime] = dTCalc / dFactor[ClassVSConst.gCQuickSetupTotalTime];
        pdCalc[ClassVSConst.gCQuickSetupDistance] = dD / dFactor[ClassVSConst.gCQuickSetupDistance];
        pdCalc[ClassVSConst.gCQuickSetupAccelTime] = dTa / dFactor[ClassVSConst.gCQuickSetupAccelTime];
        pdCalc[ClassVSConst.gCQuickSetupDecelTime] = dTdCalc / dFactor[ClassVSConst.gCQuickSetupDecelTime];
        pdCalc[ClassVSConst.gCQuickSetupHoldTime] = dDwell / dFactor[ClassVSConst.gCQuickSetupHoldTime];
        return 0;
    }

    /// <summary>
    /// Writes the quick setup into the motion profile when it checks out (nFctCheckQuickSetup;
    /// else the profile is left as it is): accel 0 to V, constant V, decel V to 0, dwell;
    /// segments of zero length are left out and the segments after the last are cleared. Each
    /// segment keeps only the two values a user would enter (final velocity and duration; decel:
    /// duration and acceleration; constant and dwell: duration), as the motion profile table
    /// stores them. A segment that had no entries before gets load and thrust applied; segments
    /// in use keep their flags.
    /// </summary>
    public static void SubCopyQuickSetupToMotionProfile(ref ClassSessionFile.Axis pApp)
    {
        double[] pdCalc = new double[1];
        double[] dFactor = new double[ClassVSConst.gCNumberOfQuickSetupData];
        double[,] dSegments = new double[4, 5];
        int nSegments = 0;
        int nActiveBefore = 0;
        double dV, dT, dTa, dTd, dTc, dDwell;

        // Zero velocity or a non-positive total time gives no motion to write, and the profile is
        // left as it is.
        if (nFctCheckQuickSetup(pApp, ref pdCalc) != 0 || pdCalc[ClassVSConst.gCQuickSetupVelocity] == 0 ||
            pdCalc[ClassVSConst.gCQuickSetupTotalTime] <= 0)
            return;

        for (int i = 0; i < ClassVSConst.gCNumberOfQuickSetupData; i++)
            dFactor[i] = ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pQuickSetupData[i].nUnit);

        // pdCalc is in slot units, so the same factors bring it back to basic units.
        dV = pdCalc[ClassVSConst.gCQuickSetupVelocity] * dFactor[ClassVSConst.gCQuickSetupVelocity];
        dT = pdCalc[ClassVSConst.gCQuickSetupTotalTime] * dFactor[ClassVSConst.gCQuickSetupTotalTime];
        dTa = pdCalc[ClassVSConst.gCQuickSetupAccelTime] * dFactor[ClassVSConst.gCQuickSetupAccelTime];
        dTd = pdCalc[ClassVSConst.gCQuickSetupDecelTime] * dFactor[ClassVSConst.gCQuickSetupDecelTime];
        dDwell = pdCalc[ClassVSConst.gCQuickSetupHoldTime] * dFactor[ClassVSConst.gCQuickSetupHoldTime];
        // Time left at constant velocity; in the triangular mode this is about 0.
        dTc = dT - dTa - dTd;

        // v0, v1, t, a, s in basic units
        if (dTa > 0)
        {
            // Example: V 100, T 3 with thirds and dwell 1 give four rows: 0 to 100 in 1 (a 100, s
            // 50), 100 for 1 (s 100), 100 to 0 in 1 (a −100, s 50), and 1 at rest.
            dSegments[nSegments, 0] = 0; dSegments[nSegments, 1] = dV; dSegments[nSegments, 2] = dTa;
            dSegments[nSegments, 3] = dV / dTa; dSegments[nSegments, 4] = dV * dTa / 2;
            nSegments++;
        }
        // The relative threshold drops a constant part left over only from rounding, as in the
        // triangular case where ta + td equals T.
        if (dTc > 1E-12 * dT)
        {
            dSegments[nSegments, 0] = dV; dSegments[nSegments, 1] = dV; dSegments[nSegments, 2] = dTc;
            dSegments[nSegments, 3] = 0; dSegments[nSegments, 4] = dV * dTc;
            nSegments++;
        }
        if (dTd > 0)
        {
            dSegments[nSegments, 0] = dV; dSegments[nSegments, 1] = 0; dSegments[nSegments, 2] = dTd;
            dSegments[nSegments, 3] = -dV / dTd; dSegments[nSegments, 4] = dV * dTd / 2;
            nSegments++;
        }
        if (dDwell > 0)
        {
            dSegments[nSegments, 0] = 0; dSegments[nSegments, 1] = 0; dSegments[nSegments, 2] = dDwell;
            dSegments[nSegments, 3] = 0; dSegments[nSegments, 4] = 0;
            nSegments++;
        }

        // Counted before writing, so flags are set only on rows that were empty until now.
        nActiveBefore = nFctGetNumberOfActiveMotionSegments(pApp);
        // The segment count only grows; pMotionProfile must already hold at least nSegments
        // entries.
        if (pApp.nNumberOfMotionSegments < nSegments)
            pApp.nNumberOfMotionSegments = nSegments;

        for (int i = 0; i < pApp.nNumberOfMotionSegments; i++)
        {
            // Rows past the new segments keep zeros, which clears their values while their flags
            // stay.
            double[] dValues = new double[5];

            if (i < nSegments)
            {
                for (int k = 0; k < 5; k++)
                    dValues[k] = dSegments[i, k];
                // The solver rebuilds the segments from the kept pairs: a duration alone holds v0
                // (v0 = v1 for constant velocity, 0 for the dwell); duration and acceleration give
                // v1 = v0 + a·t = 0 for the decel; final velocity and duration give a for the
                // accel.
                if (dValues[1] == dValues[0])
                {
                    // constant velocity or dwell: the duration alone
                    dValues[1] = 0;
                    dValues[3] = 0;
                    dValues[4] = 0;
                }
                else if (dValues[1] == 0)
                    dValues[4] = 0;     // decel: duration and acceleration
                else
                {
                    dValues[3] = 0;     // accel: final velocity and duration
                    dValues[4] = 0;
                }
                if (i >= nActiveBefore)
                {
                    pApp.pMotionProfile[i].pLoadApplied.dData = 1.0;
                    pApp.pMotionProfile[i].pThrustApplied.dData = 1.0;
                }
            }

            // Each value is written in the row's own unit; the initial velocity is written for
            // every row, though the profile solver reads only the first row's.
            pApp.pMotionProfile[i].pInitialVelocity.dData = dValues[0] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotionProfile[i].pInitialVelocity.nUnit);
            pApp.pMotionProfile[i].pFinalVelocity.dData = dValues[1] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotionProfile[i].pFinalVelocity.nUnit);
            pApp.pMotionProfile[i].pDuration.dData = dValues[2] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotionProfile[i].pDuration.nUnit);
            pApp.pMotionProfile[i].pAcceleration.dData = dValues[3] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotionProfile[i].pAcceleration.nUnit);
            pApp.pMotionProfile[i].pDistance.dData = dValues[4] / ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMotionProfile[i].pDistance.nUnit);
        }
    }

    /// <summary>
    /// Copy of the motion profile held from a save call to the restore call of the method below;
    /// null until the first save.
    /// </summary>
    private static ClassSessionFile.MotionSegment[] pSavedMotionProfile;

    /// <summary>
    /// The report's motion profile tables (formReport) call this around their filling. bRestore
    /// false saves a copy of the motion profile, then writes into every active segment all five
    /// values of the profile the axis has (v0, v1, t, a, s as SubCreateVelocityProfile solves
    /// them, shown in the motion profile form's calculated column). bRestore true puts the saved
    /// profile back. pdCalc, bLoadApplied and bThrustApplied are not used; the quick setup is
    /// written into the profile by SubCopyQuickSetupToMotionProfile.
    /// </summary>
    public static void SubCreateVelocityProfileFromQuickSetup(ref ClassSessionFile.Axis pApp, double[] pdCalc, bool bRestore,
                                bool bLoadApplied, bool bThrustApplied)
    {
        double[] dCalc = null;
        // Counted before the profile is overwritten; the values written back keep the same active
        // set.
        int nActive = nFctGetNumberOfActiveMotionSegments(pApp);

        // A restore needs an earlier save call, since only that call sets pSavedMotionProfile.
        if (bRestore)
        {
            pSavedMotionProfile.CopyTo(pApp.pMotionProfile, 0);
            return;
        }
        // Saved before anything is written, so the restore returns the profile as the user entered
        // it.
        pSavedMotionProfile = (ClassSessionFile.MotionSegment[])pApp.pMotionProfile.Clone();
        // Row units, so the values written back keep each row's unit.
        SubCreateVelocityProfile(pApp, -1, ref dCalc, false, false);
        // k runs over the five value parameters, which the gCMG order puts first, as
        // SubUpdateSpecifiedVelProfileData expects.
        for (int i = 0; i < nActive; i++)
            for (int k = 0; k < 5; k++)
                SubUpdateSpecifiedVelProfileData(ref pApp, i, k, dCalc[i * 5 + k]);
    }

    /// <summary>
    /// The unit of a unit type in the current unit system (linear types per metric/EE, the
    /// others without a system).
    /// </summary>
    private static int nFctGetProfileUnitID(int nUnitType)
    {
        int nIndex = ClassDBControl.nFctGetDefaultIndex(nUnitType);
        // Class used for unit types outside the three linear ones.
        string sClass = "NA";

        if (nUnitType == ClassVSConst.gCUnitIDLinearVelocity || nUnitType == ClassVSConst.gCUnitIDLinearAccel ||
            nUnitType == ClassVSConst.gCUnitIDLinearLength)
        {
            if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sClass = "M";
            else
                sClass = "EE";
        }
        return ClassDBControl.nFctGetDefaultUnitID(nUnitType, ref nIndex, sClass);
    }

    /// <summary>
    /// Moves one value to the unit type nNewUnitType (its default unit in the current system),
    /// multiplying its basic value by dScale on the way (the pitch for linear to rotary, its
    /// inverse for rotary to linear).
    /// </summary>
    private static void SubConvertDataToUnitType(ref ClassSessionFile.DataType pData, int nNewUnitType, double dScale)
    {
        // Example: 10 rev/s with a scale of 1/0.2 (rotary to linear, pitch 0.2 rev/mm) gives 50
        // mm/s basic; a scale of 0, from an axis without pitch, turns the value into 0.
        double dBasic = pData.dData * ClassDBControl.dFctGetFactorToBasicUnit(-1, pData.nUnit) * dScale;

        pData.nUnitID = nNewUnitType;
        // nUnit is set first because the new factor is read for that unit.
        pData.nUnit = nFctGetProfileUnitID(nNewUnitType);
        pData.dFactor = ClassDBControl.dFctGetFactorToBasicUnit(nNewUnitType, pData.nUnit);
        pData.dData = dBasic / pData.dFactor;
        pData.sUnitText = ClassDBControl.sFctGetUnitText(pData.nUnit);
    }

    /// <summary>
    /// The factor of basic values from the current motion mode to the other one: rotary to
    /// linear divides by the pitch (rev/mm), linear to rotary multiplies. 0 without a pitch.
    /// </summary>
    private static double dFctGetMotionModeScale(ClassSessionFile.Axis pApp)
    {
        double dPitch = dFctGetAxisPitchInBasicUnits(pApp);

        if (dPitch == 0)
            return 0;
        // Example: a pitch of 0.2 rev/mm gives 5 from rotary (rev to mm) and 0.2 from linear (mm
        // to rev).
        if (pApp.nMotionMode == ClassVSConst.gCMotionModeRotary)
            return 1 / dPitch;
        return dPitch;
    }

    /// <summary>
    /// Converts the quick setup velocity and distance from the current motion mode (rotary or
    /// linear) to the other, through the axis pitch. The caller switches nMotionMode afterwards.
    /// </summary>
    public static void SubConvertQuickSetup(ref ClassSessionFile.Axis pApp)
    {
        // Must run before nMotionMode changes, since both the direction and the scale are read
        // from the current mode.
        double dScale = dFctGetMotionModeScale(pApp);
        bool bToLinear = (pApp.nMotionMode == ClassVSConst.gCMotionModeRotary);

        // Only velocity and distance depend on the mode; the times stay as they are.
        SubConvertDataToUnitType(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupVelocity],
            bToLinear ? ClassVSConst.gCUnitIDLinearVelocity : ClassVSConst.gCUnitIDRotaryVelocity, dScale);
        SubConvertDataToUnitType(ref pApp.pQuickSetupData[ClassVSConst.gCQuickSetupDistance],
            bToLinear ? ClassVSConst.gCUnitIDLinearLength : ClassVSConst.gCUnitIDRotaryLength, dScale);
    }

    /// <summary>
    /// Converts the velocities, accelerations and distances of all motion segments from the
    /// current motion mode to the other, through the axis pitch. The caller switches nMotionMode
    /// afterwards.
    /// </summary>
    public static void SubConvertMotionProfile(ref ClassSessionFile.Axis pApp)
    {
        double dScale = dFctGetMotionModeScale(pApp);
        bool bToLinear = (pApp.nMotionMode == ClassVSConst.gCMotionModeRotary);
        int nVelocityType = bToLinear ? ClassVSConst.gCUnitIDLinearVelocity : ClassVSConst.gCUnitIDRotaryVelocity;
        int nAccelType = bToLinear ? ClassVSConst.gCUnitIDLinearAccel : ClassVSConst.gCUnitIDRotaryAccel;
        int nLengthType = bToLinear ? ClassVSConst.gCUnitIDLinearLength : ClassVSConst.gCUnitIDRotaryLength;

        // Durations are left alone; every row up to nNumberOfMotionSegments is converted, active
        // or not.
        for (int i = 0; i < pApp.nNumberOfMotionSegments; i++)
        {
            SubConvertDataToUnitType(ref pApp.pMotionProfile[i].pInitialVelocity, nVelocityType, dScale);
            SubConvertDataToUnitType(ref pApp.pMotionProfile[i].pFinalVelocity, nVelocityType, dScale);
            SubConvertDataToUnitType(ref pApp.pMotionProfile[i].pAcceleration, nAccelType, dScale);
            SubConvertDataToUnitType(ref pApp.pMotionProfile[i].pDistance, nLengthType, dScale);
        }
    }

    /// <summary>
    /// Per active segment: the mechanical power at the motor (torque with motor inertia times the
    /// segment's largest motor speed, sign kept: above 0 motoring, below 0 generating) in the
    /// default power unit of the current system (nPowerUnit), and that motor speed in rpm.
    /// </summary>
    public static void SubCreatePowerAndRpmProfile(ClassSessionFile.Axis pApp, ref double[] pdPower, ref int nPowerUnit, ref double[] pdRpm)
    {
        double[] dTorque = new double[1];
        double[] dProfileRpm = new double[1];
        int nTorqueUnit = 0;
        double dSpeedAtPeak = 0;
        double dRatio = 0;
        int nCount = 0;
        int nIndex = ClassDBControl.nFctGetDefaultIndex(ClassVSConst.gCUnitIDPower);

        // torque in N*m (basic), one value per active segment
        dFctCreateTorqueProfile(pApp, ref dTorque, ref nTorqueUnit, ref dSpeedAtPeak, true, false, true);
        // Each segment's rpm is multiplied by the axis ratio in the loop below.
        dFctCreateRPMProfile(pApp, ref dProfileRpm);
        dRatio = dFctGetAxisRatio(pApp);

        if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            nPowerUnit = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDPower, ref nIndex, "M");
        else
            nPowerUnit = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDPower, ref nIndex, "EE");

        nCount = nFctGetNumberOfActiveMotionSegments(pApp);
        // One slot more than the active segments; the last one stays 0.
        pdPower = new double[nCount + 1];
        pdRpm = new double[nCount + 1];
        for (int i = 0; i < nCount; i++)
        {
            // Example: 2 N·m at 3000 rpm: 3000/60·2π ≈ 314 rad/s, so 628 W before the unit
            // division; a negative torque gives negative power. Segments beyond the torque array
            // keep power 0.
            pdRpm[i] = dProfileRpm[i] * dRatio;
            // W = N*m * rad/s
            if (i < dTorque.Length)
                pdPower[i] = dTorque[i] * pdRpm[i] / 60 * 2 * Math.PI / ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDPower, nPowerUnit);
        }
    }

    /// <summary>
    /// Time axis and velocity values of the velocity curve from a profile array (5 values a
    /// segment), with S-curve segments when the jerk limitation is active.
    /// </summary>
    private static void SubGetVelocityCurve(ClassSessionFile.Axis pApp, double[] pdProfile, ref double[] pdTime, ref double[] pdVelocity)
    {
        int nCount = nFctGetNumberOfActiveMotionSegments(pApp);
        double[] pdJerk = pFctGetJerkArray(pApp, pdProfile, nCount);
        double dStart = 0;

        // Starts with the point (0, v0 of the first segment); each segment then adds its points
        // shifted by the time already covered.
        pdTime = new double[] { 0 };
        pdVelocity = new double[] { nCount > 0 ? pdProfile[0] : 0 };
        for (int i = 0; i < nCount; i++)
        {
            double[] pdPoints = new double[1];
            int j = i * 5;
            int nPos;

            // The jerk values are still computed but zeroed when the S-curve is off, giving two
            // points per segment.
            if (!pApp.bJerkLimitationActive)
                pdJerk[i] = 0;
            dFctGetJerkLimitedSegment(pdProfile[j], pdProfile[j + 1], pdProfile[j + 2], pdProfile[j + 3], pdProfile[j + 4],
                pdJerk[i], ref pdPoints, true);
            // Segment boundaries repeat a time: one point ends a segment and the next starts at
            // the same time.
            nPos = pdTime.Length;
            Array.Resize(ref pdTime, nPos + pdPoints.Length / 2);
            Array.Resize(ref pdVelocity, nPos + pdPoints.Length / 2);
            for (int k = 0; k < pdPoints.Length; k += 2)
            {
                pdTime[nPos + k / 2] = dStart + pdPoints[k];
                pdVelocity[nPos + k / 2] = pdPoints[k + 1];
            }
            // Time advances by the solved duration, independent of the points returned.
            dStart += pdProfile[j + 2];
        }
    }

    /// <summary>
    /// Draws the velocity over time: at the load in the motion profile's units, or at the motor
    /// shaft in rpm (through the axis ratio). Clears the chart and sets its titles each call.
    /// </summary>
    public static void SubUpdateVelocityGraph(C1.Win.C1Chart.C1Chart pChart, bool bInit, ClassSessionFile.Axis pApp, bool bAtMotorShaft)
    {
        double[] pdProfile = new double[1];
        double[] pdTime = new double[1];
        double[] pdVelocity = new double[1];
        string sVelocityUnit;
        string sTimeUnit;

        if (bAtMotorShaft)
        {
            // the axis ratio needs the current motor requirements
            SubCalculateAxis(ref pApp);
            // Basic units at the motor shaft: rev/s times the axis ratio, converted to rpm below.
            SubCreateVelocityProfile(pApp, -1, ref pdProfile, true, true);
            SubGetVelocityCurve(pApp, pdProfile, ref pdTime, ref pdVelocity);
            for (int i = 0; i < pdVelocity.Length; i++)
                pdVelocity[i] *= ClassDBControl.dFctGetConversionFactor(ClassVSConst.gCBasicUnitVelocity, (int)ClassDBControl.eUnitAttributes.eUALRpm);
            sVelocityUnit = ClassDBControl.sFctGetUnitText((int)ClassDBControl.eUnitAttributes.eUALRpm);
            sTimeUnit = ClassDBControl.sFctGetUnitText(ClassVSConst.gCBasicUnitTime);
        }
        else
        {
            // Row units, labelled with the units of the first segment's rows.
            SubCreateVelocityProfile(pApp, -1, ref pdProfile, false, false);
            SubGetVelocityCurve(pApp, pdProfile, ref pdTime, ref pdVelocity);
            sVelocityUnit = pApp.pMotionProfile[0].pInitialVelocity.sUnitText;
            sTimeUnit = pApp.pMotionProfile[0].pDuration.sUnitText;
        }

        // Earlier series are removed, so each call draws exactly one series.
        pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.Clear();
        if (bAtMotorShaft)
            pChart.Header.Text = ClassTextResources.Velocity + " (Motor Shaft)";
        else
            pChart.Header.Text = ClassTextResources.Velocity;
        pChart.ChartArea.AxisX.Text = ClassTextResources.Time + " [" + sTimeUnit + "]";
        pChart.ChartArea.AxisY.Text = ClassTextResources.Velocity + " [" + sVelocityUnit + "]";
        C1.Win.C1Chart.ChartDataSeries pSeries = pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.AddNewSeries();
        pSeries.Label = ClassTextResources.Velocity;
        pSeries.LineStyle.Color = System.Drawing.Color.Blue;
        pSeries.X.CopyDataIn(pdTime);
        pSeries.Y.CopyDataIn(pdVelocity);
    }

    /// <summary>
    /// Draws the motor torque of each active segment over time (steps) in the default torque
    /// unit, with or without the motor inertia. Clears the chart and sets its titles each call.
    /// </summary>
    public static void SubUpdateTorqueGraph(C1.Win.C1Chart.C1Chart pChart, bool bInit, ClassSessionFile.Axis pApp, bool bIncludeMotorInertia)
    {
        double[] pdTorque = new double[1];
        double[] pdProfile = new double[1];
        int nTorqueUnit = 0;
        double dSpeedAtPeak = 0;
        int nCount = 0;
        double dStart = 0;

        // the default torque unit, kept when the axis does not analyse and no profile comes back
        if (ClassDBControl.pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            nTorqueUnit = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexMTorque, "M");
        else
            nTorqueUnit = ClassDBControl.nFctGetDefaultUnitID(ClassVSConst.gCUnitIDTorque, ref ClassDBControl.pUnitSelections.nIndexEETorque, "EE");
        // nTorqueUnit goes in by ref and may come back changed; the axis label below shows
        // whatever it holds.
        dFctCreateTorqueProfile(pApp, ref pdTorque, ref nTorqueUnit, ref dSpeedAtPeak, false, pApp.bJerkLimitationActive, bIncludeMotorInertia);
        // Basic units, so the durations in slot 2 are in the basic time unit shown on the time
        // axis.
        SubCreateVelocityProfile(pApp, -1, ref pdProfile, true, false);
        // no torque profile (the axis does not analyse): only the zero line
        nCount = Math.Min(pdTorque.Length - 1, nFctGetNumberOfActiveMotionSegments(pApp));
        if (nCount < 0) nCount = 0;

        // Two points per segment at the same torque draw a step, then one closing point at 0.
        // Example: torques 5 and −3 for 1 s and 2 s give (0,5), (1,5), (1,−3), (3,−3), (3,0).
        double[] pdTime = new double[nCount * 2 + 1];
        double[] pdValue = new double[nCount * 2 + 1];
        for (int i = 0; i < nCount; i++)
        {
            pdTime[i * 2] = dStart;
            pdValue[i * 2] = pdTorque[i];
            dStart += pdProfile[i * 5 + 2];
            pdTime[i * 2 + 1] = dStart;
            pdValue[i * 2 + 1] = pdTorque[i];
        }
        pdTime[nCount * 2] = dStart;
        pdValue[nCount * 2] = 0;

        // Earlier series are removed, so each call draws exactly one series.
        pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.Clear();
        if (bIncludeMotorInertia)
            pChart.Header.Text = ClassTextResources.Torque;
        else
            pChart.Header.Text = ClassTextResources.Torque + " (without motor inertia)";
        pChart.ChartArea.AxisX.Text = ClassTextResources.Time + " [" + ClassDBControl.sFctGetUnitText(ClassVSConst.gCBasicUnitTime) + "]";
        pChart.ChartArea.AxisY.Text = ClassTextResources.Torque + " [" + ClassDBControl.sFctGetUnitText(nTorqueUnit) + "]";
        C1.Win.C1Chart.ChartDataSeries pSeries = pChart.ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.AddNewSeries();
        pSeries.Label = ClassTextResources.Torque;
        pSeries.LineStyle.Color = System.Drawing.Color.Red;
        pSeries.X.CopyDataIn(pdTime);
        pSeries.Y.CopyDataIn(pdValue);
    }
}
