/*
 * Represents an array parameter as a single symbol that groups its element symbols. Descriptive
 * properties such as label, limits, unit and data type are taken from the first element, while the
 * current value, index count and indices come from the children added with AddChild. The element
 * passed to the constructor is not put into the child list automatically, so callers must also add
 * it as a child. Operations that act on a single value throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Interface;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.Implementation
{
    internal class MddArrayRootVariable : IMddArrayRootVariable, ISymbol
    {
        private readonly ISymbol m_FirstChild;
        private readonly IList<ISymbol> m_ChildList;

        public MddArrayRootVariable(ISymbol firstChild)
        {
            var sNames = firstChild.Name.Split('_');
            // The name keeps the second underscore-separated part of the first element's name, so
            // "v_p000108_0000" becomes "r_p000108". A name without an underscore makes sNames[1]
            // throw.
            Name = "r_" + sNames[1];
            m_FirstChild = firstChild;
            m_ChildList = new List<ISymbol>();
        }

        public void AddChild(ISymbol child)
        {
            m_ChildList.Add(child);
        }

        public string Name { get; }
        public string Label => (m_FirstChild).Label;
        public object DefaultValue => (m_FirstChild).DefaultValue;
        /// <summary>
        /// The current value is the child list itself, not a scalar value.
        /// </summary>
        public object CurrentValue => GetChildList();
        public object MinValue => (m_FirstChild).MinValue;
        public object MaxValue => (m_FirstChild).MaxValue;
        public string DisplayFormat => (m_FirstChild).DisplayFormat;
        public string EditFormat => (m_FirstChild).EditFormat;
        public string Unit => (m_FirstChild).Unit;
        public string Help => (m_FirstChild).Help;
        public bool Validity => (m_FirstChild).Validity;

        public bool IsReadOnly => (m_FirstChild).IsReadOnly;
        public SymbolSubType SymbolSubType => (m_FirstChild).SymbolSubType;
        public int ParamNumber => (m_FirstChild).ParamNumber;
        public int IndicesCount => GetChildList().Count;
        public int[] Indices => GetIndices();

        private int[] GetIndices()
        {
            // Indices are the children's PROFIDRIVE_SubIndex values, in the order the children
            // were added.
            return GetChildList().Select(child => child.AdditionalAttributes.PROFIDRIVE_SubIndex).ToArray();
        }

        public Type DataType => (m_FirstChild).DataType;
        public AdditionalAttributes AdditionalAttributes => (m_FirstChild).AdditionalAttributes;
        public SymbolType SymbolType => SymbolType.ITEM_ARRAY;

        public IList<ISymbol> GetChildList()
        {
            return m_ChildList;
        }

        public Dictionary<string, string> GetEnumeratedChildren()
        {
            throw new NotSupportedException();
        }

        public bool IsBitHigh(int bitIndex)
        {
            throw new NotSupportedException();
        }

        public byte[] IndiceValue(int i)
        {
            throw new NotSupportedException();
        }

        public ErrorHandling.IResult SetValue(object newValue)
        {
            throw new NotSupportedException();
        }
    }
}
