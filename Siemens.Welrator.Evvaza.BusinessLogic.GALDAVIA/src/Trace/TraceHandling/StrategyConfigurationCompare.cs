/*
 * Decides whether two trace configurations are equivalent. Compare first walks both signal lists
 * in step. Only if every signal pair matches does it parse each configuration's device-data XML
 * into a set of left or right trigger fields. It then compares those fields pair by pair and
 * returns false at the first difference. Parsed values live in instance fields shared between the
 * read and compare methods. The left and right readers are duplicated logic, so any new element
 * must be added to both readers and to the comparison.
 */
using System;
using Siemens.TechTrace.Editor.Interfaces.TraceManagement;
using System.Xml;
using System.Globalization;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Trace.TraceHandling
{
    internal class StrategyConfigurationCompare
    {
        /// <summary>
        /// Left-side trigger settings parsed from the first configuration's device data. Each keeps
        /// 0 or false when its element is absent, so an element missing on both sides counts as
        /// equal.
        /// </summary>
        int m_LeftTriggerMode = 0;
        decimal m_LeftTriggerCycleBase = 0;
        decimal m_LeftTriggerCycle = 0;
        bool m_LeftTriggerUseMaxDuration = false;
        decimal m_LeftTriggerDuration = 0;
        decimal m_LeftPreTrigger = 0;
        uint m_LeftTriggerSignal = 0;
        uint m_LeftTriggerSignalBitPattern = 0;
        uint m_LeftTriggerSignalBitMask = 0;
        int m_LeftTriggerDO = 0;
        int m_LeftTriggerSignalArrayIndex = 0;
        int m_LeftTriggerEvent = 0;
        decimal m_LeftSingleThreshold = 0;
        decimal m_LeftUpperThreshold = 0;
        decimal m_LeftLowerThreshold = 0;

        /// <summary>
        /// Right-side counterparts filled from the second configuration. No field is ever reset, so
        /// reusing one instance keeps values from an earlier call for any element the next data
        /// lacks.
        /// </summary>
        int m_RightTriggerMode = 0;
        decimal m_RightTriggerCycleBase = 0;
        decimal m_RightTriggerCycle = 0;
        bool m_RightTriggerUseMaxDuration = false;
        decimal m_RightTriggerDuration = 0;
        decimal m_RightPreTrigger = 0;
        uint m_RightTriggerSignal = 0;
        uint m_RightTriggerSignalBitPattern = 0;
        uint m_RightTriggerSignalBitMask = 0;
        int m_RightTriggerDO = 0;
        int m_RightTriggerSignalArrayIndex = 0;
        int m_RightTriggerEvent = 0;
        decimal m_RightSingleThreshold = 0;
        decimal m_RightUpperThreshold = 0;
        decimal m_RightLowerThreshold = 0;

        bool match = false;

        internal StrategyConfigurationCompare()
        {

        }

        /// <summary>
        /// The signal check compares the left and right signals pairwise in order. If the counts
        /// differ or any pair differs in address, data type, color or comment, the result is false.
        /// Two empty signal lists pass this check.
        /// </summary>
        internal bool Compare(ITraceConfigurationReadOnly leftConfiguration, ITraceConfigurationReadOnly rightConfiguration)
        {
            // compare Signals 
            var rightSignals = rightConfiguration.Signals.GetEnumerator();
            // The left list drives the loop while the right enumerator is advanced by hand. If the
            // right side runs out first, the left list is longer.
            foreach (ITraceConfigurationSignal ls in leftConfiguration.Signals)
            {
                if (!rightSignals.MoveNext())
                    return false;
                // Current is cast to the signal interface, so every item in the right list must be
                // a signal.
                ITraceConfigurationSignal rs = (ITraceConfigurationSignal)rightSignals.Current;
                if (ls.Address != rs.Address)
                    return false;
                if (ls.DataType != rs.DataType)
                    return false;
                if (ls.DisplayColor != rs.DisplayColor)
                    return false;
                if (ls.Comment != rs.Comment)
                    return false;

                match = true;
            }
            // A right signal left over after the left list is exhausted means the right list is
            // longer.
            if (rightSignals.MoveNext())
                return false;

            // Device data is parsed only after every signal matches, so a signal mismatch returns
            // without reading any XML.
            ReadLeftConfiguration(leftConfiguration);
            ReadRightConfiguration(rightConfiguration);

            return LeftRightCompare();
        }

        private bool LeftRightCompare()
        {
            // Decimal fields are compared numerically. For example, a Cycle of "1.50" on one side
            // and "1.5" on the other both parse to 1.5 and count as equal.
            if (m_LeftTriggerMode != m_RightTriggerMode)
                return false;
            if (m_LeftTriggerCycleBase != m_RightTriggerCycleBase)
                return false;
            if (m_LeftTriggerCycle != m_RightTriggerCycle)
                return false;
            if (m_LeftTriggerUseMaxDuration != m_RightTriggerUseMaxDuration)
                return false;
            if (m_LeftTriggerDuration != m_RightTriggerDuration)
                return false;
            if (m_LeftPreTrigger != m_RightPreTrigger)
                return false;
            if (m_LeftTriggerSignal != m_RightTriggerSignal)
                return false;
            if (m_LeftTriggerSignalBitPattern != m_RightTriggerSignalBitPattern)
                return false;
            if (m_LeftTriggerSignalBitMask != m_RightTriggerSignalBitMask)
                return false;
            if (m_LeftTriggerDO != m_RightTriggerDO)
                return false;
            // The remaining trigger fields are checked in a separate method, and a difference
            // there also gives false.
            if (OtherLeftRightPropertiesCompare() == false)
                return false;
            return true;
        }

        private bool OtherLeftRightPropertiesCompare()
        {
            // Array indexes that differ still match when both are below 1. For example, 0 against
            // -1 passes, 0 against 1 fails, and 2 against 2 passes through the outer check.
            if (m_LeftTriggerSignalArrayIndex != m_RightTriggerSignalArrayIndex)
            {
                if (m_LeftTriggerSignalArrayIndex >= 1 || m_RightTriggerSignalArrayIndex >= 1)
                    return false;
            }
            if (m_LeftTriggerEvent != m_RightTriggerEvent)
                return false;
            if (m_LeftSingleThreshold != m_RightSingleThreshold)
                return false;
            if (m_LeftUpperThreshold != m_RightUpperThreshold)
                return false;
            if (m_LeftLowerThreshold != m_RightLowerThreshold)
                return false;
            return true;
        }

        private void ReadLeftConfiguration(ITraceConfigurationReadOnly leftConfiguration)
        {
            if (leftConfiguration == null)
            {
                return;
            }

            // When there is no device data, the left fields keep their current values and the
            // comparison uses those.
            XmlReader leftReader = leftConfiguration.GetDeviceData();

            if (leftReader == null)
            {
                return;
            }

            // This first Read positions the reader on the first node. The loop's Read advances
            // again before any check, so that first node is never examined.
            leftReader.Read();

            // Parses numbers with "." as the decimal separator whatever the current culture, so
            // "0.5" gives one half everywhere.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            while (leftReader.Read())
            {
                // Only element nodes are examined; text, comments and end tags are passed over.
                if (leftReader.NodeType == XmlNodeType.Element)
                {
                    switch (leftReader.LocalName)
                    {
                        case "Mode":
                            // The value used is that of the element's first attribute, whatever
                            // its name. An element with no attributes leaves the reader on the
                            // element itself.
                            leftReader.MoveToFirstAttribute();
                            m_LeftTriggerMode = Convert.ToInt32(leftReader.Value, provider);
                            break;

                        case "CycleBase":
                            leftReader.MoveToFirstAttribute();
                            m_LeftTriggerCycleBase = Convert.ToDecimal(leftReader.Value, provider);
                            break;

                        case "Cycle":
                            leftReader.MoveToFirstAttribute();
                            m_LeftTriggerCycle = Convert.ToDecimal(leftReader.Value, provider);
                            break;

                        case "UseMaxDuration":
                            leftReader.MoveToFirstAttribute();
                            // Convert.ToBoolean ignores the provider and accepts "True" or "False"
                            // in any letter case.
                            m_LeftTriggerUseMaxDuration = Convert.ToBoolean(leftReader.Value, provider);
                            break;

                        case "Duration":
                            leftReader.MoveToFirstAttribute();
                            m_LeftTriggerDuration = Convert.ToDecimal(leftReader.Value, provider);
                            break;

                        case "PreTrigger":
                            leftReader.MoveToFirstAttribute();
                            m_LeftPreTrigger = Convert.ToDecimal(leftReader.Value, provider);
                            break;

                        case "Signal":
                            leftReader.MoveToFirstAttribute();
                            // Unsigned conversion rejects negative text with an OverflowException,
                            // which propagates out of Compare.
                            m_LeftTriggerSignal = Convert.ToUInt32(leftReader.Value, provider);
                            break;

                        default:
                            // Names not matched here go to the helper, and names neither method
                            // knows are ignored.
                            ReadOtherLeftConfigurationBasedOnLocalName(leftReader, provider);
                            break;
                    }
                }
            }
            // The reader is closed only after the whole document has been read.
            leftReader.Close();
        }

        private void ReadOtherLeftConfigurationBasedOnLocalName(XmlReader leftReader, NumberFormatInfo provider)
        {
            string local = leftReader.LocalName;
            switch (local)
            {
                // The attribute is positioned but no field stores it, so the bit index takes no
                // part in the comparison.
                case "SignalBitIndex":
                    leftReader.MoveToFirstAttribute();
                    break;
                case "SignalBitPattern":
                    leftReader.MoveToFirstAttribute();
                    m_LeftTriggerSignalBitPattern = Convert.ToUInt32(leftReader.Value, provider);
                    break;
                case "SignalBitMask":
                    leftReader.MoveToFirstAttribute();
                    m_LeftTriggerSignalBitMask = Convert.ToUInt32(leftReader.Value, provider);
                    break;
                case "DO":
                    leftReader.MoveToFirstAttribute();
                    m_LeftTriggerDO = Convert.ToInt32(leftReader.Value, provider);
                    break;
                case "SignalArrayIndex":
                    leftReader.MoveToFirstAttribute();
                    // Feeds the special rule in OtherLeftRightPropertiesCompare, where indexes
                    // below 1 on both sides count as equal.
                    m_LeftTriggerSignalArrayIndex = Convert.ToInt32(leftReader.Value, provider);
                    break;
                case "Event":
                    leftReader.MoveToFirstAttribute();
                    m_LeftTriggerEvent = Convert.ToInt32(leftReader.Value, provider);
                    break;
                case "SingleThreshold":
                    leftReader.MoveToFirstAttribute();
                    m_LeftSingleThreshold = Convert.ToDecimal(leftReader.Value, provider);
                    break;
                case "UpperThreshold":
                    leftReader.MoveToFirstAttribute();
                    m_LeftUpperThreshold = Convert.ToDecimal(leftReader.Value, provider);
                    break;
                case "LowerThreshold":
                    leftReader.MoveToFirstAttribute();
                    m_LeftLowerThreshold = Convert.ToDecimal(leftReader.Value, provider);
                    break;
            }
        }

        /// <summary>
        /// Mirrors ReadLeftConfiguration element for element, writing into the right-side fields,
        /// so both readers must be changed together.
        /// </summary>
        private void ReadRightConfiguration(ITraceConfigurationReadOnly rightConfiguration)
        {
            if (rightConfiguration == null)
            {
                return;
            }

            XmlReader rightReader = rightConfiguration.GetDeviceData();

            if (rightReader == null)
            {
                return;
            }

            // Consumes the first node without examining it, exactly as on the left side.
            rightReader.Read();

            // Uses the same "." separator as the left side so that both sides parse identical text
            // to identical numbers.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = ".";

            while (rightReader.Read())
            {
                if (rightReader.NodeType == XmlNodeType.Element)
                {
                    switch (rightReader.LocalName)
                    {
                        case "Mode":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerMode = Convert.ToInt32(rightReader.Value, provider);
                            break;

                        case "CycleBase":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerCycleBase = Convert.ToDecimal(rightReader.Value, provider);
                            break;

                        case "Cycle":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerCycle = Convert.ToDecimal(rightReader.Value, provider);
                            break;

                        case "UseMaxDuration":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerUseMaxDuration = Convert.ToBoolean(rightReader.Value, provider);
                            break;

                        case "Duration":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerDuration = Convert.ToDecimal(rightReader.Value, provider);
                            break;

                        case "PreTrigger":
                            rightReader.MoveToFirstAttribute();
                            m_RightPreTrigger = Convert.ToDecimal(rightReader.Value, provider);
                            break;

                        case "Signal":
                            rightReader.MoveToFirstAttribute();
                            m_RightTriggerSignal = Convert.ToUInt32(rightReader.Value, provider);
                            break;

                        default:
                            ReadOtherRightConfigurationBasedOnLocalName(rightReader, provider);
                            break;
                    }
                }
            }
            // Closed after the loop, as on the left side.
            rightReader.Close();
        }

        /// <summary>
        /// Mirrors the left helper, writing into the right-side fields.
        /// </summary>
        private void ReadOtherRightConfigurationBasedOnLocalName(XmlReader rightReader, NumberFormatInfo provider)
        {
            string local = rightReader.LocalName;
            switch (local)
            {
                // Positioned but not stored, as on the left side, so this value does not affect
                // the result.
                case "SignalBitIndex":
                    rightReader.MoveToFirstAttribute();
                    break;
                case "SignalBitPattern":
                    rightReader.MoveToFirstAttribute();
                    m_RightTriggerSignalBitPattern = Convert.ToUInt32(rightReader.Value, provider);
                    break;
                case "SignalBitMask":
                    rightReader.MoveToFirstAttribute();
                    m_RightTriggerSignalBitMask = Convert.ToUInt32(rightReader.Value, provider);
                    break;
                case "DO":
                    rightReader.MoveToFirstAttribute();
                    m_RightTriggerDO = Convert.ToInt32(rightReader.Value, provider);
                    break;
                case "SignalArrayIndex":
                    rightReader.MoveToFirstAttribute();
                    // Read here and compared under the below-1 rule in
                    // OtherLeftRightPropertiesCompare.
                    m_RightTriggerSignalArrayIndex = Convert.ToInt32(rightReader.Value, provider);
                    break;
                case "Event":
                    rightReader.MoveToFirstAttribute();
                    m_RightTriggerEvent = Convert.ToInt32(rightReader.Value, provider);
                    break;
                case "SingleThreshold":
                    rightReader.MoveToFirstAttribute();
                    m_RightSingleThreshold = Convert.ToDecimal(rightReader.Value, provider);
                    break;
                case "UpperThreshold":
                    rightReader.MoveToFirstAttribute();
                    m_RightUpperThreshold = Convert.ToDecimal(rightReader.Value, provider);
                    break;
                case "LowerThreshold":
                    rightReader.MoveToFirstAttribute();
                    // The last right-side field. Any element name not listed in either reader is
                    // ignored.
                    m_RightLowerThreshold = Convert.ToDecimal(rightReader.Value, provider);
                    break;
            }
        }
    }
}
