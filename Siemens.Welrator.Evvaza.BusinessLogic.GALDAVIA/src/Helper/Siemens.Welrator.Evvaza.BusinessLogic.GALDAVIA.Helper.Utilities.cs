/*
 * Static helpers for the drive configuration logic. They write motor-derived limits into drive
 * parameters, recognize controller types by subtype string and check whether a device sits on a
 * master system. They also compare parameter values, map language codes to resource folders, open
 * online help and read a parameter's current value. The helpers keep no state and work only on the
 * objects passed in. Parameters are addressed through ISymbols.getSymbol by drive object id and
 * parameter number.
 */
using System;
using System.Globalization;
using Siemens.Automation.UI.Controls;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Automation.CommonTrace;
using Siemens.Welrator.HwConfiguration.Diagnostic;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Interfaces;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.SymbolProvider;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Model;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Helper
{
    class Utilities
    {
        /// <summary>
        /// With no motor, all nine motor-related parameters of drive object 2 are cleared to null.
        /// Otherwise values are copied from the motor, the speed, torque and kp values as floats,
        /// and each negative limit mirrors its positive one: MaxSpeedValue 3000 writes 3000 to 1083
        /// and -3000 to 1086.
        /// </summary>
        internal static void SetMotorDependentData(MotorType mt, ISymbols symbols)
        {
            if (mt == null)
            {
                symbols.getSymbol(2, 1216).CurrentValue = null;
                symbols.getSymbol(2, 1217).CurrentValue = null;
                symbols.getSymbol(2, 1083).CurrentValue = null;
                symbols.getSymbol(2, 1086).CurrentValue = null;
                symbols.getSymbol(2, 2000).CurrentValue = null;
                symbols.getSymbol(2, 2003).CurrentValue = null;
                symbols.getSymbol(2, 1520).CurrentValue = null;
                symbols.getSymbol(2, 1521).CurrentValue = null;
                symbols.getSymbol(2, 29120).CurrentValue = null;
                return;
            }

            // Brake times are written only when the motor has a brake; otherwise 1216 and 1217
            // keep whatever value they held.
            if (mt.BrakeAvailable)
            {
                symbols.getSymbol(2, 1216).CurrentValue = mt.BrakeOpenTime;
                symbols.getSymbol(2, 1217).CurrentValue = mt.BrakeCloseTime;
            }
            symbols.getSymbol(2, 1083).CurrentValue = (float)mt.MaxSpeedValue;
            symbols.getSymbol(2, 1086).CurrentValue = (float)(mt.MaxSpeedValue * (-1));

            symbols.getSymbol(2, 2000).CurrentValue = (float)mt.SpeedValue;
            symbols.getSymbol(2, 2003).CurrentValue = (float)mt.MaxTorqueValue;
            symbols.getSymbol(2, 1520).CurrentValue = (float)mt.MaxTorqueValue;
            symbols.getSymbol(2, 1521).CurrentValue = (float)(mt.MaxTorqueValue * (-1));
            symbols.getSymbol(2, 29120).CurrentValue = (float)mt.kp;
        }
        internal static bool IsConnectedPlcIs1200(IConfigBase masterInterface)
        {
            // The answer depends only on the core object's Subtype attribute: true when it starts
            // with "S71200.CPU".
            ICoreAttributes IOobjectCoreAttribute = masterInterface.CoreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
            string temp = IOobjectCoreAttribute.Subtype;
             if (temp.StartsWith("S71200.CPU"))
                 return true;
             return false;
        }

        /// <summary>
        /// HasMasterSystem
        /// </summary>
        internal static bool HasMasterSystem(IConfigBase configObject)
        {
            // Check if plugged into a master system
            // get the station 
            IConfigBase station = configObject.LinkAccess.GetLinkedObject((int)DeviceItemData.Parent);
            // A device with no parent link is reported as not on a master system.
            if (station == null)
                return false;
            // iterate over the mastergroups
            foreach (IConfigBase masterGroup in station.LinkAccess.GetLinkedObjects((int)DeviceItemData.LogicalElements, null))
            {
                // check if position number is -1
                if (masterGroup.AttributeAccess.GetAnyAttribute<int>("PositionNumber", new AttributeAccessCode(), 0) == -1)
                {
                    // check for master systems
                    if (masterGroup.LinkAccess.GetLinkedObjects((int)HeadDeviceItemData.HeadModuleToMastersystem, null).Count > 0)
                    {
                        // A missing PositionNumber reads as 0 and is skipped. The first group at
                        // position -1 that links to at least one master system ends the search.
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Passes no symbol description, so non-array values are compared by their ToString text
        /// with no decimal formatting.
        /// </summary>
        internal static bool EqualValue(object left, object right)
        {
            return EqualValue(left, right, null);
        }

        internal static string LanguageDir(string inputLanguage)
        {
            //No Spanish resource folder yet, use another solution:
            //workaround shortcut:use ESP resource when SPA (Spanish) is detected
            if (inputLanguage == "SPA")
            {
                return "ESP";
            }
            //Use CHI resource when ZHO (Chinese) is detected
            else if (inputLanguage == "ZHO")
            {
                return "CHI";
            }

            else
            {
                //key remain no change
                return inputLanguage;
            }
        }



        /// <summary>
        /// Two nulls are equal; one null is unequal. When right is an object[], the arrays are
        /// compared through CheckEqualValue. Otherwise, if sd asks for decimals, both values are
        /// converted to double and formatted to that many places: with DigitsAfterDot 2, 1.004 and
        /// 1.0 both become "1.00" and count as equal. Without decimals the ToString texts must
        /// match exactly.
        /// </summary>
        internal static bool EqualValue(object left, object right, SymbolDescription sd)
        {
            if ((left == null && right != null) || (left != null && right == null))
            {
                return false;
            }
            if (left == null && right == null)
            {
                return true;
            }
            if (right.GetType() == typeof(object[]))
            {
                if (!CheckEqualValue(left, right))
                {
                    return false;
                }
            }
            else
            {
                if (sd != null && sd.DigitsAfterDot != 0)
                {
                    string formatter = "F" + sd.DigitsAfterDot.ToString();
                    if (Convert.ToDouble(right, CultureInfo.InvariantCulture).ToString(formatter) != Convert.ToDouble(left, CultureInfo.InvariantCulture).ToString(formatter))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (right.ToString() != left.ToString())
                    {
                        return false;
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// A null subtype is rejected before any string test; otherwise one matching pattern is
        /// enough.
        /// </summary>
        public static bool IsSupportedMasterDevice(string subtype)
        {
            if (subtype == null)
                return false;
            else
            {
                return (subtype.StartsWith("S71500.CPU")||
                        subtype.StartsWith("S71200.CPU")||
                        subtype.StartsWith("ET200SP.CPU")||
                        subtype.Contains("WinAC1500"));
            }
        }

        /// <summary>
        /// Called when right is an object[]. Returns false if left is not an object[] too, or if
        /// the lengths differ. Otherwise elements are compared by ToString text, so {1, 2} and
        /// {"1", "2"} are equal.
        /// </summary>
        static bool CheckEqualValue(object left, object right)
        {
            if (left.GetType() == typeof(object[]))
            {
                object[] array1 = right as object[];
                object[] array2 = left as object[];
                if (array1.Length != array2.Length)
                {
                    return false;
                }
                for (int i = 0; i < array1.Length; i++)
                {

                    if (array1[i].ToString() != array2[i].ToString())
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends the OnlineHelp.ShowHelp command through the context's command processor, with the
        /// file name and the id passed as a string.
        /// </summary>
        internal static void ShowHelp(string helpFileName, int helpId, IWorkingContext workingContext)
        {
            ICommandProcessor commandProcessor = workingContext.DlcResolver.Get<ICommandProcessor>();
            ICommand command = commandProcessor.CreateCommand("OnlineHelp.ShowHelp");
            command.Arguments = new NameObjectCollection(2) { { "HelpFile", helpFileName }, { "HelpId", helpId.ToString() } };
            commandProcessor.Execute(command);
        }
        /// <summary>
        /// Uses the cached CurrentValue and reads the device synchronously only when online and
        /// nothing is cached. Convert.ToInt32 turns null into 0, so offline with no cached value
        /// the result is 0.
        /// </summary>
        internal static int GetCurrentValue(ISymbols symbols, ISymbolReader symbolReader, ushort doId, ushort paraNum, bool isOnline)
        {
            Symbol CurrentSymbol = symbols.getSymbol(doId, paraNum);
            object currentValue = CurrentSymbol.CurrentValue;
            if (isOnline && currentValue == null)
            {
                currentValue = symbolReader.readSync(CurrentSymbol);
            }
            return Convert.ToInt32(currentValue);
        }
    }
}
