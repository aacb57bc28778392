using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Basics.Acf;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf
{
    /// <summary>
    /// Invalid Acf implementation. Postponed to a class on its own because of
    /// readability, complexity and performance.
    /// </summary>
    internal sealed class AcfInvalid : AcfBase
    {
		/// <summary />
		public AcfInvalid(IAcfInfo acfInfo) : base(acfInfo)
		{}

		/// <summary />
		public override bool IsValid { get { return false; } }
    }
}
