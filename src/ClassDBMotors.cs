using System;
using System.Data.OleDb;

/// <summary>
/// The motor tables of the database (Database/MotorSizing.sql): manufacturers, motor families,
/// motors, drives and performance points. Every member takes the caller's connection, already
/// open, first. The trailing bool of the lookups and inserts is not used (the callers pass false).
/// Lookups return 0 when no row matches. Database errors are not caught: the callers report them.
/// </summary>
public class ClassDBMotors
{
    /// <summary>
    /// One row of the drive table. Torques stay in the unit nTorqueUnitID they were given in.
    /// </summary>
    public struct TableDrives
    {
        public int nID;
        public string sName;
        public int nMotorID;
        public double dRatedTorque;
        public double dMaxTorque;
        public int nTorqueUnitID;
        public double dSupplyVoltage;
    }

    /// <summary>
    /// One speed/torque point of a motor with a drive, with the unit IDs of both values.
    /// </summary>
    public struct PerformanceData
    {
        public double dSpeed;
        public double dTorque;
        public int nSpeedUnitID;
        public int nTorqueUnitID;
    }

    /// <summary>
    /// A motor with one of its drives, values in basic units (speed rev/s, torque N*m, inertia
    /// kg*m^2, ...), as SubUpdateMotorDataToMemory takes them. dSupplyVoltage is the drive's
    /// supply voltage, 0 when unknown.
    /// </summary>
    public struct MotorResult
    {
        public string sManufacturer;
        public string sProductFamily;
        public string sProductKey;
        public string sDrive;
        public int nMotorType;
        public double dSpeed;
        public double dRatedTorque;
        public double dMaxTorque;
        public double dInertia;
        public double dKt;
        public double dWeight;
        public double dGearRatio;
        public double dGearInertia;
        public double dSupplyVoltage;
    }

    /// <summary>
    /// Columns of the motor table holding the motor data values, in gCMotorData order. Each has
    /// a twin column with "UnitID" and one with "Factor" appended.
    /// </summary>
    private static readonly string[] psMotorDataColumns = { "Speed", "RatedTorque", "PeakTorque", "Inertia",
                                                            "Kt", "Weight", "GearRatio", "GearInertia" };

    private static int nFctGetID(OleDbConnection pConnection, string sSql, object[] pValues)
    {
        OleDbCommand pCommand = new OleDbCommand(sSql, pConnection);
        for (int i = 0; i < pValues.Length; i++) pCommand.Parameters.AddWithValue("?", pValues[i]);
        object pResult = pCommand.ExecuteScalar();
        pCommand.Dispose();
        if (pResult == null || pResult is DBNull) return 0;
        return Convert.ToInt32(pResult);
    }

    /// <summary>
    /// Runs one INSERT or UPDATE; true when it wrote exactly one row.
    /// </summary>
    private static bool bFctExecute(OleDbConnection pConnection, string sSql, object[] pValues)
    {
        OleDbCommand pCommand = new OleDbCommand(sSql, pConnection);
        for (int i = 0; i < pValues.Length; i++) pCommand.Parameters.AddWithValue("?", pValues[i]);
        int nRows = pCommand.ExecuteNonQuery();
        pCommand.Dispose();
        return nRows == 1;
    }

    public static int nFctGetManufacturerID(OleDbConnection pConnection, string sName, bool bOpenConnection)
    {
        return nFctGetID(pConnection, "SELECT ID FROM Manufacturers WHERE Name = ?", new object[] { sName });
    }

    public static bool bFctAddManufacturer(OleDbConnection pConnection, string sName)
    {
        return bFctExecute(pConnection, "INSERT INTO Manufacturers (Name) VALUES (?)", new object[] { sName });
    }

    /// <summary>
    /// By label alone, whatever the family's manufacturer.
    /// </summary>
    public static int nFctGetMotorFamilyID(OleDbConnection pConnection, string sLabel, bool bOpenConnection)
    {
        return nFctGetID(pConnection, "SELECT ID FROM MotorFamilies WHERE Label = ?", new object[] { sLabel });
    }

    public static bool bFctAddMotorFamily(OleDbConnection pConnection, string sLabel, int nManufacturerID, int nMotorType)
    {
        return bFctExecute(pConnection, "INSERT INTO MotorFamilies (Label, ManufacturerID, MotorType) VALUES (?, ?, ?)",
            new object[] { sLabel, nManufacturerID, nMotorType });
    }

    /// <summary>
    /// By product label alone.
    /// </summary>
    public static int nFctGetMotorID(OleDbConnection pConnection, string sProductLabel, bool bOpenConnection)
    {
        return nFctGetID(pConnection, "SELECT ID FROM Motors WHERE ProductKey = ?", new object[] { sProductLabel });
    }

    /// <summary>
    /// The values of a motor row: product key, family, manufacturer, motor type (the MotorData's
    /// nIdentifier), standard drive, then value, unit ID and factor to the basic unit of each
    /// motor data entry.
    /// </summary>
    private static object[] pFctGetMotorValues(ClassSessionFile.MotorData pMotor, int nFamilyID, int nManufacturerID)
    {
        object[] pValues = { pMotor.sProductKey, nFamilyID, nManufacturerID, pMotor.nIdentifier, pMotor.sDrive };
        Array.Resize(ref pValues, 5 + 3 * ClassVSConst.gCNumberOfMotorData);
        for (int i = 0; i < ClassVSConst.gCNumberOfMotorData; i++)
        {
            pValues[5 + 3 * i] = pMotor.pData[i].dData;
            pValues[6 + 3 * i] = pMotor.pData[i].nUnit;
            pValues[7 + 3 * i] = pMotor.pData[i].dFactor;
        }
        return pValues;
    }

    public static bool bFctInsertMotorData(OleDbConnection pConnection, ClassSessionFile.MotorData pMotor, int nFamilyID,
                                           int nManufacturerID, bool bOpenConnection)
    {
        string sColumns = "ProductKey, FamilyID, ManufacturerID, MotorType, StandardDrive";
        string sValues = "?, ?, ?, ?, ?";
        for (int i = 0; i < psMotorDataColumns.Length; i++)
        {
            sColumns += ", " + psMotorDataColumns[i] + ", " + psMotorDataColumns[i] + "UnitID, " + psMotorDataColumns[i] + "Factor";
            sValues += ", ?, ?, ?";
        }

        return bFctExecute(pConnection, "INSERT INTO Motors (" + sColumns + ") VALUES (" + sValues + ")",
            pFctGetMotorValues(pMotor, nFamilyID, nManufacturerID));
    }

    /// <summary>
    /// Overwrites every column of motor nMotorID, the product key included.
    /// </summary>
    public static bool bFctUpdateMotorData(OleDbConnection pConnection, ClassSessionFile.MotorData pMotor, int nMotorID,
                                           int nFamilyID, int nManufacturerID, bool bOpenConnection)
    {
        string sSet = "ProductKey = ?, FamilyID = ?, ManufacturerID = ?, MotorType = ?, StandardDrive = ?";
        for (int i = 0; i < psMotorDataColumns.Length; i++)
        {
            sSet += ", " + psMotorDataColumns[i] + " = ?, " + psMotorDataColumns[i] + "UnitID = ?, " + psMotorDataColumns[i] + "Factor = ?";
        }
        object[] pValues = pFctGetMotorValues(pMotor, nFamilyID, nManufacturerID);
        Array.Resize(ref pValues, pValues.Length + 1);
        pValues[pValues.Length - 1] = nMotorID;

        return bFctExecute(pConnection, "UPDATE Motors SET " + sSet + " WHERE ID = ?", pValues);
    }

    /// <summary>
    /// A drive is the same drive only with the same name, motor and supply voltage.
    /// </summary>
    public static int nFctGetDriveID(OleDbConnection pConnection, string sName, int nMotorID, double dSupplyVoltage, bool bOpenConnection)
    {
        return nFctGetID(pConnection, "SELECT ID FROM Drives WHERE Name = ? AND MotorID = ? AND SupplyVoltage = ?",
            new object[] { sName, nMotorID, dSupplyVoltage });
    }

    /// <summary>
    /// Adds a drive row; the new row gets its own ID (pDrive.nID is not used).
    /// </summary>
    public static bool bFctInsertDriveData(OleDbConnection pConnection, TableDrives pDrive, bool bOpenConnection)
    {
        return bFctExecute(pConnection, "INSERT INTO Drives (Name, MotorID, RatedTorque, MaxTorque, TorqueUnitID, SupplyVoltage) VALUES (?, ?, ?, ?, ?, ?)",
            new object[] { pDrive.sName, pDrive.nMotorID, pDrive.dRatedTorque, pDrive.dMaxTorque, pDrive.nTorqueUnitID, pDrive.dSupplyVoltage });
    }

    /// <summary>
    /// Overwrites drive pDrive.nID with pDrive's values under the name sName.
    /// </summary>
    public static bool bFctUpdateDriveData(OleDbConnection pConnection, string sName, TableDrives pDrive, bool bOpenConnection)
    {
        return bFctExecute(pConnection, "UPDATE Drives SET Name = ?, MotorID = ?, RatedTorque = ?, MaxTorque = ?, TorqueUnitID = ?, SupplyVoltage = ? WHERE ID = ?",
            new object[] { sName, pDrive.nMotorID, pDrive.dRatedTorque, pDrive.dMaxTorque, pDrive.nTorqueUnitID, pDrive.dSupplyVoltage, pDrive.nID });
    }

    /// <summary>
    /// Adds one point to the peak (bPeak) or continuous curve of motor nMotorID with drive nDriveID.
    /// </summary>
    public static bool bFctAddMotorDrivePerformanceSingleRecord(OleDbConnection pConnection, PerformanceData pPerformance, bool bPeak,
                                                                int nMotorID, int nDriveID, bool bOpenConnection)
    {
        return bFctExecute(pConnection, "INSERT INTO PerformancePoints (MotorID, DriveID, Peak, Speed, SpeedUnitID, Torque, TorqueUnitID) VALUES (?, ?, ?, ?, ?, ?, ?)",
            new object[] { nMotorID, nDriveID, bPeak ? 1 : 0, pPerformance.dSpeed, pPerformance.nSpeedUnitID, pPerformance.dTorque, pPerformance.nTorqueUnitID });
    }

    /// <summary>
    /// One row per motor and each of its drives, a motor without a drive once with sDrive "",
    /// ordered by manufacturer, family and product key. Values in basic units: motor values times
    /// their stored factor; with a drive, the rated and max torque are the drive's, converted from
    /// the drive's torque unit.
    /// </summary>
    public static MotorResult[] pFctGetMotorList(OleDbConnection pConnection)
    {
        MotorResult[] pList = new MotorResult[0];
        string sValues = "";
        for (int i = 0; i < psMotorDataColumns.Length; i++)
        {
            sValues += ", M." + psMotorDataColumns[i] + " * M." + psMotorDataColumns[i] + "Factor";
        }
        string sSql = "SELECT F.Label, MF.Name, M.ProductKey, M.MotorType" + sValues +
                      ", D.Name, D.RatedTorque, D.MaxTorque, D.TorqueUnitID, D.SupplyVoltage" +
                      " FROM ((Motors AS M INNER JOIN Manufacturers AS MF ON M.ManufacturerID = MF.ID)" +
                      " INNER JOIN MotorFamilies AS F ON M.FamilyID = F.ID)" +
                      " LEFT JOIN Drives AS D ON D.MotorID = M.ID" +
                      " ORDER BY MF.Name, F.Label, M.ProductKey, D.Name, D.SupplyVoltage";

        OleDbCommand pCommand = new OleDbCommand(sSql, pConnection);
        OleDbDataReader pReader = pCommand.ExecuteReader();
        while (pReader.Read())
        {
            MotorResult pMotor = new MotorResult();
            pMotor.sProductFamily = pReader.GetString(0);
            pMotor.sManufacturer = pReader.GetString(1);
            pMotor.sProductKey = pReader.GetString(2);
            pMotor.nMotorType = pReader.GetInt32(3);
            pMotor.dSpeed = pReader.GetDouble(4);
            pMotor.dRatedTorque = pReader.GetDouble(5);
            pMotor.dMaxTorque = pReader.GetDouble(6);
            pMotor.dInertia = pReader.GetDouble(7);
            pMotor.dKt = pReader.GetDouble(8);
            pMotor.dWeight = pReader.GetDouble(9);
            pMotor.dGearRatio = pReader.GetDouble(10);
            pMotor.dGearInertia = pReader.GetDouble(11);
            pMotor.sDrive = "";
            pMotor.dSupplyVoltage = 0;
            if (!pReader.IsDBNull(12))
            {
                double dFactor = ClassDBControl.dFctGetFactorToBasicUnit(ClassVSConst.gCUnitIDTorque, pReader.GetInt32(15));
                pMotor.sDrive = pReader.GetString(12);
                pMotor.dRatedTorque = pReader.GetDouble(13) * dFactor;
                pMotor.dMaxTorque = pReader.GetDouble(14) * dFactor;
                pMotor.dSupplyVoltage = pReader.GetDouble(16);
            }
            Array.Resize(ref pList, pList.Length + 1);
            pList[pList.Length - 1] = pMotor;
        }
        pReader.Close();
        pCommand.Dispose();
        return pList;
    }
}
