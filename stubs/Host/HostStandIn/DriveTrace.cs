// Stand-in for the host framework: the device stand-in's drive trace: a GALDAVIA control unit's trace parameters p4700–p4797 record the traced parameters of the drive's table while the code polls the trace state.
using System;

namespace HostStandIn
{
    /// <summary>
    /// The trace of a simulated GALDAVIA drive (control unit, DO 1). p4700 = 1 switches it on (the state p4705 becomes 1,
    /// prepare), 0 off (state 0). Each read of p4705 moves it on, as the trace runs while the code polls its state:
    /// 1 prepare → 2 wait (the pretrigger samples are recorded) → 3 normal (no trigger yet: the pretrigger is recorded anew)
    /// → 4 running (triggered: the samples after the trigger are recorded; p4729 the sample count, p4719 the trigger index,
    /// p4797 the drive's local time of the first sample: milliseconds of the day, days since 1970) → 5 finished.
    /// A sample holds the values that the signals p4730–p4737 name (parameter &lt;&lt; 16 | DO &lt;&lt; 10 | index) have in the
    /// drive's table when it is recorded: a REAL signal in p4740–p4747, an integer one in p4760–p4767 (per 32-bit element
    /// four 8-bit, two 16-bit or one 32-bit value, the first in the low bits). The sample count is the duration p4721 by
    /// the cycle p4720 (ms), at most a buffer's length; the pretrigger -p4722 ms. The trigger p4710 compares the signal
    /// p4711 at one poll with the previous one: 2 rising, 3 falling over the threshold p4712, 4 within, 5 outside the range
    /// p4713–p4714, 6 equal to the bit pattern p4716 under the mask p4715; any other mode triggers at once.
    /// </summary>
    public sealed class DriveTrace
    {
        /// <summary>The trace states p4705 reports (0: no trace).</summary>
        public const int Off = 0, Prepare = 1, Wait = 2, Normal = 3, Running = 4, Finished = 5;
        private const ushort ControlUnit = 1;

        private readonly SimulatedDrive m_Drive;
        private double? m_Previous;

        private DriveTrace(SimulatedDrive drive) { m_Drive = drive; }

        /// <summary>Gives a drive with the trace parameters its trace.</summary>
        public static void Attach(SimulatedDrive drive)
        {
            if (drive.Find(ControlUnit, 4705) == null)
                return;
            var trace = new DriveTrace(drive);
            drive.OnWrite(4700, (d, driveObject, index) => { if (driveObject == ControlUnit && index == 0) trace.Switch(); });
            drive.OnRead(4705, (d, driveObject, index) => { if (driveObject == ControlUnit) trace.Step(); });
        }

        private int State
        {
            get => Convert.ToInt32(m_Drive[ControlUnit, 4705]);
            set => m_Drive[ControlUnit, 4705] = value;
        }

        private float Real(ushort number) => Convert.ToSingle(m_Drive[ControlUnit, number]);

        private int Count => Real(4720) > 0 ? (int)Math.Min(m_Drive.Find(ControlUnit, 4740).Values.Length, Math.Round(Real(4721) / Real(4720))) : 0;

        private int Pretrigger => Real(4720) > 0 ? (int)Math.Max(0, Math.Min(Count, Math.Round(-Real(4722) / Real(4720)))) : 0;

        private void Switch()
        {
            bool on = Convert.ToInt32(m_Drive[ControlUnit, 4700]) == 1;
            State = on ? Prepare : Off;
            if (!on)
                return;
            m_Drive[ControlUnit, 4729] = 0;
            m_Drive[ControlUnit, 4719] = 0;
            m_Previous = null;
        }

        private void Step()
        {
            switch (State)
            {
                case Prepare:
                    Triggered();
                    Record(0, Pretrigger);
                    State = Wait;
                    break;
                case Wait:
                case Normal:
                    if (Triggered())
                    {
                        Record(Pretrigger, Count);
                        Finish(DateTime.Now);
                        State = Running;
                    }
                    else
                    {
                        Record(0, Pretrigger);
                        State = Normal;
                    }
                    break;
                case Running:
                    State = Finished;
                    break;
            }
        }

        /// <summary>The value in the drive's table of the parameter a signal address names, null where there is none.</summary>
        private object Value(uint address) =>
            address == 0 ? null : m_Drive[(ushort)(address >> 10 & 0x3F), (ushort)(address >> 16), (ushort)(address & 0x3FF)];

        /// <summary>Whether the trigger condition holds at this poll; remembers the trigger signal's value for the next.</summary>
        private bool Triggered()
        {
            double? previous = m_Previous;
            object value = Value(Convert.ToUInt32(m_Drive[ControlUnit, 4711]));
            m_Previous = value == null ? (double?)null : Convert.ToDouble(value);
            int mode = Convert.ToInt32(m_Drive[ControlUnit, 4710]);
            if (mode < 2 || mode > 6)
                return true;
            if (m_Previous == null)
                return false;
            double now = m_Previous.Value;
            switch (mode)
            {
                case 2: return previous < Real(4712) && now >= Real(4712);
                case 3: return previous > Real(4712) && now <= Real(4712);
                case 4: return now >= Real(4713) && now <= Real(4714);
                case 5: return now < Real(4713) || now > Real(4714);
                default:
                    uint mask = Convert.ToUInt32(m_Drive[ControlUnit, 4715]);
                    return ((uint)(long)now & mask) == (Convert.ToUInt32(m_Drive[ControlUnit, 4716]) & mask);
            }
        }

        /// <summary>Records the samples from one index up to another: each signal's value as the table holds it now.</summary>
        private void Record(int from, int to)
        {
            for (ushort slot = 0; slot < 8; slot++)
            {
                uint address = Convert.ToUInt32(m_Drive[ControlUnit, (ushort)(4730 + slot)]);
                object value = Value(address);
                if (value == null)
                    continue;
                Type type = m_Drive.Find((ushort)(address >> 10 & 0x3F), (ushort)(address >> 16)).Type;
                for (int sample = from; sample < to; sample++)
                {
                    if (type == typeof(float) || type == typeof(double))
                    {
                        m_Drive.Write(ControlUnit, (ushort)(4740 + slot), (ushort)sample, value);
                        continue;
                    }
                    int bits = type == typeof(byte) || type == typeof(sbyte) ? 8 : type == typeof(short) || type == typeof(ushort) ? 16 : 32;
                    ushort element = (ushort)(sample * bits / 32);
                    int shift = sample * bits % 32;
                    ulong mask = ((1UL << bits) - 1) << shift;
                    ulong old = Convert.ToUInt32(m_Drive[ControlUnit, (ushort)(4760 + slot), element]);
                    ulong packed = old & ~mask | ((ulong)Convert.ToInt64(value) << shift & mask);
                    m_Drive.Write(ControlUnit, (ushort)(4760 + slot), element, (uint)packed);
                }
            }
        }

        /// <summary>The record's count, trigger index and the time of its first sample (the trigger less the pretrigger).</summary>
        private void Finish(DateTime trigger)
        {
            DateTime first = trigger.AddMilliseconds(-Pretrigger * Real(4720));
            m_Drive[ControlUnit, 4729] = Count;
            m_Drive[ControlUnit, 4719] = Pretrigger;
            m_Drive[ControlUnit, 4797, 0] = (uint)first.TimeOfDay.TotalMilliseconds;
            m_Drive[ControlUnit, 4797, 1] = (uint)(first.Date - new DateTime(1970, 1, 1)).TotalDays;
        }
    }
}
