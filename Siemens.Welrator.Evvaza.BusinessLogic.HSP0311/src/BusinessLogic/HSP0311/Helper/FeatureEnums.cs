namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.HSP0311.Helper
{
    /// <summary>Feature ids of the module; Utilities.GetFeature maps each to the config attribute holding its flags.</summary>
    internal enum FeatureType
    {
        FEATURE_ID_TM_SERVO_FLAGS = 0
    }

    /// <summary>Elements of the servo module asked for by the config object's method IsElementAvailable.</summary>
    internal enum ServoElement
    {
        TM_SERVO_ELEMENT__TORQUE_LIMIT = 0
    }
}
