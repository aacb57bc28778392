// Stand-in for the host framework: the device stand-in's EVTALIO drive: how it reacts to the command parameters 006 and 005 write and then poll.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace HostStandIn
{
    /// <summary>
    /// The reactions of a simulated EVTALIO drive (drive object 1), each computed from what was written:
    /// <list type="bullet">
    /// <item>p10 = 29 starts a download: the faulty-parameter lists r9406–r9408 are cleared and each value written outside its
    /// limits is not taken (the value before the download stays) but listed (number, index, fault 2: limit exceeded); p10 back
    /// to 0 ends it: the drive takes the parameters, write-inhibited (r3996[0] = 1) and not ready (r7855 = 0) for 100 ms per
    /// parameter written, then r3996[0] = 0 and r7855 = 100.</item>
    /// <item>p970 = 1 (factory settings) or 5 (safety parameters p9500–p9899, where the password entered in p9761 is the
    /// drive's p9760) while p10 = 30 resets those writable parameters to their defaults, then p970 and p10 return to 0.</item>
    /// <item>p971 = 1 saves the writable parameters (RAM to ROM), then returns to 0.</item>
    /// <item>A memory card is inserted (p9400 = 1). p804 = 2 copies the saved parameters to the memory card as backup p802; p804 = 1 loads backup p802 from the card
    /// into the drive (RAM and ROM); p804 returns to 0, or 1001 when the card has no such backup.</item>
    /// <item>p3981 = 1 acknowledges the faults: the fault case of slots 0–7 moves to the history (slots 8–63, the older cases
    /// one case further), its removal time set to the drive's clock; p952 counts the cases; p3981 returns to 0.</item>
    /// <item>p952 = 0 deletes the fault history (slots 8–63).</item>
    /// <item>p9701 = 220 while p10 = 95 accepts the safety parameters: the checksums r9798 and r9898 are computed from them,
    /// then p9701 returns to 0.</item>
    /// </list>
    /// </summary>
    public sealed class EvtalioDrive
    {
        private const ushort DriveObject = 1;
        /// <summary>The fault buffer: code, value, time received (days, ms), time removed (days, ms); 8 slots per case.</summary>
        private static readonly ushort[] s_FaultBuffer = { 945, 949, 2130, 948, 2136, 2109 };
        private const int Case = 8;

        private readonly SimulatedDrive m_Drive;
        private readonly HashSet<ushort> m_Writable;
        private readonly Dictionary<ushort, object[]> m_Factory;
        private Dictionary<ushort, object[]> m_BeforeDownload;
        private readonly Dictionary<int, Dictionary<ushort, object[]>> m_Card = new Dictionary<int, Dictionary<ushort, object[]>>();
        private int m_WrittenInDownload;

        public EvtalioDrive(SimulatedDrive drive, HashSet<ushort> writable, IDictionary<ushort, (double Min, double Max)> limits)
        {
            m_Drive = drive;
            m_Writable = writable;
            Set(9400, 1);
            m_Factory = Copy(writable);
            SaveAll();
            drive.OnWrite(10, (d, o, i) => CommissioningChanged());
            foreach (ushort number in writable.Where(n => n != 10))
                drive.OnWrite(number, (d, o, i) => Written(number, i, limits));
            drive.OnWrite(970, (d, o, i) => Reset());
            drive.OnWrite(971, (d, o, i) => Save());
            drive.OnWrite(804, (d, o, i) => CardTransfer());
            drive.OnWrite(3981, (d, o, i) => Acknowledge());
            drive.OnWrite(952, (d, o, i) => DeleteHistory());
            drive.OnWrite(9701, (d, o, i) => AcceptSafety());
        }

        private int Value(ushort number, ushort index = 0) => Convert.ToInt32(m_Drive[DriveObject, number, index]);

        private void Set(ushort number, object value, ushort index = 0) => m_Drive.Write(DriveObject, number, index, value);

        /// <summary>The values of the given parameters (copies).</summary>
        private Dictionary<ushort, object[]> Copy(IEnumerable<ushort> numbers) =>
            numbers.Where(n => m_Drive.Find(DriveObject, n) != null).ToDictionary(n => n, n => (object[])m_Drive.Find(DriveObject, n).Values.Clone());

        /// <summary>Writes stored values back into the parameter table (no reactions: the drive's own restore).</summary>
        private void Restore(Dictionary<ushort, object[]> values, Func<ushort, bool> which)
        {
            foreach (KeyValuePair<ushort, object[]> parameter in values.Where(p => which(p.Key)))
                Array.Copy(parameter.Value, m_Drive.Find(DriveObject, parameter.Key).Values, parameter.Value.Length);
        }

        private bool Downloading => m_BeforeDownload != null;

        private void CommissioningChanged()
        {
            int state = Value(10);
            if (state == 29 && !Downloading)
            {
                m_BeforeDownload = Copy(m_Writable);
                m_WrittenInDownload = 0;
                foreach (ushort list in new ushort[] { 9406, 9407, 9408 })
                    for (ushort i = 0; i < m_Drive.Find(DriveObject, list).Values.Length; i++)
                        Set(list, 0, i);
            }
            else if (state != 29 && Downloading)
            {
                m_BeforeDownload = null;
                Set(3996, 1);
                Set(7855, 0);
                Task.Delay(100 * Math.Max(1, m_WrittenInDownload)).ContinueWith(t =>
                {
                    lock (m_Drive)
                    {
                        Set(3996, 0);
                        Set(7855, 100);
                    }
                });
            }
        }

        /// <summary>During a download a value outside the parameter's limits is listed in r9406–r9408 and the value before the download stays.</summary>
        private void Written(ushort number, ushort index, IDictionary<ushort, (double Min, double Max)> limits)
        {
            if (!Downloading)
                return;
            m_WrittenInDownload++;
            double value = Convert.ToDouble(m_Drive[DriveObject, number, index]);
            if (!limits.TryGetValue(number, out (double Min, double Max) limit) || (value >= limit.Min && value <= limit.Max))
                return;
            m_Drive.Find(DriveObject, number).Values[index] = m_BeforeDownload[number][index];
            SimulatedDrive.Parameter failed = m_Drive.Find(DriveObject, 9406);
            int slot = Array.FindIndex(failed.Values, v => Convert.ToInt32(v) == 0);
            if (slot < 0)
                return;
            Set(9406, number, (ushort)slot);
            Set(9407, index, (ushort)slot);
            Set(9408, 2, (ushort)slot);
        }

        private void Reset()
        {
            int what = Value(970);
            // the safety parameters only with the safety password entered (p9761 as p9760)
            if (Value(10) != 30 || (what != 1 && what != 5) || (what == 5 && Value(9761) != Value(9760)))
                return;
            Restore(m_Factory, n => what == 1 || (n >= 9500 && n < 9900));
            Set(970, 0);
            Set(10, 0);
        }

        private void SaveAll()
        {
            foreach (KeyValuePair<ushort, object[]> parameter in Copy(m_Writable))
                m_Drive.Saved[(DriveObject, parameter.Key)] = parameter.Value;
        }

        private void Save()
        {
            if (Value(971) != 1)
                return;
            SaveAll();
            Set(971, 0);
        }

        private void CardTransfer()
        {
            int direction = Value(804), backup = Value(802);
            if (direction == 2)
                m_Card[backup] = m_Drive.Saved.Where(p => p.Key.DriveObject == DriveObject).ToDictionary(p => p.Key.Number, p => (object[])p.Value.Clone());
            else if (direction == 1 && m_Card.TryGetValue(backup, out Dictionary<ushort, object[]> saved))
            {
                Restore(saved, n => n != 804);
                SaveAll();
            }
            else if (direction == 1)
            {
                Set(804, 1001);
                return;
            }
            else
                return;
            Set(804, 0);
        }

        /// <summary>The drive's clock: days since 1 January 1984 and milliseconds of the day.</summary>
        private static (ushort Days, uint Millis) Now()
        {
            DateTime now = DateTime.Now;
            return ((ushort)(now.Date - new DateTime(1984, 1, 1)).TotalDays, (uint)now.TimeOfDay.TotalMilliseconds);
        }

        private void Acknowledge()
        {
            if (Value(3981) != 1)
                return;
            if (Enumerable.Range(0, Case).Any(i => Value(945, (ushort)i) != 0))
            {
                (ushort days, uint millis) = Now();
                foreach (ushort number in s_FaultBuffer)
                {
                    object[] values = m_Drive.Find(DriveObject, number).Values;
                    Array.Copy(values, 0, values, Case, values.Length - Case);
                    for (int i = 0; i < Case; i++)
                        values[Case + i] = number == 2136 ? days : number == 2109 ? millis : values[Case + i];
                    for (int i = 0; i < Case; i++)
                        values[i] = SimulatedDrive.Convert(m_Drive.Find(DriveObject, number).Type, 0);
                }
                Set(952, Enumerable.Range(1, 7).Count(c => Enumerable.Range(0, Case).Any(i => Value(945, (ushort)(c * Case + i)) != 0)));
            }
            Set(3981, 0);
        }

        private void DeleteHistory()
        {
            if (Value(952) != 0)
                return;
            foreach (ushort number in s_FaultBuffer)
            {
                SimulatedDrive.Parameter parameter = m_Drive.Find(DriveObject, number);
                for (int i = Case; i < parameter.Values.Length; i++)
                    parameter.Values[i] = SimulatedDrive.Convert(parameter.Type, 0);
            }
        }

        /// <summary>The safety parameters' checksum: the sum of their values, each weighted by its number.</summary>
        private void AcceptSafety()
        {
            if (Value(9701) != 220 || Value(10) != 95)
                return;
            uint checksum = unchecked((uint)m_Writable.Where(n => n >= 9500 && n < 9700 && m_Drive.Find(DriveObject, n) != null)
                .Sum(n => (long)n * m_Drive.Find(DriveObject, n).Values.Sum(v => Convert.ToInt64(v))));
            Set(9798, checksum);
            Set(9898, checksum);
            Set(9701, 0);
        }
    }
}
