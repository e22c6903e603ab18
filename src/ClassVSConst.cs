/// <summary>
/// Declares named compile-time constants and nothing else: category codes for mechanisms, motors,
/// loads and products, sizes of fixed data arrays, and zero-based slot indexes into per-mechanism
/// parameter arrays, load arrays, move segments, quick-setup data and result arrays. The class has
/// no fields, methods or state. Each group of index constants only has meaning together with the
/// array it describes, so a slot must stay paired with its group's count where one exists. C# const
/// values are copied into every referencing assembly when that assembly is compiled, so changing
/// any value here takes effect elsewhere only after those callers are rebuilt.
/// </summary>
public class ClassVSConst
{
    /// <summary>
    /// Shares the value -1 with gCNoMechanism, gCMotorNone, gCLoadNone and gCUnitIDNone, so a
    /// comparison against any one of these names also matches the others.
    /// </summary>
    public const int vbNegative = -1;
    public const double vbVirtualZero = 25E-6;
    /// <summary>
    /// Agrees with Math.PI to 14 decimal places; Math.PI carries more digits, so results computed
    /// with this value can differ from Math.PI-based results in the last digits.
    /// </summary>
    public const double vbPI = 3.14159265358979;
    /// <summary>
    /// Equals standard gravity scaled by 1000 and rounded to one decimal: 9.80665 × 1000 = 9806.65,
    /// which rounds to 9806.7.
    /// </summary>
    public const double vbGravity = 9806.7;
    /// <summary>
    /// Despite the name, this holds an HTML line-break tag rather than carriage-return and
    /// line-feed characters, so text joined with it breaks lines only where it is rendered as HTML.
    /// </summary>
    public const string vbCrLf = "<br />";
    public const int gCNumberOfManufacturers = 48;
    public const int gCNumberOfMechanisms = 7;
    public const int gCNumberOfMotionSegments = 20;
    /// <summary>
    /// Matches the motor data slots gCMotorDataVelocity through gCMotorDataGearInertia, indexes 0
    /// to 7, which makes eight entries.
    /// </summary>
    public const int gCNumberOfMotorData = 8;
    /// <summary>
    /// Matches the motor request slots 0 to 5, from gCMotorReqVelocity to
    /// gCMotorReqVelocityAtPeakTorque.
    /// </summary>
    public const int gCNumberOfMotorReqData = 6;
    /// <summary>
    /// Equal to gCTTParameters, the largest parameter count declared below, so an array of this
    /// length can hold the slots of any one mechanism group.
    /// </summary>
    public const int gCNumberOfMechData = 19;
    /// <summary>
    /// The highest load slot index is gCLDHollowCylWeight at 4, so five entries cover every load
    /// shape.
    /// </summary>
    public const int gCNumberOfLoadData = 5;
    /// <summary>
    /// Matches the result slots gCResultInputSpeed through gCResultOutputPeakTorque, indexes 0 to
    /// 6.
    /// </summary>
    public const int gCNumberOfResultData = 7;
    /// <summary>
    /// Matches the quick-setup slots 0 to 5, and also the trapezoidal slots, which use the same
    /// order.
    /// </summary>
    public const int gCNumberOfQuickSetupData = 6;

    // Constants to improve readablity when saving/retrieving to/from
    // Result file buffer
    public const int gCMotionSegmentLength = 7;
    /// <summary>
    /// Segment length 7 matches the move-group slots 0 to 6. The net length of 5 covers only slots
    /// 0 to 4 and stops before gCMGLoadApplied and gCMGThrustApplied.
    /// </summary>
    public const int gCMotionSegmentLengthNet = 5;
    /// <summary>
    /// Written as the literal 140 rather than an expression, so it stays 140 if either
    /// gCNumberOfMotionSegments or gCMotionSegmentLength is changed, and must then be updated by
    /// hand.
    /// </summary>
    public const int gCNumberOfVelProfileData = 140; // gCNumberOfMotionSegments * gCMotionSegmentLength
    //
    // Jerk resolution 
    public const int gCJerkResolution = 2;
    public const double gCJerkDefault = 100.0;
    //
    // Performance Data
    public const int gCMaxPerformancePoints = 100;
    //
    // Density Factor
    public const double gCDensityFactor = 9.81E-6;
    //
    // Constants used to dynamically calculate the maximum factor amounts for the motor/mech inertia 
    // factor, and the mech torque factor between the chart's drag range.
    public const double gCMinTorqueFactor = 1.0;
    /// <summary>
    /// Together with gCMinTorqueFactor, this bounds the torque factor between 1.0 and 20.0, a span
    /// of 19.
    /// </summary>
    public const double gCMaxTorqueFactor = 20.0;
    public const double gCMinInertiaFactor = 0.01;
    /// <summary>
    /// There are two alternative upper bounds for the inertia factor, 6.0 and 10.0. Both share the
    /// single lower bound of 0.01.
    /// </summary>
    public const double gCMaxInertiaFactor1 = 6.0;
    public const double gCMaxInertiaFactor2 = 10.0;
    //
    // Constants used to calculate the warning status for travel range and terminal velocity
    public const double gCTravelRangeWarning = 95.0;
    /// <summary>
    /// The travel range warning level of 95.0 sits below this terminal velocity level of 98.0.
    /// </summary>
    public const double gCTerminalVelocityWarning = 98.0;
    //
    // Constatns used to calculate the weighted factor
    public const double gCWeightFactorContTorque = 98.0;
    /// <summary>
    /// The three weights total 98 + 0 + 2 = 100. With 0.0 here, peak torque adds nothing to any sum
    /// that multiplies it by this weight.
    /// </summary>
    public const double gCWeightFactorPeakTorque = 0.0;
    public const double gCWeightFactorInertia = 2.0;

    // Global constants ( used for calculation )
    // ( expects a mechanism value which is less than 0 if there is
    //	 no mechanicsm.
    public const int gCNoMechanism = -1;

    // Public constants
    // MECHANISM //
    public const int gCBeltPulley = 99;
    /// <summary>
    /// Mechanism codes run 1 to 9, with belt pulley set apart at 99. They never overlap motor codes
    /// (10–18), load codes (20–24), product IDs (30, 40, 41) or the 50–75 codes, so one int can
    /// tell these categories apart.
    /// </summary>
    public const int gCConveyor = 1;
    public const int gCCoupling = 2;
    public const int gCDisk = 3;
    public const int gCGearbox = 4;
    public const int gCLeadscrew = 5;
    public const int gCRackPinion = 6;
    public const int gCRotaryTable = 7;
    public const int gCEncoder = 8;
    public const int gCNipRoll = 9;

    /// <summary>
    /// Counts the nine motor codes gCMotorGeneric (10) through gCMotorACServoAsyn (18); gCMotorNone
    /// is not among them.
    /// </summary>
    public const int gCNumberOfMotorTypes = 9;
    // Motor Type
    public const int gCMotorNone = -1;
    public const int gCMotorGeneric = 10;
    public const int gCMotorACServoSyn = 11;
    public const int gCMotorDCServoAsyn = 12;
    public const int gCMotorDCServoSyn = 13;
    public const int gCMotorPancake = 14;
    public const int gCMotorStepper = 15;
    public const int gCMotorSpindle = 16;
    public const int gCMotorLinearActuator = 17;
    public const int gCMotorACServoAsyn = 18;

    // Load Type
    public const int gCLoadNone = -1;
    /// <summary>
    /// Load shape codes run 20 to 24 without gaps; gCLoadNone (-1) sits outside that run.
    /// </summary>
    public const int gCLoadWeightOnly = 20;
    public const int gCLoadSolidCylinder = 21;
    public const int gCLoadHollowCylinder = 22;
    public const int gCLoadSolidRectangular = 23;
    public const int gCLoadEnterInertia = 24;

    // ProductID
    public const int gCMotionProfile = 30;
    /// <summary>
    /// Product IDs 30, 40 and 41 lie between the load codes and the 50–75 codes, so they clash with
    /// no other category.
    /// </summary>
    public const int gCQuickSetup = 40;
    public const int gCDrive = 41;

    // This translates from the data base constants to the Vs constants
    public const int gCBeltPulley_1 = 50;
    /// <summary>
    /// These codes run 50 to 59. Their names echo those of the 1–9 mechanism codes, but the values
    /// differ, for example gCConveyor is 1 and gCConveyor_1 is 51, so the two sets cannot be
    /// compared directly.
    /// </summary>
    public const int gCConveyor_1 = 51;
    public const int gCDisk_1 = 52;
    public const int gCLeadscrew_1 = 53;
    public const int gCRackPinion_1 = 54;
    public const int gCRotaryTable_1 = 55;
    public const int gCNipRoll_1 = 56;
    public const int gCCenterDrivenWinder_1 = 57;
    public const int gCSurfaceDrivenWinder_1 = 58;
    public const int gCHoist_1 = 59;

    public const int gCRackPinion_2 = 60;
    /// <summary>
    /// The winders and hoist appear twice under different values: 61, 62 and 63 here, and 57, 58
    /// and 59 as the _1 forms. Code must compare against the set whose numbering it holds.
    /// </summary>
    public const int gCCenterDrivenWinder = 61;
    public const int gCSurfaceDrivenWinder = 62;
    public const int gCHoist = 63;
    public const int gCCoupling_1 = 64;
    public const int gCGenericMechanism = 65;
    public const int gCRightAngleGearbox = 66;
    public const int gCTurnTable = 67;
    public const int gCGears = 68;
    public const int gCServoReducer = 69;
    public const int gCRightAngleServoReducer = 70;
    public const int gCLinearActuator = 71;
    public const int gCChainSprocket = 72;
    public const int gCBrake = 73;
    public const int gCFESTOActuator = 74;
    public const int gCDiskWithPart = 75;

    // Motor Parameter Constants 
    public const int gCParamEssential = 0;
    public const int gCParamNegligible = 1;
    public const int gCParamAlternate = 2;
    public const int gCParamMultiAxes = 3;

    // Calculation Result Constants 
    public const int gCResultInputSpeed = 0;
    public const int gCResultReflInertia = 1;
    public const int gCResultConstTorque = 2;
    public const int gCResultPeakTorque = 3;
    public const int gCResultMechInertia = 4;
    public const int gCResultOutputRMSTorque = 5;
    public const int gCResultOutputPeakTorque = 6;

    // Motor Request Array
    public const int gCMotorReqVelocity = 0;
    public const int gCMotorReqInertia = 1;
    public const int gCMotorReqConstantTorque = 2;
    public const int gCMotorReqRMSTorque = 3;
    public const int gCMotorReqPeakTorque = 4;
    public const int gCMotorReqVelocityAtPeakTorque = 5;

    // Motor Data Array
    public const int gCMotorDataVelocity = 0;
    public const int gCMotorDataNominalTorque = 1;
    public const int gCMotorDataPeakTorque = 2;
    public const int gCMotorDataInertia = 3;
    public const int gCMotorDataKt = 4;
    public const int gCMotorDataWeight = 5;
    public const int gCMotorDataGearRatio = 6;
    public const int gCMotorDataGearInertia = 7;

    // Comparison Between Motor and Mech/Load Data
    public const int gCCmpMotorAllData = 0;
    public const int gCCmpMotorWithoutInertia = 1;
    public const int gCCmpMotorSpeed = 2;
    public const int gCCmpMotorTorque = 3;
    public const int gCCmpMotorMaxTorque = 4;
    public const int gCCmpMotorInertia = 5;

    // Belt Pulley Parameters
    public const int gCBPParameters = 12;
    /// <summary>
    /// Twelve slots, 0 to 11, which matches gCBPParameters, so an array of that length holds every
    /// belt pulley value.
    /// </summary>
    public const int gCBPMotorPulleyDiameter = 0;
    public const int gCBPMotorPulleyWeight = 1;
    public const int gCBPMotorPulleyThickness = 2;
    public const int gCBPMotorPulleyDensity = 3;
    public const int gCBPLoadPulleyNumber = 4;
    public const int gCBPLoadPulleyDiameter = 5;
    public const int gCBPLoadPulleyWeight = 6;
    public const int gCBPLoadPulleyThickness = 7;
    public const int gCBPLoadPulleyDensity = 8;
    public const int gCBPBeltWeight = 9;
    public const int gCBPEfficiency = 10;
    public const int gCBPFrictionTorque = 11;

    // Brake Parameters
    public const int gCBRParameters = 6;
    /// <summary>
    /// The brake layout of six slots has the same field order as the coupling group, so index n
    /// names the same quantity in both.
    /// </summary>
    public const int gCBRInertia = 0;
    public const int gCBROuterDiameter = 1;
    public const int gCBRInnerDiameter = 2;
    public const int gCBRLength = 3;
    public const int gCBRWeight = 4;
    public const int gCBRDensity = 5;

    // Chain and Sprocket Parameters
    public const int gCCSParameters = 12;
    public const int gCCSInputSprocketDiameter = 0;
    public const int gCCSInputSprocketThickness = 1;
    public const int gCCSInputSprocketDensity = 2;
    public const int gCCSInputSprocketNumberOfTeeth = 3;
    public const int gCCSOutputSprocketDiameter = 4;
    public const int gCCSOutputSprocketThickness = 5;
    public const int gCCSOutputSprocketDensity = 6;
    public const int gCCSOutputSprocketNumberOfTeeth = 7;
    public const int gCCSChainWeight = 8;
    public const int gCCSCoefficientOfFriction = 9;
    public const int gCCSEfficiency = 10;
    public const int gCCSFrictionTorque = 11;

    // Conveyor Parameters
    public const int gCCVParameters = 11;
    /// <summary>
    /// The conveyor omits the thickness and density slots the belt pulley has. As a result,
    /// same-named fields can shift: load pulley diameter is slot 3 here but slot 5 in the belt
    /// pulley group, while motor pulley weight is 1 in both.
    /// </summary>
    public const int gCCVMotorPulleyDiameter = 0;
    public const int gCCVMotorPulleyWeight = 1;
    public const int gCCVLoadPulleyNumber = 2;
    public const int gCCVLoadPulleyDiameter = 3;
    public const int gCCVLoadPulleyWeight = 4;
    public const int gCCVBeltWeight = 5;
    public const int gCCVCoefficient = 6;
    public const int gCCVEfficiency = 7;
    public const int gCCVPushPullForces = 8;
    public const int gCCVAngle = 9;
    public const int gCCVCouplingInertia = 10;

    // Coupling Parameters
    public const int gCCOParameters = 6;
    public const int gCCOInertia = 0;
    public const int gCCOOuterDiameter = 1;
    public const int gCCOInnerDiameter = 2;
    public const int gCCOLength = 3;
    public const int gCCOWeight = 4;
    public const int gCCODensity = 5;

    // Disk Parameters
    public const int gCDKParameters = 5;
    /// <summary>
    /// There are five disk slots, 0 to 4.
    /// </summary>
    public const int gCDKInertia = 0;
    public const int gCDKDiameter = 1;
    public const int gCDKLength = 2;
    public const int gCDKWeight = 3;
    public const int gCDKDensity = 4;

    // Disk With Part Parameters
    public const int gCDPParameters = 8;
    /// <summary>
    /// Slots 0 to 4 repeat the disk layout, and the part fields are appended at 5 to 7. A disk
    /// index therefore reads the same quantity from a disk-with-part array.
    /// </summary>
    public const int gCDPInertia = 0;
    public const int gCDPDiameter = 1;
    public const int gCDPLength = 2;
    public const int gCDPWeight = 3;
    public const int gCDPDensity = 4;
    public const int gCDPPartWeight = 5;
    public const int gCDPPartRadius = 6;
    public const int gCDPPartInertia = 7;

    // FESTO Actuator Parameters
    public const int gCFAParameters = 11;
    /// <summary>
    /// The eleven slots have the same order as the linear actuator group further down, for example
    /// pitch is 2 and thrust force is 7 in both.
    /// </summary>
    public const int gCFAInertia = 0;
    public const int gCFAStroke = 1;
    public const int gCFAPitch = 2;
    public const int gCFAEfficiency = 3;
    public const int gCFACoefficient = 4;
    public const int gCFATableWeight = 5;
    public const int gCFAFrictionTorque = 6;
    public const int gCFAThrustForce = 7;
    public const int gCFATerminalVelocity = 8;
    public const int gCFAMaxInputTorque = 9;
    public const int gCFAAngle = 10;


    // Gear Box and Right Angle Gear Box Parameters
    public const int gCGBParameters = 4;
    /// <summary>
    /// The same four-slot order appears again in the right angle gear box group: efficiency 0,
    /// inertia 1, ratio 2, weight 3.
    /// </summary>
    public const int gCGBEfficiency = 0;
    public const int gCGBInertia = 1;
    public const int gCGBRatio = 2;
    public const int gCGBWeight = 3;

    // Gear Parameters
    public const int gCGGParameters = 13;
    /// <summary>
    /// There are 13 slots, 0 to 12, with the five driver gear fields first and the five driven gear
    /// fields next.
    /// </summary>
    public const int gCGGDriverGearDiameter = 0;
    public const int gCGGDriverGearThickness = 1;
    public const int gCGGDriverGearDensity = 2;
    public const int gCGGDriverGearWeight = 3;
    public const int gCGGDriverNumberOfTeeth = 4;
    public const int gCGGDrivenGearDiameter = 5;
    public const int gCGGDrivenGearThickness = 6;
    public const int gCGGDrivenGearDensity = 7;
    public const int gCGGDrivenGearWeight = 8;
    public const int gCGGDrivenNumberOfTeeth = 9;
    public const int gCGGGearRatio = 10;
    public const int gCGGGearEfficiency = 11;
    public const int gCGGFrictionTorqueAtShaft = 12;

    // Leadscrew Parameters
    public const int gCLSParameters = 12;
    public const int gCLSDiameter = 0;
    public const int gCLSLength = 1;
    public const int gCLSDensity = 2;
    public const int gCLSPitch = 3;
    public const int gCLSEfficiency = 4;
    public const int gCLSCoefficient = 5;
    public const int gCLSPreloadTorque = 6;
    public const int gCLSPushPullForces = 7;
    public const int gCLSTableWeight = 8;
    public const int gCLSAngle = 9;
    public const int gCLSMaxVelocity = 10;

    // RackPinion Parameters
    public const int gCRPParameters = 11;
    /// <summary>
    /// There are eleven slots, 0 to 10, matching gCRPParameters.
    /// </summary>
    public const int gCRPDiameter = 0;
    public const int gCRPLength = 1;
    public const int gCRPDensity = 2;
    public const int gCRPRackWeight = 3;
    public const int gCRPRackLength = 4;
    public const int gCRPPitch = 5;
    public const int gCRPEfficiency = 6;
    public const int gCRPCoefficient = 7;
    public const int gCRPPushPullForces = 8;
    public const int gCRPAngle = 9;
    public const int gCRPCouplingInertia = 10;

    // Rotary Table, Servo Reducer and Right Angle Servo Reducer Parameters
    public const int gCRTParameters = 8;
    /// <summary>
    /// There are eight slots, 0 to 7, matching gCRTParameters.
    /// </summary>
    public const int gCRTReducerEfficiency = 0;
    public const int gCRTReducerInertia = 1;
    public const int gCRTReducerRatio = 2;
    public const int gCRTCoefficient = 3;
    public const int gCRTDiskDiameter = 4;
    public const int gCRTDiskThickness = 5;
    public const int gCRTDiskDensity = 6;
    public const int gCRTMaxVelocity = 7;

    // Turn Table Parameters
    public const int gCTTParameters = 19;
    /// <summary>
    /// Driver slots 0 to 4 match the gear group. Driven gear hole diameter is inserted at 6, so the
    /// later driven fields sit one higher than in the gear group, with driven thickness at 7 here
    /// against 6 there.
    /// </summary>
    public const int gCTTDriverGearDiameter = 0;
    public const int gCTTDriverGearThickness = 1;
    public const int gCTTDriverGearDensity = 2;
    public const int gCTTDriverGearWeight = 3;
    public const int gCTTDriverNumberOfTeeth = 4;
    public const int gCTTDrivenGearDiameter = 5;
    public const int gCTTDrivenGearHoleDiameter = 6;
    public const int gCTTDrivenGearThickness = 7;
    public const int gCTTDrivenGearDensity = 8;
    public const int gCTTDrivenGearWeight = 9;
    public const int gCTTDrivenNumberOfTeeth = 10;
    public const int gCTTGearRatio = 11;
    public const int gCTTGearEfficiency = 12;
    public const int gCTTFrictionTorqueAtShaft = 13;
    public const int gCTTDiskDiameter = 14;
    public const int gCTTDiskHoleDiameter = 15;
    public const int gCTTDiskThickness = 16;
    public const int gCTTDiskDensity = 17;
    public const int gCTTDiskWeight = 18;

    // Nip Roll
    public const int gCNRParameters = 11;
    /// <summary>
    /// The nip roll and winder layouts line up slot for slot, with eleven slots each, web tension
    /// at 9 and friction torque at 10.
    /// </summary>
    public const int gCNRDriveRollerOuterDiameter = 0;
    public const int gCNRDriveRollerInnerDiameter = 1;
    public const int gCNRDriveRollerLength = 2;
    public const int gCNRDriveRollerDensity = 3;
    public const int gCNRNumberOfDrivenRollers = 4;
    public const int gCNRDrivenRollerOuterDiameter = 5;
    public const int gCNRDrivenRollerInnerDiameter = 6;
    public const int gCNRDrivenRollerLength = 7;
    public const int gCNRDrivenRollerDensity = 8;
    public const int gCNRWebTension = 9;
    public const int gCNRFrictionTorque = 10;

    // Parameters for Servo Reducer and Right Angle Servo Reducer 
    public const int gCSRParameters = 8;
    /// <summary>
    /// Eight slots, like the rotary table group, but in a different order: reducer ratio is slot 0
    /// here and slot 2 there, and efficiency is 3 here and 0 there.
    /// </summary>
    public const int gCSRReducerRatio = 0;
    public const int gCSRMomentOfInertia = 1;
    public const int gCSRInternalFriction = 2;
    public const int gCSRReducerEfficiency = 3;
    public const int gCSRWeight = 4;
    public const int gCSRNominalOutputTorque = 5;
    public const int gCSRMaximumOutputTorque = 6;
    public const int gCSRMaximumInputSpeed = 7;

    // Winder
    public const int gCWDRollerOuterDiameter = 0;
    public const int gCWDRollerInnerDiameter = 1;
    public const int gCWDRollerWidth = 2;
    public const int gCWDRollerDensity = 3;
    public const int gCWDNumberOfSupportRollers = 4;
    public const int gCWDSupportRollerOuterDiameter = 5;
    public const int gCWDSupportRollerInnerDiameter = 6;
    public const int gCWDSupportRollerLength = 7;
    public const int gCWDSupportRollerDensity = 8;
    public const int gCWDWebTension = 9;
    public const int gCWDFrictionTorque = 10;

    // Generic Mechanism Parameters
    public const int gCGMInertia = 0;
    public const int gCGMFriction = 1;
    public const int gCGMRatio = 2;
    public const int gCGMEfficiency = 3;

    // Right Angle Gear Box
    public const int gCRAParameters = 4;
    public const int gCRAEfficiency = 0;
    public const int gCRAInertia = 1;
    public const int gCRARatio = 2;
    public const int gCRAWeight = 3;

    // Linear Actuator Parameters
    public const int gCLAParameters = 11;
    public const int gCLAInertia = 0;
    public const int gCLAStroke = 1;
    public const int gCLAPitch = 2;
    public const int gCLAEfficiency = 3;
    public const int gCLACoefficient = 4;
    public const int gCLATableWeight = 5;
    public const int gCLAFrictionTorque = 6;
    public const int gCLAThrustForce = 7;
    public const int gCLATerminalVelocity = 8;
    public const int gCLAMaxInputTorque = 9;
    public const int gCLAAngle = 10;

    // Load Weight Options
    public const int gCLDWeightOnlyWeight = 0;
    /// <summary>
    /// Index 0 is reused by every load shape, so a load slot only has meaning together with the
    /// load type code. Each shape's fields start again at 0.
    /// </summary>
    public const int gCLDCylinderLength = 0;
    public const int gCLDCylinderDiameter = 1;
    public const int gCLDCylinderDensity = 2;
    public const int gCLDCylinderWeight = 3;
    public const int gCLDHollowCylLength = 0;
    public const int gCLDHollowCylInnerDiameter = 1;
    public const int gCLDHollowCylOuterDiameter = 2;
    public const int gCLDHollowCylDensity = 3;
    public const int gCLDHollowCylWeight = 4;
    public const int gCLDRectangularLength = 0;
    public const int gCLDRectangularHeight = 1;
    public const int gCLDRectangularWidth = 2;
    public const int gCLDRectangularDensity = 3;
    /// <summary>
    /// Only one slot is used when inertia is entered directly.
    /// </summary>
    public const int gCLDEnterInertia = 0;

    // Move Group
    public const int gCMGInitialVelocity = 0;
    /// <summary>
    /// There are seven fields, 0 to 6, matching gCMotionSegmentLength.
    /// </summary>
    public const int gCMGFinalVelocity = 1;
    public const int gCMGDuration = 2;
    public const int gCMGAcceleration = 3;
    public const int gCMGDistance = 4;
    public const int gCMGLoadApplied = 5;
    public const int gCMGThrustApplied = 6;

    // Motion Mode
    public const int gCMotionModeRotary = 0;
    public const int gCMotionModeLinear = 1;

    // VelProfile
    public const int gCVelConstant = 0;
    public const int gCVelDecel = 1;
    public const int gCVelAccel = 2;

    // QuickSetup
    public const int gCQuickSetupVelocity = 0;
    /// <summary>
    /// There are six slots, 0 to 5, matching gCNumberOfQuickSetupData.
    /// </summary>
    public const int gCQuickSetupTotalTime = 1;
    public const int gCQuickSetupDistance = 2;
    public const int gCQuickSetupAccelTime = 3;
    public const int gCQuickSetupDecelTime = 4;
    public const int gCQuickSetupHoldTime = 5;

    /// <summary>
    /// Slots 0 to 2 match the quick-setup layout, but hold time is slot 3 here and slot 5 there.
    /// Copying between the two arrays by equal index would therefore misplace hold time.
    /// </summary>
    public const int gCTriangularVelocity = 0;
    public const int gCTriangularTotalTime = 1;
    public const int gCTriangularDistance = 2;
    public const int gCTriangularHoldTime = 3;

    /// <summary>
    /// Slot for slot the same as the quick-setup layout, 0 to 5.
    /// </summary>
    public const int gCTrapezoidalVelocity = 0;
    public const int gCTrapezoidalTotalTime = 1;
    public const int gCTrapezoidalDistance = 2;
    public const int gCTrapezoidalAccelTime = 3;
    public const int gCTrapezoidalDecelTime = 4;
    public const int gCTrapezoidalHoldTime = 5;

    // QuickSetup Mode
    public const int gCQuickSetupModeTriangular = 0;
    public const int gCQuickSetupModeTrapezoidal = 1;

    // System Values
    public const int gCSystemRMSTorque = 0;
    /// <summary>
    /// There are three slots, 0 to 2.
    /// </summary>
    public const int gCSystemPeakTorque = 1;
    public const int gCSystemVelocityAtPeakTorque = 2;

    // System Unit Type
    public const int gCUnitUSStandard = 0;
    public const int gCUnitMetric = 1;

    // Unit ID
    public const int gCUnitIDNone = -1;
    /// <summary>
    /// Unit IDs run 1 to 22 with no 0, and gCUnitIDNone (-1) marks no unit.
    /// </summary>
    public const int gCUnitIDLength = 1;
    public const int gCUnitIDRotaryLength = 2;
    public const int gCUnitIDLinearLength = 3;
    public const int gCUnitIDVelocity = 4;
    public const int gCUnitIDRotaryVelocity = 5;
    public const int gCUnitIDLinearVelocity = 6;
    public const int gCUnitIDAcceleration = 7;
    public const int gCUnitIDRotaryAccel = 8;
    public const int gCUnitIDLinearAccel = 9;
    public const int gCUnitIDPitch = 10;
    public const int gCUnitIDWeight = 11;
    public const int gCUnitIDTorque = 12;
    public const int gCUnitIDInertia = 13;
    public const int gCUnitIDDensity = 14;
    public const int gCUnitIDVoltage = 15;
    public const int gCUnitIDCurrent = 16;
    public const int gCUnitIDKt = 17;
    public const int gCUnitIDPower = 18;
    public const int gCUnitIDPercentage = 19;
    public const int gCUnitIDRatio = 20;
    public const int gCUnitIDDegree = 21;
    public const int gCUnitIDTime = 22;

    // Default Unit ID
    public const int gCDefaultUnitIDVelocityEE = 11;
    public const int gCDefaultUnitIDVelocityM = 11;
    public const int gCDefaultUnitIDLengthEE = 1;
    public const int gCDefaultUnitIDLengthM = 1;
    public const int gCDefaultUnitIDAccelEE = 27;
    public const int gCDefaultUnitIDAccelM = 27;
    public const int gCDefaultUnitIDPowerM = 72;
    public const int gCDefaultUnitIDPowerEE = 73;
    public const int gCDefaultUnitIDTorqueM = 55;
    public const int gCDefaultUnitIDTorqueEE = 56;

    // Basic Unit ID
    public const int gCBasicUnitLength = 1;
    /// <summary>
    /// The metric torque default of 55 equals gCBasicUnitTorque, and the length default of 1 equals
    /// gCBasicUnitLength. The velocity default of 11 is one above this basic velocity of 10, and
    /// the acceleration default of 27 is one above the basic acceleration of 26.
    /// </summary>
    public const int gCBasicUnitVelocity = 10;
    public const int gCBasicUnitAcceleration = 26;
    public const int gCBasicUnitInertia = 59;
    public const int gCBasicUnitTorque = 55;
    public const int gCBasicUnitWeight = 51;
    public const int gCBasicUnitCurrent = 66;
    public const int gCBasicUnitVoltage = 64;
    public const int gCBasicUnitTime = 77;
    public const int gCBasicUnitKt = 68;
    /// <summary>
    /// Both 20 here and gCBasicUnitLength's 1 also appear as gCUnitIDRatio and gCUnitIDLength, but
    /// the other basic IDs do not match the gCUnitID numbering.
    /// </summary>
    public const int gCBasicUnitRatio = 20;
}
