/// <summary>
/// Index names the report uses for the motor data, the mechanism and load identifiers, the quick
/// setup, the user level and the motion segment flags.
/// </summary>
public class ModusMessage
{
    /// <summary>
    /// Each value is a fixed index number, not a position counted from zero; the motor data indexes
    /// here start at 3.
    /// </summary>
    public enum eMotorDataIndex
    {
        MInertia = 3,
        MTorqueAssistant = 4,
        MBrakeHoldingTorque = 5,
        EEncoderFeedbackSupportType = 6,
        EEncoderFeedbackSupportResolution = 7
    }

    /// <summary>
    /// The mechanism identifiers are fixed codes with gaps between them, for example 8 and the span
    /// from 10 to 60, so this enum cannot serve as a dense array index.
    /// </summary>
    public enum eMechanismListIndex
    {
        eMClListConveyor = 1,
        eMClListCoupling = 2,
        eMClListDiskInchesOrLBin2 = 3,
        eMClListGearbox = 4,
        eMClListLeadscrew = 5,
        eMClListRackPinion = 6,
        eMClListRotaryTable = 7,
        eMClListNipRoll = 9,
        eMClListWinderCenter = 61,
        eMClListWinderSurface = 62,
        eMClListGeneric = 65,
        eMClListRightAngleGearbox = 66,
        eMClListTurnTable = 67,
        eMClListGears = 68,
        eMClListServoReducer = 69,
        eMClListRAServoReducer = 70,
        eMClListLinearActuator = 71,
        eMClListChainSprocket = 72,
        eMClListBrake = 73,
        eMClListDiskInchesOrLBin2WithPart = 75,
        eMClListBeltPulley = 99
    }

    public enum eLoadListIndex
    {
        /// <summary>
        /// At -1, eLLINone lies outside the load codes 20 to 24, so it cannot collide with a real
        /// load shape.
        /// </summary>
        eLLINone = -1,
        eLLIWeightOnly = 20,
        eLLISolidCylinder = 21,
        eLLIHollowCylinder = 22,
        eLLISolidRectangle = 23,
        eLLILoadInertia = 24
    }

    public enum eQuickSetupMode
    {
        eQuickModeTriangularSymmetrical = 0,
        eQuickModeTrapezoidalSymmetrical = 1
    }

    public enum eUserLevel
    {
        eUserBasic = 0,
        eUserAdvanced = 1
    }

    public enum eQuickSetupDataIndex
    {
        eQuickMaskedConstant = 3,
        eQuickMasked = 6
    }

    /// <summary>
    /// The segment flags are plain int constants rather than enum members, so they compare with int
    /// fields without a cast.
    /// </summary>
    public const int eMoSegApplyLoadWeight = 5;
    public const int eMoSegApplyThrustForces = 6;
}
