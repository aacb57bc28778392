/*
 * Loads one XML motor database file and turns it into lists of parameter constants handed to a
 * collector. Parse takes the first element with the given list tag and treats each of its children
 * as one motor entry. Each grandchild is one constant, which CreateParamConstant fills from its
 * Name, Number, Value and Unit children. ConvertValue maps the value's type attribute to a .NET
 * type. The collector gets one call per motor entry, keyed by the element name of that entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.DL.MotorData.Acx
{
    internal class MotorDatabaseParser : IFwXmlFileParser
    {
        void IFwXmlFileParser.Parse(string filePath, string listTag, IFwDataCollector dataCollector)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException(nameof(filePath));
            }
            if (string.IsNullOrEmpty(listTag))
            {
                throw new ArgumentNullException(nameof(listTag));
            }
            if (dataCollector == null)
            {
                throw new ArgumentNullException(nameof(dataCollector));
            }

            // The decimal separator is fixed to "." so that Float32 text such as "1.5" parses the
            // same under every culture. The integer parses do not receive this provider.
            IFormatProvider formatProvider = new NumberFormatInfo
            {
                NumberDecimalSeparator = "."
            };

            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(filePath);
            // Only the first element with the list tag is read; any later elements with that tag
            // are ignored.
            foreach (XmlNode motorData in xmlDocument.GetElementsByTagName(listTag)[0].ChildNodes)
            {
                IList<IParamConstant> currentMotorData = new List<IParamConstant>();
                foreach (XmlNode constNode in motorData.ChildNodes)
                {
                    IParamConstant motorConst = CreateParamConstant(constNode, formatProvider);
                    
                    currentMotorData.Add(motorConst);
                }
                
                // The entry's element name is what identifies it to the collector. An entry with
                // no children still produces a call with an empty list.
                dataCollector.Collect(motorData.Name, currentMotorData);
            }
        }

        /// <summary>
        /// Child tags other than the four known ones are skipped. A missing tag leaves its property
        /// at the default value: null for strings and Value, 0 for Number.
        /// </summary>
        private IParamConstant CreateParamConstant(XmlNode constNode, IFormatProvider formatProvider)
        {
            IParamConstant constItem = new ConstItem();
            foreach (XmlNode node in constNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case Common.FwXmlConstants.Tags.Name:
                        constItem.Name = node.InnerText;
                        break;
                    case Common.FwXmlConstants.Tags.Number:
                        // Number is parsed as ushort before being widened to int, so text outside
                        // 0–65535, for example "70000", throws OverflowException.
                        constItem.Number = ushort.Parse(node.InnerText);
                        break;
                    case Common.FwXmlConstants.Tags.Value:
                        // The type attribute chooses the conversion that ConvertValue applies to
                        // the element's text.
                        string dataType = node.Attributes?[Common.FwXmlConstants.Attributes.Type].Value;
                        constItem.Value = ConvertValue(node.InnerText, dataType, formatProvider);
                        break;
                    case Common.FwXmlConstants.Tags.Unit:
                        constItem.Unit = node.InnerText;
                        break;
                }
            }

            return constItem;
        }

        /// <summary>
        /// Each case yields a boxed value of the exact CLR type, such as byte for UInt8 or float
        /// for Float32, so consumers must unbox with that type. Matching is case-sensitive: "uint8"
        /// or a null type falls to the default and throws NotSupportedException.
        /// </summary>
        private object ConvertValue(string value, string dataType, IFormatProvider formatProvider)
        {
            switch (dataType)
            {
                case Common.FwXmlConstants.DataTypes.UInt8:
                    return byte.Parse(value);
                case Common.FwXmlConstants.DataTypes.UInt16:
                    return ushort.Parse(value);
                case Common.FwXmlConstants.DataTypes.Int16:
                    return short.Parse(value);
                case Common.FwXmlConstants.DataTypes.UInt32:
                    return uint.Parse(value);
                case Common.FwXmlConstants.DataTypes.Float32:
                    return float.Parse(value, formatProvider);
                case Common.FwXmlConstants.DataTypes.String:
                    return value;
                default:
                    throw new NotSupportedException("Data type " + dataType + " support for motor db is missing.");
            }
        }
    }
}
