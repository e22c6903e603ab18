using System;
using C1.Win.C1Chart;
using C1.Win.C1FlexGrid;

public partial class ClassVSCore
{
    /// <summary>
    /// This reflects a belt drive from its load pulley shaft to the motor pulley. Both pulley
    /// weights are checked against their dimensions (outside 1 % the computed weight wins), the
    /// belt moves at the motor pulley radius, and the load pulleys with the load are reflected
    /// through the diameter ratio squared and the efficiency. Speed and acceleration are
    /// multiplied by the ratio.
    /// </summary>
    private static void SubCalculateBeltPulley(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rps
        double dMaxAccel = 0;           //in rps/s

        double dMotorPulleyRadius = 0;      //in mm, stored: diameter
        double dMotorPulleyWeight = 0;      //in N
        double dMotorPulleyThickness = 0;   //in mm
        double dMotorPulleyDensity = 0;     //in N/mm^3
        double dLoadPulleyNumber = 0;       //count
        double dLoadPulleyRadius = 0;       //in mm, stored: diameter
        double dLoadPulleyWeight = 0;       //in N
        double dLoadPulleyThickness = 0;    //in mm
        double dLoadPulleyDensity = 0;      //in N/mm^3
        double dBeltWeight = 0;             //in N
        double dEfficiency = 0;             //in decimals, stored: %
        double dTorqueCalc = 0;             //in Nmm, stored: Nm

        double dWeightCalc = 0;             //in N
        double dRatio = 0;
        double dMotorPulleyInertia = 0;     //in kgmm^2
        double dLoadPulleyInertia = 0;      //in kgmm^2
        double dBeltInertia = 0;            //in kgmm^2
        double dInertiaCalcMotor = 0;       //in kgmm^2
        double dInertiaNoLoad = 0;          //in kgmm^2

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //internal data:        inertia: kgmm^2, dimensions: mm, weight: N, density: N/mm^3

        dMotorPulleyRadius = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor / 2;
        dMotorPulleyWeight = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;
        dMotorPulleyThickness = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor;
        dMotorPulleyDensity = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor * ClassVSConst.gCDensityFactor;
        dLoadPulleyNumber = pApp.pMechData[nMech].pData[4].dData;
        dLoadPulleyRadius = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor / 2;
        dLoadPulleyWeight = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor;
        dLoadPulleyThickness = pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor;
        dLoadPulleyDensity = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor * ClassVSConst.gCDensityFactor;
        dBeltWeight = pApp.pMechData[nMech].pData[9].dData * pApp.pMechData[nMech].pData[9].dFactor;
        dEfficiency = pApp.pMechData[nMech].pData[10].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dTorqueCalc = pApp.pMechData[nMech].pData[11].dData * pApp.pMechData[nMech].pData[11].dFactor * 1000;


        dWeightCalc = dMotorPulleyThickness * dMotorPulleyDensity * dMotorPulleyRadius * dMotorPulleyRadius * Math.PI;
        if (dMotorPulleyWeight != 0 && dWeightCalc != 0)
        {
            if (dWeightCalc > 1.01 * dMotorPulleyWeight || dWeightCalc < 0.99 * dMotorPulleyWeight)
            {
                dMotorPulleyWeight = dWeightCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The motor pulley weight as entered  is not consistent with the other parameters.");
            }
        }

        if (dMotorPulleyWeight == 0)
        {
            dMotorPulleyWeight = dWeightCalc;
        }

        if (dMotorPulleyWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate motor pulley weight due to incomplete data.");
        }


        dWeightCalc = dLoadPulleyThickness * dLoadPulleyDensity * dLoadPulleyRadius * dLoadPulleyRadius * Math.PI;
        if (dLoadPulleyWeight != 0 && dWeightCalc != 0)
        {
            if (dWeightCalc > 1.01 * dLoadPulleyWeight || dWeightCalc < 0.99 * dLoadPulleyWeight)
            {
                dLoadPulleyWeight = dWeightCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The load pulley weight as entered is not consistent with the other parameters.");
            }
        }

        if (dLoadPulleyWeight == 0)
        {
            dLoadPulleyWeight = dWeightCalc;
        }

        if (dLoadPulleyWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate load pulley weight due to incomplete data.");
        }


        // Both pulleys are solid disks, W*r^2/(2g). Every load pulley is taken to be alike.
        dMotorPulleyInertia = dMotorPulleyWeight * dMotorPulleyRadius * dMotorPulleyRadius / (2 * ClassVSConst.vbGravity);
        dLoadPulleyInertia = dLoadPulleyWeight * dLoadPulleyRadius * dLoadPulleyRadius / (2 * ClassVSConst.vbGravity) * dLoadPulleyNumber;
        // The belt is a mass moving at the motor pulley radius, W*r^2/g.
        dBeltInertia = dBeltWeight / ClassVSConst.vbGravity * dMotorPulleyRadius * dMotorPulleyRadius;

        // ratio = motor pulley speed / load pulley speed. A missing diameter falls back to 1:1.
        if (dMotorPulleyRadius > 0 && dLoadPulleyRadius > 0)
            dRatio = dLoadPulleyRadius / dMotorPulleyRadius;
        else
            dRatio = 1;

        // The load turns with a load pulley, so it is reflected together with the load pulleys.
        dInertiaCalcMotor = dMotorPulleyInertia + (dBeltInertia + (dLoadPulleyInertia + dLoadInertia) / (dRatio * dRatio)) / dEfficiency;
        dInertiaNoLoad = dMotorPulleyInertia + (dBeltInertia + dLoadPulleyInertia / (dRatio * dRatio)) / dEfficiency;

        // The friction torque counts as already being on the motor side.
        dResLoadTorque = dTorqueCalc + dLoadTorque / (dRatio * dEfficiency);

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity * dRatio, ref dResPeakTorque);


        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dInertiaCalcMotor;
        mdInLoadMaxVelocity = dMaxVelocity * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;

        //now convert from kgmm^2 to kgm^2
        //and from Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dInertiaCalcMotor = dInertiaCalcMotor / 1000;
        dInertiaNoLoad = dInertiaNoLoad / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertiaCalcMotor;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaNoLoad;
        }
    }

    /// <summary>
    /// This is a brake on the shaft, a hollow cylinder like the coupling. The entered weight and
    /// inertia are checked against the dimensions with the same 1 % rules (weight: computed wins;
    /// inertia: entered wins). Torque, speed and acceleration pass unchanged.
    /// </summary>
    private static void SubCalculateBrake(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rps
        double dMaxAccel = 0;           //in rps/s

        double dInertia = 0;            //in kgmm^2, stored: kgm^2
        double dRadiusOut = 0;          //in mm, stored: diameter
        double dRadiusIn = 0;           //in mm, stored: diameter
        double dLength = 0;             //in mm
        double dWeight = 0;             //in N
        double dDensity = 0;            //in N/mm^3
        double dInertiaCalc = 0;        //in kgmm^2

        double dResInertia = 0;         //in kgmm^2
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //internal data:        inertia: kgmm^2, dimensions: mm, weight: N, density: N/mm^3

        dInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;
        dRadiusOut = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;
        dRadiusIn = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor / 2;
        dLength = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;
        dWeight = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor;
        dDensity = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor * ClassVSConst.gCDensityFactor;

        // outer cylinder minus the bore
        dInertiaCalc = dLength * dDensity * (dRadiusOut * dRadiusOut - dRadiusIn * dRadiusIn) * Math.PI;
        if (dWeight != 0 && dInertiaCalc != 0)
        {
            if (dInertiaCalc > 1.01 * dWeight || dInertiaCalc < 0.99 * dWeight)
            {
                dWeight = dInertiaCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Brake Weight as entered is not identical to the calculated weight.");
            }
        }

        if (dWeight == 0)
        {
            dWeight = dInertiaCalc;
        }

        if (dWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to determine Brake Weight.");
        }


        // hollow cylinder m(r1^2 + r2^2)/2
        dInertiaCalc = dWeight / (2 * ClassVSConst.vbGravity) * (dRadiusOut * dRadiusOut + dRadiusIn * dRadiusIn);

        if (dInertiaCalc != 0 && dInertia != 0)
        {
            if (dInertiaCalc > 1.01 * dInertia || dInertiaCalc < 0.99 * dInertia)
            {
                dInertiaCalc = dInertia;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Brake Inertia as entered is not identical to calculated inertia.");
            }
        }

        if (dInertiaCalc == 0)
            dInertiaCalc = dInertia;

        if (dInertiaCalc == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate brake inertia due to insufficient data.");
        }


        dResInertia = dInertiaCalc + dLoadInertia;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);


        mdInLoadTorque = dLoadTorque;
        mdInLoadInertia = dResInertia;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        //now convert from kgmm^2 to kgm^2
        //and from Nmm to Nm

        dLoadTorque = dLoadTorque / 1000;
        dInertiaCalc = dInertiaCalc / 1000;
        dResInertia = dResInertia / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dResInertia;
            pApp.pMechData[nMech].pResult[2].dData = dLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaCalc;
        }
    }

    /// <summary>
    /// This is a chain drive from the output sprocket shaft to the input sprocket. The sprocket
    /// weights come from their dimensions, the chain moves at the input sprocket radius and its
    /// friction (coefficient times chain weight) acts there; the output sprocket and the load are
    /// reflected through the ratio squared and the efficiency. Speed and acceleration are
    /// multiplied by the ratio.
    /// </summary>
    private static void SubCalculateChainSprocket(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rps
        double dMaxAccel = 0;           //in rps/s

        double dInputRadius = 0;        //in mm, stored: diameter
        double dInputThickness = 0;     //in mm
        double dInputDensity = 0;       //in N/mm^3
        double dInputTeeth = 0;
        double dOutputRadius = 0;       //in mm, stored: diameter
        double dOutputThickness = 0;    //in mm
        double dOutputDensity = 0;      //in N/mm^3
        double dOutputTeeth = 0;
        double dChainWeight = 0;        //in N
        double dFrictCoef = 0;          //in decimals
        double dEfficiency = 0;         //in decimals, stored: %
        double dTorqueCalc = 0;         //in Nmm, stored: Nm

        double dRatio = 0;
        double dInputWeight = 0;        //in N
        double dOutputWeight = 0;       //in N
        double dInputInertia = 0;       //in kgmm^2
        double dOutputInertia = 0;      //in kgmm^2
        double dChainInertia = 0;       //in kgmm^2
        double dInertiaCalcMotor = 0;   //in kgmm^2
        double dInertiaNoLoad = 0;      //in kgmm^2

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //internal data:        inertia: kgmm^2, dimensions: mm, weight: N, density: N/mm^3

        dInputRadius = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor / 2;
        dInputThickness = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;
        dInputDensity = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor * ClassVSConst.gCDensityFactor;
        dInputTeeth = pApp.pMechData[nMech].pData[3].dData;
        dOutputRadius = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor / 2;
        dOutputThickness = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor;
        dOutputDensity = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor * ClassVSConst.gCDensityFactor;
        dOutputTeeth = pApp.pMechData[nMech].pData[7].dData;
        dChainWeight = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor;
        dFrictCoef = pApp.pMechData[nMech].pData[9].dData;
        dEfficiency = pApp.pMechData[nMech].pData[10].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dTorqueCalc = pApp.pMechData[nMech].pData[11].dData * pApp.pMechData[nMech].pData[11].dFactor * 1000;

        // ratio = input speed / output speed: from the diameters, else from the teeth, else 1:1.
        if (dInputRadius > 0 && dOutputRadius > 0)
            dRatio = dOutputRadius / dInputRadius;
        else if (dInputTeeth > 0 && dOutputTeeth > 0)
            dRatio = dOutputTeeth / dInputTeeth;
        else
            dRatio = 1;

        // Both sprockets are solid disks, W*r^2/(2g); the chain is a mass at the input radius.
        dInputWeight = dInputThickness * dInputDensity * dInputRadius * dInputRadius * Math.PI;
        dOutputWeight = dOutputThickness * dOutputDensity * dOutputRadius * dOutputRadius * Math.PI;
        dInputInertia = dInputWeight * dInputRadius * dInputRadius / (2 * ClassVSConst.vbGravity);
        dOutputInertia = dOutputWeight * dOutputRadius * dOutputRadius / (2 * ClassVSConst.vbGravity);
        dChainInertia = dChainWeight / ClassVSConst.vbGravity * dInputRadius * dInputRadius;

        dInertiaCalcMotor = dInputInertia + (dChainInertia + (dOutputInertia + dLoadInertia) / (dRatio * dRatio)) / dEfficiency;
        dInertiaNoLoad = dInputInertia + (dChainInertia + dOutputInertia / (dRatio * dRatio)) / dEfficiency;

        // The chain friction force acts at the input sprocket radius; the friction torque counts
        // as already being on the motor side.
        dResLoadTorque = dTorqueCalc + dFrictCoef * dChainWeight * dInputRadius / dEfficiency + dLoadTorque / (dRatio * dEfficiency);

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity * dRatio, ref dResPeakTorque);


        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dInertiaCalcMotor;
        mdInLoadMaxVelocity = dMaxVelocity * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;

        //now convert from kgmm^2 to kgm^2
        //and from Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dInertiaCalcMotor = dInertiaCalcMotor / 1000;
        dInertiaNoLoad = dInertiaNoLoad / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertiaCalcMotor;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaNoLoad;
        }
    }

    /// <summary>
    /// This is a conveyor belt carrying the load weight, driven by the motor pulley. The load and
    /// the belt move at the motor pulley radius, the load pulleys are reflected through the
    /// diameter ratio squared, and friction, slope and push/pull forces become torque at the
    /// motor pulley radius. Speed and acceleration pass unchanged.
    /// </summary>
    private static void SubCalculateConveyor(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bThrustApplied, bool bPostResult)
    {
        double dLoadWeight = 0;         //in N
        double dMaxVelocity = 0;        //in rps
        double dMaxAccel = 0;           //in rps/s

        double dMotorPulleyRadius = 0;  //in mm, stored: diameter
        double dMotorPulleyWeight = 0;  //in N
        double dLoadPulleyNumber = 0;   //count
        double dLoadPulleyRadius = 0;   //in mm, stored: diameter
        double dLoadPulleyWeight = 0;   //in N
        double dBeltWeight = 0;         //in N
        double dFrictCoef = 0;          //in decimals
        double dEfficiency = 0;         //in decimals, stored: %
        double dConstForce = 0;         //in N
        double dInclAngRad = 0;         //in rad
        double dCouplingInertia = 0;    //in kgmm^2, stored: kgm^2

        double dRatio = 0;
        double dMotorPulleyInertia = 0; //in kgmm^2
        double dLoadPulleyInertia = 0;  //in kgmm^2
        double dBeltInertia = 0;        //in kgmm^2
        double dLoadInertiaCalc = 0;    //in kgmm^2
        double dInertiaCalcMotor = 0;   //in kgmm^2
        double dInertiaNoLoad = 0;      //in kgmm^2
        double dForceLoad = 0;          //in N

        double dLoadTorque = 0;         //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;

        if (bLoadApplied)
            dLoadWeight = pApp.pLoadWeight.dData;
        else
            dLoadWeight = 0;


        //internal data:        inertia: kgmm^2, dimensions: mm, weight: N

        dMotorPulleyRadius = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor / 2;
        dMotorPulleyWeight = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;
        dLoadPulleyNumber = pApp.pMechData[nMech].pData[2].dData;
        dLoadPulleyRadius = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor / 2;
        dLoadPulleyWeight = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor;
        dBeltWeight = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor;
        dFrictCoef = pApp.pMechData[nMech].pData[6].dData;
        dEfficiency = pApp.pMechData[nMech].pData[7].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        if (bThrustApplied)
            dConstForce = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor;
        else
            dConstForce = 0;
        dInclAngRad = pApp.pMechData[nMech].pData[9].dData * (Math.PI / 180);
        dCouplingInertia = pApp.pMechData[nMech].pData[10].dData * pApp.pMechData[nMech].pData[10].dFactor * 1000;

        // ratio = motor pulley speed / load pulley speed. A missing diameter falls back to 1:1.
        if (dMotorPulleyRadius > 0 && dLoadPulleyRadius > 0)
            dRatio = dLoadPulleyRadius / dMotorPulleyRadius;
        else
            dRatio = 1;

        // Pulleys are solid disks, W*r^2/(2g); belt and load are masses at the motor pulley
        // radius, W*r^2/g.
        dMotorPulleyInertia = dMotorPulleyWeight * dMotorPulleyRadius * dMotorPulleyRadius / (2 * ClassVSConst.vbGravity);
        dLoadPulleyInertia = dLoadPulleyWeight * dLoadPulleyRadius * dLoadPulleyRadius / (2 * ClassVSConst.vbGravity) * dLoadPulleyNumber;
        dBeltInertia = dBeltWeight / ClassVSConst.vbGravity * dMotorPulleyRadius * dMotorPulleyRadius;
        dLoadInertiaCalc = dLoadWeight / ClassVSConst.vbGravity * dMotorPulleyRadius * dMotorPulleyRadius;

        dInertiaCalcMotor = dCouplingInertia + dMotorPulleyInertia + (dBeltInertia + dLoadInertiaCalc + dLoadPulleyInertia / (dRatio * dRatio)) / dEfficiency;
        dInertiaNoLoad = dCouplingInertia + dMotorPulleyInertia + (dBeltInertia + dLoadPulleyInertia / (dRatio * dRatio)) / dEfficiency;

        // Friction acts on the normal component of load and belt; the slope acts on the load
        // only, as the belt's upper and lower runs balance each other.
        dForceLoad = dFrictCoef * (dLoadWeight + dBeltWeight) * Math.Cos(dInclAngRad);
        double dGravityForce = dLoadWeight * Math.Sin(dInclAngRad);

        dLoadTorque = (dConstForce + dGravityForce + dForceLoad) * dMotorPulleyRadius / dEfficiency;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);


        mdInLoadTorque = dLoadTorque;
        mdInLoadInertia = dInertiaCalcMotor;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        dLoadTorque /= 1000;
        dInertiaCalcMotor /= 1000;
        dInertiaNoLoad /= 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dInertiaCalcMotor;
            pApp.pMechData[nMech].pResult[2].dData = dLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaNoLoad;
        }
    }

    /// <summary>
    /// This reflects a hollow coupling onto its shaft. The entered weight and inertia are checked
    /// against values worked out from the dimensions and are replaced when they differ by more than
    /// 1 %. The results are passed on through the mdInLoad fields.
    /// </summary>
    private static void SubCalculateCoupling(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rpm
        double dMaxAccel = 0;           //in rps/s

        double dInertia = 0;            //in kgmm^2, stored: kgmm^2
        double dRadiusOut = 0;              //in mm, stored: mm
        double dRadiusIn = 0;             //in mm, stored: mm
        double dLength = 0;             //in mm, stored: mm
        double dWeight = 0;             //in kg, stored: kg
        double dDensity = 0;            //in kg/mm^3, stored: kg/mm^3
        double dInertiaCalc = 0;        //in kgmm^2
        double dWeightCalcOuter = 0;      //in kg
        double dWeightCalcBore = 0;     //in kg

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResInertia = 0;    //in kgmm^2, stored: kgcm^2
        double dResAccelTorque = 0;     //J times alpha
        double dResMotorTorque = 0;     //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3

        dInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;
        dRadiusOut = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;
        dRadiusIn = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor / 2;

        dLength = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;
        dWeight = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor;
        // Density is scaled by 9.81e-06, and every inertia formula later divides by 9806.7. The
        // pairing only works if both scale factors stay together.
        dDensity = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor * ClassVSConst.gCDensityFactor;

        dWeightCalcOuter = dLength * dDensity * dRadiusOut * dRadiusOut * Math.PI;
        dWeightCalcBore = dLength * dDensity * dRadiusIn * dRadiusIn * Math.PI;
        // This is the outer cylinder minus the bore. The inputs are taken in the order pData[1]
        // minus pData[2], so a swapped entry gives a negative mass.
        dInertiaCalc = dWeightCalcOuter - dWeightCalcBore;


        // The tolerance is ±1 %. Outside it, the computed weight overrides the entered one. A
        // weight of zero falls through to the computed value, and zero from both sources raises
        // only a warning.
        if (dWeight != 0 && dInertiaCalc != 0)
        {
            if (dInertiaCalc > 1.01 * dWeight || dInertiaCalc < 0.99 * dWeight)
            {

                dWeight = dInertiaCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The coupling weight as entered is not consistent with the other parameters.");
            }
        }

        if (dWeight == 0)
        {
            dWeight = dInertiaCalc;
        }

        if (dWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate coupling weight due to incomplete data.");
        }



        // This is the hollow cylinder inertia m(r1^2 + r2^2)/2. The 9806.7 divisor matches the
        // density scaling. For example, 9806.7 in weight units with radii 10 and 20 gives 2500
        // kgmm^2.
        dInertiaCalc = dWeight / (2 * ClassVSConst.vbGravity) * (Math.Pow(dRadiusOut, 2) + Math.Pow(dRadiusIn, 2));           //in kgmm^2

        if (dInertiaCalc != 0 && dInertia != 0)
        {
            if (dInertiaCalc > 1.01 * dInertia || dInertiaCalc < 0.99 * dInertia)
            {

                // For inertia, a mismatch keeps the entered value, unlike the weight check, where
                // the computed value wins.
                dInertiaCalc = dInertia;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Coupling Inertia as entered is not identical to calculated inertia.");
            }
        }


        if (dInertiaCalc == 0)
            dInertiaCalc = dInertia;


        if (dInertiaCalc == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate coupling inertia due to insufficient data.");
        }



        dResInertia = dInertiaCalc + dLoadInertia;
        dResLoadTorque = dLoadTorque;
        // dResAccelTorque is the acceleration torque, J times alpha, with alpha converted
        // from rps/s to rad/s by 2*pi.
        dResAccelTorque = dResInertia * dMaxAccel * 2 * Math.PI;
        dResMotorTorque = dLoadTorque + dResAccelTorque;

        // The RMS and peak torque for the profile are computed on the stage before this one (nMech
        // - 1). The RMS value is not used afterwards.
        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);


        // These mdInLoad fields are the input of the next stage. They must be written before the
        // conversion to Nm and kgcm-style units below.
        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dResInertia;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        //now convert from kgmm^2 to kgmm^2
        //and Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dInertiaCalc = dInertiaCalc / 1000;
        dResInertia = dResInertia / 1000;



        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dResInertia;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaCalc;
        }

    }

    /// <summary>
    /// This is the solid disk version of the coupling calculation. Weight and inertia are
    /// cross-checked against the dimensions with the same 1 % rules.
    /// </summary>
    private static void SubCalculateDisk(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rpm
        double dMaxAccel = 0;           //in rps/s

        double dInertia = 0;            //in kgmm^2, stored: kgmm^2
        double dRadius = 0;           //in mm, stored: mm
        double dThickness = 0;          //in mm, stored: mm
        double dWeight = 0;             //in kg, stored: kg
        double dDensity = 0;            //in kg/mm^3, stored: kg/mm^3
        double dInertiaCalc = 0;        //in kgmm^2

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResInertia = 0;    //in kgmm^2, stored: kgcm^2
        double dResAccelTorque = 0;     //J times alpha
        double dResMotorTorque = 0;     //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3

        dInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;
        dRadius = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;
        dThickness = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor;

        dWeight = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;
        dDensity = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor * ClassVSConst.gCDensityFactor;

        dInertiaCalc = dThickness * dDensity * dRadius * dRadius * Math.PI;
        if (dWeight != 0 && dInertiaCalc != 0)
        {
            if (dInertiaCalc > 1.01 * dWeight || dInertiaCalc < 0.99 * dWeight)
            {

                dWeight = dInertiaCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The disk weight as entered  is not consistent with the other parameters.");
            }
        }

        if (dWeight == 0)
        {
            dWeight = dInertiaCalc;
        }

        if (dWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate disk weight due to incomplete data.");
        }



        // This is the solid disk inertia m*r^2/2, with r = dRadius.
        dInertiaCalc = dWeight * dRadius * dRadius / (2 * ClassVSConst.vbGravity);           //in kgmm^2

        if (dInertiaCalc != 0 && dInertia != 0)
        {
            if (dInertiaCalc > 1.01 * dInertia || dInertiaCalc < 0.99 * dInertia)
            {

                dInertiaCalc = dInertia;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Disk Inertia as entered is not identical to calculated inertia.");
            }
        }


        if (dInertiaCalc == 0)
            dInertiaCalc = dInertia;


        if (dInertiaCalc == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate disk inertia due to incomplete data.");
        }


        dResInertia = dInertiaCalc + dLoadInertia;
        dResLoadTorque = dLoadTorque;
        dResAccelTorque = dResInertia * dMaxAccel * 2 * Math.PI;
        dResMotorTorque = dLoadTorque + dResAccelTorque;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);



        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dResInertia;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        //now convert from kgmm^2 to kgmm^2
        //and Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dInertiaCalc = dInertiaCalc / 1000;
        dResInertia = dResInertia / 1000;



        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dResInertia;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaCalc;
        }

    }

    /// <summary>
    /// This is a disk with an extra mass at a distance from the axis. The part adds point-mass
    /// inertia m*d^2 on top of the disk.
    /// </summary>
    private static void SubCalculateDiskWithPart(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rpm
        double dMaxAccel = 0;           //in rps/s

        double dInertia = 0;            //in kgmm^2, stored: kgmm^2
        double dRadius = 0;           //in mm, stored: mm
        double dThickness = 0;          //in mm, stored: mm
        double dWeight = 0;             //in kg, stored: kg
        double dDensity = 0;            //in kg/mm^3, stored: kg/mm^3
        double dInertiaCalc = 0;        //in kgmm^2

        double dPartWeight = 0;
        double dPartDistance = 0;
        double dPartInertia = 0;
        double dInertiaCalcPart = 0;

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResInertia = 0;    //in kgmm^2, stored: kgcm^2
        double dResAccelTorque = 0;     //J times alpha
        double dResMotorTorque = 0;     //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3

        dInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;
        dRadius = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor / 2;
        dThickness = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor;

        dWeight = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;
        dDensity = pApp.pMechData[nMech].pData[4].dData * pApp.pMechData[nMech].pData[4].dFactor * ClassVSConst.gCDensityFactor;

        dPartWeight = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor;
        dPartDistance = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor;
        // Unlike the other inputs, the part inertia is read without its unit factor, and it is not
        // used in the sums below.
        dPartInertia = pApp.pMechData[nMech].pData[7].dData;



        dInertiaCalc = dThickness * dDensity * dRadius * dRadius * Math.PI;
        if (dWeight != 0 && dInertiaCalc != 0)
        {
            if (dInertiaCalc > 1.01 * dWeight || dInertiaCalc < 0.99 * dWeight)
            {

                dWeight = dInertiaCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The disk weight as entered  is not consistent with the other parameters.");
            }
        }

        if (dWeight == 0)
        {
            dWeight = dInertiaCalc;
        }

        if (dWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate disk weight due to incomplete data.");
        }



        dInertiaCalc = dWeight * dRadius * dRadius / (2 * ClassVSConst.vbGravity);           //in kgmm^2

        if (dInertiaCalc != 0 && dInertia != 0)
        {
            if (dInertiaCalc > 1.01 * dInertia || dInertiaCalc < 0.99 * dInertia)
            {

                dInertiaCalc = dInertia;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Disk Inertia as entered is not identical to calculated inertia.");
            }
        }


        if (dInertiaCalc == 0)
            dInertiaCalc = dInertia;


        if (dInertiaCalc == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to calculate disk inertia due to incomplete data.");
        }


        //now handle part

        dInertiaCalcPart = dPartWeight * dPartDistance * dPartDistance / (ClassVSConst.vbGravity);


        // The part term is m*d^2/9806.7 with no 1/2, because it is treated as a point mass rather
        // than a disk.
        dResInertia = dInertiaCalc + dInertiaCalcPart + dLoadInertia;
        dResLoadTorque = dLoadTorque;
        dResAccelTorque = dResInertia * dMaxAccel * 2 * Math.PI;
        dResMotorTorque = dLoadTorque + dResAccelTorque;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);



        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dResInertia;
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        //now convert from kgmm^2 to kgmm^2
        //and Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dInertiaCalc = dInertiaCalc / 1000;
        dResInertia = dResInertia / 1000;



        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dResInertia;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertiaCalc;
        }

    }

    /// <summary>
    /// This reflects the load through a gearbox. Inertia divides by ratio^2 and efficiency, torque
    /// divides by ratio*efficiency, and speed and acceleration are multiplied by the ratio.
    /// </summary>
    private static void SubCalculateGearbox(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rpm
        double dMaxAccel = 0;           //in rps/s

        double dEfficiency = 0;         //in decimals, stored: %

        double dInertia = 0;            //in kgmm^2, stored: kgmm^2
        double dRatio = 0;              //ges. unrelevant
        double dInertiaCalc = 0;        //in kgmm^2
        double dInertiaCalcMotor = 0;   //in kgmm^2

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dResAccelTorque = 0;     //J times alpha
        double dResMotorTorque = 0;     //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3


        dEfficiency = pApp.pMechData[nMech].pData[0].dData / 100;
        // An efficiency of 0 is treated as 100 % so that the divisions below cannot be by zero.
        if (dEfficiency == 0) dEfficiency = 1;
        dInertia = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor * 1000;
        dRatio = pApp.pMechData[nMech].pData[2].dData;

        if (dRatio > 0)
            dInertiaCalc = 1 / (dRatio * dRatio) * dLoadInertia;
        else
            dInertiaCalc = 0;

        dInertiaCalcMotor = dInertia + (dInertiaCalc / dEfficiency);               //so dInertiaCalc = inertia at motor side
        // A ratio of 0 or below passes no load torque on, as it passes no inertia.
        if (dRatio > 0)
            dResLoadTorque = dLoadTorque / (dRatio * dEfficiency);
        else
            dResLoadTorque = 0;

        //Zie hoofdstuk 4.10, bladzijde 30 File_ServoSelector_UserManualNL_V1_20.pdf
        //dInertiaCalc * acceleration * number of revolutions = inertia calculated at motor side * number of revolutions
        //number of revolutions = 2 * PI  :-)
        //Dus motortorque = torque calculated at motor side

        dResAccelTorque = dInertiaCalcMotor * dMaxAccel * dRatio * 2 * Math.PI;
        dResMotorTorque = dResAccelTorque + dResLoadTorque;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity * dRatio, ref dResPeakTorque);


        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dInertiaCalcMotor;
        mdInLoadMaxVelocity = dMaxVelocity * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;

        //now convert from kgmm^2 to kgmm^2
        //and from Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dInertiaCalc = dInertiaCalc / 1000;
        dInertiaCalcMotor = dInertiaCalcMotor / 1000;
        dInertia = dInertia / 1000;



        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dInertiaCalcMotor;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            // Result 4 shows only the gearbox's own inertia, not the reflected total.
            pApp.pMechData[nMech].pResult[4].dData = dInertia;
        }

    }

    /// <summary>
    /// This is a pinion and gear pair. The ratio comes from the tooth counts, or from the
    /// diameters, checked against the entered ratio to 1 %. Both wheel weights are checked against
    /// their dimensions, and the load is reflected to the pinion side.
    /// </summary>
    private static void SubCalculateGears(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadWeight = 0;  //in kg
        double dLoadTorque = 0;     //in Nmm
        double dLoadInertia = 0;    //in kgmm^2
        double dMaxVelocity = 0;    //in rpm
        double dMaxAccel = 0;       //in rps/s

        double dPinionRadius = 0; //in mm, stored: mm
        double dPinionThickness = 0; //in mm, stored: mm
        double dPinionDensity = 0;  //in kg/mm^3, stored: kg/mm^3
        double dPinionWeight = 0;   //in kg, stored: kg
        double dPinionTeeth = 0;    //ge. unrelevant

        double dGearRadius = 0;   //in mm, stored: mm
        double dGearThickness = 0;  //in mm, stored: mm
        double dGearDensity = 0;    //in kg/mm^3, stored: kg/mm^3
        double dGearWeight = 0;     //in kg, stored: kg
        double dGearTeeth = 0;      //n.v.t.



        double dEfficiency = 0;     //in %, stored: %
        double dTorqueCalc = 0;     //in Nmm, stored: Nm

        double dRatio = 0;          //relevant
        double dRatioCalc = 0;      //ges. unrelevant
        double dLoadInertiaCalc = 0;   //in kgmm^2
        double dGearInertiaCalcPinion = 0;      //in kgmm^2
        double dGearInertiaCalcGear = 0;      //in kgmm^2
        double dGearInertiaCalcMotor = 0;      //in kgmm^2
        double dGearInertiaCalcMotorPart1 = 0;      //in kgmm^2
        double dGearInertiaCalcMotorPart2 = 0;      //in kgmm^2

        double dWeightCalc = 0;         //in kg

        double dResLoadTorque = 0;          //in Nmm, stored: Nm
        double dResAccelTorque = 0;         //J times alpha
        double dResMotorTorque = 0;         //in Nmm, stored: Nm
        double dResRMSTorque = 0;           //in Nmm
        double dResPeakTorque = 0;          //in Nmm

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

        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:            inertia: kgmm^2; dimensions: mm; weight: kg; density: kg/mm^3


        dPinionRadius = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor / 2;
        dPinionThickness = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;
        dPinionDensity = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor * ClassVSConst.gCDensityFactor;
        dPinionWeight = pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor;
        dPinionTeeth = pApp.pMechData[nMech].pData[4].dData;
        dGearRadius = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor / 2;
        dGearThickness = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor;
        dGearDensity = pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor * ClassVSConst.gCDensityFactor;
        dGearWeight = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor;
        dGearTeeth = pApp.pMechData[nMech].pData[9].dData;
        dRatio = pApp.pMechData[nMech].pData[10].dData;

        dEfficiency = pApp.pMechData[nMech].pData[11].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;

        dTorqueCalc = pApp.pMechData[nMech].pData[12].dData * pApp.pMechData[nMech].pData[12].dFactor * 1000;


        //Belangrijk ratio's
        //eerst de gear ratio uitrekenen (de mechanische aandrijving verlaagd de motor snelheid (of inertia?) naar deze snelheid

        //now calculate the gear ratio                  rotationSpeedMotorSide / rotationSpeedDrivenSide or torqueDrivenSide / torqueMotorSide
        if (dPinionTeeth > 0 && dGearTeeth > 0)
            dRatioCalc = dGearTeeth / dPinionTeeth;                         //calculate with tooth count
        else if (dPinionRadius > 0 && dGearRadius > 0)
            dRatioCalc = dGearRadius / dPinionRadius;                   //calculate with diameters
        else
            dRatioCalc = 0;

        if (dRatio != 0 && dRatioCalc != 0) //there is something to check
        {
            if (dRatioCalc > 1.01 * dRatio || dRatioCalc < 0.99 * dRatio)
            {
                dRatio = dRatioCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The gear ratio as entered is not consistent with the corresponding parameters (number of teeth or gear diameters).");
            }
        }

        if (dRatio == 0)
        {
            dRatio = dRatioCalc;
        }


        if (dRatio == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process gear ratio due to incomplete data.");
        }



        dWeightCalc = dGearThickness * dGearDensity * Math.Pow(dGearRadius, 2) * Math.PI;
        if (dGearWeight > 0 && dWeightCalc > 0)
        {
            if (dWeightCalc > 1.01 * dGearWeight || dWeightCalc < 0.99 * dGearWeight)
            {

                dGearWeight = dWeightCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The Driven Gear Weight as entered is not consistent with the corresponding parameters.");
            }
        }

        if (dGearWeight == 0)
        {
            dGearWeight = dWeightCalc;
        }

        if (dGearWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process Driven Gear Weight due to incomplete data.");
        }


        dWeightCalc = dPinionThickness * dPinionDensity * Math.Pow(dPinionRadius, 2) * Math.PI;
        if (dPinionWeight > 0 && dWeightCalc > 0)
        {
            if (dWeightCalc > 1.01 * dPinionWeight || dWeightCalc < 0.99 * dPinionWeight)
            {

                dPinionWeight = dWeightCalc;

                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The Driver Gear Weight as entered is not consistent with the corresponding parameters.");
            }
        }

        if (dPinionWeight == 0)
        {
            dPinionWeight = dWeightCalc;
        }

        if (dPinionWeight == 0)
        {
            //incomplete data
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "Unable to process Driver Gear Weight due to incomplete data.");
        }







        //Er moet eerst iets bekend zijn
        //De traagheid op de driven gear-as moet bekend zijn




        //bereken gear inertia


        dGearInertiaCalcGear = dGearWeight * Math.Pow(dGearRadius, 2) / (2 * ClassVSConst.vbGravity);
        dGearInertiaCalcPinion = dPinionWeight * Math.Pow(dPinionRadius, 2) / (2 * ClassVSConst.vbGravity);
        // The driven gear turns with the load, so its inertia is added before the reflection by
        // 1/ratio^2.
        dLoadInertiaCalc = dLoadInertia + dGearInertiaCalcGear;              //include Gear inertia


        if (dRatio > 0)
        {
            dGearInertiaCalcMotorPart1 = 1 / Math.Pow(dRatio, 2) * dLoadInertiaCalc;

            dGearInertiaCalcMotorPart2 = 1 / Math.Pow(dRatio, 2) * dGearInertiaCalcGear;

        }
        else
        {
            dGearInertiaCalcMotorPart1 = 0;
            dGearInertiaCalcMotorPart2 = 0;
        }


        dGearInertiaCalcMotor = dGearInertiaCalcPinion + (dGearInertiaCalcMotorPart1 / dEfficiency);  //in kgmm^2

        // Part 2 becomes the pinion inertia plus only the reflected gear inertia, and it is
        // reported as result 4.
        dGearInertiaCalcMotorPart2 = dGearInertiaCalcPinion + (dGearInertiaCalcMotorPart2 / dEfficiency);



        // Load torque is reflected through ratio and efficiency, and the stage's own torque is
        // added on the motor side. Without a ratio only the stage's own torque remains.
        if (dRatio > 0)
            dResLoadTorque = dTorqueCalc + dLoadTorque / (dRatio * dEfficiency);                   //bereken de torque
        else
            dResLoadTorque = dTorqueCalc;

        dResAccelTorque = dGearInertiaCalcMotor * dMaxAccel * dRatio * 2 * Math.PI;     //bereken de gewenste maximum acceleratie
        dResMotorTorque = dResAccelTorque + dResLoadTorque;




        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity * dRatio, ref dResPeakTorque);

        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dGearInertiaCalcMotor;
        mdInLoadMaxVelocity = dMaxVelocity * dRatio;
        mdInLoadMaxAccel = dMaxAccel * dRatio;


        //now convert from kg/mm^2 to kg/BasicDistance^2
        //and from Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dGearInertiaCalcMotorPart1 = dGearInertiaCalcMotorPart1 / 1000;
        dGearInertiaCalcMotor = dGearInertiaCalcMotor / 1000;
        dGearInertiaCalcMotorPart2 = dGearInertiaCalcMotorPart2 / 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity * dRatio;
            pApp.pMechData[nMech].pResult[1].dData = dGearInertiaCalcMotor;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dGearInertiaCalcMotorPart2;
        }
    }

    /// <summary>
    /// This is a generic stage with its own inertia, torque, ratio and efficiency. A ratio of zero
    /// or less means 1:1, with nothing scaled.
    /// </summary>
    private static void SubCalculateGeneric(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bPostResult)
    {
        double dLoadTorque = 0;         //in Nmm
        double dLoadInertia = 0;        //in kgmm^2
        double dMaxVelocity = 0;        //in rpm
        double dMaxAccel = 0;           //in rps/s

        double dInertia = 0;            //in kgmm^2, stored: kgmm^2
        double dInertiaResult = 0;
        double dInertiaCalc = 0;        //in kgmm^2

        double dResLoadTorque = 0;      //in Nmm, stored: Nm
        double dTorqueCalc = 0;

        double dResAccelTorque = 0;     //J times alpha
        double dResMotorTorque = 0;     //in Nmm, stored: Nm
        double dResRMSTorque = 0;       //in Nmm
        double dResPeakTorque = 0;      //in Nmm

        double dRatio = 0;              //ges. unrelevant

        double dEfficiency = 0;         //in decimals, stored: %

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
        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3

        dInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;
        dTorqueCalc = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor * 1000;                                        	// in Nmm
        dRatio = pApp.pMechData[nMech].pData[2].dData;
        dEfficiency = pApp.pMechData[nMech].pData[3].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;

        if (dRatio > 0)
            dInertiaResult = 1 / (dRatio * dRatio) * dLoadInertia;
        else
            dInertiaResult = dLoadInertia;

        dInertiaCalc = dInertia + (dInertiaResult / dEfficiency);
        // The stage torque is added after the load torque has been reflected, so it counts as
        // already being on the motor side.
        if (dRatio > 0)
            dResLoadTorque = dLoadTorque / (dRatio * dEfficiency) + dTorqueCalc;
        else
            dResLoadTorque = dLoadTorque + dTorqueCalc;

        if (dRatio > 0)
            dResAccelTorque = dInertiaCalc * dMaxAccel * dRatio * 2 * Math.PI;
        else
            dResAccelTorque = dInertiaCalc * dMaxAccel * 2 * Math.PI;

        dResMotorTorque = dResAccelTorque + dResLoadTorque;
        if (bPostResult)
        {
            if (dRatio > 0)
                dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity * dRatio, ref dResPeakTorque);
            else
                dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);
        }

        mdInLoadTorque = dResLoadTorque;
        mdInLoadInertia = dInertiaCalc;

        if (dRatio > 0)
        {
            mdInLoadMaxVelocity = dMaxVelocity * dRatio;
            mdInLoadMaxAccel = dMaxAccel * dRatio;
        }
        else
        {
            mdInLoadMaxVelocity = dMaxVelocity;
            mdInLoadMaxAccel = dMaxAccel;
        }


        //now convert from kg/mm^3 to kg/BasicDistance^2
        //and from Nmm to Nm

        dResLoadTorque = dResLoadTorque / 1000;
        dResMotorTorque = dResMotorTorque / 1000;

        dInertiaResult = dInertiaResult / 1000;
        dInertiaCalc = dInertiaCalc / 1000;
        dInertia = dInertia / 1000;

        if (bPostResult)
        {
            if (dRatio > 0)
                pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity * dRatio;
            else
                pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;

            pApp.pMechData[nMech].pResult[1].dData = dInertiaCalc;
            pApp.pMechData[nMech].pResult[2].dData = dResLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dInertia;
        }
    }

    /// <summary>
    /// This returns the span between the furthest positive and the furthest negative cumulative
    /// position of the profile, in the unit written to nUnitID. A rotary profile is converted to
    /// distance through the axis pitch when one is defined.
    /// </summary>
    public static double dFctGetTravelRange(ClassSessionFile.Axis pApp, ref int nUnitID)
    {
        int i = 0;
        int nPos = 0;

        double dPosition = 0;
        double dPosMax = 0;
        double dPosMin = 0;

        double dTravelRange = 0;
        double dFactorPitch = 0;
        int nUnitPitch = 0;

        double[] pdData = null;


        pdData = new double[1];
        // The array is a placeholder that the profile builder replaces with 5 values per segment.
        // Index 4 of each group is that segment's displacement.
        SubCreateVelocityProfile(pApp, -1, ref pdData, false, false);


        nUnitID = pApp.pMotionProfile[0].pDistance.nUnit;


        for (i = 0; i < pApp.nNumberOfMotionSegments; i++)
        {
            nPos = i * 5;

            dPosition = dPosition + pdData[nPos + 4];

            // The running extremes start at 0, so the start position always counts as part of the
            // range. For example, a move of +100 then -150 gives 100 + 50 = 150.
            if (dPosition > dPosMax) dPosMax = dPosition;
            if (dPosition < dPosMin) dPosMin = dPosition;

        }
        dTravelRange = dPosMax + Math.Abs(dPosMin);


        if (ClassDBControl.bFctIsRotaryUnitID(nUnitID) == true)
        {
            //if is rotary convert distance
            if (bFctGetAxisPitch(pApp, ref dFactorPitch, ref nUnitPitch, false) == true)
            {
                // A pitch stored in the inverse form is flipped along with its unit so that the
                // division below always uses the same form.
                if (ClassDBControl.bFctIsUnitIDPitch(nUnitPitch) == false)
                {
                    dFactorPitch = 1 / dFactorPitch;
                    nUnitPitch = ClassDBControl.nFctGetReversedPitchUnitID(nUnitPitch);
                }

                dTravelRange = dTravelRange / dFactorPitch;

                nUnitID = ClassDBControl.nFctGetDistanceUnitIDAccordingToPitch(nUnitPitch);
            }
        }

        return dTravelRange;
    }

    private static void SubCalculateLeadscrew(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bThrustApplied, bool bPostResult)
    {
        int nTravelRangeUnit = 0;
        double dLoadWeight = 0;

        double dMaxVelocity = 0;        //in rpm & rps/s
        double dMaxAccel = 0;           //in rpm & rps/s

        double dLoadTorque = 0;         //in Nmm & Nmm/s
        double dResRMSTorque = 0;
        double dResPeakTorque = 0;

        double dRadius = 0;       //in mm, stored: mm
        double dLength = 0;         //in mm, stored: mm
        double dDensity = 0;        //in kg/mm^3, stored: kg/mm^3

        double dPitch = 0;          //in m, stored: m(1/m)(rev/m)), bij een vaste pitch [unit][sign(1/factor)]
        double dEfficiency = 0;     //in % or decimals, stored: decimals
        double dConstForce = 0;     //in N, stored: N
        double dMaxVeloWarn = 0;    //in m/s, stored: m/s
        double dFrictCoef = 0;      //in decimals, stored decimals
        double dInclAngRad = 0;     //in rad
        double dTableWeight = 0;
        double dForceLoad = 0;

        double dTravelRange = 0;         //inAbstractDistance

        double dScrewInertiaCalc = 0;   //in kgmm^2, stored: kgcm^2
        double dLoadInertiaCalc = 0;    //in kgmm^2, stored: n.v.t.
        double dTorqueCalc = 0;
        double dLoadInertiaCalc2 = 0;   //in kgmm^2, stored: kgcm^2
        double dLoadInertiaCalc3 = 0;   //in kgmm^2, stored: n.v.t.

        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3


        // load weight is required for the inertia and torque later on
        if (bLoadApplied)
            dLoadWeight = pApp.pLoadWeight.dData;
        else
            dLoadWeight = 0;


        dRadius = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor / 2;
        dLength = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;
        dDensity = pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor * ClassVSConst.gCDensityFactor;

        dEfficiency = pApp.pMechData[nMech].pData[4].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;
        dFrictCoef = pApp.pMechData[nMech].pData[5].dData;
        dTorqueCalc = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor * 1000;
        if (bThrustApplied)
            dConstForce = pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor;
        else
            dConstForce = 0;
        dTableWeight = pApp.pMechData[nMech].pData[8].dData * pApp.pMechData[nMech].pData[8].dFactor;
        dInclAngRad = pApp.pMechData[nMech].pData[9].dData * (Math.PI / 180);


        // A pitch factor of zero marks a unit that cannot be scaled linearly, so the value is run
        // through the special conversion to the basic pitch unit (gCUnitIDPitch). Any other factor is applied
        // directly and its sign dropped with Math.Abs.
        if (pApp.pMechData[nMech].pData[3].dFactor == 0)
            dPitch = ClassDBControl.dFctSpecialConversion(pApp.pMechData[nMech].pData[3].nUnit, ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch), pApp.pMechData[nMech].pData[3].dData);
        else
            dPitch = Math.Abs(pApp.pMechData[nMech].pData[3].dData * pApp.pMechData[nMech].pData[3].dFactor);

        // A factor of exactly -1 marks a pitch entered as the inverse quantity, so it is flipped
        // back. A zero pitch is left at zero, and the later dPitch > 0 checks then turn the
        // inertia and torque for this stage into 0.
        if (pApp.pMechData[nMech].pData[3].dFactor == -1)
        {
            //avoid division by zero
            if (dPitch != 0) dPitch = 1 / dPitch;
        }


        dMaxVeloWarn = pApp.pMechData[nMech].pData[10].dData * ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMechData[nMech].pData[10].nUnit);

        // A warning velocity entered in a linear unit is multiplied by the pitch so it can be
        // compared with dMaxVelocity, which is in the motor-side rotary unit.
        if (ClassDBControl.bFctIsLinearUnitID(pApp.pMechData[nMech].pData[10].nUnit) == true)
        {
            dMaxVeloWarn *= dPitch;
        }


        // The non-short-circuit & evaluates both operands, which is harmless here. The check is
        // skipped when the stage has no terminal velocity or the global warning percentage is 0.
        if ((dMaxVeloWarn != 0) & dTerminalVelocityWarning > 0)
        {
            if (dMaxVelocity > dMaxVeloWarn)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity exceeds the allowed terminal velocity.");
            }
            else if (dMaxVelocity >= dTerminalVelocityWarning / 100 * dMaxVeloWarn)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity is close to allowed terminal velocity.");
                //if close to max velo give warning (a percentage)
            }

        }

        // The travel range is taken from the bare velocity profile, not from this stage. It is
        // scaled to the basic distance unit before it is compared with dLength.
        dTravelRange = dFctGetTravelRange(pApp, ref nTravelRangeUnit);              //calculate range with bare velocity profile
        dTravelRange *= ClassDBControl.dFctGetFactorToBasicUnit(-1, nTravelRangeUnit);  // dTravelRange must be in meters before continue

        if (dTravelRange > dLength)          //is nog in unit ID
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile exceeds the length of the device.");
        }
        else if (dTravelRangeWarning > 0)
        {
            // This is the near-limit warning. For example, a percentage of 95 with a length of 1.0
            // warns from a range of 0.95 up. Ranges above the length were already reported by the
            // branch above.
            if (dTravelRange >= dTravelRangeWarning / 100 * dLength)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile is very close to the length of the device.");
                //calculate if range is near max range (a percentage)
            }
        }




        //this is the inertia of the screw itself
        dScrewInertiaCalc = dLength * dDensity * System.Math.Pow(dRadius, 4) * Math.PI;

        //gemiddelde pitch in rev/BasicDistance

        //calculate inertia to motor side
        //~ inertia given is the powerscrew itself
        //~ inertia given by load has to be recalculated to motor side

        dScrewInertiaCalc /= (2 * ClassVSConst.vbGravity);

        if (dPitch > 0)
        {
            // This reflects the load mass plus the table weight through the screw as m /
            // (2*pi*pitch)^2. It is kept separate from dLoadInertiaCalc, which holds only the
            // table-weight part and is reported as result 4.
            dLoadInertiaCalc3 = ((dLoadWeight + dTableWeight) / ClassVSConst.vbGravity) * (1 / (4 * Math.Pow(Math.PI, 2) * dPitch * dPitch));      //in kgmm^2   inertia of given mass...........
            dLoadInertiaCalc = (dTableWeight / ClassVSConst.vbGravity) * (1 / (4 * Math.Pow(Math.PI, 2) * dPitch * dPitch));// inertia of given force...........
        }
        else
        {
            dLoadInertiaCalc3 = 0;
            dLoadInertiaCalc = 0;
        }




        // dEfficiency was already forced to 1 when it was 0, so this else branch is reached only
        // for a negative entry.
        if (dEfficiency > 0)
        {
            dLoadInertiaCalc2 = dScrewInertiaCalc + (dLoadInertiaCalc3 / dEfficiency);
            dLoadInertiaCalc = dScrewInertiaCalc + (dLoadInertiaCalc / dEfficiency);
        }
        else
        {
            dLoadInertiaCalc2 = 0;
            dLoadInertiaCalc = 0;
        }


        // This is the friction force, mu times the normal force on an incline. At 0 degrees it is
        // mu times the full load.
        dForceLoad = dFrictCoef * (dLoadWeight + dTableWeight) * Math.Cos(dInclAngRad);

        // This is the gravity component along the incline. For example, at 30 degrees it is half
        // of (load + table weight).
        double dGravityForce = (dLoadWeight + dTableWeight) * Math.Sin(dInclAngRad);

        if (dPitch > 0 && dEfficiency > 0)
            dLoadTorque = dTorqueCalc + (dConstForce + dGravityForce + dForceLoad) / (2 * Math.PI * dPitch * dEfficiency);
        else
            //division by zero prevention
            dLoadTorque = 0;
        // end incline

        //end calculate inertia to motor side


        double dAccelTorque = dLoadInertiaCalc2 * dMaxAccel * 2 * Math.PI;

        if (bPostResult)
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);

        // The stage output carries the torque, inertia, speed and acceleration to the next stage
        // toward the motor. A lead screw changes neither the speed nor the acceleration.
        mdInLoadTorque = dLoadTorque;
        mdInLoadInertia = dLoadInertiaCalc2;          //in kg/BasicDistance
        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        // Values are converted from Nmm and kgmm^2 only after they have been handed on, because
        // the next stage expects the internal units.
        dLoadTorque /= 1000;
        dLoadInertiaCalc3 /= 1000;
        dLoadInertiaCalc2 /= 1000;
        dLoadInertiaCalc /= 1000;

        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dLoadInertiaCalc2;
            pApp.pMechData[nMech].pResult[2].dData = dLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dLoadInertiaCalc;
        }
    }
    /// <summary>
    /// This is a linear actuator driven by a pulley. It reflects the load mass through the pitch,
    /// adds the pulley inertia, and warns on speed, travel range and peak input torque.
    /// </summary>
    private static void SubCalculateLinearActuator(ref ClassSessionFile.Axis pApp, int nMech, bool bLoadApplied, bool bThrustApplied, bool bPostResult)
    {
        int nTravelRangeUnit = 0;
        double dLoadWeight = 0;

        double dMaxVelocity = 0;        //in mm/s
        double dMaxAccel = 0;           //in (m/s)/s

        double dLoadTorque = 0;
        double dResRMSTorque = 0;
        double dResPeakTorque = 0;

        double dMotorPulleyInertia = 0;
        double dLength = 0;             //in m, stored: m

        double dPitch = 0;              //in m, stored: m(1/m)(rev/m)), bij een vaste pitch [unit][sign(1/factor)]
        double dEfficiency = 0;         //in % or decimals, stored: decimals
        double dConstForce = 0;         //in N, stored: N
        double dMaxVeloWarn = 0;        //in m/s, stored: m/s
        double dFrictCoef = 0;          //in decimals, stored decimals
        double dInclAngRad = 0;         //in rad
        double dTableWeight = 0;
        double dForceLoad = 0;
        double dMaxInputTorque = 0;

        double dTravelRange = 0;         //in AbstractDistance

        double dInertiaCalc = 0;  //in kgmm^2
        double dLoadInertiaCalc = 0;     //in kgmm^2
        double dTorqueCalc = 0;

        dMaxVelocity = mdInLoadMaxVelocity;
        dMaxAccel = mdInLoadMaxAccel;


        //verwerken parameters

        //internal data:        inertia: kgmm^2, dimensions: mm, weight: kg, density: kg/mm^3

        // load weight is required for the inertia and torque later on

        if (bLoadApplied)
            dLoadWeight = pApp.pLoadWeight.dData;
        else
            dLoadWeight = 0;

        // The pulley inertia is scaled by 1000 into the internal kgmm^2, and result 4 divides it
        // back again.
        dMotorPulleyInertia = pApp.pMechData[nMech].pData[0].dData * pApp.pMechData[nMech].pData[0].dFactor * 1000;


        //Look what type of length is used
        dLength = pApp.pMechData[nMech].pData[1].dData * pApp.pMechData[nMech].pData[1].dFactor;

        // This uses the same pitch decoding as the lead screw: a factor of 0 goes through the
        // special conversion, any other factor is applied with its sign dropped.
        if (pApp.pMechData[nMech].pData[2].dFactor == 0)
            dPitch = ClassDBControl.dFctSpecialConversion(pApp.pMechData[nMech].pData[2].nUnit, ClassDBControl.nFctGetBasicUnitID(ClassVSConst.gCUnitIDPitch), pApp.pMechData[nMech].pData[2].dData);
        else
            dPitch = Math.Abs(pApp.pMechData[nMech].pData[2].dData * pApp.pMechData[nMech].pData[2].dFactor);

        // A factor of -1 means the pitch is stored inverted. A zero pitch stays zero, and the
        // later guards then set the inertia and torque to 0.
        if (pApp.pMechData[nMech].pData[2].dFactor == -1)
        {
            //avoid division by zero
            if (dPitch != 0) dPitch = 1 / dPitch;
        }

        dEfficiency = pApp.pMechData[nMech].pData[3].dData / 100;
        if (dEfficiency == 0) dEfficiency = 1;


        dFrictCoef = pApp.pMechData[nMech].pData[4].dData;

        dTableWeight = pApp.pMechData[nMech].pData[5].dData * pApp.pMechData[nMech].pData[5].dFactor;

        dTorqueCalc = pApp.pMechData[nMech].pData[6].dData * pApp.pMechData[nMech].pData[6].dFactor * 1000;
        if (bThrustApplied)
            dConstForce = pApp.pMechData[nMech].pData[7].dData * pApp.pMechData[nMech].pData[7].dFactor;               // N
        else
            dConstForce = 0;

        dMaxVeloWarn = pApp.pMechData[nMech].pData[8].dData * ClassDBControl.dFctGetFactorToBasicUnit(-1, pApp.pMechData[nMech].pData[8].nUnit);

        // A linear warning velocity is multiplied by the pitch so it is in the same rotary terms
        // as dMaxVelocity.
        if (ClassDBControl.bFctIsLinearUnitID(pApp.pMechData[nMech].pData[8].nUnit) == true)
        {
            dMaxVeloWarn *= dPitch;
        }


        dInclAngRad = pApp.pMechData[nMech].pData[10].dData * (Math.PI / 180);
        dMaxInputTorque = pApp.pMechData[nMech].pData[9].dData * pApp.pMechData[nMech].pData[9].dFactor;

        if ((dMaxVeloWarn != 0) & dTerminalVelocityWarning > 0)
        {
            if (dMaxVelocity > dMaxVeloWarn)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity exceeds the allowed terminal velocity.");
            }
            else if (dMaxVelocity >= dTerminalVelocityWarning / 100 * dMaxVeloWarn)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "Required velocity is close to allowed terminal velocity.");
                //if close to max velo give warning (a percentage)
            }
        }


        dTravelRange = dFctGetTravelRange(pApp, ref nTravelRangeUnit);              //calculate range with bare velocity profile
        dTravelRange *= ClassDBControl.dFctGetFactorToBasicUnit(-1, nTravelRangeUnit);  // dTravelRange must be in meters before continue


        if (dTravelRange > dLength)          //is nog in unit ID
        {
            if (bPostResult)
                SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile exceeds the length of the device.");
        }
        else if (dTravelRangeWarning > 0)
        {
            if (dTravelRange >= dTravelRangeWarning / 100 * dLength)
            {
                if (bPostResult)
                    SubRegisterWarning(ref pApp, nMech, "The travel range as determined from the velocity profile is very close to the length of the device.");
                //calculate if range is near max range (a percentage)
            }
        }


        if (dPitch > 0)
            dInertiaCalc = dLoadWeight / ClassVSConst.vbGravity * (1 / (4 * System.Math.Pow(Math.PI, 2) * dPitch * dPitch));
        else
            dInertiaCalc = 0;

        if (dEfficiency > 0)
            dLoadInertiaCalc = dMotorPulleyInertia + dInertiaCalc / dEfficiency;
        else
            dLoadInertiaCalc = 0;



        //calculate torque

        //first determine direction
        dForceLoad = dFrictCoef * (dLoadWeight + dTableWeight) * Math.Cos(dInclAngRad);


        //determine incline
        double dGravityForce = (dLoadWeight + dTableWeight) * Math.Sin(dInclAngRad);

        if (dPitch > 0 && dEfficiency > 0)
            dLoadTorque = dTorqueCalc + (dConstForce + dGravityForce + dForceLoad) / (2.0 * Math.PI * dPitch * dEfficiency);
        else
            dLoadTorque = 0;
        //end calculate torque




        //calculate intermittant torque
        if (bPostResult)
        {
            dResRMSTorque = dFctCalculateRMSAndPeakTorque(pApp, nMech - 1, dMaxVelocity, ref dResPeakTorque);
            //bereken ook de intermittend torque!
            if (dResPeakTorque > dMaxInputTorque)
            {
                //dan torque warning!
                SubRegisterWarning(ref pApp, nMech, "Intermittant Torque exceeds maximum allowed input torque.");
            }
        }



        mdInLoadTorque = dLoadTorque;
        mdInLoadInertia = dLoadInertiaCalc;

        mdInLoadMaxVelocity = dMaxVelocity;
        mdInLoadMaxAccel = dMaxAccel;

        dLoadTorque /= 1000;            // in Nm or Nm/s
        dInertiaCalc /= 1000;
        dLoadInertiaCalc /= 1000;


        if (bPostResult)
        {
            pApp.pMechData[nMech].pResult[0].dData = dMaxVelocity;
            pApp.pMechData[nMech].pResult[1].dData = dLoadInertiaCalc;
            pApp.pMechData[nMech].pResult[2].dData = dLoadTorque;
            pApp.pMechData[nMech].pResult[3].dData = dResPeakTorque;
            pApp.pMechData[nMech].pResult[4].dData = dMotorPulleyInertia / 1000;
        }
    }

    /// <summary>
    /// No-load twin of SubCalculateTurntable: the driver gear plus the disk and the driven gear
    /// reflected through the ratio squared and the efficiency, with the same ratio and 1 % weight
    /// rules and no warnings.
    /// </summary>
    private static double dFctCalculateTurntableInertia(ClassSessionFile.Axis pApp, int nMech)
    {
        double dDriverRadius = 0.0, dDriverWidth = 0.0, dDriverDensity = 0.0, dDriverWeight = 0.0, dDriverTeeth = 0.0;
        double dDrivenRo = 0.0, dDrivenRi = 0.0, dDrivenWidth = 0.0, dDrivenDensity = 0.0, dDrivenWeight = 0.0, dDrivenTeeth = 0.0;
        double dDiskRo = 0.0, dDiskRi = 0.0, dDiskThickness = 0.0, dDiskDensity = 0.0, dDiskWeight = 0.0;
        double dRatio = 0.0, dEfficiency = 0.0, dCalcWeight = 0.0;
        double dIDisk = 0.0, dIDriven = 0.0, dIDriver = 0.0, dInertia = 0.0;

        ClassSessionFile.MechData MechData;
        MechData = pApp.pMechData[nMech];
        dDriverRadius = MechData.pData[0].dData * MechData.pData[0].dFactor / 2;            // driver diameter
        dDriverWidth = MechData.pData[1].dData * MechData.pData[1].dFactor;                 // driver thickness
        dDriverDensity = MechData.pData[2].dData * MechData.pData[2].dFactor * ClassVSConst.gCDensityFactor;   // driver density
        dDriverWeight = MechData.pData[3].dData * MechData.pData[3].dFactor;                // driver weight
        dDriverTeeth = MechData.pData[4].dData;                                              // driver teeth
        dDrivenRo = MechData.pData[5].dData * MechData.pData[5].dFactor / 2;                // driven diameter
        dDrivenRi = MechData.pData[6].dData * MechData.pData[6].dFactor / 2;                // driven hole diameter
        dDrivenWidth = MechData.pData[7].dData * MechData.pData[7].dFactor;                 // driven thickness
        dDrivenDensity = MechData.pData[8].dData * MechData.pData[8].dFactor * ClassVSConst.gCDensityFactor;   // driven density
        dDrivenWeight = MechData.pData[9].dData * MechData.pData[9].dFactor;                // driven weight
        dDrivenTeeth = MechData.pData[10].dData;                                             // driven teeth
        dRatio = MechData.pData[11].dData;                                                   // gear ratio
        dEfficiency = MechData.pData[12].dData / 100;                                        // gear efficiency
        if (dEfficiency == 0.0)
            dEfficiency = 1;
        dDiskRo = MechData.pData[14].dData * MechData.pData[14].dFactor / 2;                // disk diameter
        dDiskRi = MechData.pData[15].dData * MechData.pData[15].dFactor / 2;                // disk hole diameter
        dDiskThickness = MechData.pData[16].dData * MechData.pData[16].dFactor;             // disk thickness
        dDiskDensity = MechData.pData[17].dData * MechData.pData[17].dFactor * ClassVSConst.gCDensityFactor;   // disk density
        dDiskWeight = MechData.pData[18].dData * MechData.pData[18].dFactor;                // disk weight

        // An entered ratio wins; else the teeth, else the diameters.
        if (dRatio == 0.0)
        {
            if (dDrivenTeeth > 0.0 && dDriverTeeth > 0.0)
                dRatio = dDrivenTeeth / dDriverTeeth;
            else if (dDrivenRo > 0.0 && dDriverRadius > 0.0)
                dRatio = dDrivenRo / dDriverRadius;
        }

        dCalcWeight = dDrivenWidth * dDrivenDensity * (System.Math.Pow(dDrivenRo, 2) - System.Math.Pow(dDrivenRi, 2)) * ClassVSConst.vbPI;
        if (dDrivenWeight > 0.0 && dCalcWeight > 0.0)
        {
            if (dCalcWeight > 1.01 * dDrivenWeight || dCalcWeight < 0.99 * dDrivenWeight)
                dDrivenWeight = dCalcWeight;
        }
        if (dDrivenWeight == 0.0)
            dDrivenWeight = dCalcWeight;

        dCalcWeight = dDriverWidth * dDriverDensity * System.Math.Pow(dDriverRadius, 2) * ClassVSConst.vbPI;
        if (dDriverWeight > 0.0 && dCalcWeight > 0.0)
        {
            if (dCalcWeight > 1.01 * dDriverWeight || dCalcWeight < 0.99 * dDriverWeight)
                dDriverWeight = dCalcWeight;
        }
        if (dDriverWeight == 0.0)
            dDriverWeight = dCalcWeight;

        dCalcWeight = dDiskThickness * dDiskDensity * (System.Math.Pow(dDiskRo, 2) - System.Math.Pow(dDiskRi, 2)) * ClassVSConst.vbPI;
        if ((dDiskWeight != 0.0) && (dCalcWeight != 0.0))
        {
            if (dCalcWeight > 1.01 * dDiskWeight || dCalcWeight < 0.99 * dDiskWeight)
                dDiskWeight = dCalcWeight;
        }
        if (dDiskWeight == 0.0)
            dDiskWeight = dCalcWeight;

        dIDisk = dDiskWeight / (2 * ClassVSConst.vbGravity) * (System.Math.Pow(dDiskRo, 2) + System.Math.Pow(dDiskRi, 2));
        dIDriven = dDrivenWeight / (2 * ClassVSConst.vbGravity) * (System.Math.Pow(dDrivenRo, 2) + System.Math.Pow(dDrivenRi, 2));
        dIDriver = dDriverWeight * System.Math.Pow(dDriverRadius, 2) / (2 * ClassVSConst.vbGravity);

        if (dRatio > 0.0)
            dInertia = 1 / System.Math.Pow(dRatio, 2) * (dIDisk + dIDriven);
        else
            dInertia = 0.0;

        dInertia = dIDriver + dInertia / dEfficiency;
        dInertia /= 1000; // conversion to kg.m.m^2
        return dInertia;
    }
}
