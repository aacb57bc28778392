using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.SymbolProvider;

namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311
{
    namespace BusinessLogic.HSP0311.Online
    {
        internal class DriveLogic
        {
            #region Members

            private ISymbols m_Symbols;
            private ISymbolReader m_Reader;
            private Symbol p9501;
            #endregion

            /// <summary>Cycle time in ms of the cyclic reads of the panels.</summary>
            internal const uint CyclicCallTime = 500;

            #region static

            /// <summary>
            /// Convert int16 value to an instance of the mot_sensor_type enumeration.
            /// </summary>
            /// <param name="value">int16 value</param>
            /// <returns>enumeration value</returns>
            public static E_MOT_SENS_TYPE ConvertToEncType(object value)
            {
                // Starts at NONE so that a null or unconvertible value yields NONE rather than an
                // exception.
                E_MOT_SENS_TYPE mot_sens_type = E_MOT_SENS_TYPE.NONE;
                try
                {
                    // Convert.ToInt16 throws on null, on non-numeric input and on values outside
                    // -32768..32767; the catch below swallows all of these and keeps the default.
                    mot_sens_type = (E_MOT_SENS_TYPE)System.Convert.ToInt16(value);
                }
                catch (System.Exception)
                { }
                return mot_sens_type;
            }

            /// <summary>
            /// Convert int16 value to an instance of the BrakeType enumeration.
            /// </summary>
            /// <param name="value">int16 value</param>
            /// <returns>enumeration value</returns>
            public static E_BRAKE_TYPE ConvertToBreakType(object value)
            {
                // Starts at NO_BRAKE so that a failed conversion reads as "no brake", which
                // CheckForBreak then reports as false.
                E_BRAKE_TYPE brakeType = E_BRAKE_TYPE.NO_BRAKE;
                try
                {
                    brakeType = (E_BRAKE_TYPE)System.Convert.ToInt16(value);
                }
                catch (System.Exception)
                { }
                return brakeType;
            }

            /// <summary>
            /// Same pattern as the converters above: any value that cannot be turned into an int16
            /// falls back to IQENC.
            /// </summary>
            public static E_THERM_TYPE ConvertToThermType(object value)
            {
                E_THERM_TYPE thermType = E_THERM_TYPE.IQENC;
                try
                {
                    thermType = (E_THERM_TYPE)System.Convert.ToInt16(value);
                }
                catch (System.Exception)
                { }
                return thermType;
            }
            #endregion

            /// <summary>
            /// Reports a gearbox when the two values of p2710 are not both 1, i.e. when their sum
            /// exceeds 2.
            /// </summary>
            public bool CheckForGearbox()
            {
                Symbol p2710 = m_Symbols.GetSymbol(2710, 2);

                // Both start at 1 so that a read failure gives a sum of exactly 2, which counts as
                // no gearbox.
                decimal iqencNumerator = decimal.One, iqencDenominator = decimal.One;
                try
                {
                    // If the first value converts but the second throws, the numerator keeps its
                    // read value and the denominator stays 1.
                    iqencNumerator = System.Convert.ToDecimal(p2710.CurrentValues[0]);
                    iqencDenominator = System.Convert.ToDecimal(p2710.CurrentValues[1]);
                }
                catch (System.Exception)
                { }

                // Example: values 1 and 1 give 2, so no gearbox; values 3 and 1 give 4, so a
                // gearbox. Zero or negative values can also give a sum of 2 or less and count as
                // no gearbox.
                return ((iqencNumerator + iqencDenominator) > 2);
            }

            /// <summary>
            /// Check if p1215 is set by user
            /// </summary>
            public bool CheckForBreak()
            {
                Symbol p1215 = m_Symbols.GetSymbol(1215, 2);
                // A null or unconvertible p1215 value becomes NO_BRAKE through the converter.
                E_BRAKE_TYPE brakeType = ConvertToBreakType(p1215.CurrentValue);
                // Any brake type whose numeric value is non-zero counts as a brake.
                return (brakeType != 0);
            }

            #region PROFIsafe Technology Packages
            /// <summary>
            /// Informs whether PROFIsafe has been enabled
            /// by checking the firmware configuration p9501 and verfying if
            /// PROFIsafe is enabled in it.
            /// </summary>
            public bool PROFIsafe_Enabled
            {
                get
                {
                    // Every safety-function flag reads as false while p9501 has no current value.
                    // The same guard is repeated in each getter below.
                    if (p9501.CurrentValue == null) return false;
                    // Each safety function owns one bit of p9501: bit 0 is PROFIsafe, bit 1 SBC,
                    // bit 2 SLS, bit 3 SSM, bit 4 SLT and bit 6 SS1.
                    return SymbolDescription.getBit(p9501.CurrentValue, 0);
                }
            }

            /// <summary>
            /// Informs whether SSM has been enabled
            /// </summary>
            public bool SSM_Enabled
            {
                get
                {
                    if (p9501.CurrentValue == null) return false;
                    return SymbolDescription.getBit(p9501.CurrentValue, 3);
                }
            }

            /// <summary>
            /// Informs whether SLS has been enabled
            /// </summary>
            public bool SLS_Enabled
            {
                get
                {
                    if (p9501.CurrentValue == null) return false;
                    return SymbolDescription.getBit(p9501.CurrentValue, 2);
                }
            }

            /// <summary>
            /// Informs whether SLT has been enabled
            /// </summary>
            public bool SLT_Enabled
            {
                get
                {
                    if (p9501.CurrentValue == null) return false;
                    return SymbolDescription.getBit(p9501.CurrentValue, 4);
                }
            }

            /// <summary>
            /// Informs whether SS1 has been enabled
            /// </summary>
            public bool SS1_Enabled
            {
                get
                {
                    if (p9501.CurrentValue == null) return false;
                    return SymbolDescription.getBit(p9501.CurrentValue, 6);
                }
            }

            /// <summary>
            /// Informs whether SBC has been enabled
            /// </summary>
            public bool SBC_Enabled
            {
                get
                {
                    if (p9501.CurrentValue == null) return false;
                    return SymbolDescription.getBit(p9501.CurrentValue, 1);
                }
            }

            /// <summary>
            /// Informs whether SI_Motion has been enabled
            /// </summary>
            /// <remarks>
            /// This is a shortcut for SLT or SLS or SSM enabled
            /// </remarks>
            public bool SI_Motion_Enabled
            {
                get { return (SLT_Enabled || SLS_Enabled || SSM_Enabled); }
            }

            /// <summary>
            /// Informs whether speed monitoring has been enabled
            /// </summary>
            /// <remarks>
            /// This is a shortcut for SLS or SSM enabled
            /// </remarks>
            public bool SI_SpeedMon_Enabled
            {
                get { return (SLS_Enabled || SSM_Enabled); }
            }

            /// <summary>
            /// Informs whether torque monitoring has been enabled
            /// </summary>
            /// <remarks>
            /// This is a shortcut for SLT enabled
            /// </remarks>
            public bool SI_TorqueMon_Enabled
            {
                get { return (SLT_Enabled); }
            }
            #endregion
            #region ctors
            /// <summary>
            /// Initializes a new instance of the DriveLogic classes.
            /// </summary>
            /// <param name="symbols">symbols instance</param>
            /// <param name="symbolReader">symbol reader</param>
            internal DriveLogic(ISymbols symbols, ISymbolReader symbolReader)
            {
                m_Symbols = symbols;
                m_Reader = symbolReader;

                // p9501 is looked up once here and kept, so the safety-function getters read its
                // CurrentValue on every call without looking the symbol up again.
                p9501 = m_Symbols.GetSymbol(9501, 2);
            }
            #endregion
        }
    }
}
