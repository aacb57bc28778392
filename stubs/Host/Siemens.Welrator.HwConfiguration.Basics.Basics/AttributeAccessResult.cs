// Stand-in for the host framework: the outcome of an attribute write as a result value.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public struct AttributeAccessResult
    {
        public AttributeAccessResult(AttributeAccessCode code) { Code = code; }

        public AttributeAccessCode Code { get; }
        public bool IsOkay => Code == null || Code.IsOkay;

        public static implicit operator AttributeAccessResult(AttributeAccessCode code) => new AttributeAccessResult(code);
    }
}
