/*
 * Saves and restores one axis setup and the unit selections as INI-style text, with [Section]
 * headers and Name=value lines. Writers clear the shared static buffer sSessionFile, append
 * sections and entries through the SubWrite helpers, and then save the whole buffer to disk in one
 * call. Readers load the whole file into the same buffer and then pull out each value with the Get
 * helpers. Those helpers search the text for the section header and then for the entry. Every
 * DataType value is stored as one line of seven ';'-separated fields, built by the Assemble
 * functions and split back by the Process functions. All methods share sSessionFile, so each read
 * or write replaces the text that later lookups search.
 */
using System;
using System.Windows.Forms;

public class ClassSessionFile
{
    /// <summary>
    /// Neither the read nor the write methods here handle this type, so Axis.pMessages is left
    /// untouched by both.
    /// </summary>
    public struct Message
    {
        public int nMechNo;
        public string sMechTextID;
        public string sMsgID;
    }

    /// <summary>
    /// A value paired with a unit code. No Result field, in Axis or in MechData.pResult, is saved
    /// or loaded by the methods here, so after a read these fields keep whatever the caller's Axis
    /// already held.
    /// </summary>
    public struct Result
    {
        public double dData;
        public int nUnit;
    }
    /// <summary>
    /// Stored as one entry value: seven fields joined by ';' in declaration order, for example
    /// 2.5;3;1;1000;0;Stroke;mm. sText must contain no ';', because the parser cuts it at the first
    /// one and the rest lands in sUnitText. sUnitText may contain ';', since it takes everything
    /// left.
    /// </summary>
    public struct DataType
    {
        public double dData;
        public int nUnitID;
        public int nUnit;
        public double dFactor;
        public int nStatus;
        public string sText;
        public string sUnitText;
    }

    /// <summary>
    /// Each mechanism gets its own [MechNo_i] section. nDataNumber is written before the data lines
    /// and read back first to bound the loop, so pData needs at least nDataNumber elements before a
    /// file is read. pResult is not saved.
    /// </summary>
    public struct MechData
    {
        public int nIdentifier;
        public string sTextID;
        public string sManufacturer;
        public string sProductKey;
        public int nDataNumber;

        public DataType[] pData;

        public Result[] pResult;
    }

    /// <summary>
    /// Each field is written as its own entry under [MotionSegment_n]. n counts from 1, and that
    /// segment is stored at pMotionProfile[n-1].
    /// </summary>
    public struct MotionSegment
    {
        public DataType pInitialVelocity;
        public DataType pFinalVelocity;
        public DataType pAcceleration;
        public DataType pDuration;
        public DataType pDistance;
        public DataType pLoadApplied;
        public DataType pThrustApplied;
    }

    /// <summary>
    /// The methods here do not use this type. Motor values are saved through the motor identifier
    /// and string fields, sDrive, nMotorDataNumber and pMotorData of Axis.
    /// </summary>
    public struct MotorData
    {
        public int nIdentifier;
        public string sManufacturer;
        public string sProductFamily;
        public string sProductKey;
        public string sDrive;
        public int nDataNumber;

        public DataType[] pData;
    }

    /// <summary>
    /// bFctReadSessionFile fills an existing Axis in place through ref and indexes its arrays
    /// without creating them. pMechData, each pMechData[i].pData, pLoadData, pQuickSetupData,
    /// pMotionProfile and pMotorData must therefore exist and be at least as long as the counts
    /// stored in the file, or the read throws.
    /// </summary>
    public struct Axis
    {
        public int nMotorIdentifier;
        public string sMotorManufacturer;
        public string sMotorProductFamily;
        public string sMotorProductKey;
        public string sDrive;
        public int nMotorDataNumber;

        public DataType[] pMotorData;

        /// <summary>
        /// pMotorRequirements and pLoadResultData are not saved or loaded by this class.
        /// </summary>
        public Result[] pMotorRequirements;

        public int nNumberOfMechanisms;
        public MechData[] pMechData;

        public int nLoadIdentifier;
        public int nLoadDataNumber;
        public DataType[] pLoadData;

        public Result[] pLoadResultData;

        /// <summary>
        /// Saved under [MotionProfile]. nNumberOfMotionSegments bounds how many [MotionSegment_n]
        /// sections are written and how many are read back.
        /// </summary>
        public int nMotionMode;
        public bool bBrakeAppliedAtZeroSpeed;
        public int nNumberOfMotionSegments;
        public bool bJerkLimitationActive;
        public double dJerkLimitation;

        public MotionSegment[] pMotionProfile;

        public int nQuickSetupMode;
        /// <summary>
        /// Uses fixed slots: 0 velocity, 1 time, 2 distance, 3 accel time, 4 decel time, 5 dwell
        /// time. Both read and write index all six, so the array needs at least six elements.
        /// </summary>
        public DataType[] pQuickSetupData;

        /// <summary>
        /// The eight Result summaries below, like nMessages and pMessages, are neither written nor
        /// read by this class.
        /// </summary>
        public Result pMaxVelocity;
        public Result pMaxAccel;
        public Result pLoadWeight;
        public Result pLoadInertia;
        public Result pLoadTorque;
        public Result pRMSTorque;
        public Result pPeakTorque;
        public Result pVelocityAtPeakTorque;

        public int nMessages;
        public Message[] pMessages;
    }


    /// <summary>
    /// These strings are the on-disk keys: sections are written as [name] and entries as
    /// name=value. Renaming one makes existing files read back the default for that key.
    /// </summary>
    private const string sectionUnitSettings = "UnitSettings";
    private const string entrySelectedUnit = "SelUnit";
    private const string entryIndexLinearLengthEE = "LinearLengthEE";
    private const string entryIndexLinearLengthMetric = "LinearLengthM";
    private const string entryIndexLinearVelocityEE = "LinearVelEE";
    private const string entryIndexLinearVelocityMetric = "LinearVelM";
    private const string entryIndexLinearAccelEE = "LinearAccelEE";
    private const string entryIndexLinearAccelMetric = "LinearAccelM";
    private const string entryIndexTime = "Time";
    private const string entryIndexPitchLeadEE = "LeadPitchEE";
    private const string entryIndexPitchLeadMetric = "LeadPitchM";
    private const string entryIndexWeightEE = "WeightEE";
    private const string entryIndexWeightMetric = "WeightM";
    private const string entryIndexTorqueEE = "TorqueEE";
    private const string entryIndexTorqueMetric = "TorqueM";
    private const string entryIndexInertiaEE = "InertiaEE";
    private const string entryIndexInertiaMetric = "InertiaM";
    private const string entryIndexKtEE = "KtEE";
    private const string entryIndexKtMetric = "KtM";
    private const string entryIndexRotaryLength = "RotaryLength";
    private const string entryIndexRotaryVelocity = "RotaryVel";
    private const string entryRotaryAccel = "RotaryAccel";
    private const string sectionAxisData = "AxisData";
    private const string entryNumberOfMechanisms = "NumberOfMechanisms";
    /// <summary>
    /// Prefixes completed with an index counting from 0. Mechanism sections are MechNo_0, MechNo_1
    /// and so on, with data entries Data_0, Data_1 inside. Load entries are LData_0 upward.
    /// </summary>
    private const string sectionMechanism = "MechNo_";
    private const string entryMechID = "MechID";
    private const string entryMechName = "MechName";
    private const string entryMechManufacturer = "Manufacturer";
    private const string entryMechProductKey = "ProductKey";
    private const string entryMechDataNumber = "MechDataNo";
    private const string entryMechData = "Data_";
    private const string sectionLoad = "LoadData";
    private const string entryLoadID = "LoadID";
    private const string entryLoadDataNumber = "LoadDataNo";
    /// <summary>
    /// LData_0= contains Data_0= as text. A mechanism lookup still finds its own entry because the
    /// search starts at that mechanism's header, which is written before [LoadData], and stops at
    /// the first match.
    /// </summary>
    private const string entryLoadData = "LData_";
    private const string sectionQuickSetup = "QuickSetup";
    private const string entryQuickSetupMode = "QuickSetupMode";
    private const string entryQuickSetupVelocity = "Velocity";
    /// <summary>
    /// Same text as entryIndexTime. Each lookup starts after its own section header, and
    /// [UnitSettings] is written before [QuickSetup], so the first Time= found belongs to the
    /// section asked for.
    /// </summary>
    private const string entryQuickSetupTime = "Time";
    private const string entryQuickSetupDistance = "Distance";
    private const string entryQuickSetupAccelTime = "AccelTime";
    private const string entryQuickSetupDecelTime = "DecelTime";
    private const string entryQuickSetupDwellTime = "DwellTime";
    private const string sectionMotionProfile = "MotionProfile";
    private const string entryMotionMode = "MotionMode";
    private const string entryBrakeApplied = "BrakeApplied";
    private const string entryNumberOfSegments = "NumberOfSegments";
    private const string entryJerkLimitationActive = "JerkLimitationActive";
    private const string entryJerkLimitation = "JerkLimitation";
    /// <summary>
    /// Completed with the segment number counting from 1, unlike MechNo_, which counts from 0.
    /// </summary>
    private const string sectionMotionSegment = "MotionSegment_";
    private const string entryInitialVelocity = "InitVel";
    private const string entryFinalVelocity = "FinalVel";
    private const string entryAcceleration = "Accel";
    private const string entryDuration = "Duration";
    /// <summary>
    /// Same text as entryQuickSetupDistance. Segment lookups begin at a [MotionSegment_n] header,
    /// written after [QuickSetup], so they reach the segment's own Distance= first.
    /// </summary>
    private const string entryDistance = "Distance";
    private const string entryLoadApplied = "LoadApplied";
    private const string entryThrustApplied = "ThrustApplied";
    private const string sectionMotorData = "MotorData";
    private const string entryMotorSelection = "MotorSelected";
    private const string entryMotorIdentifier = "MotorID";
    private const string entryMotorManufacturer = "Manufacturer";
    private const string entryMotorProductFamily = "ProductFamily";
    private const string entryMotorProductKey = "ProductKey";
    private const string entryMotorDrive = "Drive";
    private const string entryMotorDataNumber = "DataNumber";
    /// <summary>
    /// Completed with a number from 1, so motor data lines are Data1, Data2 and so on, stored at
    /// pMotorData[0], pMotorData[1]. The text Data1= does not occur inside DataNumber=, so the
    /// count and the lines are not mixed up.
    /// </summary>
    private const string entryMotorData = "Data";
    private const string sectionMotorTechnologies = "MotorTechnologies";
    private const string entryMotorTechnologyACServoBrush = "ACServoBrush";
    private const string entryMotorTechnologyACServoBrushless = "ACServoBrushless";
    private const string entryMotorTechnologyDCServoBrush = "DCServoBrush";
    private const string entryMotorTechnologyDCServoBrushless = "DCServoBrushless";
    private const string entryMotorTechnologyStepper = "Stepper";
    private const string entryMotorTechnologyDirectDrive = "DirectDrive";
    private const string sectionManufacturers = "Manufacturers";
    private const string entryNumberOfManufacturers = "NumberOfManufacturers";
    private const string entryManufacturer = "Manufacturer_";
    private const string sectionMiscSettings = "MiscSettings";
    private const string entryUserLevel = "UserLevel";
    /// <summary>
    /// The entry named UserID carries the nDatabaseAccess value in both the ini read and the ini
    /// write.
    /// </summary>
    private const string entryDatabaseAccess = "UserID";

    /// <summary>
    /// Shared text buffer for every read and write here. Readers fill it from disk before any
    /// lookup; writers clear it, append to it and then save it. The session methods and the ini
    /// methods both use it, so each call replaces what the previous one left.
    /// </summary>
    public static string sSessionFile;

    /// <summary>
    /// Default ini file name. The read and write methods here take their file name as a parameter
    /// and do not use this field.
    /// </summary>
    public static string sIniFile = "PACMotion.ini";

    /// <summary>
    /// Returns false without touching pApp or sSessionFile when the file does not exist. Otherwise
    /// it loads the text and copies the unit settings into ClassDBControl.pUnitsSelectionTemp. It
    /// then fills pApp section by section and finally calls ClassVSCore.SubSwitchAxisToUnitClass. A
    /// value that fails to parse throws out of the method instead of producing false.
    /// </summary>
    public static bool bFctReadSessionFile(string sSessionFileName, ref Axis pApp)
    {
        string sReadFromFile;
        bool bResult = false;

        if(System.IO.File.Exists(sSessionFileName))
        {
	        // Set before parsing. The finally block is empty, so an exception from a malformed
	        // value leaves the method as that exception rather than as this result. pApp then
	        // keeps the fields set before the failure.
	        bResult = true;

	        try
	        {
                System.IO.StreamReader readFromFile = new System.IO.StreamReader(sSessionFileName);
                // The whole file must be in the buffer before any lookup below, because every
                // lookup searches sSessionFile.
                sSessionFile = readFromFile.ReadToEnd();
                readFromFile.Close();
                // Session units go to pUnitsSelectionTemp, and a missing index entry becomes -1.
                // bFctWriteSessionFile saves pUnitSelections rather than this copy.
                ClassDBControl.pUnitsSelectionTemp.nSelectedUnit = nFctGetSessionInt(sectionUnitSettings, entrySelectedUnit, ClassVSConst.gCUnitUSStandard);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEELinearLength = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearLengthEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMLinearLength = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearLengthMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEELinearVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearVelocityEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMLinearVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearVelocityMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEELinearAccel = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearAccelEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMLinearAccel = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearAccelMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexTime = nFctGetSessionInt(sectionUnitSettings, entryIndexTime, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEEPitchLead = nFctGetSessionInt(sectionUnitSettings, entryIndexPitchLeadEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMPitchLead = nFctGetSessionInt(sectionUnitSettings, entryIndexPitchLeadMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEEWeight = nFctGetSessionInt(sectionUnitSettings, entryIndexWeightEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMWeight = nFctGetSessionInt(sectionUnitSettings, entryIndexWeightMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEETorque = nFctGetSessionInt(sectionUnitSettings, entryIndexTorqueEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMTorque = nFctGetSessionInt(sectionUnitSettings, entryIndexTorqueMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEEInertia = nFctGetSessionInt(sectionUnitSettings, entryIndexInertiaEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMInertia = nFctGetSessionInt(sectionUnitSettings, entryIndexInertiaMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexEEKt = nFctGetSessionInt(sectionUnitSettings, entryIndexKtEE, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexMKt = nFctGetSessionInt(sectionUnitSettings, entryIndexKtMetric, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexRotaryLength = nFctGetSessionInt(sectionUnitSettings, entryIndexRotaryLength, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexRotaryVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexRotaryVelocity, -1);
		        ClassDBControl.pUnitsSelectionTemp.nIndexRotaryAccel = nFctGetSessionInt(sectionUnitSettings, entryRotaryAccel, -1);

		        // The stored count bounds the mechanism loop. A missing entry gives 0, so no
		        // mechanism data is read.
		        pApp.nNumberOfMechanisms = nFctGetSessionInt(sectionAxisData, entryNumberOfMechanisms, 0);

		        for(int i=0; i<pApp.nNumberOfMechanisms; i++)
		        {
			        // When missing, the name defaults to empty, the identifier to
			        // ClassVSConst.gCNoMechanism, and the manufacturer and product key to a single
			        // dash.
			        pApp.pMechData[i].sTextID = sFctGetSessionString(sectionMechanism + i.ToString(), entryMechName, "");
			        pApp.pMechData[i].nIdentifier = nFctGetSessionInt(sectionMechanism + i.ToString(), entryMechID, ClassVSConst.gCNoMechanism);
			        pApp.pMechData[i].sManufacturer = sFctGetSessionString(sectionMechanism + i.ToString(), entryMechManufacturer, "-");
			        pApp.pMechData[i].sProductKey = sFctGetSessionString(sectionMechanism + i.ToString(), entryMechProductKey, "-");
			        pApp.pMechData[i].nDataNumber = nFctGetSessionInt(sectionMechanism + i.ToString(), entryMechDataNumber, 0);
            
			        for(int j=0; j<pApp.pMechData[i].nDataNumber; j++)
			        {
				        // Passed by ref and consumed by the parser. sReadFromFile is reassigned
				        // before every use, so what the parser leaves in it is not used again.
				        sReadFromFile = sFctGetSessionString(sectionMechanism + i.ToString(), entryMechData + j.ToString(), "");
				        SubProcessMechDataString(ref pApp,i,j,ref sReadFromFile);
			        }
		        }

		        // When absent, the load identifier defaults to ClassVSConst.gCLoadNone and the
		        // load data count to 0, which skips the loop.
		        pApp.nLoadIdentifier = nFctGetSessionInt(sectionLoad, entryLoadID, ClassVSConst.gCLoadNone);
		        pApp.nLoadDataNumber = nFctGetSessionInt(sectionLoad, entryLoadDataNumber, 0);
		        for(int i=0; i<pApp.nLoadDataNumber; i++)
		        {
			        sReadFromFile = sFctGetSessionString(sectionLoad, entryLoadData + i.ToString(), "");
			        SubProcessDataString(ref pApp.pLoadData[i],ref sReadFromFile);
		        }

		        // The six quick setup lines go into fixed slots 0 to 5 of pQuickSetupData,
		        // matching the order bFctWriteSessionFile writes them.
		        pApp.nQuickSetupMode = nFctGetSessionInt(sectionQuickSetup, entryQuickSetupMode, ClassVSConst.gCQuickSetupModeTriangular);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupVelocity, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[0],ref sReadFromFile);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupTime, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[1],ref sReadFromFile);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupDistance, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[2],ref sReadFromFile);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupAccelTime, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[3],ref sReadFromFile);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupDecelTime, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[4],ref sReadFromFile);
		        sReadFromFile = sFctGetSessionString(sectionQuickSetup, entryQuickSetupDwellTime, "");
		        SubProcessDataString(ref pApp.pQuickSetupData[5],ref sReadFromFile);

		        pApp.nMotionMode = nFctGetSessionInt(sectionMotionProfile, entryMotionMode, ClassVSConst.gCMotionModeRotary);
		        pApp.bBrakeAppliedAtZeroSpeed = bFctGetSessionBoolean(sectionMotionProfile, entryBrakeApplied, false);
		        // When NumberOfSegments is absent, the count falls back to
		        // ClassVSConst.gCNumberOfMotionSegments rather than 0, so the segment loop still
		        // runs over that many section numbers.
		        pApp.nNumberOfMotionSegments = nFctGetSessionInt(sectionMotionProfile, entryNumberOfSegments, ClassVSConst.gCNumberOfMotionSegments);
		        pApp.bJerkLimitationActive = bFctGetSessionBoolean(sectionMotionProfile, entryJerkLimitationActive, false);
		        pApp.dJerkLimitation = 0.0;
		        pApp.dJerkLimitation = System.Convert.ToDouble(sFctGetSessionString(sectionMotionProfile, entryJerkLimitation, "0"));
		        // Segments are numbered from 1 in the file; segment i goes to pMotionProfile[i-1].
		        for(int i=1; i<=pApp.nNumberOfMotionSegments; i++)
		        {
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryInitialVelocity, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pInitialVelocity,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryFinalVelocity, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pFinalVelocity,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryAcceleration, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pAcceleration,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryDuration, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pDuration,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryDistance, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pDistance,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryLoadApplied, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pLoadApplied,ref sReadFromFile);
			        sReadFromFile = sFctGetSessionString(sectionMotionSegment + i.ToString(), entryThrustApplied, "");
			        SubProcessDataString(ref pApp.pMotionProfile[i-1].pThrustApplied,ref sReadFromFile);
		        }

		        // Motor fields default to ClassVSConst.gCMotorNone and empty strings when absent;
		        // the data count defaults to 0.
		        pApp.nMotorIdentifier = nFctGetSessionInt(sectionMotorData, entryMotorIdentifier, ClassVSConst.gCMotorNone);
		        pApp.sMotorManufacturer = sFctGetSessionString(sectionMotorData, entryMotorManufacturer, "");
		        pApp.sMotorProductFamily = sFctGetSessionString(sectionMotorData, entryMotorProductFamily, "");
		        pApp.sMotorProductKey = sFctGetSessionString(sectionMotorData, entryMotorProductKey, "");
		        pApp.sDrive = sFctGetSessionString(sectionMotorData, entryMotorDrive, "");
		        pApp.nMotorDataNumber = nFctGetSessionInt(sectionMotorData, entryMotorDataNumber, 0);
		        // Motor data entries are Data1 to DataN, stored at pMotorData[0] to
		        // pMotorData[N-1].
		        for(int i=1; i<=pApp.nMotorDataNumber; i++)
		        {
			        sReadFromFile = sFctGetSessionString(sectionMotorData, entryMotorData + i.ToString(), "");
			        SubProcessDataString(ref pApp.pMotorData[i-1],ref sReadFromFile);
		        }

		        // Runs after every field above is loaded, so it sees the complete axis. It is not
		        // reached when an earlier parse throws.
		        ClassVSCore.SubSwitchAxisToUnitClass(ref pApp);
	        }
	        finally
	        {
	        }
        }

        return bResult;
    }

    /// <summary>
    /// Reads the same unit settings keys as the session file, but into
    /// ClassDBControl.pUnitSelections, plus the user level and database access values from
    /// [MiscSettings]. When the file is missing it returns false and leaves both ref arguments and
    /// sSessionFile unchanged.
    /// </summary>
    public static bool bFctReadIniFile(string sIniFileName, ref int nUserLevel, ref int nDatabaseAccess)
    {
        bool bResult = false;

        if (System.IO.File.Exists(sIniFileName))
        {
            bResult = true;

            try
            {
                System.IO.StreamReader readFromFile = new System.IO.StreamReader(sIniFileName);
                // Replaces the shared buffer, so any session text loaded earlier is gone after
                // this call.
                sSessionFile = readFromFile.ReadToEnd();
                readFromFile.Close();
                ClassDBControl.pUnitSelections.nSelectedUnit = nFctGetSessionInt(sectionUnitSettings, entrySelectedUnit, ClassVSConst.gCUnitUSStandard);
                ClassDBControl.pUnitSelections.nIndexEELinearLength = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearLengthEE, -1);
                ClassDBControl.pUnitSelections.nIndexMLinearLength = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearLengthMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEELinearVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearVelocityEE, -1);
                ClassDBControl.pUnitSelections.nIndexMLinearVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearVelocityMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEELinearAccel = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearAccelEE, -1);
                ClassDBControl.pUnitSelections.nIndexMLinearAccel = nFctGetSessionInt(sectionUnitSettings, entryIndexLinearAccelMetric, -1);
                ClassDBControl.pUnitSelections.nIndexTime = nFctGetSessionInt(sectionUnitSettings, entryIndexTime, -1);
                ClassDBControl.pUnitSelections.nIndexEEPitchLead = nFctGetSessionInt(sectionUnitSettings, entryIndexPitchLeadEE, -1);
                ClassDBControl.pUnitSelections.nIndexMPitchLead = nFctGetSessionInt(sectionUnitSettings, entryIndexPitchLeadMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEEWeight = nFctGetSessionInt(sectionUnitSettings, entryIndexWeightEE, -1);
                ClassDBControl.pUnitSelections.nIndexMWeight = nFctGetSessionInt(sectionUnitSettings, entryIndexWeightMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEETorque = nFctGetSessionInt(sectionUnitSettings, entryIndexTorqueEE, -1);
                ClassDBControl.pUnitSelections.nIndexMTorque = nFctGetSessionInt(sectionUnitSettings, entryIndexTorqueMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEEInertia = nFctGetSessionInt(sectionUnitSettings, entryIndexInertiaEE, -1);
                ClassDBControl.pUnitSelections.nIndexMInertia = nFctGetSessionInt(sectionUnitSettings, entryIndexInertiaMetric, -1);
                ClassDBControl.pUnitSelections.nIndexEEKt = nFctGetSessionInt(sectionUnitSettings, entryIndexKtEE, -1);
                ClassDBControl.pUnitSelections.nIndexMKt = nFctGetSessionInt(sectionUnitSettings, entryIndexKtMetric, -1);
                ClassDBControl.pUnitSelections.nIndexRotaryLength = nFctGetSessionInt(sectionUnitSettings, entryIndexRotaryLength, -1);
                ClassDBControl.pUnitSelections.nIndexRotaryVelocity = nFctGetSessionInt(sectionUnitSettings, entryIndexRotaryVelocity, -1);
                ClassDBControl.pUnitSelections.nIndexRotaryAccel = nFctGetSessionInt(sectionUnitSettings, entryRotaryAccel, -1);

                // Both values default to 0 when their entry is absent.
                nUserLevel = nFctGetSessionInt(sectionMiscSettings, entryUserLevel, 0);
                nDatabaseAccess = nFctGetSessionInt(sectionMiscSettings, entryDatabaseAccess, 0);
            }
            finally
            {
            }
        }

        return bResult;
    }

    /// <summary>
    /// Builds the full text in sSessionFile in a fixed order: [UnitSettings], [AxisData], one
    /// [MechNo_i] per mechanism, [LoadData], [QuickSetup], [MotionProfile], one [MotionSegment_n]
    /// per segment, then [MotorData]. Returns false when creating or writing the file throws. An
    /// exception while building the text is not caught.
    /// </summary>
    public static bool bFctWriteSessionFile(string sSessionFileName, Axis pApp)
    {
        bool bResult = true;

        string sWriteToFile;
        // Clearing the buffer first also means the first SubWriteSection call adds no leading
        // blank lines.
        sSessionFile = "";

        SubWriteSection(sectionUnitSettings);
        // Unit indexes come from pUnitSelections, the same struct that bFctReadIniFile fills.
        SubWriteEntryInt(entrySelectedUnit, ClassDBControl.pUnitSelections.nSelectedUnit);
        SubWriteEntryInt(entryIndexLinearLengthEE, ClassDBControl.pUnitSelections.nIndexEELinearLength);
        SubWriteEntryInt(entryIndexLinearLengthMetric, ClassDBControl.pUnitSelections.nIndexMLinearLength);
        SubWriteEntryInt(entryIndexLinearVelocityEE, ClassDBControl.pUnitSelections.nIndexEELinearVelocity);
        SubWriteEntryInt(entryIndexLinearVelocityMetric, ClassDBControl.pUnitSelections.nIndexMLinearVelocity);
        SubWriteEntryInt(entryIndexLinearAccelEE, ClassDBControl.pUnitSelections.nIndexEELinearAccel);
        SubWriteEntryInt(entryIndexLinearAccelMetric, ClassDBControl.pUnitSelections.nIndexMLinearAccel);
        SubWriteEntryInt(entryIndexTime, ClassDBControl.pUnitSelections.nIndexTime);
        SubWriteEntryInt(entryIndexPitchLeadEE, ClassDBControl.pUnitSelections.nIndexEEPitchLead);
        SubWriteEntryInt(entryIndexPitchLeadMetric, ClassDBControl.pUnitSelections.nIndexMPitchLead);
        SubWriteEntryInt(entryIndexWeightEE, ClassDBControl.pUnitSelections.nIndexEEWeight);
        SubWriteEntryInt(entryIndexWeightMetric, ClassDBControl.pUnitSelections.nIndexMWeight);
        SubWriteEntryInt(entryIndexTorqueEE, ClassDBControl.pUnitSelections.nIndexEETorque);
        SubWriteEntryInt(entryIndexTorqueMetric, ClassDBControl.pUnitSelections.nIndexMTorque);
        SubWriteEntryInt(entryIndexInertiaEE, ClassDBControl.pUnitSelections.nIndexEEInertia);
        SubWriteEntryInt(entryIndexInertiaMetric, ClassDBControl.pUnitSelections.nIndexMInertia);
        SubWriteEntryInt(entryIndexKtEE, ClassDBControl.pUnitSelections.nIndexEEKt);
        SubWriteEntryInt(entryIndexKtMetric, ClassDBControl.pUnitSelections.nIndexMKt);
        SubWriteEntryInt(entryIndexRotaryLength, ClassDBControl.pUnitSelections.nIndexRotaryLength);
        SubWriteEntryInt(entryIndexRotaryVelocity, ClassDBControl.pUnitSelections.nIndexRotaryVelocity);
        SubWriteEntryInt(entryRotaryAccel, ClassDBControl.pUnitSelections.nIndexRotaryAccel);

        SubWriteSection(sectionAxisData);

        SubWriteEntryInt(entryNumberOfMechanisms, pApp.nNumberOfMechanisms);

        // Each count is written before its items, so the reader can read the count first and bound
        // its loop with it.
        for(int i=0; i<pApp.nNumberOfMechanisms; i++)
        {
            SubWriteSection(sectionMechanism + i.ToString());
            SubWriteEntryString(entryMechName, pApp.pMechData[i].sTextID);
            SubWriteEntryInt(entryMechID, pApp.pMechData[i].nIdentifier);
	        SubWriteEntryString(entryMechManufacturer, pApp.pMechData[i].sManufacturer);
            SubWriteEntryString(entryMechProductKey, pApp.pMechData[i].sProductKey);
            SubWriteEntryInt(entryMechDataNumber, pApp.pMechData[i].nDataNumber);
            for(int j=0; j<pApp.pMechData[i].nDataNumber; j++)
            {
                sWriteToFile = sFctAssembleMechDataString(pApp, i, j);
                SubWriteEntryString(entryMechData + j.ToString(), sWriteToFile);
            }
        }

        SubWriteSection(sectionLoad);
        SubWriteEntryInt(entryLoadID, pApp.nLoadIdentifier);
        SubWriteEntryInt(entryLoadDataNumber, pApp.nLoadDataNumber);
        for (int i = 0; i < pApp.nLoadDataNumber; i++)
        {
            sWriteToFile = sFctAssembleDataString(pApp.pLoadData[i]);
            SubWriteEntryString(entryLoadData + i.ToString(), sWriteToFile);
        }

        SubWriteSection(sectionQuickSetup);
        SubWriteEntryInt(entryQuickSetupMode, pApp.nQuickSetupMode);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[0]);
        SubWriteEntryString(entryQuickSetupVelocity, sWriteToFile);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[1]);
        SubWriteEntryString(entryQuickSetupTime, sWriteToFile);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[2]);
        SubWriteEntryString(entryQuickSetupDistance, sWriteToFile);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[3]);
        SubWriteEntryString(entryQuickSetupAccelTime, sWriteToFile);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[4]);
        SubWriteEntryString(entryQuickSetupDecelTime, sWriteToFile);
        sWriteToFile = sFctAssembleDataString(pApp.pQuickSetupData[5]);
        SubWriteEntryString(entryQuickSetupDwellTime, sWriteToFile);

        SubWriteSection(sectionMotionProfile);
        SubWriteEntryInt(entryMotionMode, pApp.nMotionMode);
        SubWriteEntryBoolean(entryBrakeApplied, pApp.bBrakeAppliedAtZeroSpeed);
        SubWriteEntryInt(entryNumberOfSegments, pApp.nNumberOfMotionSegments);
        SubWriteEntryBoolean(entryJerkLimitationActive, pApp.bJerkLimitationActive);
        SubWriteEntryString(entryJerkLimitation, pApp.dJerkLimitation.ToString());
        for(int i=1; i<=pApp.nNumberOfMotionSegments; i++)
        {
            SubWriteSection(sectionMotionSegment + i.ToString());
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pInitialVelocity);
            SubWriteEntryString(entryInitialVelocity, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pFinalVelocity);
            SubWriteEntryString(entryFinalVelocity, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pAcceleration);
            SubWriteEntryString(entryAcceleration, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pDuration);
            SubWriteEntryString(entryDuration, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pDistance);
            SubWriteEntryString(entryDistance, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pLoadApplied);
            SubWriteEntryString(entryLoadApplied, sWriteToFile);
            sWriteToFile = sFctAssembleDataString(pApp.pMotionProfile[i-1].pThrustApplied);
            SubWriteEntryString(entryThrustApplied, sWriteToFile);
        }

        SubWriteSection(sectionMotorData);
        SubWriteEntryInt(entryMotorIdentifier, pApp.nMotorIdentifier);
        SubWriteEntryString(entryMotorManufacturer, pApp.sMotorManufacturer);
        SubWriteEntryString(entryMotorProductFamily, pApp.sMotorProductFamily);
        SubWriteEntryString(entryMotorProductKey, pApp.sMotorProductKey);
        SubWriteEntryString(entryMotorDrive, pApp.sDrive);
        SubWriteEntryInt(entryMotorDataNumber, pApp.nMotorDataNumber);
        for(int i=1; i<=pApp.nMotorDataNumber; i++)
            SubWriteEntryString(entryMotorData + i.ToString(), sFctAssembleDataString(pApp.pMotorData[i-1]));

        // Only opening and writing the file are guarded. StreamWriter creates the file or
        // overwrites an existing one.
        try
	    {
            System.IO.StreamWriter writeToFile = new System.IO.StreamWriter(sSessionFileName);
            // WriteLine adds one line break after the last entry, so the saved file ends with a
            // newline.
            writeToFile.WriteLine(sSessionFile);
            writeToFile.Close();
        }
        catch
        {
            bResult = false;
        }
        return bResult;
    }

    /// <summary>
    /// Writes [UnitSettings] from pUnitSelections and [MiscSettings] with the two values given,
    /// replacing both sSessionFile and the file's contents. Returns false when creating or writing
    /// the file throws.
    /// </summary>
    public static bool bFctWriteIniFile(string sIniFileName, int nUserLevel, int nDatabaseAccess)
    {
        bool bResult = true;

        sSessionFile = "";

        SubWriteSection(sectionUnitSettings);
        SubWriteEntryInt(entrySelectedUnit, ClassDBControl.pUnitSelections.nSelectedUnit);
        SubWriteEntryInt(entryIndexLinearLengthEE, ClassDBControl.pUnitSelections.nIndexEELinearLength);
        SubWriteEntryInt(entryIndexLinearLengthMetric, ClassDBControl.pUnitSelections.nIndexMLinearLength);
        SubWriteEntryInt(entryIndexLinearVelocityEE, ClassDBControl.pUnitSelections.nIndexEELinearVelocity);
        SubWriteEntryInt(entryIndexLinearVelocityMetric, ClassDBControl.pUnitSelections.nIndexMLinearVelocity);
        SubWriteEntryInt(entryIndexLinearAccelEE, ClassDBControl.pUnitSelections.nIndexEELinearAccel);
        SubWriteEntryInt(entryIndexLinearAccelMetric, ClassDBControl.pUnitSelections.nIndexMLinearAccel);
        SubWriteEntryInt(entryIndexTime, ClassDBControl.pUnitSelections.nIndexTime);
        SubWriteEntryInt(entryIndexPitchLeadEE, ClassDBControl.pUnitSelections.nIndexEEPitchLead);
        SubWriteEntryInt(entryIndexPitchLeadMetric, ClassDBControl.pUnitSelections.nIndexMPitchLead);
        SubWriteEntryInt(entryIndexWeightEE, ClassDBControl.pUnitSelections.nIndexEEWeight);
        SubWriteEntryInt(entryIndexWeightMetric, ClassDBControl.pUnitSelections.nIndexMWeight);
        SubWriteEntryInt(entryIndexTorqueEE, ClassDBControl.pUnitSelections.nIndexEETorque);
        SubWriteEntryInt(entryIndexTorqueMetric, ClassDBControl.pUnitSelections.nIndexMTorque);
        SubWriteEntryInt(entryIndexInertiaEE, ClassDBControl.pUnitSelections.nIndexEEInertia);
        SubWriteEntryInt(entryIndexInertiaMetric, ClassDBControl.pUnitSelections.nIndexMInertia);
        SubWriteEntryInt(entryIndexKtEE, ClassDBControl.pUnitSelections.nIndexEEKt);
        SubWriteEntryInt(entryIndexKtMetric, ClassDBControl.pUnitSelections.nIndexMKt);
        SubWriteEntryInt(entryIndexRotaryLength, ClassDBControl.pUnitSelections.nIndexRotaryLength);
        SubWriteEntryInt(entryIndexRotaryVelocity, ClassDBControl.pUnitSelections.nIndexRotaryVelocity);
        SubWriteEntryInt(entryRotaryAccel, ClassDBControl.pUnitSelections.nIndexRotaryAccel);

        SubWriteSection(sectionMiscSettings);
        SubWriteEntryInt(entryUserLevel, nUserLevel);
        SubWriteEntryInt(entryDatabaseAccess, nDatabaseAccess);

        try
        {
            System.IO.StreamWriter writeToFile = new System.IO.StreamWriter(sIniFileName);
            writeToFile.WriteLine(sSessionFile);
            writeToFile.Close();
        }
        catch
        {
            bResult = false;
        }
        return bResult;
    }


    /// <summary>
    /// Uses the same search as the other Get helpers, then compares the first four characters after
    /// Name= with True. bool.ToString writes True or False: True gives true, and False, cut to
    /// Fals, gives false. Any other text also gives false. The default is returned only when the
    /// section or the entry is not found.
    /// </summary>
    private static bool bFctGetSessionBoolean(string sSection, string sEntry, bool bDefault)
    {
        int nIndex = 0;
        string sPart = null;
        bool bReturn = bDefault;

        sPart = sSessionFile;
        sSection = "[" + sSection + "]";
        sEntry = sEntry + "=";

        nIndex = sPart.IndexOf(sSection) + 1;
        if (nIndex > 0)
        {
            // This drops everything up to and including the header and the newline that follows
            // it. For example, "[LoadData]" is 10 characters, so 10 plus the newline's length are
            // skipped from its start. The entry search then runs to the end of the file, not just
            // to the end of this section.
            sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sSection.Length + Environment.NewLine.Length));
            nIndex = sPart.IndexOf(sEntry) + 1;
            if (nIndex > 0)
            {
                sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sEntry.Length));
                if (sPart.Substring(0, 4) == "True")
                    bReturn = true;
                else
                    bReturn = false;
            }
        }

        return bReturn;
    }

    /// <summary>
    /// Returns nDefault when the section header, or the entry after it, is not found. Otherwise it
    /// returns the number that starts right after Name=.
    /// </summary>
    private static int nFctGetSessionInt(string sSection, string sEntry, int nDefault)
    {
        int nIndex = 0;
        string sPart = null;
        int nReturn = nDefault;

        sPart = sSessionFile;
        sSection = "[" + sSection + "]";
        sEntry = sEntry + "=";

        nIndex = sPart.IndexOf(sSection) + 1;
        if (nIndex > 0)
        {
            sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sSection.Length + Environment.NewLine.Length));
            nIndex = sPart.IndexOf(sEntry) + 1;
            if (nIndex > 0)
            {
                sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sEntry.Length));
                // SimulateVal.Val receives everything from the value to the end of the file, not
                // just the value's own line, and its result is cast to int.
                nReturn = (int)SimulateVal.Val(sPart);
            }
        }
        return nReturn;
    }

    /// <summary>
    /// Same search as nFctGetSessionInt, but the result is cast to long.
    /// </summary>
    private static long lFctGetSessionLong(string sSection, string sEntry, long lDefault)
    {
        int nIndex = 0;
        string sPart = null;
        long lReturn = lDefault;

        sPart = sSessionFile;
        sSection = "[" + sSection + "]";
        sEntry = sEntry + "=";

        nIndex = sPart.IndexOf(sSection) + 1;
        if (nIndex > 0)
        {
            sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sSection.Length + Environment.NewLine.Length));
            nIndex = sPart.IndexOf(sEntry) + 1;
            if (nIndex > 0)
            {
                sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sEntry.Length));
                lReturn = (long)SimulateVal.Val(sPart);
            }
        }
        return lReturn;
    }

    /// <summary>
    /// Finds the entry the same way and returns the text after Name= up to the next line break, or
    /// to the end of the buffer when no line break follows. Returns sDefault when the header or the
    /// entry is not found. An entry that is present but empty gives an empty string.
    /// </summary>
    private static String sFctGetSessionString(string sSection, string sEntry, string sDefault)
    {
        string sReturn = sDefault;
        string sPart = sSessionFile;

        sSection = "[" + sSection + "]";
        sEntry = sEntry + "=";

        int nIndex = sPart.IndexOf(sSection) + 1;
        if (nIndex > 0)
        {
            sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sSection.Length + Environment.NewLine.Length));
            nIndex = sPart.IndexOf(sEntry) + 1;
            if (nIndex > 0)
            {
                sPart = SimulateRight.Right(sPart, sPart.Length - (nIndex - 1) - (sEntry.Length));
                // Example: if the rest of the text is Arm, a NewLine, then MechID=3, IndexOf finds
                // the break at 3, nIndex becomes 4, and Substring(0, 3) returns Arm.
                nIndex = sPart.IndexOf(Environment.NewLine) + 1;
                if(nIndex == 0)
                    sReturn = sPart;
                else
                    sReturn = sPart.Substring(0, nIndex-1);
            }
        }
        return sReturn;
    }



    /// <summary>
    /// Separates sections with one blank line: two line breaks, then the bracketed header. The next
    /// entry starts on the line right after the header, which is the layout the Get helpers expect
    /// when they skip the header plus one NewLine.
    /// </summary>
    private static void SubWriteSection(string sSection)
    {
        if (sSessionFile.Length > 0)
        {
            sSessionFile = sSessionFile + Environment.NewLine + Environment.NewLine;
        }
        sSessionFile = sSessionFile + "[" + sSection + "]";
    }


    /// <summary>
    /// Each entry writer starts a new line unless the buffer is empty, then appends Name=value. The
    /// value comes from ToString, so booleans appear as True or False.
    /// </summary>
    private static void SubWriteEntryBoolean(string sEntry, bool bValue)
    {
        if (sSessionFile.Length > 0)
        {
            sSessionFile = sSessionFile + Environment.NewLine;
        }
        sSessionFile = sSessionFile + sEntry + "=" + bValue.ToString();
    }

    private static void SubWriteEntryInt(string sEntry, int nValue)
    {
        if (sSessionFile.Length > 0)
        {
            sSessionFile = sSessionFile + Environment.NewLine;
        }
        sSessionFile = sSessionFile + sEntry + "=" + nValue.ToString();
    }

    private static void SubWriteEntryLong(string sEntry, long lValue)
    {
        if (sSessionFile.Length > 0)
        {
            sSessionFile = sSessionFile + Environment.NewLine;
        }
        sSessionFile = sSessionFile + sEntry + "=" + lValue.ToString();
    }

    private static void SubWriteEntryString(string sEntry, string sString)
    {
        if (sSessionFile.Length > 0)
        {
            sSessionFile = sSessionFile + Environment.NewLine;
        }
        sSessionFile = sSessionFile + sEntry + "=" + sString;
    }






    /// <summary>
    /// Builds the same seven-field line as sFctAssembleDataString, taking the DataType from
    /// pApp.pMechData[nMechNo].pData[nDataNo].
    /// </summary>
    private static string sFctAssembleMechDataString(Axis pApp, int nMechNo, int nDataNo)
    {
        string sData = "";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].dData.ToString() + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].nUnitID.ToString() + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].nUnit.ToString() + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].dFactor.ToString() + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].nStatus.ToString() + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].sText + ";";
        sData = sData + pApp.pMechData[nMechNo].pData[nDataNo].sUnitText;
        return sData;
    }

    /// <summary>
    /// Joins the seven fields with ';', giving six separators and no trailing one. Numbers use
    /// their default ToString under the current culture; sText and sUnitText are inserted as they
    /// are.
    /// </summary>
    private static string sFctAssembleDataString(DataType pData)
    {
        string sData = "";
        sData = sData + pData.dData.ToString() + ";";
        sData = sData + pData.nUnitID.ToString() + ";";
        sData = sData + pData.nUnit.ToString() + ";";
        sData = sData + pData.dFactor.ToString() + ";";
        sData = sData + pData.nStatus.ToString() + ";";
        sData = sData + pData.sText + ";";
        sData = sData + pData.sUnitText;
        return sData;
    }

    /// <summary>
    /// Parses one seven-field line into pApp.pMechData[nMechNo].pData[nDataNo]. Each step takes the
    /// text before the first ';', converts it, and then drops that text and its ';' from sData. The
    /// fields must therefore arrive in the order sFctAssembleMechDataString writes them.
    /// </summary>
    private static void SubProcessMechDataString(ref Axis pApp, int nMechNo, int nDataNo, ref string sData)
    {
        int nIndex;
        string sWork = null;

        // Fields are reset first. If a conversion below throws, the fields already parsed keep
        // their new values and the rest stay zero or empty.
        pApp.pMechData[nMechNo].pData[nDataNo].dData = 0.0;
        pApp.pMechData[nMechNo].pData[nDataNo].nUnitID = 0;
        pApp.pMechData[nMechNo].pData[nDataNo].nUnit = 0;
        pApp.pMechData[nMechNo].pData[nDataNo].dFactor = 0.0;
        pApp.pMechData[nMechNo].pData[nDataNo].nStatus = 0;
        pApp.pMechData[nMechNo].pData[nDataNo].sText = "";
        pApp.pMechData[nMechNo].pData[nDataNo].sUnitText = "";

        // An empty string or one with no ";" gives nIndex 0, and Substring(0, -1) then throws.
        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].dData = System.Convert.ToDouble(sWork);
        // Worked case: 2.5;3;1;1000;0;Stroke;mm has length 24. IndexOf finds ';' at 3, so sWork is
        // 2.5. Right keeps 24 - 3 - 1 = 20 characters, 3;1;1000;0;Stroke;mm, ready for nUnitID.
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].nUnitID = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].nUnit = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].dFactor = System.Convert.ToDouble(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].nStatus = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        // sText ends at the next ';', so a ';' inside the text would split it and push the
        // remainder into sUnitText.
        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pApp.pMechData[nMechNo].pData[nDataNo].sText = sWork;
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        // Whatever remains after six cuts becomes sUnitText; in the worked case that is mm.
        pApp.pMechData[nMechNo].pData[nDataNo].sUnitText = sData;
    }

    /// <summary>
    /// Same parsing as SubProcessMechDataString, but into a single DataType passed by ref. This
    /// lets callers target load, quick setup, segment or motor slots.
    /// </summary>
    private static void SubProcessDataString(ref DataType pData, ref string sData)
    {
        int nIndex;
        string sWork = null;

        pData.dData = 0.0;
        pData.nUnitID = 0;
        pData.nUnit = 0;
        pData.dFactor = 0.0;
        pData.nStatus = 0;
        pData.sText = "";
        pData.sUnitText = "";

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.dData = System.Convert.ToDouble(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.nUnitID = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.nUnit = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.dFactor = System.Convert.ToDouble(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.nStatus = System.Convert.ToInt32(sWork);
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        nIndex = sData.IndexOf(";") + 1;
        sWork = sData.Substring(0, nIndex-1);
        pData.sText = sWork;
        sData = SimulateRight.Right(sData, sData.Length - sWork.Length - 1);

        // sData is ref, so the caller's string ends up holding only this last field.
        pData.sUnitText = sData;
    }

}
