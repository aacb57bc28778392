/*
 * One MDD item as the rest of the code sees it. It exposes display data, value limits, parameter
 * number and indices, its kind and subtype, and its children or enumerated entries. It also
 * supports bit tests and setting a value. Because this file imports ErrorHandling, IResult here is
 * the model-side result.
 */
using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Enumeration;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces
{
    public interface ISymbol
    {
        string Name { get; }

        string Label { get; }

        object DefaultValue { get; }

        object CurrentValue { get; }

        object MinValue { get; }

        object MaxValue { get; }

        string DisplayFormat { get; }

        string EditFormat { get; }

        string Unit { get; }

        string Help { get; }

        bool Validity { get; }

        bool IsReadOnly { get; }

        SymbolSubType SymbolSubType { get; }

        /// <summary>
        /// An int here, while IDownloadHandler and SafetyParameter carry parameter numbers as
        /// ushort.
        /// </summary>
        int ParamNumber { get; }

        int IndicesCount { get; }

        int[] Indices { get; }

        Type DataType { get; }

        AdditionalAttributes AdditionalAttributes { get; }

        IList<ISymbol> GetChildList();

        Dictionary<string, string> GetEnumeratedChildren();

        bool IsBitHigh(int bitIndex);

        byte[] IndiceValue(int i);

        SymbolType SymbolType { get; }

        /// <summary>
        /// Returns ErrorHandling.IResult, so failures come back as codes such as ReadOnly or
        /// InvalidValue rather than the wire-level codes.
        /// </summary>
        IResult SetValue(object newValue);
    }
}
