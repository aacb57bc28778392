// Stand-in for the host framework: the device stand-in's HSP0311 drive reactions, where 009's code polls the drive for them.
using System;
using System.Collections.Generic;

namespace HostStandIn
{
    /// <summary>
    /// How a simulated HSP0311 drive (servo DO 2) reacts to the writes 009's code polls for: a command parameter returns
    /// to 0 when the function is done (save p971 into the permanent memory, factory settings p970, calculation p340, safety copy p9700 and confirm
    /// p9701, acknowledge p3981, reset p972: the RAM holds what was saved), the acknowledge clears the fault bit of the status word p967, a zero fault
    /// case counter p952 the fault numbers p947.
    /// </summary>
    public static class Hsp0311Reactions
    {
        private const ushort Servo = 2;

        public static void Add(SimulatedDrive drive)
        {
            // Returns a command parameter to 0 once the drive has done what the value asked, after the given work.
            void Command(ushort number, Action<SimulatedDrive> work) => drive.OnWrite(number, (d, o, i) =>
            {
                if (Convert.ToDouble(d[o, number, i]) == 0)
                    return;
                d.Write(o, number, i, 0);
                work?.Invoke(d);
            });
            Command(971, d => d.Store("ROM"));
            Command(340, null);
            Command(9700, null);
            Command(9701, null);
            // The drive's reset: its RAM holds what was saved.
            Command(972, d => d.Restore("ROM"));
            // The factory settings: every parameter back to its description default, the identity kept.
            Command(970, d => d.Restore("Factory"));
            Command(3981, d => d.Write(Servo, 967, 0, Convert.ToInt32(d[Servo, 967]) & ~0x0008));
            // The fault buffer is cleared with its case counter.
            drive.OnWrite(952, (d, o, i) =>
            {
                SimulatedDrive.Parameter faults = d.Find(Servo, 947);
                if (Convert.ToDouble(d[o, 952, i]) == 0 && faults != null)
                    for (ushort k = 0; k < faults.Values.Length; k++)
                        d.Write(Servo, 947, k, 0);
            });
            // Powered up the drive inhibits switching on (status word bit 6).
            drive.Write(Servo, 967, 0, 0x0040);
            Commissioning(drive);
            // Memories, with the power-up values: the factory settings (as seeded) and the permanent memory (the factory settings until a save).
            drive.Store("Factory");
            drive.Store("ROM");
        }

        /// <summary>
        /// The commissioning interface (data set 204) the encoder/pole identification page drives: the device state p9990 is running (3) until
        /// an enter command p8000 puts the drive into commissioning mode (6), a quit p8001 takes it back; in commissioning mode a job p8002 with
        /// its command p8005 runs once its block is written (p8005 comes before the block's header p8003/p8004/p8006 and its parameters p8010,
        /// so the job's last element starts it): the pole and encoder identification (256) identifies the motor's pole pairs p30014 from its
        /// p314 and the step angle p30000 (90° over the pole pairs); the resistor detection (512) finishes with the drive's p30352; the
        /// controlled-system identification (768) records the trace (<see cref="Record"/>) and shows its first segment; each finishes (commissioning state p9991 = 3;
        /// the encoder's p408, p410 and p431 are read as they stand). The trace segment job (2) sets segment p8010[0] of the recorded trace:
        /// its index p9000, item count p9001 (44 a segment, the last the rest) and items p9010[0..43]; the acknowledge (1) returns the state to idle (0).
        /// </summary>
        private static void Commissioning(SimulatedDrive drive)
        {
            const int Running = 3, InCommissioning = 6, Segment = 44;
            drive.Write(Servo, 9990, 0, Running);
            bool Set(SimulatedDrive d, ushort number) => Convert.ToDouble(d[Servo, number]) != 0;
            drive.OnWrite(8001, (d, o, i) =>
            {
                if (Set(d, 8000))
                    d.Write(Servo, 9990, 0, InCommissioning);
                else if (Set(d, 8001))
                    d.Write(Servo, 9990, 0, Running);
            });
            int? pending = null;
            uint[] trace = new uint[0];
            // The index of the job's last parameter p8010 (-1: the job has none, its block ends with the header's p8006).
            int Last(SimulatedDrive d, int job) => job == 2 || job == 256 ? 0 : job == 768 ? 8 + Convert.ToInt32(d[Servo, 8010, 7]) : -1;
            // A segment of the trace: its items p9010, item count p9001 and index p9000.
            void Show(SimulatedDrive d, int segment)
            {
                int count = Math.Max(0, Math.Min(Segment, trace.Length - segment * Segment));
                for (ushort k = 0; k < count; k++)
                    d.Write(Servo, 9010, k, trace[segment * Segment + k]);
                d.Write(Servo, 9001, 0, count);
                d.Write(Servo, 9000, 0, segment);
            }
            void Run(SimulatedDrive d)
            {
                int job = pending.Value;
                pending = null;
                switch (job)
                {
                    case 1: d.Write(Servo, 9991, 0, 0); break;
                    case 2: Show(d, Convert.ToInt32(d[Servo, 8010, 0])); break;
                    case 256:
                        double polePairs = Convert.ToDouble(d[Servo, 314]);
                        d.Write(Servo, 30014, 0, polePairs);
                        d.Write(Servo, 30000, 0, 90 / polePairs);
                        d.Write(Servo, 9991, 0, 3);
                        break;
                    case 512: d.Write(Servo, 9991, 0, 3); break;
                    case 768:
                        trace = Record(d);
                        d.Write(Servo, 9002, 0, trace.Length * 4);
                        d.Write(Servo, 9003, 0, Convert.ToInt32(d[Servo, 9003]) % 65535 + 1);
                        Show(d, 0);
                        d.Write(Servo, 9991, 0, 3);
                        break;
                }
            }
            drive.OnWrite(8005, (d, o, i) => pending = Set(d, 8002) && Convert.ToInt32(d[Servo, 9990]) == InCommissioning ? Convert.ToInt32(d[Servo, 8005]) : (int?)null);
            drive.OnWrite(8006, (d, o, i) => { if (pending != null && Last(d, pending.Value) < 0) Run(d); });
            drive.OnWrite(8010, (d, o, i) => { if (pending != null && Last(d, pending.Value) == i) Run(d); });
        }

        /// <summary>
        /// The controlled-system identification's trace: the setpoint curve in p8010 (p8010[3] and [4] the recording's start and end
        /// time × 100, p8010[7] the number of points, from p8010[9] on each point rpm &lt;&lt; 16 | time × 100) is followed in 1000 samples
        /// from the start of the recording. The speed (rpm) follows the setpoint; the current (mA) is the one the drive's moment of
        /// inertia J (p341 + p2725 + p1398 in kgcm²) needs for the speed's change since the sample before, J·dω/dt / Kt, where Kt is the
        /// motor constant p316 as 009 reads it (p316 × 0.707 / 1000 Nm/A); the first sample has no change before it. A sample is the
        /// current in the low word and the speed in the high word, both two's complement (the project's choice of the trace layout).
        /// </summary>
        private static uint[] Record(SimulatedDrive d)
        {
            const int Samples = 1000;
            double Word(int index) => Convert.ToDouble(d[Servo, 8010, (ushort)index]);
            double start = Word(3) / 100, tick = (Word(4) / 100 - start) / Samples;
            var points = new List<(double Time, double Rpm)>();
            for (int p = 0; p < Word(7); p++)
            {
                uint point = Convert.ToUInt32(d[Servo, 8010, (ushort)(9 + p)]);
                points.Add(((point & 0xFFFF) / 100.0, (short)(point >> 16)));
            }
            double Setpoint(double t)
            {
                int next = points.FindIndex(point => point.Time > t);
                if (next <= 0)
                    return next == 0 ? points[0].Rpm : points[points.Count - 1].Rpm;
                (double t0, double v0) = points[next - 1];
                return v0 + (points[next].Rpm - v0) * (t - t0) / (points[next].Time - t0);
            }
            double inertia = (Convert.ToDouble(d[Servo, 341]) + Convert.ToDouble(d[Servo, 2725]) + Convert.ToDouble(d[Servo, 1398])) / 10000;
            double motorConstant = Convert.ToDouble(d[Servo, 316]) * 0.707f / 1000;
            var trace = new uint[Samples];
            int previous = 0;
            for (int k = 0; k < Samples; k++)
            {
                int rpm = (int)Math.Round(Setpoint(start + k * tick));
                double current = k == 0 ? 0 : inertia * 2 * Math.PI / 60 * (rpm - previous) / tick / motorConstant;
                trace[k] = (uint)(ushort)(short)rpm << 16 | (ushort)(short)Math.Round(current * 1000);
                previous = rpm;
            }
            return trace;
        }
    }
}
