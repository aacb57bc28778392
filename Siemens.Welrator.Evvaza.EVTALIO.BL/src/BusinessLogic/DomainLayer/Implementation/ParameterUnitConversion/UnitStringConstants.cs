/*
 * Holds compile-time string keys. Most are unit-group names of the form
 * v_unitgroup_<quantity>_<n>. The rest form four p/x name pairs that share the same six digits.
 * Being internal const fields, they are inlined wherever they are used.
 */
namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.ParameterUnitConversion
{
    class UnitStringConstants
    {
        /// <summary>
        /// Field names drop the underscores of their values. For example, thermalconductivity3
        /// holds v_unitgroup_thermal_conductivity_3, so a new group needs the field name and the
        /// string kept in step.
        /// </summary>
        internal const string power6 = "v_unitgroup_power_6";
        internal const string thermalconductivity3 = "v_unitgroup_thermal_conductivity_3";
        internal const string thermalconductivity2 = "v_unitgroup_thermal_conductivity_2";
        internal const string thermalconductivity1 = "v_unitgroup_thermal_conductivity_1";
        internal const string thermalcapacity1 = "v_unitgroup_thermal_capacity_1";
        internal const string torquerel1 = "v_unitgroup_torque_rel_1";
        internal const string mass1 = "v_unitgroup_mass_1";
        internal const string inertia1 = "v_unitgroup_inertia_1";
        /// <summary>
        /// The numeric suffixes are neither contiguous nor ordered: power uses 16, 15, 14, 13, 2,
        /// 10, 6 and 5. Each constant must therefore be added by its exact name rather than by
        /// counting.
        /// </summary>
        internal const string power16 = "v_unitgroup_power_16";
        internal const string power15 = "v_unitgroup_power_15";
        internal const string power14 = "v_unitgroup_power_14";
        internal const string power13 = "v_unitgroup_power_13";
        internal const string power2 = "v_unitgroup_power_2";
        internal const string thermalresistance1 = "v_unitgroup_thermal_resistance_1";
        internal const string torque4 = "v_unitgroup_torque_4";
        internal const string temperature1 = "v_unitgroup_temperature_1";
        internal const string temperature2 = "v_unitgroup_temperature_2";
        internal const string current2 = "v_unitgroup_current_2";
        internal const string voltage3 = "v_unitgroup_voltage_3";
        internal const string voltage2 = "v_unitgroup_voltage_2";
        internal const string voltage1 = "v_unitgroup_voltage_1";
        internal const string accelerationrot1 = "v_unitgroup_acceleration_rot_1";
        internal const string speedrot1 = "v_unitgroup_speed_rot_1";
        internal const string current3 = "v_unitgroup_current_3";
        internal const string torque1 = "v_unitgroup_torque_1";
        internal const string current5 = "v_unitgroup_current_5";
        internal const string torque2 = "v_unitgroup_torque_2";
        internal const string power10 = "v_unitgroup_power_10";
        internal const string power5 = "v_unitgroup_power_5";
        internal const string frequency1 = "v_unitgroup_frequency_1";
        internal const string technology1 = "v_unitgroup_technology_1";
        /// <summary>
        /// Each p constant has an x twin with the same digits. For example, p100 is v_p000100 and
        /// x100 is v_x000100, and the same holds for 505, 595 and 2003.
        /// </summary>
        internal const string p100 = "v_p000100";
        internal const string p505 = "v_p000505";
        internal const string p595 = "v_p000595";
        internal const string x100 = "v_x000100";
        internal const string x505 = "v_x000505";
        internal const string x595 = "v_x000595";
        /// <summary>
        /// This pair is declared side by side, while the other three pairs are grouped as all p
        /// names and then all x names.
        /// </summary>
        internal const string p2003 = "v_p002003";
        internal const string x2003 = "v_x002003";
    }
}
