// Stand-in for the host framework: the description of one grid cell: its content, painter, editor and restrictions.
using System;

namespace Siemens.Automation.UI.Controls.Grid
{
    public class CellDescription : IDisposable
    {
        public CellDescription() { }
        public CellDescription(ObjectAttribute content) { Content = content; }

        public ObjectAttribute Content { get; }
        /// <summary>The value shown where the content has no property adapter.</summary>
        public object Value { get; set; }
        public CellPainter CellPainter { get; set; }
        public CellEditor CellEditor { get; set; }
        public virtual CellRestrictions CellRestriction { get; set; }

        /// <summary>The value the cell shows: its own, else the property adapter's.</summary>
        public virtual object DisplayValue => Value ?? Content?.Value;

        public void Dispose() => Dispose(true);
        protected virtual void Dispose(bool disposing) { }
    }
}
