// Stand-in for the host framework: a list of linked config objects.
using System.Collections.Generic;

namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    public interface IConfigObjectCollection : IList<IConfigObject>
    {
        /// <summary>The linked objects are config bases.</summary>
        new IConfigBase this[int index] { get; }
    }
}
