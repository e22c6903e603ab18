/// <summary>
/// Indexes of the motor requirements (eR...), the system data (eS...) and a mechanism's
/// calculation results (eRa..., the order of MechData.pResult).
/// </summary>
public enum eEvaluationResult
{
    eRMaxVelocity = 0,
    eRInertia = 1,
    eRMotorTorqueConstant = 2,
    eRMotorTorqueRMS = 3,
    eRMotorTorquePeakA = 4,

    eSTorqueRMS = 0,
    eSTorquePeak = 1,

    eRaMaxVelocity = 0,
    eRaInertiaTotal = 1,
    eRaTorqueConstant = 2,
    eRaTorquePeak = 3,
    eRaInertiaMechanism = 4,
    eRaTorqueOutputRMS = 5,
    eRaTorqueOutputPeak = 6
}
