using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Basics.Acf.Basics.Acf;
using System.Runtime.InteropServices;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.BusinessLogic.Acf
{
	/// <summary>
	/// The AcfFactory class is a factory for ACF objects that are defined in this dll.
	/// It provides instantiation of one class. It is derived from AcfFactoryBase
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AcfFactoryCyvetraV90 : AcfFactoryBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AcfFactoryCyvetraV90()
		{
		}

		/// <summary>
		/// Creates a new object of the factory into which the instances of the ACF's contained in this dll may be registered.
		/// In addition to AcfManagerFactory, factories are used as links when creating ACF interface within AcfBase.InitAcf 
		/// to another ACF. 
		/// </summary>
		/// <returns></returns>
		protected override AcfFactoryBase CreateFactory()
		{
			// Each call yields a new factory, so ACF instances get registered into their own
			// object.
			return new AcfFactoryCyvetraV90();
		}
	}
}
