/*
 * Gives the base ACF factory this concrete type by returning a new instance from CreateFactory.
 */
using Siemens.Welrator.HwConfiguration.Basics.Acf;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.Factory
{
    class AcfFC2Factory : AcfFactoryBase
    {
        protected override AcfFactoryBase CreateFactory()
        {
            return new AcfFC2Factory();
        }
    }
}
