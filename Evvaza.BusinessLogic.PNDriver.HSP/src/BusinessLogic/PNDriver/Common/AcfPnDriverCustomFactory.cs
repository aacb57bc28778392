namespace Evvaza.BusinessLogic.PNDriver.HSP.BusinessLogic.PNDriver.Common
{
    using Siemens.Welrator.HwConfiguration.Basics.Acf;

    /// <summary>
    /// Definition class for ACF.
    /// </summary>
    public class AcfPnDriverCustomFactory : AcfFactoryBase
    {
        /// <summary>
        /// Inherited Instance Factory
        /// </summary>
        protected override AcfFactoryBase CreateFactory()
        {
            // Each override returns this same type, so instances created through the base stay
            // AcfPnDriverCustomFactory.
            return new AcfPnDriverCustomFactory();
        }
    }
}
