/*
 * Domain variant for a value-bearing symbol, exposing its data type, formats, parameter number,
 * unit, limits, default and access level.
 */
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.ErrorHandling;
using Siemens.Welrator.Evvaza.EVTALIO.UI.Common;
using System;

namespace Siemens.Welrator.Evvaza.EVTALIO.UI.Interfaces.Domain
{
    internal interface IVariableVariant : IDomainVariant
    {
        ISymbol Symbol { get; }
        Type DataType { get; }
        string DisplayFormat { get; }
        string EditFormat { get; }
        string ParameterNumber { get; }
        string Unit { get; }
        

        object MaxValue { get; }
        object MinValue { get; }
        object DefaultValue { get; }
        object Value { get; set; }

        AccessLevel AccessLevel { get; }

        /// <summary>
        /// These convert between device and display forms; each argument is optional and defaults
        /// to null.
        /// </summary>
        string GetDisplayValue(object deviceValue = null);
        object GetDeviceValue(object displayValue = null);


        /// <summary>
        /// Unlike the Value setter, this reports the outcome as an IResult.
        /// </summary>
        IResult SetValue(object newValue);
    }
}
