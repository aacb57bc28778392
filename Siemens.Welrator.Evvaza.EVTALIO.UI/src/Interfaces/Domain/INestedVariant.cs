/*
 * Domain variant holding child variants: indexed access, a settable list, a count and Clear.
 */
using System.Collections.Generic;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface INestedVariant : IDomainVariant
    {
        IDomainVariant this[int index] { get; }
        IList<IDomainVariant> Children { get; set; }
        int ChildCount { get; }
        void Clear();
    }
}
