/*
 * An ACF whose IsValid is always false, while its name, version and meta info still come from the
 * IAcfInfo it is built with.
 */
using Siemens.Welrator.HwConfiguration.Basics.Acf;
using Siemens.Welrator.HwConfiguration.Basics.Meta;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf
{
    sealed class AcfInvalid : AcfBase
    {
        // --------------------------------------------------------------------

        public AcfInvalid(IAcfInfo acfInfo) : base( acfInfo )
        {
        }

        public override bool IsValid
        {
            get { return false; }
        }

        // --------------------------------------------------------------------
    }
}
