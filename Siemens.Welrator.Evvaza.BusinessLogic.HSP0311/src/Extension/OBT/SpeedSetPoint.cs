/*
 * Holds one time/speed point of a setpoint curve; the parameterless constructor gives (0, 0), the
 * point a curve must start with.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    public class SpeedSetPoint
    {
        public double Speed
        {
            get;
            set;
        }

        public double Time
        {
            get;
            set;
        }

        public SpeedSetPoint()
        {
            this.Time = 0.0;
            this.Speed = 0.0;
        }

        public SpeedSetPoint(double time, double speed)
        {
            this.Time = time;
            this.Speed = speed;
        }
    }
}
