using System;
using Siemens.Welrator.Evvaza.EVTALIO.DL.Interfaces;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.MddAccess
{
    /// <summary>
    /// Class to represent the additional attributes defined in HSP-0345.
    /// </summary>
    [CLSCompliant(false)]
    public class AdditionalAttributes
    {
        private readonly IConfigObject m_ConfigObject;
        private readonly IMddVariableAccessor m_MddVariableAccessor;

        public AdditionalAttributes(IConfigObject configObject, IMddVariableAccessor mddVariableAccessor)
        {
            m_ConfigObject = configObject;
            m_MddVariableAccessor = mddVariableAccessor;
        }
        /// <summary>
        /// ParameterNb-Parameter Number defined in the series 9000 parameters
        /// </summary>
        public String ParameterNb { get; set; }

        /// <summary>
        /// AccessLevel - Privileges of the parameter.
        /// </summary>
        public int AccessLevel { get; private set; }

         
        /// <summary>
        /// Gets or sets PROFIDRIVE_ParameterNumber.
        /// The P-index and r-index are parameter numbers and not array indices.
        /// "PROFIDRIVE_Paramater Number - Is the parameter`s main Parameter number which is 
        /// linked to the parameter r or p index attached target
        /// </summary>
        public int PROFIDRIVE_ParameterNumber { get; set; }


        /// <summary>
        /// Gets or sets PROFIDRIVE_SubIndex.
        /// In case of array parameter, PROFIDRIVE_subIndex - Sub index value of the parameter.
        /// It indices are parameter numbers and not array indices.
        /// </summary>
        public int PROFIDRIVE_SubIndex { get; set; }

        /// <summary>
        /// PROFIDRIVE_Format - Unsigned16 - data type of the  parameter.
        /// </summary>
        public int PROFIDRIVE_Format { get; set; }

        /// <summary>
        /// BICO   - This attribute has a comma separated string value. 
        /// Parameter data type such as p-parameter, r-parameter.
        /// </summary>
        public String Bico { get; set; }

        /// <summary>
        /// StartAddress - Represents the offset value of the Bico.
        /// </summary>
        public String StartAddress { get; set; }

        /// <summary>
        /// WRITEABLE_IN- Parameter access level affected state behavior. 
        /// Eg Writable, in run mode, in waiting mode and in commission mode.
        /// </summary>
        public String WRITEABLE_IN { get; set; }

        /// <summary>
        /// A one-character value is the level itself. Longer values have the form
        /// "masks;levelIfMatched,levelOtherwise", and the choice depends on the value in
        /// v_p000108_0000. Empty or null input throws.
        /// </summary>
        public void SetAccessLevel(string accessLevel)
        {
            if (!String.IsNullOrEmpty(accessLevel))
            {
                if (accessLevel.Length == 1)
                {
                    // Only one digit is accepted in this form, so levels 0 through 9.
                    this.AccessLevel = int.Parse(accessLevel);
                }
                else
                {
                    UInt32 userText02 = Convert.ToUInt32(m_MddVariableAccessor.GetCurrentValue(m_ConfigObject, "v_p000108_0000"));
                    bool isTypeMatched = false;
                    // The part before ';' holds comma-separated hex masks, written with or without
                    // "0x". The part after it must exist, or the index throws.
                    string[] mask_and_mask1_modes = accessLevel.Split(';');
                    String[] mask_modes = mask_and_mask1_modes[0].Trim().Split(',');
                    foreach (string mask_mode_hex in mask_modes)
                    {
                        UInt32 mask_mode = UInt32.Parse(mask_mode_hex.Replace("0x", "").Trim(), System.Globalization.NumberStyles.HexNumber);
                        // It counts as a match if any mask shares at least one bit with the
                        // current value. For example, a value of 0x5 and a mask of 0x4 match.
                        isTypeMatched = isTypeMatched || ((userText02 & mask_mode) != 0);
                    }

                    string[] mask1_modes = mask_and_mask1_modes[1].Split(',');
                    string exactAccessLevel = isTypeMatched ? mask1_modes[0] : mask1_modes[1];
                    AccessLevel = int.Parse(exactAccessLevel.Trim());

                }
            }
            else
            {
                throw new ArgumentException("Invalid argument accessLevel - " + accessLevel);
            }
        }
    }
}
