using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess.CommandHandling;
using Siemens.Welrator.Evvaza.EVTALIO.BL.DomainLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.ParameterUnitConversion
{
    /// <summary>
    /// Class to do unit conversion
    /// </summary>
    internal class UnitConversionCalculator : IUnitConversion
    {
        /// <summary>
        /// Built once in the constructor and only read afterwards; every handler resolves its unit
        /// groups, triggers and formulas through this map.
        /// </summary>
        private readonly UnitMapping m_unitMapCreator;

        protected ISetParameterValue ParameterValueWriter { get; set; }

        /// <summary>
        /// Symbols are looked up again on each access, so every read reflects the current value
        /// rather than a snapshot taken at construction.
        /// </summary>
        protected ISymbol Symbolp505
        {
            get => MddAccessFactory.GetMddSymbol("v_p000505");
        }

        protected ISymbol Symbolx505
        {
            get
            {
                return MddAccessFactory.GetMddSymbol("v_x000505");
            }
        }

        protected ISymbol Symbolp100
        {
            get
            {
                return MddAccessFactory.GetMddSymbol("v_p000100");
            }
        }

        protected ISymbol Symbolx100
        {
            get
            {
                return MddAccessFactory.GetMddSymbol("v_x000100");
            }
        }

        protected ISymbol Symbolp595
        {
            get => MddAccessFactory.GetMddSymbol("v_p000595");
        }

        protected ISymbol Symbolx595
        {
            get
            {
                return MddAccessFactory.GetMddSymbol("v_x000595");
            }
        }

        protected ISymbol Symbolx2003
        {
            get
            {
                return MddAccessFactory.GetMddSymbol("v_x002003");
            }
        }

        private IMddAccessFactory MddAccessFactory { get; set; }

        private IConfigObject ConfigObject { get; set; }

        /// <summary>
        /// These flags start true so that the first event for each trigger writes the stored
        /// initial value into its x shadow before any conversion runs.
        /// </summary>
        private bool m_IsFirstUnitGroupOf100Changed = true;

        private bool m_IsFirstUnitGroupOf505Changed = true;

        private bool m_IsFirstUnitGroupOf595Changed = true;

        /// <summary>
        /// Shared by all three triggers: a sync of one trigger clears it for the others, and any
        /// handler that finds x equal to p sets it again.
        /// </summary>
        private bool m_IsFirstEventTriggerPostUpload = true;

        private int m_Initialx100Value;

        private int m_Initialx505Value;

        private int m_Initialx595Value;

        /// <summary>
        /// True on the first change of this trigger group, or whenever x505 matched p505 at the
        /// start of the last event.
        /// </summary>
        private bool Isx505SyncRequired => m_IsFirstUnitGroupOf505Changed || m_IsFirstEventTriggerPostUpload;

        private bool Isx595SyncRequired => m_IsFirstUnitGroupOf595Changed || m_IsFirstEventTriggerPostUpload;

        private bool Isx100SyncRequired => m_IsFirstUnitGroupOf100Changed || m_IsFirstEventTriggerPostUpload;

        /// <summary>
        /// Initialize and create the map between unit group and unit formula and custom unit group maps
        /// </summary>
        public UnitConversionCalculator(IFC2DriveData fC2DriveData, ISetParameterValue writer)
        {
            if (fC2DriveData == null)
            {
                throw new ArgumentNullException(nameof(fC2DriveData));
            }

            MddAccessFactory = fC2DriveData.GetMddAccessFactory();

            ConfigObject = fC2DriveData.FC2ConfigObject;
            
            // The writer is required; WriteParameterValue and ConvertUnit call it without a null
            // check.
            ParameterValueWriter = writer ?? throw new ArgumentNullException(nameof(writer));

            m_unitMapCreator = new UnitMapping();
            // The map must exist before any handler fires, since every handler indexes into it.
            m_unitMapCreator.CreateUnitConversionMap();
        }

        /// <summary>
        /// Registers event for unit attribute changed
        /// </summary>
        void IUnitConversion.RegisterUnitGroupValueChange()
        {
            // Snapshot the p triggers before subscribing, so the first sync writes the values that
            // were present at registration time.
            StorePreviousTriggerValues();

            foreach (string unitAttribute in UnitMapping.Trigger505UnitGroupsList)
            {
                ConfigObject.Events.RegisterAttributeChanged(unitAttribute,UnitChangedWithTrigger505);
            }

            foreach (string unitAttribute in UnitMapping.Trigger100UnitGroupsList)
            {
                ConfigObject.Events.RegisterAttributeChanged(unitAttribute, UnitChangedWithTrigger100);
            }

            foreach (string unitAttribute in UnitMapping.Trigger595UnitGroupsList)
            {
                ConfigObject.Events.RegisterAttributeChanged(unitAttribute, UnitChangedWithTrigger595);

            }
        }

        /// <summary>
        /// Unit Change event handler method for 505 trigger.
        /// Check for the set value event of unitattribute change, and the changed unit attribute
        /// belongs to the 505 trigger. Iterates thorugh the unit attribute and identifes the unitgroup
        /// gets the effected parameters based on the unitgroup. Gets the unitformula for the custom
        /// unit and source unit. Calculates the factor and offset value and using the factor, offset
        /// and value, calculates the new value (to synchronise with unit). Updates the newvalue to
        /// the effected parameters.
        /// </summary>
        private void UnitChangedWithTrigger505(object sender, ConfigObjectEventArgs e)
        { 
            if (e.CreatedDuringUndo)
            {
                return;
            }

            // An x505 equal to p505 means the shadow has not yet lagged behind a change, so the
            // next sync is forced.
            if (Symbolx505.CurrentValue.ToString() == Symbolp505.CurrentValue.ToString())
            {
                m_IsFirstEventTriggerPostUpload = true;
            }

            if (Isx505SyncRequired)
            {
                // Sets x505 to the p505 value captured earlier, so ChangeUnit reads it as the
                // previous trigger value and sees a difference from p505.
                WriteParameterValue(Symbolx505, m_Initialx505Value.ToString());

                m_IsFirstUnitGroupOf505Changed = false;
                m_IsFirstEventTriggerPostUpload = false;
            }

            // The cast is unchecked; an argument of another type throws InvalidCastException here.
            string changedUnitGroup = ((ObjectChangedEventArgs)e).Attribute;
            
            // Runs for every group in the trigger list, and each one reads the same old value from
            // x505.
            ChangeUnit(changedUnitGroup);

            // x505 is updated only after the last registered group has been converted. Updating it
            // earlier would make later groups see old equal to new and skip their conversion.
            bool isTrigger505Group = changedUnitGroup == UnitMapping.Trigger505UnitGroupsList.Last();

            // Synchronises x505 value with p505 current value
            if (isTrigger505Group)
            {
                WriteParameterValue(Symbolx505, Symbolp505.CurrentValue);
            }
        }

        /// <summary>
        /// Unit Change event handler method for 100 trigger.
        /// Check for the set value event of unitattribute change, and the changed unit attribute
        /// belongs to the 100 trigger. Iterates thorugh the unit attribute and identifes the unitgroup
        /// gets the effected parameters based on the unitgroup. Gets the unitformula for the custom
        /// unit and source unit. Calculates the factor and offset value and using the factor, offset
        /// and value, calculates the new value (to synchronise with unit). Updates the newvalue to
        /// the effected parameters.
        /// </summary>
        private void UnitChangedWithTrigger100(object sender, ConfigObjectEventArgs e)
        {
            if (e.CreatedDuringUndo)
            {
                return;
            }

            // It performs synchronisation between x100 and p100 during drive online
            if (Symbolx100.CurrentValue.ToString() == Symbolp100.CurrentValue.ToString())
            {
                m_IsFirstEventTriggerPostUpload = true;
            }

            if (Isx100SyncRequired)
            {
                WriteParameterValue(Symbolx100, m_Initialx100Value.ToString());

                m_IsFirstUnitGroupOf100Changed = false;
                m_IsFirstEventTriggerPostUpload = false;
            }

            string changedUnitGroup = ((ObjectChangedEventArgs)e).Attribute;

            ChangeUnit(changedUnitGroup);

            bool isTrigger100Group = changedUnitGroup == UnitMapping.Trigger100UnitGroupsList.Last();

            // Synchronises x100 value with p100 current value
            if (isTrigger100Group)
            {
                WriteParameterValue(Symbolx100, Symbolp100.CurrentValue);
            }
        }

        /// <summary>
        /// Unit Change event handler method for 595 trigger.
        /// Check for the set value event of unitattribute change, and the changed unit attribute
        /// belongs to the 595 trigger. Iterates thorugh the unit attribute and identifes the unitgroup
        /// gets the effected parameters based on the unitgroup. Gets the unitformula for the custom
        /// unit and source unit. Calculates the factor and offset value and using the factor, offset
        /// and value, calculates the new value (to synchronise with unit). Updates the newvalue to
        /// the effected parameters.
        /// </summary>
        private void UnitChangedWithTrigger595(object sender, ConfigObjectEventArgs e)
        {
            if (e.CreatedDuringUndo)
            {
                return;
            }

            if (Symbolx595.CurrentValue.ToString() == Symbolp595.CurrentValue.ToString())
            {
                m_IsFirstEventTriggerPostUpload = true;
            }

            if (Isx595SyncRequired)
            {
                WriteParameterValue(Symbolx595, m_Initialx595Value.ToString());

                m_IsFirstUnitGroupOf595Changed = false;
                m_IsFirstEventTriggerPostUpload = false;
            }

            string changedUnitGroup = ((ObjectChangedEventArgs)e).Attribute;

            ChangeUnit(changedUnitGroup);

            bool isTrigger595TrigerGroup = changedUnitGroup == UnitMapping.Trigger595UnitGroupsList.Last();

            // Synchronises x595 value with p595 current value
            if (isTrigger595TrigerGroup)
            {
                WriteParameterValue(Symbolx595, Symbolp595.CurrentValue);
            }
        }

        /// <summary>
        /// Method Changes the drive parameter value based on the changed trigger component value.
        /// If the new changed trigger value and the old  trigger value are different then perform the 
        /// conversion, otherwise stores the new changed trigger value to the old trigger value.
        /// </summary>
        /// <param name="changedUnitGroup">changed unitGroup</param>
        protected void ChangeUnit(string changedUnitGroup)
        {
            // The previous value comes from the x shadow of the trigger, not from a cached field.
            GetCurrentandPrevTriggerValue(changedUnitGroup, out int triggerValue, out int oldTriggerValue);
            if (oldTriggerValue != triggerValue)
            {
                PerformConvertUnit(changedUnitGroup, triggerValue, oldTriggerValue);
                return;
            }

            // With no trigger change, only the snapshot used by the next first-time sync is
            // refreshed.
            StorePreviousTriggerValues();
        }

        private void PerformConvertUnit(string changedUnitGroup, int currentTriggerValue, int prevTriggerValue)
        {
            // Get the key based on the component group drive parameter current value
            string key = GetKey(changedUnitGroup);

            // Gets the unit formula for the current value of the unit group drive parameter
            UnitFormula customUnit = GetUnitFormula(m_unitMapCreator, changedUnitGroup, key);

            // Get source unit key based on the previous value of the trigger component
            string newUnitKey = (int.Parse(key) - currentTriggerValue + prevTriggerValue).ToString();

            // Gets the unit formula of the source unit
            UnitFormula sourceUnit = GetUnitFormula(m_unitMapCreator, changedUnitGroup, newUnitKey);

            // Performs Unit change
            ConvertUnit(changedUnitGroup, customUnit, sourceUnit);
        }

        /// <summary>
        /// Converts the corresponding parameter value based on the unit formulas
        /// </summary>
        private void ConvertUnit(string unitGroup, UnitFormula customUnitFormula, UnitFormula sourceUnitFormula)
        {
            //Gets the calculated value for the given parameter
            foreach (ISymbol parameter in GetEffectParameters(unitGroup))
            {
                object newCalculatedValue = CalculateUnit(parameter, unitGroup, customUnitFormula, sourceUnitFormula);
                
                ParameterValueWriter.SetParameter(parameter, newCalculatedValue);
            }
        }

        /// <summary>
        /// Perform Unit Calculation.The value is calculated unit wise.
        /// The current value is first converted from the source unit to the base unit
        /// and then from the base unit to the destination unit.
        /// </summary>
        private double CalculateUnit(ISymbol parameter, string unitgroup, UnitFormula customUnitFormula, UnitFormula sourceUnitFormula)
        {
            // If neither formula resolves, the factors stay 0 and the result is 0 + 0 before
            // clamping.
            double customFactor = 0, customOffset = 0, sourceFactor = 0, sourceOffset = 0, newCalculatedValue = 0;
            double parameterValue = double.Parse(parameter.CurrentValue.ToString());
            
            // Saves the pre-conversion value of p2003 into x2003, because a source formula that
            // references p2003 reads x2003 instead.
            if (parameter.Name == "v_p002003")
            {
                WriteParameterValue(Symbolx2003, parameterValue);
            }
            
            if (customUnitFormula != null)
            {
                customUnitFormula.IsSourceUnit = false;
                customFactor = customUnitFormula.GetFactor(MddAccessFactory);
                customOffset = customUnitFormula.GetOffset();
            }

            if (sourceUnitFormula != null)
            {
                sourceUnitFormula.IsSourceUnit = true;
                sourceFactor = sourceUnitFormula.GetFactor(MddAccessFactory);
                sourceOffset = sourceUnitFormula.GetOffset();

                if (IsDestinationBaseUnit(unitgroup))
                {
                    // Only undoes the source unit: value = (v - b) / a. For example, v = 50, a =
                    // 0.5, b = 0 gives 100. A source factor of 0 yields infinity or NaN.
                    newCalculatedValue = (parameterValue - sourceOffset) / sourceFactor;
                }
                else
                {
                    newCalculatedValue = (parameterValue - sourceOffset) / sourceFactor;
                    // Base-to-target step: (v - b) / a * c + d. For example, 100 in the source
                    // unit with a = 1, b = 0, c = 2, d = 10 gives 210.
                    newCalculatedValue = (newCalculatedValue * customFactor) + customOffset;
                }
            }
            else
            {
                // With no source formula, the value is taken to be in the base unit already.
                newCalculatedValue = parameterValue * customFactor + customOffset;
            }

            newCalculatedValue = ValidateRangesForCalculatedValue(parameter, newCalculatedValue);

            return newCalculatedValue;
        }

        private double ValidateRangesForCalculatedValue(ISymbol parameter, double newCalculatedValue)
        {
            // Clamping is skipped only when both limits are null. If just one limit is null, the
            // parse below throws.
            if (parameter.MinValue == null && parameter.MaxValue == null)
            {
                return newCalculatedValue;
            }

            double min = double.Parse(parameter.MinValue.ToString());
            double max = double.Parse(parameter.MaxValue.ToString());

            // A NaN result passes both comparisons and is returned unclamped.
            if (newCalculatedValue > max)
            {
                newCalculatedValue = max;
            }
            else if (newCalculatedValue < min)
            {
                newCalculatedValue = min;
            }

            return newCalculatedValue;
        }

        private void WriteParameterValue(ISymbol symbol, object newValue)
        {
            // Equals compares the boxed value against newValue. A string or int argument can
            // differ in type from the stored value and still trigger a write.
            if (!(symbol.CurrentValue.Equals(newValue)))
            {
                ParameterValueWriter.SetParameter(symbol, newValue);   
            }
        }

        /// <summary>
        /// Return the list of effected parameter for the given unit group from unit group to
        /// effected parameter map
        /// </summary>
        protected List<ISymbol> GetEffectParameters(string unitGroup)
        {
            // An unmapped unit group throws KeyNotFoundException.
            List<String> drivePara = m_unitMapCreator.UnitCauseEffectMap[unitGroup];

            List<ISymbol> effectedParameterList = new List<ISymbol>();

            foreach (string driveParameter in drivePara)
            {
                ISymbol symbol = MddAccessFactory.GetMddSymbol(driveParameter);
                effectedParameterList.Add(symbol);
            }

            return effectedParameterList;
        }

        /// <summary>
        /// Returns the drive parameter current value
        /// </summary>
        /// <param name="unitGroup"></param>
        /// <returns>drive parameter current value</returns>
        protected string GetKey(string unitGroup)
        {
            return MddAccessFactory.GetMddSymbol(unitGroup).CurrentValue.ToString();
        }

 		/// <summary>
        /// Gets the unit formula from unit map based on given key
        /// </summary>
        /// <param name="unitMap"></param>
        /// <param name="unitGroup">Unit group used to find the trigger parameter for the default unit</param>
        /// <param name="key">Should be drive para current value</param>
        /// <returns>Unit formula for the given key</returns>
        protected UnitFormula GetUnitFormula(UnitMapping unitMap, string unitGroup, string key)
        {
            UnitFormula unitFormula;

            // The direct key is tried first; the composite key is used only when that lookup
            // returns null. The result can still be null, and CalculateUnit handles null.
            unitFormula = unitMap.GetUnitFormulaFromMap(key);
            if(unitFormula == null)
            {
              // Falls back to the key combined with its default unit
                string defaultKey = key + "_" + GetDefaultUnit(unitGroup,key).ToString();
                unitFormula = unitMap.GetUnitFormulaFromMap(defaultKey);
            }
            
            return unitFormula;
        }

        /// <summary>
        /// Method Stores the old Trigger Value. Stored values will be used to store the value of the old trigger coponents
        /// which are used to write the values when the drive is online
        /// </summary>
        private void StorePreviousTriggerValues()
        {
            m_Initialx100Value = int.Parse(Symbolp100.CurrentValue.ToString());
            m_Initialx505Value = int.Parse(Symbolp505.CurrentValue.ToString());
            m_Initialx595Value = int.Parse(Symbolp595.CurrentValue.ToString());
        }

        /// <summary>
        /// Gets the default unit key for the current drive parameter value.
        /// The key is rounded down to its tens; for the p100 trigger that value is returned,
        /// for the other triggers the following value is returned.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected long GetDefaultUnit(string unitGroup,string key)
        {
            // Integer division truncates to the tens: 1237 / 10 * 10 = 1230.
            long unitPosition = long.Parse(key) / 10 * 10;
        
            if (m_unitMapCreator.TriggerUnitGroupMap[unitGroup] == "v_p000100")
            {
                return unitPosition;
            }
            else
            {
                return unitPosition + 1;
            }
        }

        /// <summary>
        /// Gets the corresponding trigger value
        /// </summary>
        /// <param name="trigger"></param>
        /// <returns>trigger value</returns>
        protected int GetTriggerValue(string trigger)
        {
            return int.Parse(MddAccessFactory.GetMddSymbol(trigger).CurrentValue.ToString());
        }

        /// <summary>
        /// Returns the current and the previous value of the trigger component based on
        /// the given unitgroup
        /// </summary>
        /// <param name="unitgroup"></param>
        /// <param name="currentValue"></param>
        /// <param name="prevValue"></param>
        protected void GetCurrentandPrevTriggerValue(string unitgroup,out int currentValue, out int prevValue)
        {
            string trigger = m_unitMapCreator.TriggerUnitGroupMap[unitgroup];

            currentValue = GetTriggerValue(trigger);
            prevValue = GetTriggerOldValue(trigger);
         }

        protected int GetTriggerOldValue(string trigger)
        {
            // Maps the p trigger to its x shadow symbol, which holds the pre-change value.
            string oldTrigger = m_unitMapCreator.OldTriggerMap[trigger];
            
            return GetTriggerValue(oldTrigger);  
        }

        protected bool IsDestinationBaseUnit(string unitgroup)
        {
            bool isBaseUnit = false;
            string key = GetKey(unitgroup);
            string triggerParameter = m_unitMapCreator.TriggerUnitGroupMap[unitgroup];
            
            // Base units are keys ending in "00" for p100 and in "01" for p505 or p595. This
            // matches GetDefaultUnit's tens offset of 0 or +1.
            if(triggerParameter == "v_p000100" && key.EndsWith("00"))
            {
                isBaseUnit = true;
            }
            else if(triggerParameter == "v_p000505" ||
                    triggerParameter == "v_p000595")
            {
                if (key.EndsWith("01"))
                {
                    isBaseUnit = true;
                }
            }

            return isBaseUnit;
        }
    }
}
