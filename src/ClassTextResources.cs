/*
 * Holds the program's fixed user-facing wording as public string constants on one class. The
 * wording covers application labels, calculation errors and warnings, motor selection verdicts,
 * preference names, report captions and dialog messages. The class has no fields, methods or
 * state, so there is no call order to keep, and each value is read by name through the type. Some
 * values are fragments rather than whole sentences: they carry leading or trailing spaces, a
 * closing colon or line breaks so that a number or another label can be placed after them or
 * between them.
 */
using System;
using System.Linq;

/// <summary>
/// Each const value is inlined into referring code when that code is compiled. An assembly built
/// against this class therefore keeps the old wording until it is rebuilt. The class is not static
/// but has no instance members, so an instance offers nothing that the type name does not already
/// give.
/// </summary>
public class ClassTextResources {
// Common

	public const string AppName = @"BelleRo Servo Selector App";
        public const string EmptyDriveSubstitute = @"Integrated Drive";
	/// <summary>
	/// A fixed run of space characters rather than a tab, so putting it in front of a line shifts
	/// the text by the same number of columns wherever spaces are shown at a fixed width.
	/// </summary>
	public const string Indent = @"         ";
	/// <summary>
	/// Ends with a space, so a name placed directly after it reads "Manufacturer: X".
	/// ReportManufacturer below has the same text but is a separate constant, so editing one leaves
	/// the other unchanged.
	/// </summary>
	public const string Manufacturer = @"Manufacturer: ";
	/// <summary>
	/// Has a space before the colon, unlike ReportProductKey ("Product Key: "), which has none.
	/// </summary>
	public const string ProductKey = @"Product Key : ";
	/// <summary>
	/// The two unit-system names are plain display text and carry no conversion data.
	/// </summary>
	public const string EnglishEngineering = @"English Engineering";
	public const string Metric = @"Metric";
// Errors
	public const string UnableToCalculate = @"Unable to accomplish calculations.";
	public const string NoMechanism = @"There are no mechanisms/load defined in the current axis setup. Please, define at least one mechanism or a load and enter the appropriate data.";
	public const string InsuffLoadParameters = @"Insufficient load parameters.";
	public const string NoMotionProfile = @"The velocity profile data is insufficient. Calculations cannot be accomplished without a valid velocity profile. Please, enter a velocity profile according to your application needs.";  
	/// <summary>
	/// Ends with a colon and no space, so anything appended must bring its own separator. Appending
	/// "Weight" directly gives "Parameter(s) missing:Weight".
	/// </summary>
	public const string ParameterMissing = @"Parameter(s) missing:";
	/// <summary>
	/// Ends in "No." with no trailing space; ReportMechanismNo holds the same text as an
	/// independent constant.
	/// </summary>
	public const string MechanismNo = @"Mechanism No.";
	public const string AnalysisSuccessful = @"The axis setup is correct.";
		/// <summary>
		/// ThereAre ends with a space and Errors begins with one, so a count fits between them:
		/// "There are " + 3 + " error(s)." reads "There are 3 error(s).". The "(s)" covers any
		/// count, so no singular form exists.
		/// </summary>
		public const string ThereAre = @"There are ";
		public const string Errors = @" error(s).";
	/// <summary>
	/// Ends with " : " so a message can follow directly. Warnings below begins with a space and
	/// pairs with ThereAre the same way as Errors: a count of 2 gives "There are 2 warning(s).".
	/// </summary>
	public const string Warning = @"Warning : ";
		public const string Warnings = @" warning(s).";   

// Warnings during calculation
	public const string WrongMPWeight = @"The motor pulley weight as entered  is not consistent with the other parameters.";
	public const string NoMPWeight = @"Unable to calculate motor pulley weight due to incomplete data.";
	public const string WrongLPWeight = @"The load pulley weight as entered is not consistent with the other parameters.";
	public const string NoLPWeight = @"Unable to calculate load pulley weight due to incomplete data.";
	/// <summary>
	/// The statement that the calculated weight will be used is only wording; nothing in this class
	/// chooses between entered and calculated values. This line and the two after it share the
	/// "Load Parameters:" prefix, which the pulley and coupling messages lack.
	/// </summary>
	public const string WrongWeight = @"Load Parameters: The weight as entered  is not consistent with the other parameters. The following calculations will use the calculated weight.";
	public const string NeedDiameter = @"Load Parameters: Need a diameter to calculate the inertia and torque.";
	public const string NeedOuterDiameter = @"Load Parameters: Need an Outer Diameter to calculate inertia and torque.";
	public const string WrongCouplingWeight = @"The coupling weight as entered is not consistent with the other parameters.";
	public const string NoCouplingWeight = @"Unable to calculate coupling weight due to incomplete data.";
	public const string WrongDiskWeight = @"The disk weight as entered  is not consistent with the other parameters.";
	public const string NoDiskWeight = @"Unable to calculate disk weight due to incomplete data.";
	/// <summary>
	/// The disk is the only element with a separate No message for inertia next to its weight pair.
	/// </summary>
	public const string NoDiskInertia = @"Unable to calculate disk inertia due to incomplete data.";
	/// <summary>
	/// Names teeth counts and gear diameters as the two inputs that the ratio is checked against.
	/// </summary>
	public const string WrongGearRatio = @"The gear ratio as entered is not consistent with the corresponding parameters (number of teeth or gear diameters).";
	public const string NoGearRatio = @"Unable to process gear ratio due to incomplete data.";
	public const string WrongDrivenGearWeight = @"The Driven Gear Weight as entered is not consistent with the corresponding parameters.";
	public const string NoDrivenGearWeight = @"Unable to process Driven Gear Weight due to incomplete data.";
	public const string WrongDriverGearWeight = @"The Driver Gear Weight as entered is not consistent with the corresponding parameters.";
	public const string NoDriverGearWeight = @"Unable to process Driver Gear Weight due to incomplete data.";

	/// <summary>
	/// The "exceeds" and "close to" messages come in pairs for velocity, device length and rack
	/// length. How close counts as close is not held here.
	/// </summary>
	public const string MaxVelocityExceeded = @"Required velocity exceeds the allowed terminal velocity.";
	public const string CloseToMaxVelocity = @"Required velocity is close to allowed terminal velocity.";
	public const string TravelRangeExceedsLSLength = @"The travel range as determined from the velocity profile exceeds the length of the device.";
	public const string TravelRangeCloseToLSLength = @"The travel range as determined from the velocity profile is very close to the length of the device.";
    /// <summary>
    /// Matches the pair above except for the final noun, "rack length" instead of "length of the
    /// device".
    /// </summary>
    public const string TravelRangeExceedsRPLength = @"The travel range as determined from the velocity profile exceeds the rack length.";
    public const string TravelRangeCloseToRPLength = @"The travel range as determined from the velocity profile is very close to the rack length.";
	/// <summary>
	/// The numeric suffixes 1 to 3 stand for nominal output torque, maximum output torque and
	/// maximum input speed, in that order.
	/// </summary>
	public const string ServoReducerWarning_1 = @"Load torque exceeds nominal output torque of servo reducer.";
	public const string ServoReducerWarning_2 = @"Load acceleration torque exceeds maximum output torque of servo reducer.";
	public const string ServoReducerWarning_3 = @"Servo reducer's maximum input speed exceeded.";

        /// <summary>
        /// Begins with "* ", an asterisk footnote marker.
        /// </summary>
        public const string TorqueWithoutMotorInertia = @"* The data as displayed does not include a motor inertia. Motor inertia will increase the torque requirements.";

// Selection Process
        public const string NoMotorDefined = @"No Motor Defined";
	/// <summary>
	/// This is the only verdict that points the user to the motor performance profile instead of
	/// simply stating a failure.
	/// </summary>
	public const string MotorFailsSpeed = @"Rated speed is lower than max. velocity - Check motor performance profile";
	/// <summary>
	/// MotorFailsTorque reports too little rated torque, while MotorFailsTorque1 reports rated
	/// torque above the allowed range. The same split holds for MotorFailsMaxTorque and
	/// MotorFailsMaxTorque1.
	/// </summary>
	public const string MotorFailsTorque = @"Selected motor does not meet the RMS (rated) torque requirements.";
	/// <summary>
	/// The same text as PrefMinTorqueFactor and PrefMaxTorqueFactor, held in separate constants.
	/// </summary>
	public const string MinTorqueFactor = @"Minimum Torque Factor";
	public const string MaxTorqueFactor = @"Maximum Torque Factor";
	public const string MotorFailsTorque1 = @"Selected motor's rated torque exceeds pre-defined range.";
	public const string MotorFailsMaxTorque = @"Selected motor does not meet the max. (intermittend) torque requirements.";
	public const string MotorFailsMaxTorque1 = @"Selected motor's intermittent torque exceeds pre-defined range.";
	public const string MotorFailsInertia = @"The selected motor does not meet the inertia requirements.";
	/// <summary>
	/// These two are not verbatim strings, but they contain no escape sequences, so their values
	/// are the same either way. Each ends with "than " so a ratio can follow: appending 10 gives
	/// "...greater than 10".
	/// </summary>
	public const string MotorFailsInertia1 = "The factor of load to rotor inertia is greater than ";
	public const string MotorFailsInertia2 = "The factor of load to rotor inertia is smaller than ";
	public const string MissingMotorInertia = @"Rotor Inertia not defined. Unable to provide exact results.";
	/// <summary>
	/// GearboxRecomm1 advises adding a gearbox, and GearboxRecomm2 advises a higher ratio for one
	/// already present.
	/// </summary>
	public const string GearboxRecomm1 = @"It is advisable to add a gearbox.";
	public const string GearboxRecomm2 = @"It is advisable to use a gearbox with a higher ratio.";
	public const string MotorOkay = @"Selected motor meets all requirements.";
        // motor type descriptors
	public const string GenericMotor = @"Generic Motor"; // Motor Type 1 generic motor class
	public const string MotorACServoSyn = @"Synchronous AC Servo"; // Motor Type 2 synchronous ac servomotor
	public const string MotorACServoAsyn = @"Asynchronous AC Servo"; // Motor Type 3 asynchronous ac servomotor
	public const string MotorDCServoAsyn = @"Brushless DC Servo"; // Motor Type 4 asynchronous dc servomotor/brushless dc servomotor
	public const string MotorDCServoSyn = @"Brush DC Servo"; // Motor Type 5 synchronous dc servomotor/brush dc servomotor
	public const string MotorLinearActuator = @"Linear Actuator"; // Motor Type 6 linear actuator
	public const string MotorStepper = @"Stepper Motor"; // Motor Type 7 stepper motor
	public const string MotorPancake = @"Pancake Motor"; // Motor Type 8 pancake motor
	public const string MotorSpindle = @"Spindle Motor"; // Motor Type 9 spindle motor
	public const string MotorFrameless = @"Frameless Motor"; // Motor Type 10 frameless motor

	/// <summary>
	/// DisplayingMotors1 and DisplayingMotors2 bracket a count: " - Displaying the Top " + 5 + "
	/// Choices." gives " - Displaying the Top 5 Choices.". The leading " - " suits text placed
	/// right after a motor type name.
	/// </summary>
	public const string DisplayingMotors1 = " - Displaying the Top "; // Gridlabel default for all motor types
	public const string DisplayingMotors2 = " Choices."; // Gridlabel default for all motor types
	/// <summary>
	/// Short verdict texts, brief enough for a grid cell, next to the longer messages above.
	/// </summary>
	public const string NotApplicable = @"N/A";
	public const string ResultOkay = @"Okay";
	public const string ResultTorqueRangeCont = @"Very High Rated Torque";
	public const string ResultTorqueRangePeak = @"Very High Interm. Torque";
	public const string ResultInertia = @"Critical Inertia Ratio";

	/// <summary>
	/// Ends with a space so the name of the item being processed can follow.
	/// </summary>
	public const string Processing = @"Processing ";
	/// <summary>
	/// SelectionCriteria1 and SelectionCriteria2 end with spaces, so the three parts joined in
	/// order read as one sentence. The 1:1 and 10:1 figures are literal text, so changing a
	/// threshold setting elsewhere does not change this wording.
	/// </summary>
	public const string SelectionCriteria1 = @"Selection Criteria: ";
	public const string SelectionCriteria2 = @"Motor's rated/intermittent torque vs. required RMS/Accel torque > 1:1. ";
	public const string SelectionCriteria3 = @"Max. allowed load vs. motor inertia ratio = 10:1.";

	public const string Undefined = @"Undefined.";

        // User Settable Parameters
	public const string PrefMinTorqueFactor = @"Minimum Torque Factor";
	public const string PrefMaxTorqueFactor = @"Maximum Torque Factor";
	/// <summary>
	/// The inertia ratio preferences form a minimum, warning and maximum trio of labels; the
	/// numbers they name are not held here.
	/// </summary>
	public const string PrefMinInertiaRatio = @"Min. Allowed Load/Rotor Inertia Ratio";
	public const string PrefWarnInertiaRatio = @"Warn at Load/Rotor Inertia Ratio";
	public const string PrefMaxInertiaRatio = @"Max. Allowed Load/Rotor Inertia Ratio";
	public const string PrefTravelRangeViolation = @"Travel Range Violation Warning";
	public const string PrefVelocityViolation = @"Terminal Velocity Violation Warning";
	public const string PrefProgramLevel = @"Program Default Level";
	/// <summary>
	/// Not a verbatim string, so \r\n becomes a carriage return and line feed. The two pairs leave
	/// a blank line before whatever list follows; as a verbatim string the backslashes would show
	/// literally.
	/// </summary>
	public const string WarningPreferences = "The following setting(s) need to be reviewed:\r\n\r\n";

// Report File ReportTextResources...
// Common
	public const string ReportDate = @"Date : ";

// Motor Selection Data
	public const string ReportSelectedMotor = @"Selected Motor :";
	/// <summary>
	/// These captions end with ": " and take their value on the same line. The captions from
	/// ReportDriveModule on have no colon, which suits a label paired with a separate value.
	/// </summary>
	public const string ReportManufacturer = @"Manufacturer: ";
	public const string ReportProductFamily = @"Product Family: ";
	public const string ReportProductKey = @"Product Key: ";
	public const string ReportDriveModule = @"Drive Module";
	public const string ReportRatedSpeed = @"Rated Speed";
	public const string ReportRatedTorque = @"Rated Torque";
	public const string ReportMaxTorque = @"Max./Peak Torque";
	public const string ReportRotorInertia = @"Rotor Inertia";
	/// <summary>
	/// Shown as the bare symbol "Kt" with no expansion.
	/// </summary>
	public const string ReportKt = @"Kt";
	public const string ReportWeight = @"Weight";
	public const string ReportBrakeInertia = @"Brake Inertia";
	public const string ReportGearRatio = @"Gear Ratio";
	public const string ReportGearInertia = @"Gear Inertia";
// Motor Performance Data
	public const string ReportMotorPerformance = @"Motor Performance :";
// Gearmotor Calculations (if applicable)
	public const string ReportGearMotorCalc = @"Gear Motor Calculations :";
	/// <summary>
	/// Captions for values taken at the output shaft and at the rotor; the strings hold no units.
	/// </summary>
	public const string ReportReflMotorInertia = @"Rotor Inertia Reflected to Output Shaft";
	public const string ReportTotalInertiaAtShaft = @"Total Motor Inertia At Output Shaft";
	public const string ReportLoadReflToMotor = @"Refl. Load Inertia At Rotor";
	public const string ReportTotalInertiaAtMotor = @"Total Load & Gear Inertia At Rotor";
	public const string ReportRatioFactor = @"Ratio Load/Rotor Inertia";
// Motor Load Data
	public const string ReportMotorLoadData = @"Motor Load Data :";
	public const string ReportMaxVelocity = @"Max. Velocity";
	public const string ReportConstantTorque = @"Constant Torque";
	public const string ReportRMSTorque = @"RMS Torque";
	public const string ReportPeakTorque = @"Peak Torque";
	public const string ReportLoadInertia = @"Load Inertia";
// System Data
	public const string ReportSystemData = @"System Data (incl. Rotor Inertia) :";
	/// <summary>
	/// The section heading above states that rotor inertia is included, which sets this total apart
	/// from ReportLoadInertia.
	/// </summary>
	public const string ReportTotalInertia = @"Total Inertia";
// Drive/Amplifier & Power Supply Selection Criteria
	public const string ReportDriveSelData = @"Drive/Amplifier & Power Supply Selection Data :";
	/// <summary>
	/// Text that can stand where a Kt value would be shown.
	/// </summary>
	public const string ReportNoKt = @"No Kt available";
	public const string ReportMaxBackEMF = @"Max. Back EMF";
	public const string ReportRMSCurrent = @"RMS Current";
	public const string ReportPeakCurrent = @"Peak Current";
	public const string ReportMaxPower = @"Max. Power";
	/// <summary>
	/// Suffixes that start with a space and a parenthesis: "Max. Power" + ReportMotoring gives
	/// "Max. Power (Motoring)".
	/// </summary>
	public const string ReportMotoring = @" (Motoring)";
	public const string ReportGenerating = @" (Generating)";
// Mechanism Summary
	public const string ReportMechanismNo = @"Mechanism No.";
	public const string ReportWarning = @"Warning: ";
	public const string ReportCalcResults = @"Input Shaft Load Data";
	public const string ReportMaxInputVelocity = @"Max. Input Velocity";
	public const string ReportMechInertia = @"Mechanism Inertia";
	public const string ReportCalculatedOutputData = @"Output Data";
	public const string ReportTravelRange = @"Max. Travel Range";
	public const string ReportRMSOutputTorque = @"RMS Torque at Output Shaft";
	public const string ReportPeakOutputTorque = @"Peak Torque at Output Shaft";
	public const string ReportLoadParameters = @"Load Parameters :";
	/// <summary>
	/// The same text as InsuffLoadParameters, kept as an independent report constant.
	/// </summary>
	public const string ReportInsuffLoadParameters = @"Insufficient load parameters.";
	public const string ReportType = @"Type";
	/// <summary>
	/// Load type names; ReportEnterInertia is listed among them as a further choice.
	/// </summary>
	public const string ReportLoadNone = @"None";
	public const string ReportLoadWeightOnly = @"Weight Only";
	public const string ReportLoadSolidCylinder = @"Solid Cylinder";
	public const string ReportLoadHollowCylinder = @"Hollow Cylinder";
	public const string ReportLoadSolidRectangular = @"Solid Rectangular";
	public const string ReportEnterInertia = @"Enter Inertia";
	public const string ReportQuickSetupData = @"Quick Setup Data :";
	public const string ReportMode = @"Mode";
	/// <summary>
	/// Mode names shown next to the ReportMode caption.
	/// </summary>
	public const string ReportTriangular = @"Triangular";
	public const string ReportTrapezoidal = @"Trapezoidal";
	public const string ReportVelocity = @"Velocity";
	public const string ReportTotalTime = @"Total Time";
	public const string ReportDistance = @"Distance";
	/// <summary>
	/// Shows as "Dwell Time" whatever the constant's name suggests.
	/// </summary>
	public const string ReportHoldTime = @"Dwell Time";
	public const string ReportAccelTime = @"Accel. Time";
	public const string ReportDecelTime = @"Decel. Time";
	/// <summary>
	/// The caption ends with " :" and is followed by one of the two state words on the next two
	/// lines.
	/// </summary>
	public const string ReportJerkLimitation = @"S-Curve :";
	public const string ReportSCurveActive = @"Active";
	public const string ReportSCurveInactive = @"Inactive";
	public const string ReportSetting = @"Setting";
	public const string ReportVelocityProfile = @"Velocity Profile :";
	public const string ReportSegmentNo = @"Segment No.";
	public const string ReportInitialVelocity = @"Initial Velocity";
	public const string ReportFinalVelocity = @"Final Velocity";
	public const string ReportDuration = @"Duration";
	public const string ReportAcceleration = @"Acceleration";
	/// <summary>
	/// Applied and not-applied wordings come as matching pairs for load weight and thrust forces.
	/// </summary>
	public const string ReportLoadIsApplied = @"Load Weight Is Applied";
	public const string ReportLoadNotApplied = @"Load Weight Is Not Applied";
	public const string ReportThrustIsApplied = @"Thrust Forces Are Applied";
	public const string ReportThrustNotApplied = @"Thrust Forces Are Not Applied";
	public const string ReportSystemTotalTorque = @"System (Total) Torque";
	public const string ReportSpeedAtMotor = @"Max. Velocity at Motor Shaft";
	public const string ReportSystemCurrent = @"System Current";
	public const string ReportSystemPower = @"System Power";
	/// <summary>
	/// Short unprefixed words, with no "Report" in the name, unlike the captions around them.
	/// </summary>
	public const string Time = @"Time";
	public const string Velocity = @"Velocity";
	public const string Torque = @"Torque";

	/// <summary>
	/// The dash is already part of the value, so nothing needs to follow these texts, unlike
	/// ReportManufacturer and ReportProductKey.
	/// </summary>
	public const string ReportUnknownManufacturer = @"Manufacturer: -";
	public const string ReportUnknownProductKey = @"Product Key: -";

// Errors and Warnings
	public const string Inquiry = @"Ïnquiry";
	/// <summary>
	/// A yes/no question that can follow a statement such as the warning on the next line.
	/// </summary>
	public const string InquiryDoYouWantToDoThat = @"Do you want to do that?";
	/// <summary>
	/// Describes a side effect, a switch to rotary parameters, and ends without a question; the
	/// question is a separate constant.
	/// </summary>
	public const string WarningCuttingMechanismLinearMotionProfile = @"The current motion profile is linear. In order to remove the selected mechanism, the motion profile will be changed to rotary parameters.";
	public const string WarningNoMechanismSelected = @"Please select a mechansim before continuing.";
	public const string WarningAxisSetupIsEmpty = @"Please design the axis setup before continuing.";
	/// <summary>
	/// States that a maximum number of mechanisms exists, but the count itself is not held in this
	/// class.
	/// </summary>
	public const string WarningMaxNumberOfMechanisms = @"The number of maximum mechanisms in the axis setup has been reached.";
	public const string WarningSetupDoesntMakeSense = @"Sorry, but this configuration is physically not possible.";
	public const string WarningSelectATool = @"Please select a mechanism from the list before continuing.";
	public const string WarningInsertPosition = @"Please select the position where you would like to insert.";
	public const string WarningCantSwitchMotionMode = @"Unable to switch motion mode due to missing lead/pitch in the Application Setup.";
	public const string WarningDoNotUseWeightOnly = @"A weight cannot be used as a load for a rotary application.";
	public const string WarningAppHasChanged = @"Application has changed. Do you want to save the application?";
	public const string WarningBrakeWeight = @"Brake Weight as entered is not identical to the calculated weight.";
	public const string WarningBrakeWeight1 = @"Unable to determine Brake Weight.";
	public const string WarningBrakeInertia = @"Brake Inertia as entered is not identical to calculated inertia.";
	public const string WarningNoBrakeInertia = @"Unable to calculate brake inertia due to insufficient data.";
	public const string WarningCouplingInertia = @"Coupling Inertia as entered is not identical to calculated inertia.";
	public const string WarningNoCouplingInertia = @"Unable to calculate coupling inertia due to insufficient data.";
	public const string WarningDiskInertia = @"Disk Inertia as entered is not identical to calculated inertia.";
	public const string WarningMaxInputTorque = @"Intermittant Torque exceeds maximum allowed input torque.";
	public const string WarningCannotAcceptEntry = @"Unable to accept the current entry.";
	/// <summary>
	/// These two texts state the velocity profile rules: the first segment starts at zero, and each
	/// segment's initial velocity equals the previous segment's final velocity. The checks
	/// themselves are not in this class.
	/// </summary>
	public const string WarningFirstInitialVelocity = @"The motion profile must always start at zero velocity.";
	public const string WarningInitialVelocity = @"The Initial Velocity must stay identical to the Final Velocity of the previous motion segment.";
	/// <summary>
	/// The three parts form one instruction. The first ends with a colon for a list of parameter
	/// names, the second explains the program's role, and the third covers resetting an entry.
	/// </summary>
	public const string WarningVelProfileDataInput = @"Please enter only two parameters out of:";
	public const string WarningVelProfileDataInput1 = @"The program will calculate the remaining parameters for you.";
	public const string WarningVelProfileDataInput2 = @"You may have to reset one of the edited parameters to zero.";
	/// <summary>
	/// File error messages name the file kind (report template, report, application, datasheet
	/// template) but hold no path.
	/// </summary>
	public const string ErrorUnableToOpenReportTemplate = @"Unable to open report template file.";
	public const string ErrorUnableToWriteReportFile = @"Unable to create report file.";
	public const string ErrorUnableToWriteApplicationFile = @"Unable to save application file.";
	public const string ErrorUnableToOpenApplicationFile = @"Unable to open application file.";
	public const string ErrorUnableToOpenDatasheetTemplate = @"Unable to open datasheet template file.";
	/// <summary>
	/// ErrorVelProfileError states the problem, and ErrorVelProfileError1 gives the remedy of
	/// splitting the segment so that one end has zero velocity.
	/// </summary>
	public const string ErrorVelProfileError = @"Unable to process acceleration and deceleration in one segment.";
	public const string ErrorVelProfileError1 = @"Please divide the entry into two segments where either the initial or final velocity is zero.";
    }
