/*
 * Holds fixed lookup tables for unit-group handling. The first table is a per-instance map from
 * unit codes to UnitFormula objects. It is filled only when CreateUnitConversionMap is called and
 * is read through GetUnitFormulaFromMap. Alongside it, static lists and instance maps tie each of
 * 31 unit groups to one of three trigger names, each trigger name to another name, and each group
 * to a list of affected names. A caller builds an instance, calls CreateUnitConversionMap once,
 * then looks formulas up by key; a lookup made before that call, or with an unlisted key, returns
 * null.
 */
using System.Collections.Generic;


namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.ParameterUnitConversion
{
    /// <summary>
    /// Keeps two kinds of tables. Static lists are shared by all instances, while per-instance
    /// dictionaries are built by field initializers each time an instance is constructed.
    /// UnitGroupsList holds the same 31 names as Trigger100UnitGroupsList, Trigger505UnitGroupsList
    /// and Trigger595UnitGroupsList joined in that order. TriggerUnitGroupMap sends the 15, 15 and
    /// 1 names of those lists to v_p000100, v_p000505 and v_p000595, the three keys of
    /// OldTriggerMap. A group added or renamed has to change in all of these and in
    /// UnitCauseEffectMap to keep them in step. A repeated key in either dictionary initializer
    /// makes every construction throw.
    /// </summary>
    internal class UnitMapping
    {

        /// <summary>
        /// Starts empty for each new instance; within this class only CreateUnitConversionMap,
        /// through AddToUnitConversionMap, fills it. Keys are plain strings: either two codes
        /// joined by an underscore, such as 50102_50101, or a single code, such as 50102. The
        /// default string comparer matches them exactly, so 050102_050101 or a key with a trailing
        /// space finds nothing. The field is public and not readonly, so code outside this class
        /// can also add to it or replace it.
        /// </summary>
        public Dictionary<string, UnitFormula> UnitConversionMap = new Dictionary<string, UnitFormula>();

        /// <summary>
        /// Contains all unit groups
        /// </summary>
        public static readonly List<string> UnitGroupsList = new List<string> { "v_unitgroup_power_6", "v_unitgroup_thermal_conductivity_3", "v_unitgroup_thermal_conductivity_2", "v_unitgroup_thermal_conductivity_1", "v_unitgroup_thermal_capacity_1", "v_unitgroup_torque_rel_1", "v_unitgroup_mass_1", "v_unitgroup_inertia_1", "v_unitgroup_power_16", "v_unitgroup_power_15", "v_unitgroup_power_14", "v_unitgroup_power_13", "v_unitgroup_power_2", "v_unitgroup_thermal_resistance_1", "v_unitgroup_torque_4", "v_unitgroup_temperature_1", "v_unitgroup_temperature_2", "v_unitgroup_current_2", "v_unitgroup_voltage_3", "v_unitgroup_voltage_2", "v_unitgroup_voltage_1", "v_unitgroup_acceleration_rot_1", "v_unitgroup_speed_rot_1", "v_unitgroup_current_3", "v_unitgroup_torque_1", "v_unitgroup_current_5", "v_unitgroup_torque_2", "v_unitgroup_power_10", "v_unitgroup_power_5", "v_unitgroup_frequency_1", "v_unitgroup_technology_1" };

        /// <summary>
        /// Contains unit groups assigned with the specific effectivity trigger name
        /// </summary>
        public static readonly List<string> Trigger505UnitGroupsList = new List<string> { "v_unitgroup_temperature_1", "v_unitgroup_temperature_2", "v_unitgroup_current_2", "v_unitgroup_voltage_3", "v_unitgroup_voltage_2", "v_unitgroup_voltage_1", "v_unitgroup_acceleration_rot_1", "v_unitgroup_speed_rot_1", "v_unitgroup_current_3", "v_unitgroup_torque_1", "v_unitgroup_current_5", "v_unitgroup_torque_2", "v_unitgroup_power_10", "v_unitgroup_power_5", "v_unitgroup_frequency_1" };

        /// <summary>
        /// Contains unit groups assigned with the specific effectivity trigger name
        /// </summary>
        public static readonly List<string> Trigger100UnitGroupsList = new List<string> { "v_unitgroup_power_6", "v_unitgroup_thermal_conductivity_3", "v_unitgroup_thermal_conductivity_2", "v_unitgroup_thermal_conductivity_1", "v_unitgroup_thermal_capacity_1", "v_unitgroup_torque_rel_1", "v_unitgroup_mass_1", "v_unitgroup_inertia_1", "v_unitgroup_power_16", "v_unitgroup_power_15", "v_unitgroup_power_14", "v_unitgroup_power_13", "v_unitgroup_power_2", "v_unitgroup_thermal_resistance_1", "v_unitgroup_torque_4" };

        /// <summary>
        /// Contains unit groups assigned with the specific effectivity trigger name
        /// </summary>
        public static readonly List<string> Trigger595UnitGroupsList = new List<string> { "v_unitgroup_technology_1" };

        /// <summary>
        /// Maps each unit with the associated effectivity trigger name
        /// </summary>
        public readonly Dictionary<string, string> TriggerUnitGroupMap = new Dictionary<string, string>()
        {
          { "v_unitgroup_temperature_1","v_p000505"},{ "v_unitgroup_temperature_2","v_p000505"},{ "v_unitgroup_current_2","v_p000505"},{ "v_unitgroup_voltage_1","v_p000505"},{ "v_unitgroup_voltage_2","v_p000505"},{ "v_unitgroup_voltage_3","v_p000505"},{ "v_unitgroup_acceleration_rot_1","v_p000505"},{ "v_unitgroup_speed_rot_1","v_p000505"},{ "v_unitgroup_current_3","v_p000505"},{ "v_unitgroup_torque_2","v_p000505"},{ "v_unitgroup_torque_1","v_p000505"},{ "v_unitgroup_current_5","v_p000505"},{ "v_unitgroup_power_10","v_p000505"},{ "v_unitgroup_power_5","v_p000505"},{ "v_unitgroup_frequency_1","v_p000505"},
          { "v_unitgroup_power_6","v_p000100"},{ "v_unitgroup_thermal_conductivity_1","v_p000100"},{ "v_unitgroup_thermal_conductivity_2","v_p000100"},{ "v_unitgroup_thermal_conductivity_3","v_p000100"},{ "v_unitgroup_thermal_capacity_1","v_p000100"},{ "v_unitgroup_torque_rel_1","v_p000100"},{ "v_unitgroup_mass_1","v_p000100"},{ "v_unitgroup_inertia_1","v_p000100"},{ "v_unitgroup_power_16","v_p000100"},{ "v_unitgroup_power_15","v_p000100"},{ "v_unitgroup_power_14","v_p000100"},{ "v_unitgroup_power_13","v_p000100"},{ "v_unitgroup_power_2","v_p000100"},{ "v_unitgroup_thermal_resistance_1","v_p000100"},{ "v_unitgroup_torque_4","v_p000100"},
          { "v_unitgroup_technology_1","v_p000595"}
        };

        /// <summary>
        /// Maps each effectivity trigger name to its old trigger name
        /// </summary>
        public readonly Dictionary<string, string> OldTriggerMap = new Dictionary<string, string>()
        {
            { "v_p000100","v_x000100" },
            { "v_p000505","v_x000505" },
            { "v_p000595","v_x000595" }
        };

        /// <summary>
        /// Maps each unit with the associated effect query that changes in case of trigger event
        /// </summary>
        public readonly Dictionary<string, List<string>> UnitCauseEffectMap = new Dictionary<string, List<string>>()
        {
          {"v_unitgroup_temperature_1",Effect_u_temperature_1},{"v_unitgroup_temperature_2",Effect_u_temperature_2},{"v_unitgroup_frequency_1",Effect_u_frequency_1},{"v_unitgroup_speed_rot_1",Effect_u_speed_rot_1},{"v_unitgroup_voltage_1",Effect_u_voltage_1},{"v_unitgroup_voltage_2",Effect_u_voltage_2},{"v_unitgroup_voltage_3",Effect_u_voltage_3},{"v_unitgroup_current_2",Effect_u_current_2},{"v_unitgroup_current_3",Effect_u_current_3},{"v_unitgroup_current_5",Effect_u_current_5},{"v_unitgroup_torque_1",Effect_u_torque_1},{"v_unitgroup_torque_2",Effect_u_torque_2},{"v_unitgroup_torque_4",Effect_u_torque_4},{"v_unitgroup_technology_1",Effect_u_technology_1},{"v_unitgroup_power_2",Effect_u_power_2},{"v_unitgroup_power_5",Effect_u_power_5},{"v_unitgroup_power_6",Effect_u_power_6},{"v_unitgroup_power_10",Effect_u_power_10},{"v_unitgroup_power_13",Effect_u_power_13},{"v_unitgroup_power_14",Effect_u_power_14},{"v_unitgroup_power_15",Effect_u_power_15},{"v_unitgroup_power_16",Effect_u_power_16},{"v_unitgroup_inertia_1",Effect_u_inertia_1},{"v_unitgroup_mass_1",Effect_u_mass_1},{"v_unitgroup_torque_rel_1",Effect_u_torque_rel_1},{"v_unitgroup_acceleration_rot_1",Effect_u_acceleration_rot_1},{"v_unitgroup_thermal_capacity_1",Effect_u_thermal_capacity_1},{"v_unitgroup_thermal_resistance_1",Effect_u_thermal_resistance_1},{"v_unitgroup_thermal_conductivity_1",Effect_u_thermal_conductivity_1},{"v_unitgroup_thermal_conductivity_2",Effect_u_thermal_conductivity_2},{"v_unitgroup_thermal_conductivity_3",Effect_u_thermal_conductivity_3}
        };

        /// <summary>
        /// Creates a map with the all the <paramref name="formulaParameter"/>s with their associated <paramref name="key_Unitgroup"/>
        /// </summary>        
        public void AddToUnitConversionMap(string key_Unitgroup, FormulaParameter formulaParameter)
        {
            // Each call builds a new UnitFormula from the given parameter object, so no two keys
            // share a formula instance even when their arguments are equal, as with 90202_90201
            // and 90202. The formula passes through the m_UnitFormula field rather than a local,
            // so after the call that field holds the formula just built.
            m_UnitFormula = new UnitFormula(formulaParameter);
            // Dictionary.Add throws ArgumentException for a key already present and
            // ArgumentNullException for a null key. A second call to CreateUnitConversionMap on
            // the same instance therefore stops at its first entry, 170601_170600, and the entries
            // from the first call stay as they were. A key repeated inside that method stops it at
            // the repeat, and every entry after it is never added.
            UnitConversionMap.Add(key_Unitgroup, m_UnitFormula);
        }


        #region CreateUnitConversionMap
        /// <summary>
        /// Specifies all the unit group conversion mappings with their parameter conversion methods and the constant parameters.
        /// Please specify within leading 0 as trailing string.
        /// </summary>
        public void CreateUnitConversionMap()
        {
            // Each entry pairs a key with a FormulaParameter built from six arguments in this
            // order: a number; a string that is constant, divide or multiply; a parameter name or
            // null; a second such string or null; a second name or null; and a final number.
            // Entries whose string is constant pass null for the three slots after it. In the
            // groups from here down to 100402_100400, the second code ends in 00 and the first
            // codes end in 01 and 02, and each 02 entry has factor 1.
            AddToUnitConversionMap("170601_170600", new FormulaParameter(1.341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("170602_170600", new FormulaParameter(1, "constant", null, null, null, 0));
            // 0.001341022 is 1.341022 from the entry above divided by 1000. The smaller value
            // recurs for the groups whose second codes are 510200, 510100, 171600, 171500, 171400,
            // 171300 and 170200. The 500101 entry, and later 171003, 171004 and 170503, use
            // 1.341022 itself. Each entry passes its own literal, so editing one leaves the others
            // unchanged.
            AddToUnitConversionMap("510301_510300", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("510302_510300", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("510201_510200", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("510202_510200", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("510101_510100", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("510102_510100", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("500101_500100", new FormulaParameter(1.341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("500102_500100", new FormulaParameter(1, "constant", null, null, null, 0));
            // 0.7372674 appears in 310101_310100, 100401_100400, 100103_100101, 100203_100201 and
            // 100204_100201. Each is a separate literal that has to be edited on its own if the
            // value is ever changed.
            AddToUnitConversionMap("310101_310100", new FormulaParameter(0.7372674, "constant", null, null, null, 0));
            AddToUnitConversionMap("310102_310100", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("300101_300100", new FormulaParameter(2.204634, "constant", null, null, null, 0));
            AddToUnitConversionMap("300102_300100", new FormulaParameter(1, "constant", null, null, null, 0));
            // The factors 2.204634 for 300101 and 23.73048 for 280101 each occur once in the
            // table. Their companion 02 entries, like every 02 entry in this block, carry factor
            // 1.
            AddToUnitConversionMap("280101_280100", new FormulaParameter(23.73048, "constant", null, null, null, 0));
            AddToUnitConversionMap("280102_280100", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("171601_171600", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("171602_171600", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("171501_171500", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("171502_171500", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("171401_171400", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("171402_171400", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("171301_171300", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("171302_171300", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("170201_170200", new FormulaParameter(0.001341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("170202_170200", new FormulaParameter(1, "constant", null, null, null, 0));
            // 0.7456999 occurs only here. It is a different literal from the nearby 0.7372674 and
            // is not interchangeable with it.
            AddToUnitConversionMap("530101_530100", new FormulaParameter(0.7456999, "constant", null, null, null, 0));
            AddToUnitConversionMap("530102_530100", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("100401_100400", new FormulaParameter(0.7372674, "constant", null, null, null, 0));
            AddToUnitConversionMap("100402_100400", new FormulaParameter(1, "constant", null, null, null, 0));
            // The key pattern changes from here on. The second code now ends in 01 and the first
            // codes end in 02, 03 and 04; only the 120101 group runs further, up to 48. Groups in
            // this part may name parameters, and only the entries that do receive a single-code
            // copy in the block after the last pair entry.
            AddToUnitConversionMap("240102_240101", new FormulaParameter(1, "constant", null, null, null, 0));
            // 240103_240101 and 240104_240101 are the only entries whose final argument is 32
            // rather than 0. The 240201 group below has the same factors, 1, 1.8 and 1.8, but a
            // final 0 throughout. Entries copied between these two groups therefore need that last
            // argument checked.
            AddToUnitConversionMap("240103_240101", new FormulaParameter(1.8, "constant", null, null, null, 32));
            AddToUnitConversionMap("240104_240101", new FormulaParameter(1.8, "constant", null, null, null, 32));
            AddToUnitConversionMap("240202_240201", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("240203_240201", new FormulaParameter(1.8, "constant", null, null, null, 0));
            AddToUnitConversionMap("240204_240201", new FormulaParameter(1.8, "constant", null, null, null, 0));
            // This is the first entry whose string is divide. It carries factor 100, the name
            // v_p002002, and null for the second string and name. This class stores only the name
            // and never reads a value for it. In every divide group the 02 and 04 entries carry
            // identical arguments, and the 03 entry is constant.
            AddToUnitConversionMap("90202_90201", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("90203_90201", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("90204_90201", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            // The 80301, 80201 and 80101 groups all name v_p002001, while 90201, 90301 and 90501
            // name v_p002002. Of the remaining divide groups, 420101 names v_p002007, 60101 and
            // 50101 name v_p002000, and 100101 names v_p002003.
            AddToUnitConversionMap("80302_80301", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80303_80301", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("80304_80301", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80202_80201", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80203_80201", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("80204_80201", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80102_80101", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80103_80101", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("80104_80101", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            // 420101 follows the same shape as the groups above it: the 02 and 04 entries use 100
            // with divide and v_p002007, and the 03 entry is constant 1.
            AddToUnitConversionMap("420102_420101", new FormulaParameter(100, "divide", "v_p002007", null, null, 0));
            AddToUnitConversionMap("420103_420101", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("420104_420101", new FormulaParameter(100, "divide", "v_p002007", null, null, 0));
            AddToUnitConversionMap("60102_60101", new FormulaParameter(100, "divide", "v_p002000", null, null, 0));
            AddToUnitConversionMap("60103_60101", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("60104_60101", new FormulaParameter(100, "divide", "v_p002000", null, null, 0));
            // The 90301 group differs from 90201 and 90501 only in its factor, 0.1 instead of 100,
            // and names the same v_p002002.
            AddToUnitConversionMap("90302_90301", new FormulaParameter(0.1, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("90303_90301", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("90304_90301", new FormulaParameter(0.1, "divide", "v_p002002", null, null, 0));
            // In the 100101 group the 03 entry is constant 0.7372674, not the constant 1 that
            // every other single-name divide group uses for its 03 entry.
            AddToUnitConversionMap("100102_100101", new FormulaParameter(100, "divide", "v_p002003", null, null, 0));
            AddToUnitConversionMap("100103_100101", new FormulaParameter(0.7372674, "constant", null, null, null, 0));
            AddToUnitConversionMap("100104_100101", new FormulaParameter(100, "divide", "v_p002003", null, null, 0));
            AddToUnitConversionMap("90502_90501", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("90503_90501", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("90504_90501", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            // The 100201 and 171001 groups are constant for all three codes and name no parameter.
            // Like the 240101 and 240201 groups, they therefore have no single-code copies below.
            AddToUnitConversionMap("100202_100201", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("100203_100201", new FormulaParameter(0.7372674, "constant", null, null, null, 0));
            AddToUnitConversionMap("100204_100201", new FormulaParameter(0.7372674, "constant", null, null, null, 0));
            AddToUnitConversionMap("171002_171001", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("171003_171001", new FormulaParameter(1.341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("171004_171001", new FormulaParameter(1.341022, "constant", null, null, null, 0));
            // Only 170502_170501 and 170504_170501, together with their single-code copies, fill
            // both string and name pairs: divide with v_p002000, then divide with v_p002003, with
            // factor 954929.7. The 03 entry of this group is constant 1.341022 rather than 1.
            AddToUnitConversionMap("170502_170501", new FormulaParameter(954929.7, "divide", "v_p002000", "divide", "v_p002003", 0));
            AddToUnitConversionMap("170503_170501", new FormulaParameter(1.341022, "constant", null, null, null, 0));
            AddToUnitConversionMap("170504_170501", new FormulaParameter(954929.7, "divide", "v_p002000", "divide", "v_p002003", 0));
            // The 50101 group names v_p002000, the same as 60101, but uses factor 6000 instead of
            // 100. Its 03 entry is constant 1.
            AddToUnitConversionMap("50102_50101", new FormulaParameter(6000, "divide", "v_p002000", null, null, 0));
            AddToUnitConversionMap("50103_50101", new FormulaParameter(1, "constant", null, null, null, 0));
            AddToUnitConversionMap("50104_50101", new FormulaParameter(6000, "divide", "v_p002000", null, null, 0));
            // The 120101 group is the largest. 120102 is constant 0.01, and every code from 120103
            // to 120148 uses 0.01 with multiply and v_local_us_p000596. These are the only
            // multiply entries, and this is the only name here outside the v_p00200x set. A new
            // code in this run needs both a pair entry here and a single-code entry in the block
            // below to match the rest.
            AddToUnitConversionMap("120102_120101", new FormulaParameter(0.01, "constant", null, null, null, 0));
            AddToUnitConversionMap("120103_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120104_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120105_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120106_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120107_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120108_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120109_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120110_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120111_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120112_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120113_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120114_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120115_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120116_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120117_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120118_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120119_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120120_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120121_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120122_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120123_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120124_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120125_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120126_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120127_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120128_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120129_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120130_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120131_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120132_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120133_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120134_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120135_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120136_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120137_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120138_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120139_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120140_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120141_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120142_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120143_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120144_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120145_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120146_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120147_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            // Last pair entry. From 170601_170600 down to here the map has received 122 pair keys,
            // every one distinct.
            AddToUnitConversionMap("120148_120101", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));

            // backup
            AddToUnitConversionMap("90202", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            // The single-code entries, starting with 90202 just above, repeat the arguments of
            // every pair entry whose string is divide or multiply, keyed by the pair's first code
            // alone. For example, 90202 matches 90202_90201 and 120148 matches 120148_120101. A
            // key without an underscore can never equal a pair key, so these entries do not make
            // Add throw. Looking up 90202 or 90202_90201 yields formulas built from the same 100,
            // divide and v_p002002. If one twin's arguments change, the other has to change as
            // well, or the two lookups give different formulas.
            AddToUnitConversionMap("90204", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("80302", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80304", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80202", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80204", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80102", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            AddToUnitConversionMap("80104", new FormulaParameter(100, "divide", "v_p002001", null, null, 0));
            // The copies for 420102 and 420104 keep v_p002007, the only place that name appears
            // besides their pair entries.
            AddToUnitConversionMap("420102", new FormulaParameter(100, "divide", "v_p002007", null, null, 0));
            AddToUnitConversionMap("420104", new FormulaParameter(100, "divide", "v_p002007", null, null, 0));
            AddToUnitConversionMap("60102", new FormulaParameter(100, "divide", "v_p002000", null, null, 0));
            AddToUnitConversionMap("60104", new FormulaParameter(100, "divide", "v_p002000", null, null, 0));
            // These copies keep factor 0.1, matching 90302_90301 and 90304_90301 rather than the
            // 100 used by the other v_p002002 entries.
            AddToUnitConversionMap("90302", new FormulaParameter(0.1, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("90304", new FormulaParameter(0.1, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("100102", new FormulaParameter(100, "divide", "v_p002003", null, null, 0));
            AddToUnitConversionMap("100104", new FormulaParameter(100, "divide", "v_p002003", null, null, 0));
            AddToUnitConversionMap("90502", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            AddToUnitConversionMap("90504", new FormulaParameter(100, "divide", "v_p002002", null, null, 0));
            // The copies of 170502 and 170504 keep both divide steps and both names, exactly as in
            // their pair entries.
            AddToUnitConversionMap("170502", new FormulaParameter(954929.7, "divide", "v_p002000", "divide", "v_p002003", 0));
            AddToUnitConversionMap("170504", new FormulaParameter(954929.7, "divide", "v_p002000", "divide", "v_p002003", 0));
            AddToUnitConversionMap("50102", new FormulaParameter(6000, "divide", "v_p002000", null, null, 0));
            AddToUnitConversionMap("50104", new FormulaParameter(6000, "divide", "v_p002000", null, null, 0));
            // From here, 46 single-code entries follow for 120103 through 120148. 120102 has no
            // copy because its pair entry is constant.
            AddToUnitConversionMap("120103", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120104", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120105", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120106", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120107", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120108", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120109", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120110", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120111", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120112", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120113", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120114", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120115", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120116", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120117", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120118", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120119", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120120", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120121", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120122", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120123", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120124", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120125", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120126", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120127", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120128", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120129", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120130", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120131", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120132", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120133", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120134", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120135", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120136", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120137", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120138", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120139", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120140", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120141", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120142", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120143", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120144", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120145", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120146", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            AddToUnitConversionMap("120147", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
            // Final entry. After a full call the map holds 190 keys: 122 pairs and 68 single
            // codes, the 68 being the 22 divide entries plus the 46 multiply entries.
            AddToUnitConversionMap("120148", new FormulaParameter(0.01, "multiply", "v_local_us_p000596", null, null, 0));
        }
        #endregion

        #region GetUnitFormulaFromMap
        /// <summary>
        /// Written by both AddToUnitConversionMap, which stores each new formula here before adding
        /// it, and GetUnitFormulaFromMap, which uses it as the out target of TryGetValue. Its value
        /// at any moment reflects only whichever of the two ran last, for example null after a
        /// failed lookup.
        /// </summary>
        private UnitFormula m_UnitFormula;

        /// <summary>
        /// Returns the Unit Formula to the specified unit group key
        /// </summary>
        public UnitFormula GetUnitFormulaFromMap(string key)
        {
            // TryGetValue sets m_UnitFormula to the stored formula on a hit and to null on a miss,
            // and it throws ArgumentNullException for a null key. On an instance where
            // CreateUnitConversionMap has not run, every non-null key misses.
            if (UnitConversionMap.TryGetValue(key, out m_UnitFormula))
            {
                // On a hit the stored object itself is returned, so repeated lookups of one key on
                // the same instance return the same formula. For example, 50102 returns the
                // formula built from 6000, divide and v_p002000.
                return m_UnitFormula;
            }
            // A miss returns null instead of throwing. Keys such as 050102_050101 or 50102_50100,
            // which are not registered above, therefore reach the caller as null.
            return null;
        }
        #endregion
        #region UnitCauseEffectMap

        /// <summary>
        /// These effect lists are static readonly, so their references cannot be reassigned, but
        /// the lists themselves can still be changed. UnitCauseEffectMap stores these same list
        /// objects, so a change made through one instance's map is visible in every instance. The
        /// instance initializer of UnitCauseEffectMap can name these lists even though they appear
        /// later in the file, because static fields are set before any instance is built. A static
        /// map declared above them would instead have captured null.
        /// </summary>
        public static readonly List<string> Effect_u_frequency_1 = new List<string> { "v_r000065", "v_r000066" };

        /// <summary>
        /// The largest effect list, mixing bare names such as v_r000020 with suffixed ones such as
        /// v_p001001_0000 and v_p001001_0001. Nothing in this class expands a bare name into its
        /// suffixed forms, so each variant is its own entry.
        /// </summary>
        public static readonly List<string> Effect_u_speed_rot_1 = new List<string> { "v_r000020", "v_r000021", "v_r000060", "v_r000062", "v_r000063_0000", "v_r000063_0001", "v_r000063_0002", "v_r000064", "v_p001001_0000", "v_p001001_0001", "v_p001002_0000", "v_p001002_0001", "v_p001003_0000", "v_p001003_0001", "v_p001004_0000", "v_p001004_0001", "v_p001005_0000", "v_p001005_0001", "v_p001006_0000", "v_p001006_0001", "v_p001007_0000", "v_p001007_0001", "v_p001008_0000", "v_p001008_0001", "v_p001009_0000", "v_p001009_0001", "v_p001010_0000", "v_p001010_0001", "v_p001011_0000", "v_p001011_0001", "v_p001012_0000", "v_p001012_0001", "v_p001013_0000", "v_p001013_0001", "v_p001014_0000", "v_p001014_0001", "v_p001015_0000", "v_p001015_0001", "v_r001024", "v_p001037_0000", "v_p001037_0001", "v_p001038_0000", "v_p001038_0001", "v_p001040_0000", "v_p001040_0001", "v_r001045", "v_r001050", "v_p001058_0000", "v_p001058_0001", "v_p001059_0000", "v_p001059_0001", "v_p001063_0000", "v_p001063_0001", "v_r001073", "v_r001077", "v_r001078", "v_p001080_0000", "v_p001080_0001", "v_p001082_0000", "v_p001082_0001", "v_p001083_0000", "v_p001083_0001", "v_r001084", "v_p001086_0000", "v_p001086_0001", "v_r001087", "v_p001091_0000", "v_p001091_0001", "v_p001092_0000", "v_p001092_0001", "v_p001093_0000", "v_p001093_0001", "v_p001094_0000", "v_p001094_0001", "v_p001101_0000", "v_p001101_0001", "v_r001107", "v_r001112", "v_r001114", "v_r001119", "v_p001148_0000", "v_p001148_0001", "v_r001150", "v_r001169", "v_r001170", "v_p001226_0000", "v_p001226_0001", "v_p001249_0000", "v_p001249_0001", "v_p001257_0000", "v_p001257_0001", "v_p001289_0000", "v_p001289_0001", "v_p001297_0000", "v_p001297_0001", "v_r001298", "v_r001343", "v_p001404_0000", "v_p001404_0001", "v_r001431", "v_r001438", "v_r001439", "v_r001443", "v_r001444", "v_r001445", "v_r001454", "v_p001464_0000", "v_p001464_0001", "v_p001465_0000", "v_p001465_0001", "v_r001490", "v_p001576_0000", "v_p001576_0001", "v_p001621_0000", "v_p001621_0001", "v_p001744_0000", "v_p001744_0001", "v_p001752_0000", "v_p001752_0001", "v_p001755_0000", "v_p001755_0001", "v_r001770", "v_r001771", "v_r001773_0000", "v_r001773_0001", "v_p002140_0000", "v_p002140_0001", "v_p002141_0000", "v_p002141_0001", "v_p002142_0000", "v_p002142_0001", "v_p002150_0000", "v_p002150_0001", "v_p002155_0000", "v_p002155_0001", "v_p002157_0000", "v_p002157_0001", "v_p002159_0000", "v_p002159_0001", "v_p002161_0000", "v_p002161_0001", "v_p002162_0000", "v_p002162_0001", "v_p002163_0000", "v_p002163_0001", "v_p002164_0000", "v_p002164_0001", "v_p002165_0000", "v_p002165_0001", "v_r002169", "v_p002175_0000", "v_p002175_0001", "v_p002182_0000", "v_p002182_0001", "v_p002183_0000", "v_p002183_0001", "v_p002184_0000", "v_p002184_0001", "v_p003231_0000", "v_p003231_0001", "v_p003236_0000", "v_p003236_0001", "v_p003237_0000", "v_p003237_0001", "v_p003820_0000", "v_p003820_0001", "v_p003821_0000", "v_p003821_0001", "v_p003822_0000", "v_p003822_0001", "v_p003823_0000", "v_p003823_0001", "v_p003824_0000", "v_p003824_0001", "v_p003825_0000", "v_p003825_0001", "v_p003826_0000", "v_p003826_0001", "v_p003827_0000", "v_p003827_0001", "v_p003828_0000", "v_p003828_0001", "v_p003829_0000", "v_p003829_0001", "v_p003983", "v_r008541", "v_r009733_0000", "v_r009733_0001", "v_r009733_0002" };

        /// <summary>
        /// voltage_1, voltage_2 and voltage_3 are separate groups with separate lists, and all
        /// three map to v_p000505 in TriggerUnitGroupMap.
        /// </summary>
        public static readonly List<string> Effect_u_voltage_1 = new List<string> { "v_r000071", "v_r000072", "v_p001331_0000", "v_p001331_0001", "v_r001344", "v_r001363", "v_p001574_0000", "v_p001574_0001", "v_r001614", "v_r001718", "v_r001719", "v_r001723", "v_r001724", "v_r001725", "v_r001728", "v_r001729", "v_r001732_0000", "v_r001732_0001", "v_r001733_0000", "v_r001733_0001", "v_r001864" };

        public static readonly List<string> Effect_u_voltage_2 = new List<string> { "v_r000070", "v_r001808", "v_p002172_0000", "v_p002172_0001" };

        /// <summary>
        /// Holds only v_r000089 with suffixes 0000 to 0002.
        /// </summary>
        public static readonly List<string> Effect_u_voltage_3 = new List<string> { "v_r000089_0000", "v_r000089_0001", "v_r000089_0002" };

        /// <summary>
        /// current_2 mixes bare v_r names with paired _0000 and _0001 variants of both v_r and v_p
        /// names.
        /// </summary>
        public static readonly List<string> Effect_u_current_2 = new List<string> { "v_r000067", "v_r000068_0000", "v_r000068_0001", "v_r000075", "v_r000076", "v_r000077", "v_r000078", "v_r001258", "v_r001533", "v_r001536_0000", "v_r001536_0001", "v_r001537_0000", "v_r001537_0001", "v_r001548_0000", "v_r001548_0001", "v_r001589", "v_r001593_0000", "v_r001593_0001", "v_p001609_0000", "v_p001609_0001", "v_p001612_0000", "v_p001612_0001", "v_p001619_0000", "v_p001619_0001", "v_p001620_0000", "v_p001620_0001", "v_r001623_0000", "v_r001623_0001", "v_r001624", "v_r001650", "v_r001862", "v_p002170_0000", "v_p002170_0001", "v_p002179_0000", "v_p002179_0001", "v_p003207_0000", "v_p003207_0001", "v_p003208_0000", "v_p003208_0001" };

        public static readonly List<string> Effect_u_current_3 = new List<string> { "v_r009785_0000", "v_r009785_0001" };

        /// <summary>
        /// v_r000069 appears with suffixes 0000 to 0008 and v_r001608 with 0000 to 0006, so the two
        /// names carry different numbers of variants.
        /// </summary>
        public static readonly List<string> Effect_u_current_5 = new List<string> { "v_r000069_0000", "v_r000069_0001", "v_r000069_0002", "v_r000069_0003", "v_r000069_0004", "v_r000069_0005", "v_r000069_0006", "v_r000069_0007", "v_r000069_0008", "v_r001608_0000", "v_r001608_0001", "v_r001608_0002", "v_r001608_0003", "v_r001608_0004", "v_r001608_0005", "v_r001608_0006" };

        /// <summary>
        /// torque_1 ends with the v_p003830 to v_p003839 pairs and the bare v_r003841.
        /// </summary>
        public static readonly List<string> Effect_u_torque_1 = new List<string> { "v_r000031", "v_r000079", "v_r000080_0000", "v_r000080_0001", "v_r001482", "v_r001508", "v_r001515", "v_r001516", "v_r001518_0000", "v_r001518_0001", "v_p001520_0000", "v_p001520_0001", "v_p001521_0000", "v_p001521_0001", "v_r001526", "v_r001527", "v_r001538", "v_r001539", "v_r001547_0000", "v_r001547_0001", "v_p002168_0000", "v_p002168_0001", "v_p002174_0000", "v_p002174_0001", "v_p002185_0000", "v_p002185_0001", "v_p002186_0000", "v_p002186_0001", "v_p002187_0000", "v_p002187_0001", "v_p002188_0000", "v_p002188_0001", "v_p002189_0000", "v_p002189_0001", "v_p002190_0000", "v_p002190_0001", "v_p002191_0000", "v_p002191_0001", "v_p003830_0000", "v_p003830_0001", "v_p003831_0000", "v_p003831_0001", "v_p003832_0000", "v_p003832_0001", "v_p003833_0000", "v_p003833_0001", "v_p003834_0000", "v_p003834_0001", "v_p003835_0000", "v_p003835_0001", "v_p003836_0000", "v_p003836_0001", "v_p003837_0000", "v_p003837_0001", "v_p003838_0000", "v_p003838_0001", "v_p003839_0000", "v_p003839_0001", "v_r003841" };

        /// <summary>
        /// The only entry is v_p002003, the same name that the 100101 and 170501 formulas above
        /// pass as a divide parameter. torque_2 maps to v_p000505 in TriggerUnitGroupMap.
        /// </summary>
        public static readonly List<string> Effect_u_torque_2 = new List<string> { "v_p002003" };

        public static readonly List<string> Effect_u_torque_4 = new List<string> { "v_r000333_0000", "v_r000333_0001", "v_r000333_0002", "v_r000333_0003" };

        /// <summary>
        /// technology_1 is the single group in Trigger595UnitGroupsList, so this is the only effect
        /// list whose group maps to v_p000595.
        /// </summary>
        public static readonly List<string> Effect_u_technology_1 = new List<string> { "v_p002201_0000", "v_p002201_0001", "v_p002202_0000", "v_p002202_0001", "v_p002203_0000", "v_p002203_0001", "v_p002204_0000", "v_p002204_0001", "v_p002205_0000", "v_p002205_0001", "v_p002206_0000", "v_p002206_0001", "v_p002207_0000", "v_p002207_0001", "v_p002208_0000", "v_p002208_0001", "v_p002209_0000", "v_p002209_0001", "v_p002210_0000", "v_p002210_0001", "v_p002211_0000", "v_p002211_0001", "v_p002212_0000", "v_p002212_0001", "v_p002213_0000", "v_p002213_0001", "v_p002214_0000", "v_p002214_0001", "v_p002215_0000", "v_p002215_0001", "v_r002224", "v_r002231", "v_p002237_0000", "v_p002237_0001", "v_p002238_0000", "v_p002238_0001", "v_p002240_0000", "v_p002240_0001", "v_r002245", "v_r002250", "v_r002260", "v_r002262", "v_r002266", "v_p002267", "v_p002268", "v_r002272", "v_r002273", "v_p002339" };

        /// <summary>
        /// power_2, power_13, power_14, power_15 and power_16 each hold one name with suffixes 0000
        /// to 0003. Those names are v_p005351, v_p005354, v_p005352, v_p005355 and v_p005353, so
        /// group numbers and name numbers do not follow the same order.
        /// </summary>
        public static readonly List<string> Effect_u_power_2 = new List<string> { "v_p005351_0000", "v_p005351_0001", "v_p005351_0002", "v_p005351_0003" };

        public static readonly List<string> Effect_u_power_5 = new List<string> { "v_r000082_0000", "v_r000082_0001", "v_r000082_0002", "v_p001530_0000", "v_p001530_0001", "v_p001531_0000", "v_p001531_0001" };

        /// <summary>
        /// power_6 combines v_p000219 and v_p000307 with several v_r names. Their suffix counts
        /// differ: five for v_r000206, four for v_r000394, and eight each for v_r003312 and
        /// v_r005395.
        /// </summary>
        public static readonly List<string> Effect_u_power_6 = new List<string> { "v_r000206_0000", "v_r000206_0001", "v_r000206_0002", "v_r000206_0003", "v_r000206_0004", "v_p000219", "v_p000307_0000", "v_p000307_0001", "v_p000307_0002", "v_p000307_0003", "v_r000394_0000", "v_r000394_0001", "v_r000394_0002", "v_r000394_0003", "v_r003311_0000", "v_r003311_0001", "v_r003311_0002", "v_r003311_0003", "v_r003311_0004", "v_r003312_0000", "v_r003312_0001", "v_r003312_0002", "v_r003312_0003", "v_r003312_0004", "v_r003312_0005", "v_r003312_0006", "v_r003312_0007", "v_r005395_0000", "v_r005395_0001", "v_r005395_0002", "v_r005395_0003", "v_r005395_0004", "v_r005395_0005", "v_r005395_0006", "v_r005395_0007" };

        /// <summary>
        /// power_10 holds two bare names, with no suffixed variants.
        /// </summary>
        public static readonly List<string> Effect_u_power_10 = new List<string> { "v_r000032", "v_r002004" };

        public static readonly List<string> Effect_u_power_13 = new List<string> { "v_p005354_0000", "v_p005354_0001", "v_p005354_0002", "v_p005354_0003" };

        public static readonly List<string> Effect_u_power_14 = new List<string> { "v_p005352_0000", "v_p005352_0001", "v_p005352_0002", "v_p005352_0003" };

        public static readonly List<string> Effect_u_power_15 = new List<string> { "v_p005355_0000", "v_p005355_0001", "v_p005355_0002", "v_p005355_0003" };

        public static readonly List<string> Effect_u_power_16 = new List<string> { "v_p005353_0000", "v_p005353_0001", "v_p005353_0002", "v_p005353_0003" };

        /// <summary>
        /// temperature_1 includes the bare v_p002006 alongside many suffixed names. temperature_2
        /// below holds only the v_p000624 and v_p000626 to v_p000628 names, with four suffixes
        /// each.
        /// </summary>
        public static readonly List<string> Effect_u_temperature_1 = new List<string> { "v_r000035", "v_r000037_0000", "v_r000037_0001", "v_r000037_0002", "v_r000037_0003", "v_r000037_0004", "v_r000037_0005", "v_r000037_0006", "v_r000037_0007", "v_r000037_0008", "v_r000037_0009", "v_r000037_0010", "v_r000037_0011", "v_r000037_0012", "v_r000037_0013", "v_r000037_0014", "v_r000037_0015", "v_r000037_0016", "v_r000037_0017", "v_r000037_0018", "v_r000037_0019", "v_r000293", "v_p000604_0000", "v_p000604_0001", "v_p000604_0002", "v_p000604_0003", "v_p000605_0000", "v_p000605_0001", "v_p000605_0002", "v_p000605_0003", "v_p000613_0000", "v_p000613_0001", "v_p000613_0002", "v_p000613_0003", "v_p000615_0000", "v_p000615_0001", "v_p000615_0002", "v_p000615_0003", "v_p000616_0000", "v_p000616_0001", "v_p000616_0002", "v_p000616_0003", "v_p000625_0000", "v_p000625_0001", "v_p000625_0002", "v_p000625_0003", "v_r000630_0000", "v_r000630_0001", "v_r000630_0002", "v_r000630_0003", "v_r000631_0000", "v_r000631_0001", "v_r000631_0002", "v_r000631_0003", "v_r000632_0000", "v_r000632_0001", "v_r000632_0002", "v_r000632_0003", "v_r000633_0000", "v_r000633_0001", "v_r000633_0002", "v_r000633_0003", "v_p002006", "v_p005390_0000", "v_p005390_0001", "v_p005390_0002", "v_p005390_0003", "v_p005391_0000", "v_p005391_0001", "v_p005391_0002", "v_p005391_0003", "v_r005396_0000", "v_r005396_0001", "v_r005396_0002", "v_r005396_0003", "v_r005397", "v_r005398_0000", "v_r005398_0001", "v_r005398_0002", "v_r005398_0003", "v_r005399_0000", "v_r005399_0001", "v_r005399_0002", "v_r005399_0003" };

        public static readonly List<string> Effect_u_temperature_2 = new List<string> { "v_p000624_0000", "v_p000624_0001", "v_p000624_0002", "v_p000624_0003", "v_p000626_0000", "v_p000626_0001", "v_p000626_0002", "v_p000626_0003", "v_p000627_0000", "v_p000627_0001", "v_p000627_0002", "v_p000627_0003", "v_p000628_0000", "v_p000628_0001", "v_p000628_0002", "v_p000628_0003" };

        /// <summary>
        /// inertia_1 mixes four-suffix, two-suffix and bare names, and it maps to v_p000100 rather
        /// than v_p000505.
        /// </summary>
        public static readonly List<string> Effect_u_inertia_1 = new List<string> { "v_p000341_0000", "v_p000341_0001", "v_p000341_0002", "v_p000341_0003", "v_r001493", "v_p001498_0000", "v_p001498_0001", "v_r001969", "v_p005313_0000", "v_p005313_0001", "v_p005315_0000", "v_p005315_0001" };

        public static readonly List<string> Effect_u_mass_1 = new List<string> { "v_p000344_0000", "v_p000344_0001", "v_p000344_0002", "v_p000344_0003" };

        public static readonly List<string> Effect_u_torque_rel_1 = new List<string> { "v_p000316_0000", "v_p000316_0001", "v_p000316_0002", "v_p000316_0003", "v_r000334_0000", "v_r000334_0001", "v_r000334_0002", "v_r000334_0003" };

        /// <summary>
        /// acceleration_rot_1 holds a single bare name, v_r001149.
        /// </summary>
        public static readonly List<string> Effect_u_acceleration_rot_1 = new List<string> { "v_r001149" };

        /// <summary>
        /// Three names, v_p005370 to v_p005372, each with suffixes 0000 to 0003.
        /// </summary>
        public static readonly List<string> Effect_u_thermal_capacity_1 = new List<string> { "v_p005370_0000", "v_p005370_0001", "v_p005370_0002", "v_p005370_0003", "v_p005371_0000", "v_p005371_0001", "v_p005371_0002", "v_p005371_0003", "v_p005372_0000", "v_p005372_0001", "v_p005372_0002", "v_p005372_0003" };

        /// <summary>
        /// Three names, v_p005380 to v_p005382, with four suffixes each, plus v_r005393 with three.
        /// </summary>
        public static readonly List<string> Effect_u_thermal_conductivity_1 = new List<string> { "v_p005380_0000", "v_p005380_0001", "v_p005380_0002", "v_p005380_0003", "v_p005381_0000", "v_p005381_0001", "v_p005381_0002", "v_p005381_0003", "v_p005382_0000", "v_p005382_0001", "v_p005382_0002", "v_p005382_0003", "v_r005393_0000", "v_r005393_0001", "v_r005393_0002" };

        public static readonly List<string> Effect_u_thermal_conductivity_2 = new List<string> { "v_p005383_0000", "v_p005383_0001", "v_p005383_0002", "v_p005383_0003" };

        public static readonly List<string> Effect_u_thermal_conductivity_3 = new List<string> { "v_p005384_0000", "v_p005384_0001", "v_p005384_0002", "v_p005384_0003" };

        /// <summary>
        /// Last effect list. UnitCauseEffectMap maps each of the 31 groups to exactly one of these
        /// 31 lists, and TriggerUnitGroupMap covers the same 31 group names.
        /// </summary>
        public static readonly List<string> Effect_u_thermal_resistance_1 = new List<string> { "v_r005392_0000", "v_r005392_0001", "v_r005392_0002" };
        #endregion
    }
}
