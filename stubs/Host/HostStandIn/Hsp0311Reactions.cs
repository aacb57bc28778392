// Stand-in for the host framework: the device stand-in's HSP0311 drive reactions, where 009's code polls the drive for them.
using System;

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
            // Memories: the factory settings (as seeded) and the permanent memory (the factory settings until a save).
            drive.Store("Factory");
            drive.Store("ROM");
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
        }

        /// <summary>
        /// The commissioning interface (data set 204) the encoder/pole identification page drives: the device state p9990 is running (3) until
        /// an enter command p8000 puts the drive into commissioning mode (6), a quit p8001 takes it back; in commissioning mode a job p8002 with
        /// its command p8005 runs: the pole and encoder identification (256) identifies the motor's pole pairs p30014 from its p314 and the
        /// step angle p30000 (90° over the pole pairs) and finishes (commissioning state p9991 = 3; the encoder's p408, p410 and p431 are
        /// read as they stand); the acknowledge (1) returns the state to idle (0).
        /// </summary>
        private static void Commissioning(SimulatedDrive drive)
        {
            const int Running = 3, InCommissioning = 6;
            drive.Write(Servo, 9990, 0, Running);
            bool Set(SimulatedDrive d, ushort number) => Convert.ToDouble(d[Servo, number]) != 0;
            drive.OnWrite(8001, (d, o, i) =>
            {
                if (Set(d, 8000))
                    d.Write(Servo, 9990, 0, InCommissioning);
                else if (Set(d, 8001))
                    d.Write(Servo, 9990, 0, Running);
            });
            drive.OnWrite(8005, (d, o, i) =>
            {
                if (!Set(d, 8002) || Convert.ToInt32(d[Servo, 9990]) != InCommissioning)
                    return;
                switch (Convert.ToInt32(d[Servo, 8005]))
                {
                    case 1: d.Write(Servo, 9991, 0, 0); break;
                    case 256:
                        double polePairs = Convert.ToDouble(d[Servo, 314]);
                        d.Write(Servo, 30014, 0, polePairs);
                        d.Write(Servo, 30000, 0, 90 / polePairs);
                        d.Write(Servo, 9991, 0, 3);
                        break;
                }
            });
        }
    }
}
