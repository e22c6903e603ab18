using System;
using System.Data.OleDb;

/// <summary>
/// The unit system and the help tables. The unit rows (table Units) and the help tables
/// (Densities, FrictionCoefficients, Efficiencies) are read from the database once, by
/// bFctLoadTables, into the static arrays below; everything else works on those arrays.
/// A unit ID names one unit (rev, rpm, mm, kg, ...) of one unit type (ClassVSConst gCUnitID*).
/// The IDs are saved in .mdd files with every DataType, so they never change. A value times the
/// factor of its unit is the value in the basic unit the core computes with: length mm, rotary
/// length rev, velocity rev/s or mm/s, accel rev/s^2 or mm/s^2, pitch rev/mm, weight N, torque
/// N*m, inertia kg*m^2, density g/cm^3, power W, time s. Pitch rows with factor 0 are converted
/// by dFctSpecialConversion, factor -1 marks a lead in mm/rev that the core inverts.
/// </summary>
public class ClassDBControl {

    /// <summary>
    /// The unit system (nSelectedUnit: 0 English engineering, 1 metric) and, per unit type, the
    /// position of the chosen unit in pFctGetUnitList of that type and class; -1 (or a position
    /// out of range) means the type's default, the first unit of the list.
    /// </summary>
    public struct UnitSelection
    {
        public int nSelectedUnit;
        public int nIndexEELinearLength;
        public int nIndexMLinearLength;
        public int nIndexEELinearVelocity;
        public int nIndexMLinearVelocity;
        public int nIndexEELinearAccel;
        public int nIndexMLinearAccel;
        public int nIndexTime;
        public int nIndexEEPitchLead;
        public int nIndexMPitchLead;
        public int nIndexEEWeight;
        public int nIndexMWeight;
        public int nIndexEETorque;
        public int nIndexMTorque;
        public int nIndexEEInertia;
        public int nIndexMInertia;
        public int nIndexEEKt;
        public int nIndexMKt;
        public int nIndexRotaryLength;
        public int nIndexRotaryVelocity;
        public int nIndexRotaryAccel;
    }

    /// <summary>
    /// Unit types (eUAT...) and unit IDs (eUAL/eUAI...) the report names. eUATLinearVelocity is
    /// the generic velocity type 4: with class "NA" it lists the rotary velocity units, so an rpm
    /// value shows in the chosen rotary velocity unit.
    /// </summary>
    public enum eUnitAttributes
    {
        eUATLinearVelocity = 4,
        eUALRpm = 11,
        eUATTorqueAndForce = 12,
        eUATInertia = 13,
        eUAIInchLb = 56,
        eUAIArms = 66
    }

    public struct TableDensities
    {
        public string sMaterial;
        public double dMetric;
        public double dEE;
    }

    public struct TableCoefficients
    {
        public string sMaterials;
        public string sCoefficient;
    }

    public struct TableEfficiencies
    {
        public string sMechanism;
        public string sEfficiency;
    }

    private struct TableUnits
    {
        public int nID;
        public int nType;
        public string sClass;
        public string sText;
        public double dFactor;
        public int nDistanceUnitID;
    }

    public static UnitSelection pUnitSelections;
    public static UnitSelection pUnitsSelectionTemp;

    public static int nDensitiesCounter = 0;
    public static TableDensities[] pDensities = new TableDensities[0];
    public static int nCoefficientsCounter = 0;
    public static TableCoefficients[] pCoefficients = new TableCoefficients[0];
    public static int nEfficienciesCounter = 0;
    public static TableEfficiencies[] pEfficiencies = new TableEfficiencies[0];

    // The unit rows, ordered by type and list position.
    private static int mnUnitsCounter = 0;
    private static TableUnits[] mpUnits = new TableUnits[0];

    /// <summary>
    /// Reads the unit rows and the three help tables from the open connection into memory.
    /// Returns false when a table cannot be read or no unit row exists.
    /// </summary>
    public static bool bFctLoadTables(OleDbConnection pConnection)
    {
        TableUnits[] pNewUnits = new TableUnits[0];
        TableDensities[] pNewDensities = new TableDensities[0];
        TableCoefficients[] pNewCoefficients = new TableCoefficients[0];
        TableEfficiencies[] pNewEfficiencies = new TableEfficiencies[0];

        try
        {
            OleDbCommand pCommand = new OleDbCommand("SELECT ID, UnitType, UnitClass, UnitText, Factor, DistanceUnitID FROM Units ORDER BY UnitType, ListOrder", pConnection);
            OleDbDataReader pReader = pCommand.ExecuteReader();
            while (pReader.Read())
            {
                Array.Resize(ref pNewUnits, pNewUnits.Length + 1);
                pNewUnits[pNewUnits.Length - 1].nID = pReader.GetInt32(0);
                pNewUnits[pNewUnits.Length - 1].nType = pReader.GetInt32(1);
                pNewUnits[pNewUnits.Length - 1].sClass = pReader.GetString(2);
                pNewUnits[pNewUnits.Length - 1].sText = pReader.GetString(3);
                pNewUnits[pNewUnits.Length - 1].dFactor = pReader.GetDouble(4);
                pNewUnits[pNewUnits.Length - 1].nDistanceUnitID = pReader.GetInt32(5);
            }
            pReader.Close();
            pCommand.Dispose();

            pCommand = new OleDbCommand("SELECT Material, Metric, EE FROM Densities ORDER BY ID", pConnection);
            pReader = pCommand.ExecuteReader();
            while (pReader.Read())
            {
                Array.Resize(ref pNewDensities, pNewDensities.Length + 1);
                pNewDensities[pNewDensities.Length - 1].sMaterial = pReader.GetString(0);
                pNewDensities[pNewDensities.Length - 1].dMetric = pReader.GetDouble(1);
                pNewDensities[pNewDensities.Length - 1].dEE = pReader.GetDouble(2);
            }
            pReader.Close();
            pCommand.Dispose();

            pCommand = new OleDbCommand("SELECT Materials, Coefficient FROM FrictionCoefficients ORDER BY ID", pConnection);
            pReader = pCommand.ExecuteReader();
            while (pReader.Read())
            {
                Array.Resize(ref pNewCoefficients, pNewCoefficients.Length + 1);
                pNewCoefficients[pNewCoefficients.Length - 1].sMaterials = pReader.GetString(0);
                pNewCoefficients[pNewCoefficients.Length - 1].sCoefficient = pReader.GetString(1);
            }
            pReader.Close();
            pCommand.Dispose();

            pCommand = new OleDbCommand("SELECT Mechanism, Efficiency FROM Efficiencies ORDER BY ID", pConnection);
            pReader = pCommand.ExecuteReader();
            while (pReader.Read())
            {
                Array.Resize(ref pNewEfficiencies, pNewEfficiencies.Length + 1);
                pNewEfficiencies[pNewEfficiencies.Length - 1].sMechanism = pReader.GetString(0);
                pNewEfficiencies[pNewEfficiencies.Length - 1].sEfficiency = pReader.GetString(1);
            }
            pReader.Close();
            pCommand.Dispose();
        }
        catch (Exception)
        {
            return false;
        }

        mpUnits = pNewUnits;
        mnUnitsCounter = mpUnits.Length;
        pDensities = pNewDensities;
        nDensitiesCounter = pDensities.Length;
        pCoefficients = pNewCoefficients;
        nCoefficientsCounter = pCoefficients.Length;
        pEfficiencies = pNewEfficiencies;
        nEfficienciesCounter = pEfficiencies.Length;

        return (mnUnitsCounter > 0);
    }

    /// <summary>
    /// The unit IDs offered for a unit type in a class, in list order. "M" and "EE" give the
    /// units of that system plus the system-free ("NA") ones; "NA" or "" give the system-free
    /// units, or those of the current system when the type has none. The generic types 1 length,
    /// 4 velocity and 7 accel list the rotary units first, then the linear ones.
    /// </summary>
    public static int[] pFctGetUnitList(int nUnitType, string sClass)
    {
        int[] pList = new int[mnUnitsCounter];
        int nCount = 0;
        string sUseClass = sClass;

        if (sUseClass != "M" && sUseClass != "EE")
        {
            for (int i = 0; i < mnUnitsCounter; i++)
            {
                if (bFctIsUnitOfType(mpUnits[i].nType, nUnitType) && mpUnits[i].sClass == "NA")
                    pList[nCount++] = mpUnits[i].nID;
            }
            if (nCount > 0)
            {
                Array.Resize(ref pList, nCount);
                return pList;
            }

            if (pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
                sUseClass = "M";
            else
                sUseClass = "EE";
        }

        for (int i = 0; i < mnUnitsCounter; i++)
        {
            if (bFctIsUnitOfType(mpUnits[i].nType, nUnitType) && (mpUnits[i].sClass == "NA" || mpUnits[i].sClass == sUseClass))
                pList[nCount++] = mpUnits[i].nID;
        }

        Array.Resize(ref pList, nCount);
        return pList;
    }

    /// <summary>
    /// The stored list position for the unit type in the current unit system, or -1 for a type
    /// without a selection.
    /// </summary>
    public static int nFctGetDefaultIndex(int nUnitType)
    {
        return nFctGetIndexField(ref pUnitSelections, nUnitType);
    }

    /// <summary>
    /// The field of pUnits that holds the list position for the unit type in pUnits' unit system
    /// (read or written through the returned reference); for a type without a selection, a spare
    /// field holding -1. The generic types 1, 4 and 7 use the rotary selection, since their lists
    /// start with the rotary units.
    /// </summary>
    public static ref int nFctGetIndexField(ref UnitSelection pUnits, int nUnitType)
    {
        bool bMetric = (pUnits.nSelectedUnit == ClassVSConst.gCUnitMetric);

        switch (nUnitType)
        {
            case ClassVSConst.gCUnitIDLength:
            case ClassVSConst.gCUnitIDRotaryLength:
                return ref pUnits.nIndexRotaryLength;
            case ClassVSConst.gCUnitIDVelocity:
            case ClassVSConst.gCUnitIDRotaryVelocity:
                return ref pUnits.nIndexRotaryVelocity;
            case ClassVSConst.gCUnitIDAcceleration:
            case ClassVSConst.gCUnitIDRotaryAccel:
                return ref pUnits.nIndexRotaryAccel;
            case ClassVSConst.gCUnitIDLinearLength:
                return ref bMetric ? ref pUnits.nIndexMLinearLength : ref pUnits.nIndexEELinearLength;
            case ClassVSConst.gCUnitIDLinearVelocity:
                return ref bMetric ? ref pUnits.nIndexMLinearVelocity : ref pUnits.nIndexEELinearVelocity;
            case ClassVSConst.gCUnitIDLinearAccel:
                return ref bMetric ? ref pUnits.nIndexMLinearAccel : ref pUnits.nIndexEELinearAccel;
            case ClassVSConst.gCUnitIDPitch:
                return ref bMetric ? ref pUnits.nIndexMPitchLead : ref pUnits.nIndexEEPitchLead;
            case ClassVSConst.gCUnitIDWeight:
                return ref bMetric ? ref pUnits.nIndexMWeight : ref pUnits.nIndexEEWeight;
            case ClassVSConst.gCUnitIDTorque:
                return ref bMetric ? ref pUnits.nIndexMTorque : ref pUnits.nIndexEETorque;
            case ClassVSConst.gCUnitIDInertia:
                return ref bMetric ? ref pUnits.nIndexMInertia : ref pUnits.nIndexEEInertia;
            case ClassVSConst.gCUnitIDKt:
                return ref bMetric ? ref pUnits.nIndexMKt : ref pUnits.nIndexEEKt;
            case ClassVSConst.gCUnitIDTime:
                return ref pUnits.nIndexTime;
        }

        mnNoIndex = -1;
        return ref mnNoIndex;
    }

    private static int mnNoIndex;

    /// <summary>
    /// The unit ID at position nIndex of the type's list in the class. An index of -1 or out of
    /// range gives the default (the first unit of the list), and the position used is written
    /// back. A type without units gives gCUnitIDNone and index -1.
    /// </summary>
    public static int nFctGetDefaultUnitID(int nUnitType, ref int nIndex, string sClass)
    {
        int[] pList = pFctGetUnitList(nUnitType, sClass);

        if (pList.Length == 0)
        {
            nIndex = -1;
            return ClassVSConst.gCUnitIDNone;
        }

        if (nIndex < 0 || nIndex >= pList.Length)
            nIndex = 0;

        return pList[nIndex];
    }

    /// <summary>
    /// The basic unit of a unit type: the unit whose factor is 1 (for pitch, rev/mm).
    /// </summary>
    public static int nFctGetBasicUnitID(int nUnitType)
    {
        for (int i = 0; i < mnUnitsCounter; i++)
        {
            if (bFctIsUnitOfType(mpUnits[i].nType, nUnitType) && mpUnits[i].dFactor == 1)
                return mpUnits[i].nID;
        }
        return ClassVSConst.gCUnitIDNone;
    }

    /// <summary>
    /// Value in nUnitID times this factor gives the value in the basic unit. Unit IDs are unique
    /// over all types, so the type (or -1) is not needed to find the row. A unit that does not
    /// exist (gCUnitIDNone for counts and coefficients) has the factor 1.
    /// </summary>
    public static double dFctGetFactorToBasicUnit(int nUnitType, int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0)
            return 1;

        return mpUnits[nRow].dFactor;
    }

    /// <summary>
    /// Value in nFromUnitID times this factor gives the value in nToUnitID. 0 when either unit is
    /// a pitch unit without a plain factor (factor 0 or -1): use dFctSpecialConversion then.
    /// </summary>
    public static double dFctGetConversionFactor(int nFromUnitID, int nToUnitID)
    {
        double dFrom = dFctGetFactorToBasicUnit(-1, nFromUnitID);
        double dTo = dFctGetFactorToBasicUnit(-1, nToUnitID);

        if (dFrom <= 0 || dTo <= 0)
            return 0;

        return dFrom / dTo;
    }

    /// <summary>
    /// Converts a pitch or lead value between two pitch/lead units by way of rev/mm: a pitch
    /// (rev per length) scales by its factor, a lead (length per rev) is taken to mm through its
    /// distance unit and inverted. A zero lead or pitch gives 0.
    /// </summary>
    public static double dFctSpecialConversion(int nFromUnitID, int nToUnitID, double dValue)
    {
        double dPitch = 0;
        double dLead = 0;
        double dResult = 0;

        // to rev/mm
        if (bFctIsUnitIDPitch(nFromUnitID))
            dPitch = dValue * dFctGetFactorToBasicUnit(-1, nFromUnitID);
        else
        {
            dLead = dValue * dFctGetFactorToBasicUnit(-1, nFctGetDistanceUnitIDAccordingToPitch(nFromUnitID));
            if (dLead != 0) dPitch = 1 / dLead;
        }

        // from rev/mm
        if (bFctIsUnitIDPitch(nToUnitID))
            dResult = dPitch / dFctGetFactorToBasicUnit(-1, nToUnitID);
        else
        {
            if (dPitch != 0)
                dResult = (1 / dPitch) / dFctGetFactorToBasicUnit(-1, nFctGetDistanceUnitIDAccordingToPitch(nToUnitID));
        }

        return dResult;
    }

    public static string sFctGetUnitText(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0)
            return "";

        return mpUnits[nRow].sText;
    }

    /// <summary>
    /// Converts dValue from nUnitID into the unit selected for the type and class, and returns
    /// the formatted number. The unit text comes back in sUnit.
    /// </summary>
    public static string sFctGetValueAndUnit(double dValue, int nUnitType, int nUnitID, ref string sUnit, string sClass)
    {
        int nUnitIdentifierIs;
        double dFactor, dValueToDisplay;

        int nIndex = nFctGetDefaultIndex(nUnitType);
        nUnitIdentifierIs = nFctGetDefaultUnitID(nUnitType, ref nIndex, sClass);

        dFactor = dFctGetConversionFactor(nUnitID, nUnitIdentifierIs);

        // A zero factor means a pitch or lead unit without a plain multiplier.
        if (dFactor == 0)
            dValueToDisplay = dFctSpecialConversion(nUnitID, nUnitIdentifierIs, dValue);
        else
            dValueToDisplay = dValue * dFactor;

        sUnit = sFctGetUnitText(nUnitIdentifierIs);

        return ClassGlobal.sFctFormatSingle(dValueToDisplay);
    }

    public static bool bFctIsLinearUnitID(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0)
            return false;

        return (mpUnits[nRow].nType == ClassVSConst.gCUnitIDLinearLength ||
                mpUnits[nRow].nType == ClassVSConst.gCUnitIDLinearVelocity ||
                mpUnits[nRow].nType == ClassVSConst.gCUnitIDLinearAccel);
    }

    public static bool bFctIsRotaryUnitID(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0)
            return false;

        return (mpUnits[nRow].nType == ClassVSConst.gCUnitIDRotaryLength ||
                mpUnits[nRow].nType == ClassVSConst.gCUnitIDRotaryVelocity ||
                mpUnits[nRow].nType == ClassVSConst.gCUnitIDRotaryAccel);
    }

    /// <summary>
    /// True for a pitch unit in revolutions per length (rev/mm, rev/in, ...); false for a lead
    /// (length per revolution) and for every other unit.
    /// </summary>
    public static bool bFctIsUnitIDPitch(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0)
            return false;

        return (mpUnits[nRow].nType == ClassVSConst.gCUnitIDPitch && mpUnits[nRow].dFactor > 0);
    }

    /// <summary>
    /// The pitch unit for a lead unit of the same length and the other way round (mm/rev and
    /// rev/mm, in/rev and rev/in). gCUnitIDNone when there is none.
    /// </summary>
    public static int nFctGetReversedPitchUnitID(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);
        bool bPitch = bFctIsUnitIDPitch(nUnitID);

        if (nRow < 0)
            return ClassVSConst.gCUnitIDNone;

        for (int i = 0; i < mnUnitsCounter; i++)
        {
            if (mpUnits[i].nType == ClassVSConst.gCUnitIDPitch &&
                mpUnits[i].nDistanceUnitID == mpUnits[nRow].nDistanceUnitID &&
                (mpUnits[i].dFactor > 0) != bPitch)
                return mpUnits[i].nID;
        }
        return ClassVSConst.gCUnitIDNone;
    }

    /// <summary>
    /// The linear length unit of a pitch or lead unit (rev/mm and mm/rev give mm, rev/in and
    /// in/rev give in). gCUnitIDNone for other units.
    /// </summary>
    public static int nFctGetDistanceUnitIDAccordingToPitch(int nUnitID)
    {
        int nRow = nFctFindUnit(nUnitID);

        if (nRow < 0 || mpUnits[nRow].nType != ClassVSConst.gCUnitIDPitch)
            return ClassVSConst.gCUnitIDNone;

        return mpUnits[nRow].nDistanceUnitID;
    }

    /// <summary>
    /// Copies every field of a DataType.
    /// </summary>
    public static void SubCopyData(ClassSessionFile.DataType pSource, ref ClassSessionFile.DataType pDestination)
    {
        pDestination.dData = pSource.dData;
        pDestination.nUnitID = pSource.nUnitID;
        pDestination.nUnit = pSource.nUnit;
        pDestination.dFactor = pSource.dFactor;
        pDestination.nStatus = pSource.nStatus;
        pDestination.sText = pSource.sText;
        pDestination.sUnitText = pSource.sUnitText;
    }

    /// <summary>
    /// Which help table fits a parameter: 1 friction coefficients, 2 densities, 3 efficiencies,
    /// 0 none. nIdentifier is a mechanism identifier or a load identifier (21 to 23).
    /// </summary>
    public static int nFctGetHelpInfo(int nIdentifier, int nParameterIndex)
    {
        int nResult = 0;

        switch (nIdentifier)
        {
            case ClassVSConst.gCBeltPulley:    // belt and pulley
                if (nParameterIndex == 3 || nParameterIndex == 8) nResult = 2;
                else if (nParameterIndex == 10) nResult = 3;
                break;
            case ClassVSConst.gCChainSprocket:    // chain and sprocket
                if (nParameterIndex == 2 || nParameterIndex == 6) nResult = 2;
                else if (nParameterIndex == 9) nResult = 1;
                else if (nParameterIndex == 10) nResult = 3;
                break;
            case ClassVSConst.gCConveyor:     // conveyor
                if (nParameterIndex == 6) nResult = 1;
                else if (nParameterIndex == 7) nResult = 3;
                break;
            case ClassVSConst.gCCoupling:     // coupling
                if (nParameterIndex == 5) nResult = 2;
                break;
            case ClassVSConst.gCDisk:     // disk
            case ClassVSConst.gCDiskWithPart:    // disk with part
                if (nParameterIndex == 4) nResult = 2;
                break;
            case ClassVSConst.gCGearbox:     // gearbox
            case ClassVSConst.gCRightAngleGearbox:    // right angle gearbox
                if (nParameterIndex == 0) nResult = 3;
                break;
            case ClassVSConst.gCGears:    // gears
                if (nParameterIndex == 2 || nParameterIndex == 7) nResult = 2;
                else if (nParameterIndex == 11) nResult = 3;
                break;
            case ClassVSConst.gCGenericMechanism:    // generic
                if (nParameterIndex == 3) nResult = 3;
                break;
            case ClassVSConst.gCLeadscrew:     // leadscrew
                if (nParameterIndex == 2) nResult = 2;
                else if (nParameterIndex == 4) nResult = 3;
                else if (nParameterIndex == 5) nResult = 1;
                break;
            case ClassVSConst.gCLinearActuator:    // linear actuator
            case ClassVSConst.gCFESTOActuator:
                if (nParameterIndex == 3) nResult = 3;
                else if (nParameterIndex == 4) nResult = 1;
                break;
            case ClassVSConst.gCRackPinion:     // rack and pinion
                if (nParameterIndex == 2) nResult = 2;
                else if (nParameterIndex == 6) nResult = 3;
                else if (nParameterIndex == 7) nResult = 1;
                break;
            case ClassVSConst.gCRotaryTable:     // rotary table
                if (nParameterIndex == 0) nResult = 3;
                else if (nParameterIndex == 3) nResult = 1;
                else if (nParameterIndex == 6) nResult = 2;
                break;
            case ClassVSConst.gCTurnTable:    // turntable
                if (nParameterIndex == 2 || nParameterIndex == 8 || nParameterIndex == 17) nResult = 2;
                else if (nParameterIndex == 12) nResult = 3;
                break;
            case ClassVSConst.gCNipRoll:     // nip roll
            case ClassVSConst.gCCenterDrivenWinder:    // center winder
            case ClassVSConst.gCSurfaceDrivenWinder:    // surface winder
                if (nParameterIndex == 3 || nParameterIndex == 8) nResult = 2;
                break;
            case ClassVSConst.gCServoReducer:    // servo reducer
            case ClassVSConst.gCRightAngleServoReducer:    // right angle servo reducer
                if (nParameterIndex == 3) nResult = 3;
                break;
            case ClassVSConst.gCLoadSolidCylinder:    // load: solid cylinder
                if (nParameterIndex == ClassVSConst.gCLDCylinderDensity) nResult = 2;
                break;
            case ClassVSConst.gCLoadHollowCylinder:    // load: hollow cylinder
                if (nParameterIndex == ClassVSConst.gCLDHollowCylDensity) nResult = 2;
                break;
            case ClassVSConst.gCLoadSolidRectangular:    // load: solid rectangular
                if (nParameterIndex == ClassVSConst.gCLDRectangularDensity) nResult = 2;
                break;
        }

        return nResult;
    }

    /// <summary>
    /// Sets up the parameter list of the load nLoadID (gCLD* layouts) with zero values in the
    /// units of the current system. nStatus 0 marks a parameter that must not stay 0; density
    /// and weight of a shaped load may stay 0, since either one gives the other.
    /// </summary>
    public static void SubInitializeLoad(ref ClassSessionFile.Axis pApp, int nLoadID)
    {
        switch (nLoadID)
        {
            case ClassVSConst.gCLoadWeightOnly:    // weight only
                pApp.nLoadDataNumber = 1;
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDWeightOnlyWeight], ClassTextResources.ReportWeight, ClassVSConst.gCUnitIDWeight, 0);
                break;
            case ClassVSConst.gCLoadSolidCylinder:    // solid cylinder
                pApp.nLoadDataNumber = 4;
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDCylinderLength], "Length", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDCylinderDiameter], "Diameter", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDCylinderDensity], "Density", ClassVSConst.gCUnitIDDensity, 1);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDCylinderWeight], ClassTextResources.ReportWeight, ClassVSConst.gCUnitIDWeight, 1);
                break;
            case ClassVSConst.gCLoadHollowCylinder:    // hollow cylinder
                pApp.nLoadDataNumber = 5;
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDHollowCylLength], "Length", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDHollowCylInnerDiameter], "Inner Diameter", ClassVSConst.gCUnitIDLinearLength, 1);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDHollowCylOuterDiameter], "Outer Diameter", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDHollowCylDensity], "Density", ClassVSConst.gCUnitIDDensity, 1);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDHollowCylWeight], ClassTextResources.ReportWeight, ClassVSConst.gCUnitIDWeight, 1);
                break;
            case ClassVSConst.gCLoadSolidRectangular:    // solid rectangular
                pApp.nLoadDataNumber = 4;
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDRectangularLength], "Length", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDRectangularHeight], "Height", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDRectangularWidth], "Width", ClassVSConst.gCUnitIDLinearLength, 0);
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDRectangularDensity], "Density", ClassVSConst.gCUnitIDDensity, 0);
                break;
            case ClassVSConst.gCLoadEnterInertia:    // enter inertia
                pApp.nLoadDataNumber = 1;
                SubInitializeData(ref pApp.pLoadData[ClassVSConst.gCLDEnterInertia], "Inertia", ClassVSConst.gCUnitIDInertia, 0);
                break;
            default:
                pApp.nLoadDataNumber = 0;
                break;
        }
    }

    /// <summary>
    /// Resets all 20 motion segments to zero values in rotary units (the profile at the motor
    /// shaft, nMotionMode 0), with load and thrust applied (dData 1.0).
    /// </summary>
    public static void SubInitializeVelocityProfile(ref ClassSessionFile.Axis pApp)
    {
        pApp.nMotionMode = ClassVSConst.gCMotionModeRotary;
        pApp.nNumberOfMotionSegments = ClassVSConst.gCNumberOfMotionSegments;
        pApp.pMotionProfile = new ClassSessionFile.MotionSegment[ClassVSConst.gCNumberOfMotionSegments];

        for (int i = 0; i < ClassVSConst.gCNumberOfMotionSegments; i++)
        {
            SubInitializeData(ref pApp.pMotionProfile[i].pInitialVelocity, ClassTextResources.ReportInitialVelocity, ClassVSConst.gCUnitIDRotaryVelocity, 1);
            SubInitializeData(ref pApp.pMotionProfile[i].pFinalVelocity, ClassTextResources.ReportFinalVelocity, ClassVSConst.gCUnitIDRotaryVelocity, 1);
            SubInitializeData(ref pApp.pMotionProfile[i].pAcceleration, ClassTextResources.ReportAcceleration, ClassVSConst.gCUnitIDRotaryAccel, 1);
            SubInitializeData(ref pApp.pMotionProfile[i].pDuration, ClassTextResources.ReportDuration, ClassVSConst.gCUnitIDTime, 1);
            SubInitializeData(ref pApp.pMotionProfile[i].pDistance, ClassTextResources.ReportDistance, ClassVSConst.gCUnitIDRotaryLength, 1);
            SubInitializeData(ref pApp.pMotionProfile[i].pLoadApplied, ClassTextResources.ReportLoadIsApplied, ClassVSConst.gCUnitIDNone, 1);
            pApp.pMotionProfile[i].pLoadApplied.dData = 1.0;
            SubInitializeData(ref pApp.pMotionProfile[i].pThrustApplied, ClassTextResources.ReportThrustIsApplied, ClassVSConst.gCUnitIDNone, 1);
            pApp.pMotionProfile[i].pThrustApplied.dData = 1.0;
        }
    }

    /// <summary>
    /// Six zero quick-setup values (gCQuickSetup* order): velocity, total time, distance, accel
    /// time, decel time, dwell time. Velocity and distance are linear when bLinear, else rotary.
    /// </summary>
    public static void SubInitializeQuickSetup(ref ClassSessionFile.DataType[] pData, bool bLinear)
    {
        pData = new ClassSessionFile.DataType[ClassVSConst.gCNumberOfQuickSetupData];

        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupVelocity], ClassTextResources.ReportVelocity,
            bLinear ? ClassVSConst.gCUnitIDLinearVelocity : ClassVSConst.gCUnitIDRotaryVelocity, 0);
        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupTotalTime], ClassTextResources.ReportTotalTime, ClassVSConst.gCUnitIDTime, 1);
        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupDistance], ClassTextResources.ReportDistance,
            bLinear ? ClassVSConst.gCUnitIDLinearLength : ClassVSConst.gCUnitIDRotaryLength, 0);
        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupAccelTime], ClassTextResources.ReportAccelTime, ClassVSConst.gCUnitIDTime, 1);
        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupDecelTime], ClassTextResources.ReportDecelTime, ClassVSConst.gCUnitIDTime, 1);
        SubInitializeData(ref pData[ClassVSConst.gCQuickSetupHoldTime], ClassTextResources.ReportHoldTime, ClassVSConst.gCUnitIDTime, 1);
    }

    /// <summary>
    /// One label per motor data index (gCMotorData* order).
    /// </summary>
    public static void SubGetMotorParameterList(ref string[] sList)
    {
        sList[ClassVSConst.gCMotorDataVelocity] = ClassTextResources.ReportRatedSpeed;
        sList[ClassVSConst.gCMotorDataNominalTorque] = ClassTextResources.ReportRatedTorque;
        sList[ClassVSConst.gCMotorDataPeakTorque] = ClassTextResources.ReportMaxTorque;
        sList[ClassVSConst.gCMotorDataInertia] = ClassTextResources.ReportRotorInertia;
        sList[ClassVSConst.gCMotorDataKt] = ClassTextResources.ReportKt;
        sList[ClassVSConst.gCMotorDataWeight] = ClassTextResources.ReportWeight;
        sList[ClassVSConst.gCMotorDataGearRatio] = ClassTextResources.ReportGearRatio;
        sList[ClassVSConst.gCMotorDataGearInertia] = ClassTextResources.ReportGearInertia;
    }

    /// <summary>
    /// A zero value of the given unit type in the unit selected for the current system.
    /// </summary>
    private static void SubInitializeData(ref ClassSessionFile.DataType pData, string sText, int nUnitType, int nStatus)
    {
        string sClass;
        int nIndex;

        if (pUnitSelections.nSelectedUnit == ClassVSConst.gCUnitMetric)
            sClass = "M";
        else
            sClass = "EE";

        nIndex = nFctGetDefaultIndex(nUnitType);

        pData.dData = 0;
        pData.nUnitID = nUnitType;
        pData.nUnit = nFctGetDefaultUnitID(nUnitType, ref nIndex, sClass);
        pData.dFactor = dFctGetFactorToBasicUnit(nUnitType, pData.nUnit);
        pData.nStatus = nStatus;
        pData.sText = sText;
        pData.sUnitText = sFctGetUnitText(pData.nUnit);
    }

    private static bool bFctIsUnitOfType(int nRowType, int nUnitType)
    {
        if (nRowType == nUnitType)
            return true;

        switch (nUnitType)
        {
            case ClassVSConst.gCUnitIDLength:
                return (nRowType == ClassVSConst.gCUnitIDRotaryLength || nRowType == ClassVSConst.gCUnitIDLinearLength);
            case ClassVSConst.gCUnitIDVelocity:
                return (nRowType == ClassVSConst.gCUnitIDRotaryVelocity || nRowType == ClassVSConst.gCUnitIDLinearVelocity);
            case ClassVSConst.gCUnitIDAcceleration:
                return (nRowType == ClassVSConst.gCUnitIDRotaryAccel || nRowType == ClassVSConst.gCUnitIDLinearAccel);
        }
        return false;
    }

    private static int nFctFindUnit(int nUnitID)
    {
        for (int i = 0; i < mnUnitsCounter; i++)
        {
            if (mpUnits[i].nID == nUnitID)
                return i;
        }
        return -1;
    }
}
