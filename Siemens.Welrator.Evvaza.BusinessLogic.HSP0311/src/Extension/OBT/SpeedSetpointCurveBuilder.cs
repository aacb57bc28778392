/*
 * Builds a fixed test profile. The speed is 0 until 0.1 s, ramps to 3 by 0.2 s and holds until 1.2
 * s; it then accelerates to the test speed, holds it for the constant-movement time and
 * decelerates to 0. The end times of acceleration and deceleration come from lines through the
 * previous point with the given gradient, built by getLinearFunctionFrom.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    public class SpeedSetpointCurveBuilder
    {
        private double _gradientAcc;
        private double _gradientDec;
        private double _testSpeed;
        private double _constMovementTime;
        private const double _constStartMovementSpeed = 3.0;

        public SpeedSetpointCurveBuilder(double testSpeed, double gradient, double constMovementTime)
        {
            this._gradientAcc = gradient;
            this._gradientDec = gradient;

            // Only the deceleration gradient is capped at 66.67; acceleration uses the gradient as
            // given.
            if (this._gradientDec >= 66.67)
            {
                this._gradientDec = 66.67;
            }

            this._testSpeed = testSpeed;
            this._constMovementTime = constMovementTime;
        }

        public SpeedSetpointCurve Create()
        {
            SpeedSetpointCurve curveBuilderData = new SpeedSetpointCurve();
            curveBuilderData.Add(new SpeedSetPoint(0.0, 0.0));
            curveBuilderData.Add(new SpeedSetPoint(0.1, 0.0));
            curveBuilderData.Add(new SpeedSetPoint(0.2, 3.0));
            // Markers bind to the last point added: RecordingPhase to the point at 0.2 s (index
            // 2), AccMovePhase to 1.2 s (index 3) and ConstMovePhase to the end of acceleration
            // (index 4). The curve has seven points when every Add is accepted.
            curveBuilderData.SetMarker(CurveMarker.RecordingPhase);
            curveBuilderData.Add(new SpeedSetPoint(1.2, 3.0));

            LinearFunction accLinearFunction = this.getLinearFunctionFrom(curveBuilderData.GetLast(), this._gradientAcc);
            curveBuilderData.SetMarker(CurveMarker.AccMovePhase);
            // Add drops a point whose time does not exceed the previous point's, so a computed end
            // time at or before the last point leaves that point out.
            curveBuilderData.Add(new SpeedSetPoint(accLinearFunction.CalculateX(this._testSpeed), this._testSpeed));

            curveBuilderData.SetMarker(CurveMarker.ConstMovePhase);
            curveBuilderData.Add(new SpeedSetPoint(curveBuilderData.GetLast().Time + this._constMovementTime, this._testSpeed));

            // The descent uses the negated deceleration gradient, and its end time is where that
            // line reaches speed 0.
            LinearFunction decLinearFunction = this.getLinearFunctionFrom(curveBuilderData.GetLast(), this._gradientDec * -1.0);
            curveBuilderData.Add(new SpeedSetPoint(decLinearFunction.CalculateX(0.0), 0.0));

            return curveBuilderData;
        }

        private LinearFunction getLinearFunctionFrom(SpeedSetPoint p, double gradient)
        {
            LinearFunction l = new LinearFunction();
            l.SetGradient(gradient);
            l.CalculateAxisSection(p.Time, p.Speed);
            return l;
        }
    }
}
