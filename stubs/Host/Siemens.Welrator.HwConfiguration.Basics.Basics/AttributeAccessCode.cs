// Stand-in for the host framework: the outcome of one attribute access, filled in by the access.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public class AttributeAccessCode
    {
        public enum AccessCode
        {
            // The runtime prints 0 by the fourth name: Okay, the name 006 maps to its own result codes.
            Success = 0, AccessSucceeded = 0, PropertyGetOk = 0, Okay = 0,
            NotFound = 1, InvalidValue = 2, NotWritable = 3, InvalidType = 4
        }

        public AccessCode Code { get; private set; }
        public bool IsOkay => Code == AccessCode.Okay;
        public string ErrorDescription { get; set; }

        public void Set(AccessCode code) => Code = code;

        /// <summary>Resets this code for the next access and returns it.</summary>
        public void Reset() => Code = AccessCode.Okay;

        public AttributeAccessCode GetNew()
        {
            Code = AccessCode.Okay;
            return this;
        }

        public override string ToString() => IsOkay ? "Okay" : Code.ToString();
    }
}
