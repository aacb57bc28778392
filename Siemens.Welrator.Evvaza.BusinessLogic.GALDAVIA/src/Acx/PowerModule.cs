using System;
using System.Collections.Generic;
using Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Resources;
using System.Linq;

using Siemens.Automation.Basics;

namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.Acx
{
    /// <summary>
    /// A power unit as read from the drive description, together with the list of motors it can
    /// run.
    /// </summary>
    internal class PowerModule
    {
        int m_Voltage;
        float m_Current;
        string m_VoltageUnit;
        string m_CurrentUnit;

        List<MotorType> m_MotorTypes;
        public List<MotorType> MotorTypes
        {
            get { return m_MotorTypes; }
            // The setter only takes effect once the list exists; the public constructor always
            // creates it.
            set { if (m_MotorTypes != null)m_MotorTypes = value; }
        }

        /// <summary>
        /// Linear search by motor id that returns the first match, or null when no motor has that
        /// id.
        /// </summary>
        internal MotorType this[ushort MotorType]
        {
            get
            {
                foreach (var item in MotorTypes)
                {
                    if (item.Id == MotorType)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        internal int Voltage
        {
            get { return m_Voltage; }
        }

        internal float Current
        {
            get { return m_Current; }
        }

        private PowerModule()
        {
        }

        /// <summary>
        /// Not all Listboxes could be sorted like in the V90 Tool.
        /// The V90 tool seems to use a sorting which takes not all double Motors. 
        /// e.g. the Powermodule A5E03981591 has the same motorlist like the powermodule 3AC1503-1DJ30-4AA0  but with more combinations 
        /// of motorpower, ampere and speed. The V90Tool ignores this possibilitiy of combinations. We did the same sorting.
        /// Therefore we need a little bit more code, because the motors are stored twice (firs time as whole motor list per Powermodule, then
        /// the same motor list is written in the dictinary power modules for each motor power value) the get the same sorting like
        /// the V90 Tool. 
        /// </summary>
        internal PowerModule
            (DOTypeDescription DoSds,
            uint id,
            int index,
            SymbolDescription sym_MLFB1,
            SymbolDescription sym_MLFB2,
            SymbolDescription sym_MLFB3,
            SymbolDescription sym_MLFB4,
            SymbolDescription sym_volt,
            SymbolDescription sym_ampere
            )
        {
            // This buffer has 19 characters but only 0 to 17 are filled, and the array is not
            // turned into a string here.
            char[] mlfb = new char[19];

            uint temp = (uint)(sym_MLFB1.DefaultValue as object[])[index];
            mlfb[0] = (char)((temp >> 24) & 0xFF);
            mlfb[1] = (char)((temp >> 16) & 0xFF);
            mlfb[2] = (char)((temp >> 8) & 0xFF);
            mlfb[3] = (char)(temp & 0xFF);

            temp = (uint)(sym_MLFB2.DefaultValue as object[])[index];
            mlfb[4] = (char)((temp >> 24) & 0xFF);
            mlfb[5] = (char)((temp >> 16) & 0xFF);
            mlfb[6] = (char)((temp >> 8) & 0xFF);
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

            // The voltage is boxed as uint and has to be unboxed as uint before it is narrowed to
            // int.
            m_Voltage = (int)(uint)(sym_volt.DefaultValue as object[])[index];
            m_Current = (float)(sym_ampere.DefaultValue as object[])[index];
            m_VoltageUnit = sym_volt.Unit;
            m_CurrentUnit = sym_ampere.Unit;

            if (m_MotorTypes == null)
            {
                m_MotorTypes = new List<MotorType>();
            }

            List<ushort> liste = new List<ushort>();

            // Thirty consecutive symbols starting at 29810 hold the ids of the supported motors
            // for this power unit; a zero means the slot is empty.
            for (uint i = 0; i < 30; i++)
            {
                ushort t = Convert.ToUInt16((DoSds[29810 + i].DefaultValue as object[])[index]);
                if (t != 0)
                {
                    liste.Add(t);
                }
            }

            foreach (var item in liste)
            {
                SymbolDescription sym = DoSds[29850];
                object[] o = sym.DefaultValue as object[];
                // Every column of the motor id array whose id matches adds its own entry, so one
                // id can produce several MotorType objects, one for each parameter combination.
                for (int i = 0; i < sym.ArrayLength; i++)
                {
                    if ((uint)o[i] == item)
                    {
                        m_MotorTypes.Add(new MotorType(item, i,
                                                DoSds[29851],
                                                DoSds[29852],
                                                DoSds[29853],
                                                DoSds[29854],
                                                DoSds[29855],
                                                DoSds[29856],
                                                DoSds[29857],
                                                DoSds[29860],
                                                DoSds[29861],
                                                DoSds[29862],
                                                DoSds[29863],
                                                DoSds[29864],
                                                DoSds[29865],
                                                DoSds[29866],
                                                DoSds[29867],
                                                DoSds[29868]
                        ));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Power units keyed by the id from symbol 29800. After loading, each unit's motor list is
    /// extended by motors of smaller compatible units.
    /// </summary>
    internal class PowerModules : Dictionary<uint, PowerModule>
    {
        /// <summary>
        /// Not all Listboxes could be sorted like in the V90 Tool.
        /// The V90 tool seems to use a sorting which takes not all double Motors. 
        /// e.g. the Powermodule A5E03981591 has the same motorlist like the powermodule 3AC1503-1DJ30-4AA0  but with more combinations 
        /// of motorpower, ampere and speed. The V90Tool ignores this possibilitiy of combinations. We did the same sorting.
        /// Therefore we need a little bit more code, because the motors are stored twice (firs time as whole motor list per Powermodule, then
        /// the same motor list is written in the dictinary power modules for each motor power value) the get the same sorting like
        /// the V90 Tool. 
        /// </summary>
        /// <param name="sds">Symboldescription</param>
        public PowerModules(DOTypeDescription sds)
        {
            SymbolDescription sym_Types = sds[29800];
            object[] objects = sym_Types.DefaultValue as object[];
            for (int i = 0; i < sym_Types.ArrayLength; i++)
            {
                uint index = (uint)objects[i];
                // The same key appearing twice overwrites the earlier entry instead of throwing.
                this[index] = new PowerModule(sds, index, i, sds[29845], sds[29846], sds[29847], sds[29848], sds[29807], sds[29808]);
            }
            //Alle Motore mit dem Powermodule kompatibel durchgehen
            foreach (PowerModule value in Values)
            {
                var motorList = value.MotorTypes;
                if (value.MotorTypes.Count > 0)
                {
                    // Units without motors are skipped, because Max throws on an empty sequence.
                    double maxpower = value.MotorTypes.Max(x => x.PowerValue);
                    List<MotorType> expanded = new List<MotorType>();
                    //alle Powermodules wo Spannung gleich ist und Ampere kleiner ist durchgehen
                    foreach (PowerModule value2 in Values)
                    {
                        // Same voltage and equal or lower current qualifies another unit, which
                        // includes the unit itself.
                        if ((value2.Voltage == value.Voltage) && (value2.Current <= value.Current))
                        {
                            foreach (var motor in value2.MotorTypes)
                            {
                                // A qualifying unit whose motor list is empty never reaches this
                                // Max call, because its loop has no items to run.
                                double maxpower2 = value2.MotorTypes.Max(y => y.PowerValue);
                                //den Motor in die Liste einsetzen, wenn die maximale Leistung nicht groesser ist
                                if ((!expanded.Contains(motor)) & (maxpower >= maxpower2))
                                    expanded.Add(motor);
                            }
                        }
                    }
                    // Ordering is by current first and then by power, both descending. The unit's
                    // own motors keep their place at the front because only missing ones are
                    // appended.
                    expanded = (from x in expanded
                                orderby x.CurrentValue descending, x.PowerValue descending
                                select x).ToList();

                    foreach (var motor in expanded)
                    {
                        if (!motorList.Contains(motor))
                            motorList.Add(motor);
                    }

                    // motorList is the same list instance, so this assignment changes nothing; the
                    // appends above already went into it.
                    value.MotorTypes = motorList;
                }
            }
        }
    }
}
