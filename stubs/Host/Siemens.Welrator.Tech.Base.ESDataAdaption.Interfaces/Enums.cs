// Stand-in for the host framework: the kinds and names of a technology object's drive parameters.
namespace Siemens.Welrator.Tech.Base.ESDataAdaption.Interfaces
{
    /// <summary>The kind of a drive parameter's value handed to the technology object.</summary>
    public enum DoParameterType
    {
        None = 0,
        Value = 1,
        Enumeration = 2
    }

    /// <summary>The drive parameters a technology object reads from its drive.</summary>
    public enum DOParameter
    {
        AcutalPositionDeviaton,
        PositioningMode,
        ReferencedSynchronized,
        MaxTraversingVelocity,
        MaxTraversingAcceleration,
        NeedEncoder,
        NeedDriveSystemReady,
        UnitOfPosition,
        LUPerLoadRevolution,
        DirectionReversal,
        ModuloRange,
        ModuloCorrection,
        MinimumPosition,
        EndCheck,
        MaximumPosition,
        MaxJerk,
        CycleJerkTime
    }

    /// <summary>The encoder parameters a positioning technology object reads from its drive.</summary>
    public enum EPOSExchangeParameter
    {
        EncoderAbsoule,
        EncoderIncremental,
        NoOfMultiturns,
        NoOfRevolutions
    }

    /// <summary>The drive parameters by name.</summary>
    public static class IDoParameterExtension
    {
        public const DOParameter AcutalPositionDeviaton = DOParameter.AcutalPositionDeviaton;
        public const DOParameter PositioningMode = DOParameter.PositioningMode;
        public const DOParameter ReferencedSynchronized = DOParameter.ReferencedSynchronized;
        public const DOParameter MaxTraversingVelocity = DOParameter.MaxTraversingVelocity;
        public const DOParameter MaxTraversingAcceleration = DOParameter.MaxTraversingAcceleration;
        public const DOParameter NeedEncoder = DOParameter.NeedEncoder;
        public const DOParameter NeedDriveSystemReady = DOParameter.NeedDriveSystemReady;
        public const DOParameter UnitOfPosition = DOParameter.UnitOfPosition;
        public const DOParameter LUPerLoadRevolution = DOParameter.LUPerLoadRevolution;
        public const DOParameter DirectionReversal = DOParameter.DirectionReversal;
        public const DOParameter ModuloRange = DOParameter.ModuloRange;
        public const DOParameter ModuloCorrection = DOParameter.ModuloCorrection;
        public const DOParameter MinimumPosition = DOParameter.MinimumPosition;
        public const DOParameter EndCheck = DOParameter.EndCheck;
        public const DOParameter MaximumPosition = DOParameter.MaximumPosition;
        public const DOParameter MaxJerk = DOParameter.MaxJerk;
        public const DOParameter CycleJerkTime = DOParameter.CycleJerkTime;
    }

    /// <summary>Whether a drive delivers a parameter to the technology object (a value) or not.</summary>
    public static class IDoParamDataTypes
    {
        public const DoParameterType TODO_PARAMETER = DoParameterType.Value;
        public const DoParameterType NO_TODO_PARAMETER = DoParameterType.None;
    }
}
