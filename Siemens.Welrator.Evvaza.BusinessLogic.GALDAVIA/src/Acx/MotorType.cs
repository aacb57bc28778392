/*
 * Holds one motor's data, taken from parallel symbol-description arrays, and turns it into short
 * and long display text. The large constructor reads element index from each symbol's
 * default-value array, unpacks four packed uint words into an 18-character MLFB, and copies units
 * and names. The two-argument constructor only sets the id and MLFB. setDataFromMotorDataBase
 * later replaces 'x' placeholders in the MLFB and fills in the maximum speed and torque from a
 * database record. ToString, longDescription and the string properties build text from the stored
 * numbers, units and localized encoder and brake strings.
 */
using System;
using System.Text;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    internal class MotorType
    {
        /// <summary>
        /// Motor number. Either constructor sets it, and it can also be written through Id.
        /// </summary>
        ushort m_Id;

        /// <summary>
        /// Only checked for non-zero in ToString. Zero, as left by the two-argument constructor,
        /// reduces that text to the MLFB alone.
        /// </summary>
        uint m_MotorType;
        /// <summary>
        /// Exposed as MotorTypeId, so callers see this code field under that name, not m_MotorType.
        /// </summary>
        uint m_MotorCode;
        /// <summary>
        /// Code translated by shortEncoderType and longEncoderType; only 1, 2, 4, 5 and 6 give
        /// text.
        /// </summary>
        uint m_EncoderType;
        /// <summary>
        /// True only when the source value equals exactly 1; any other value, such as 2, counts as
        /// no brake.
        /// </summary>
        bool m_BrakeAvailable;
        float m_KP;
        float m_BrakeOpenTime;
        float m_BrakeCloseTime;
        float m_Current;
        int m_Speed;

        /// <summary>
        /// Always 18 characters when built by the large constructor. It may contain 'x'
        /// placeholders that setDataFromMotorDataBase replaces.
        /// </summary>
        string m_MLFB;
        int m_Volt;
        float m_Power;
        float m_Torque;
        /// <summary>
        /// Zero until setDataFromMotorDataBase copies Nmax from the database record.
        /// </summary>
        float m_MaxSpeed;
        /// <summary>
        /// Zero until setDataFromMotorDataBase computes kt times Imax.
        /// </summary>
        float m_MaxTorque;

        /// <summary>
        /// Units and texts come from the Unit and Name of the matching symbol descriptions. Both
        /// stay null after the two-argument constructor.
        /// </summary>
        string m_CurrentUnit;
        string m_PowerUnit;
        string m_SpeedUnit;
        string m_VoltUnit;
        string m_TorqueUnit;

        string m_CurrentText;
        string m_PowerText;
        string m_SpeedText;
        string m_VoltText;
        string m_TorqueText;

        internal string CurrentUnit
        {
            get { return m_CurrentUnit; }
        }

        internal string PowerUnit
        {
            get { return m_PowerUnit; }
        }

        internal string SpeedUnit
        {
            get { return m_SpeedUnit; }
        }

        internal string VoltageUnit
        {
            get { return m_VoltUnit; }
        }

        internal string TorqueUnit
        {
            get { return m_TorqueUnit; }
        }

        /// <summary>
        /// Power, Torque and Current go through FormatValue. Voltage and Speed are integers
        /// formatted by plain ToString with the current culture.
        /// </summary>
        internal string Power
        {
            get { return FormatValue(m_Power); }
        }

        internal string Voltage
        {
            get { return m_Volt.ToString(); }
        }

        internal string Speed
        {
            get { return m_Speed.ToString(); }
        }

        internal string Torque
        {
            get { return FormatValue(m_Torque); }
        }

        internal string Current
        {
            get { return FormatValue(m_Current); }
        }

        /// <summary>
        /// Brake and Encoder return the long localized texts, while ToString uses the short ones.
        /// </summary>
        internal string Brake
        {
            get { return longBrakeAvailable(m_BrakeAvailable); }
        }

        internal string Encoder
        {
            get { return longEncoderType(m_EncoderType); }
        }

        internal string MLFB
        {
            get { return m_MLFB; }
        }

        internal float TorqueValue
        {
            get { return m_Torque; }
        }

        internal int SpeedValue
        {
            get { return m_Speed; }
        }

        internal float MaxSpeedValue
        {
            get { return m_MaxSpeed; }
        }

        internal float MaxTorqueValue
        {
            get { return m_MaxTorque; }
        }

        internal float PowerValue
        {
            get { return m_Power; }
        }

        internal float CurrentValue
        {
            get { return m_Current; }
        }

        internal int VoltValue
        {
            get { return m_Volt; }
        }

        /// <summary>
        /// Same value as Id, returned without Convert.
        /// </summary>
        internal int MotorID
        {
            get { return m_Id; }
        }

        internal uint MotorTypeId
        {
            get { return m_MotorCode; }
        }

        internal bool BrakeAvailable
        {
            get { return m_BrakeAvailable; }
        }

        internal float BrakeOpenTime
        {
            get { return m_BrakeOpenTime; }
        }

        internal float BrakeCloseTime
        {
            get { return m_BrakeCloseTime; }
        }

        internal float kp
        {
            get { return m_KP; }
        }

        /// <summary>
        /// The setter uses Convert.ToUInt16, which throws OverflowException for negative values or
        /// values above 65535.
        /// </summary>
        public int Id
        {
            get { return Convert.ToInt32(m_Id); }
            set { m_Id = Convert.ToUInt16(value); }
        }

        /// <summary>
        /// The display name is the ToString text, so it changes once setDataFromMotorDataBase fills
        /// the MLFB.
        /// </summary>
        public string Name
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Fügt den Motordaten von der übergebenen SpecificMotorData die fehlenden Motorparameter hinzu
        /// </summary>
        /// <param name="motorData">Die Daten aus der Motordatenbank</param>
        internal void setDataFromMotorDataBase(SpecificMotorData motorData)
        {
            // The maximum speed is taken as given from the record.
            this.m_MaxSpeed = motorData.Nmax;
            var mlfbManipulation = "";
            // Each MLFB character is copied except 'x', which takes the character at the same
            // position in the database MLFB. For example, 'AB1x-2' with 'AB19-2' gives 'AB19-2'.
            // The database MLFB must be at least as long, or indexing throws.
            for (var i = 0; i < m_MLFB.Length; i++)
            {
                if (m_MLFB[i] != 'x')
                    mlfbManipulation += m_MLFB[i].ToString();
                else
                    mlfbManipulation += motorData.MLFB[i].ToString();
            }
            m_MLFB = mlfbManipulation;
            // Maximum torque is kt times Imax; for example, kt 1.5 and Imax 8 give 12.
            this.m_MaxTorque = motorData.kt * motorData.Imax;
        }

        public override string ToString()
        {
            // A new NumberFormatInfo has invariant settings, so floats are written with '.' as the
            // decimal separator whatever the current culture.
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            numberFormat.NumberDecimalDigits = 2;

            string sEnc = shortEncoderType(m_EncoderType);
            string sBrk = shortBrakeAvailable(m_BrakeAvailable);
            // A zero motor type gives only the MLFB.
            if (m_MotorType != 0)
            {
                // Order is MLFB, id in brackets, then voltage, speed, current, torque and power,
                // each with its unit. Then comes the short encoder text and, only when a brake is
                // present, the short brake text.
                return m_MLFB + " [ " + m_Id.ToString() + " ]    " + m_Volt.ToString(numberFormat) + " " + m_VoltUnit + ", " +
                    m_Speed.ToString(numberFormat) + " " + m_SpeedUnit + ", " +
                    m_Current.ToString(numberFormat) + " " + m_CurrentUnit + ", " +
                    m_Torque.ToString(numberFormat) + " " + m_TorqueUnit + ", " +
                    m_Power.ToString(numberFormat) + " " + m_PowerUnit +
                    ", " + (sEnc == "" ? "" : sEnc) +
                    (sBrk == "" ? "" : ", " + sBrk);
            }
            else
            {
                return m_MLFB;
            }
        }

        internal MotorType
            (
                ushort motorid,
                int index,
                SymbolDescription sym_MotorType,
                SymbolDescription sym_MotorCode,
                SymbolDescription sym_EncoderType,
                SymbolDescription sym_BrakeAvailable,
                SymbolDescription sym_KP,
                SymbolDescription sym_BrakeOpenTime,
                SymbolDescription sym_BrakeCloseTime,
                SymbolDescription sym_Current,
                SymbolDescription sym_Speed,
                SymbolDescription sym_MLFB1,
                SymbolDescription sym_MLFB2,
                SymbolDescription sym_MLFB3,
                SymbolDescription sym_MLFB4,
                SymbolDescription sym_Volt,
                SymbolDescription sym_Power,
                SymbolDescription sym_Torque
            )
        {
            m_Id = motorid;

            // Each symbol's DefaultValue is an array with one entry per motor, and index picks
            // this motor's entry. The unboxing casts need the exact stored type (uint or float),
            // so any other boxed type throws InvalidCastException.
            m_MotorType = (uint)(sym_MotorType.DefaultValue as object[])[index];
            m_MotorCode = (uint)(sym_MotorCode.DefaultValue as object[])[index];
            m_EncoderType = (uint)(sym_EncoderType.DefaultValue as object[])[index];
            m_BrakeAvailable = ((uint)(sym_BrakeAvailable.DefaultValue as object[])[index]) == 1;
            m_KP = (float)(sym_KP.DefaultValue as object[])[index];
            m_BrakeOpenTime = (float)(sym_BrakeOpenTime.DefaultValue as object[])[index];
            m_BrakeCloseTime = (float)(sym_BrakeCloseTime.DefaultValue as object[])[index];
            m_Current = (float)(sym_Current.DefaultValue as object[])[index];
            m_Power = (float)(sym_Power.DefaultValue as object[])[index];
            // Speed and voltage are stored as uint and must be unboxed as uint before the
            // conversion to int.
            m_Speed = (int)(uint)(sym_Speed.DefaultValue as object[])[index];
            m_Volt = (int)(uint)(sym_Volt.DefaultValue as object[])[index];
            m_Torque = (float)(sym_Torque.DefaultValue as object[])[index];

            // Units are used by ToString and longDescription; the names are labels used only by
            // longDescription.
            m_CurrentUnit = sym_Current.Unit;
            m_PowerUnit = sym_Power.Unit;
            m_SpeedUnit = sym_Speed.Unit;
            m_VoltUnit = sym_Volt.Unit;
            m_TorqueUnit = sym_Torque.Unit;

            m_CurrentText = sym_Current.Name;
            m_PowerText = sym_Power.Name;
            m_SpeedText = sym_Speed.Name;
            m_VoltText = sym_Volt.Name;
            m_TorqueText = sym_Torque.Name;

            // Each of four uint words holds four characters, high byte first; for example,
            // 0x41424344 becomes 'A','B','C','D'. With the two fixed dashes the result is 7
            // characters, '-', 5 characters, '-', 4 characters.
            char[] mlfb = new char[18];

            uint temp = (uint)(sym_MLFB1.DefaultValue as object[])[index];
            mlfb[0] = (char)((temp >> 24) & 0xFF);
            mlfb[1] = (char)((temp >> 16) & 0xFF);
            mlfb[2] = (char)((temp >> 8) & 0xFF);
            mlfb[3] = (char)(temp & 0xFF);

            temp = (uint)(sym_MLFB2.DefaultValue as object[])[index];
            mlfb[4] = (char)((temp >> 24) & 0xFF);
            mlfb[5] = (char)((temp >> 16) & 0xFF);
            mlfb[6] = (char)((temp >> 8) & 0xFF);
            // The dash goes in before the lowest byte of the second word, so that byte ends up
            // after it.
            mlfb[7] = '-';
            mlfb[8] = (char)(temp & 0xFF);

            temp = (uint)(sym_MLFB3.DefaultValue as object[])[index];
            mlfb[9] = (char)((temp >> 24) & 0xFF);
            mlfb[10] = (char)((temp >> 16) & 0xFF);
            mlfb[11] = (char)((temp >> 8) & 0xFF);
            mlfb[12] = (char)(temp & 0xFF);
            mlfb[13] = '-';

            temp = (uint)(sym_MLFB4.DefaultValue as object[])[index];
            mlfb[14] = (char)((temp >> 24) & 0xFF);
            mlfb[15] = (char)((temp >> 16) & 0xFF);
            mlfb[16] = (char)((temp >> 8) & 0xFF);
            mlfb[17] = (char)(temp & 0xFF);

            m_MLFB = new string(mlfb);
        }

        /// <summary>
        /// A minimal entry: numeric fields stay zero and units and texts stay null, so ToString
        /// returns just the MLFB.
        /// </summary>
        internal MotorType(ushort motorid, string mlfb)
        {
            m_Id = motorid;
            m_MLFB = mlfb;
        }

        /// <summary>
        /// Lists each value as label: value followed directly by its unit. Then comes the long
        /// encoder text with a trailing comma when the code is known, then the long brake text.
        /// </summary>
        internal string longDescription()
        {
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            numberFormat.NumberDecimalDigits = 2;

            string sEnc = longEncoderType(m_EncoderType);
            string sBrk = longBrakeAvailable(m_BrakeAvailable);
            return m_VoltText + ": " + m_Volt.ToString(numberFormat) + m_VoltUnit + ", " +
                m_SpeedText + ": " + m_Speed.ToString(numberFormat) + m_SpeedUnit + ", " +
                m_CurrentText + ": " + m_Current.ToString(numberFormat) + m_CurrentUnit + ", " +
                m_TorqueText + ": " + m_Torque.ToString(numberFormat) + m_TorqueUnit + ", " +
                m_PowerText + ": " + m_Power.ToString(numberFormat) + m_PowerUnit + ", " +
                (sEnc == "" ? "" : sEnc + ",") +
                (sBrk == "" ? "" : sBrk);
        }

        /// <summary>
        /// Formats the value of the specified float value to its equivalent string representation using specified format.
        /// </summary>
        /// <param name="value">The float value to format.</param>
        /// <returns>The string representation of the value of this instance as specified by format.</returns>
        internal string FormatValue(float value)
        {
            // Shared by the Power, Torque and Current properties.
            System.Globalization.NumberFormatInfo numberFormat = new System.Globalization.NumberFormatInfo();
            numberFormat.NumberDecimalDigits = 2;
            return value.ToString(numberFormat);
        }

        /// <summary>
        /// Short string for the encoder type
        /// </summary>
        /// <param name="encoder">Encoder type</param>
        /// <returns>String</returns>
        string shortEncoderType(uint encoder)
        {
            // Codes 0, 3 and anything above 6 have no short text and return an empty string.
            // ToString still writes the separator before that empty text.
            switch (encoder)
            {
                case 1: return new MultiLanguageString("Text_IncrementalEncoderShort", typeof(V90Resources)).ToString();
                case 2: return new MultiLanguageString("Text_AbsolutMTEncoderShort20", typeof(V90Resources)).ToString();
                case 4: return new MultiLanguageString("Text_DecoderShort", typeof(V90Resources)).ToString();
                case 5: return new MultiLanguageString("Text_AbsolutSTEncoderShort", typeof(V90Resources)).ToString();
                case 6: return new MultiLanguageString("Text_AbsolutMTEncoderShort21", typeof(V90Resources)).ToString();
                default: return "";
            }
        }

        /// <summary>
        /// Long string for the encoder type
        /// </summary>
        /// <param name="encoder">Encoder type</param>
        /// <returns>String</returns>
        string longEncoderType(uint encoder)
        {
            // Same codes as shortEncoderType. An unknown code gives an empty string, and
            // longDescription then leaves out the encoder part and its comma.
            switch (encoder)
            {
                case 1: return new MultiLanguageString("Text_IncrementalEncoderLong", typeof(V90Resources)).ToString();
                case 2: return new MultiLanguageString("Text_AbsolutMTEncoderLong20", typeof(V90Resources)).ToString();
                case 4: return new MultiLanguageString("Text_DecoderLong", typeof(V90Resources)).ToString();
                case 5: return new MultiLanguageString("Text_AbsolutSTEncoderLong", typeof(V90Resources)).ToString();
                case 6: return new MultiLanguageString("Text_AbsolutMTEncoderLong21", typeof(V90Resources)).ToString();
                default: return "";
            }
        }

        /// <summary>
        /// Short string for brake availability
        /// </summary>
        /// <param name="available">True = available</param>
        /// <returns>String</returns>
        string shortBrakeAvailable(bool available)
        {
            // Empty when there is no brake, so ToString drops the brake part together with its
            // separator.
            if (!available) return "";
            else return new MultiLanguageString("Text_Brake", typeof(V90Resources)).ToString();
        }

        /// <summary>
        /// Long string for brake availability
        /// </summary>
        /// <param name="available">True = available</param>
        /// <returns>String</returns>
        string longBrakeAvailable(bool available)
        {
            // Unlike the short form, both cases produce a text, so the Brake property and
            // longDescription always mention the brake.
            if (!available) return new MultiLanguageString("Text_NoBrakeLong", typeof(V90Resources)).ToString();
            else return new MultiLanguageString("Text_BrakeLong", typeof(V90Resources)).ToString();
        }
    }
}
