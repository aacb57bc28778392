using System.Runtime.InteropServices;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Basics.Acf.Basics.Acf;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.BusinessLogic.Acf
{
    [ClassInterface(ClassInterfaceType.None)]
    public class AcfFactoryGaNDrive : AcfFactoryBase
    {
        #region Constructor

        public AcfFactoryGaNDrive() : base()
        {
        }
        #endregion Constructor

        /// <summary>
        /// Called during startup of configuration core, creates a new copy of this factory class
        /// </summary>
        /// <returns></returns>
        protected override AcfFactoryBase CreateFactory()
        {
            // Each call returns a new instance. No state is shared between factories.
            return new AcfFactoryGaNDrive();
        }
    }
}
