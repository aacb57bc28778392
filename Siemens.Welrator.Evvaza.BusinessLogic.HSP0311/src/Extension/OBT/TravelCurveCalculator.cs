/*
 * Searches for a test speed whose SpeedSetpointCurveBuilder profile covers fewer than 90 % of the
 * requested rotations. It starts from a speed estimated by MotionCalculator, capped at the given
 * maximum, and lowers it in steps of 0.5. It returns null when no speed above 4 fits or after 100
 * tries.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    public class TravelCurveCalculator
    {
        private const double _constMovementTime = 0.5;
        private const double _rotationTolerance = 0.9;

        public static SpeedSetpointCurve CreateTravelCurve(double rotations, double speed, double acceleration)
        {
            SpeedSetpointCurve curve = null;

            bool bStart = true;
            int emergencyCounter = 0;
            double targetRotations = _rotationTolerance * rotations;
            double maxSpeed = speed;
            double testSpeed = 0;
            double realRotations = 0;
           
            // 0.5 Sekunden bzw gradient von 2 Umdrehungen max
            testSpeed = MotionCalculator.calcuateSpeed(acceleration, _constMovementTime, targetRotations, (2));
            
            // A start speed of 4 or less skips the search and returns null.
            if (testSpeed > maxSpeed)
            {
                testSpeed = maxSpeed;
            }
            else if (testSpeed <= 4.00)
            {
                bStart = false;
            }

            if (bStart)
            {
                bStart = false;
                // A start speed of 10 tries 10, 9.5, … 4.5 at most; after a failure at 4.5,
                // testSpeed drops to 4 and the loop ends.
                do
                {
                    var builder = new SpeedSetpointCurveBuilder(testSpeed, acceleration, _constMovementTime);
                    curve = builder.Create();
                    realRotations = curve.GetRotations();

                    // Wenn die Umdrehungen des Wegprofils innerhalb der angegebenen Umdrehungen liegen, dann ist es OK
                    if (realRotations < targetRotations)
                    {
                        // mit diesem Wegprofil sind wir zufrieden
                        bStart = true;
                        break;
                    }

                    // ansonsten die Testgeschwindigkeit reduzieren
                    testSpeed -= 0.5;
                    emergencyCounter++;

                } while ((realRotations > targetRotations) && ((testSpeed > 4.00) && (emergencyCounter < 100)));

                // A curve whose rotations exactly equal the target leaves the loop without the
                // break. It is still returned unless the lowered speed has reached 4 or the try
                // count hit 100.
                if ((targetRotations < realRotations) || (testSpeed <= 4.00) || (emergencyCounter >= 100))
                {
                    bStart = false;
                    curve = null;
                }
            }

            return curve;
        }
    }
}
