/*
 * Stores a piecewise-linear speed-over-time curve as an ordered point list plus markers that refer
 * to indices in that list. Points enter through Add, which requires a (0, 0) start and strictly
 * rising times, and addSetPointItem tracks the peak speed as points arrive. SetMarker binds a
 * marker to the last point added, so it must be called right after the point it marks. GetRange
 * and GetTimeTickRecordingPhase turn markers into time spans, and GetRotations hands the whole
 * curve to MotionCalculator.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public class SpeedSetpointCurve
    {
        private const double _recordingSamples = 1000.0;
        /// <summary>
        /// Maps each marker to the index of the point it was set on; a marker can be added only
        /// once.
        /// </summary>
        private Dictionary<CurveMarker, int> _markerPositions;
        private List<SpeedSetPoint> _curvePoints;
        /// <summary>
        /// The speed with the largest magnitude seen so far, kept with its sign.
        /// </summary>
        private double _maxSpeed;

        public SpeedSetpointCurve()
        {
            this._curvePoints = new List<SpeedSetPoint>();
            this._markerPositions = new Dictionary<CurveMarker, int>();
            this._maxSpeed = 0.0;
        }

        /// <summary>
        /// Copies the first count points of another curve, starting MaxSpeed at the source's peak.
        /// The marker dictionary is the same object, not a copy, so markers set on either curve
        /// show up on both.
        /// </summary>
        public SpeedSetpointCurve(SpeedSetpointCurve curve, int count)
        {
            this._curvePoints = new List<SpeedSetPoint>();
            this._markerPositions = curve._markerPositions;
            this._maxSpeed = curve.MaxSpeed;
            for (int i = 0; i < count; i++)
            {
                this.addSetPointItem(curve.GetAt(i));
            }
        }

        public void Add(SpeedSetPoint item)
        {
            // Points that break the order are dropped silently. The first point must be exactly
            // (0, 0), and each later one needs a time greater than the previous point's; equal
            // times are rejected.
            if (this._curvePoints.Count > 0)
            {
                if (this._curvePoints[this._curvePoints.Count - 1].Time < item.Time)
                {
                    this.addSetPointItem(item);
                }
            }
            else if ((0.0 == item.Time) && (0.0 == item.Speed))
            {
                this.addSetPointItem(item);
            }
        }

        public int Count
        {
            get
            {
                return this._curvePoints.Count;
            }
        }

        public double MaxSpeed
        {
            get
            {
                return this._maxSpeed;
            }
        }

        public double GetRotations()
        {
            MotionCalculator calculator = new MotionCalculator(this);
            return calculator.calculateTotalDistance();
        }

        public SpeedSetPoint GetLast()
        {
            return this.GetAt(this._curvePoints.Count - 1);
        }

        /// <summary>
        /// An index at or past Count returns null instead of throwing.
        /// </summary>
        public SpeedSetPoint GetAt(int index)
        {
            SpeedSetPoint ret = null;
            if (index < this._curvePoints.Count)
            {
                ret = this._curvePoints[index];
            }
            return ret;
        }

        public SpeedSetPoint GetSpeedPointByTime(double Time)
        {
            SpeedSetPoint retSetPoint = new SpeedSetPoint(0.0, 0.0);
            // Times between two points, the points included, are interpolated; a time
            // outside the curve returns speed 0 with time 0.
            for (int index = 0; index < (this._curvePoints.Count - 1); index++)
            {
                // The loop doesn't stop at a match, so at a time shared by two segments the later
                // segment sets the result, with the same speed. For example, with points (0,0),
                // (0.1,0), (0.2,3), time 0.15 gives a gradient of 30 and a speed of 1.5.
                if ((this._curvePoints[index].Time <= Time) && (this._curvePoints[index + 1].Time >= Time))
                {
                    double gradient = (this._curvePoints[index + 1].Speed - this._curvePoints[index].Speed) / (this._curvePoints[index + 1].Time - this._curvePoints[index].Time);
                    retSetPoint.Time = Time;
                    retSetPoint.Speed = this._curvePoints[index].Speed + ((Time - this._curvePoints[index].Time) * gradient);
                }
            }
            return retSetPoint;
        }

        public double GetTimeTickRecordingPhase()
        {
            double ret = 0.0;
            if (this.Count > 1)
            {
                double temp, temp2;
                this.GetRange(CurveMarker.RecordingPhase, out temp, out temp2);
                // Splits the recording phase into 1000 ticks; a curve of one point or none returns
                // 0. In the builder's curve that phase runs from 0.2 s to the last point, so a
                // curve ending at 3.2 s gives 0.003.
                ret = (temp2 - temp) / _recordingSamples;
            }
            return ret;
        }

        /// <summary>
        /// These getters return the internal objects, so a caller's changes alter this curve.
        /// </summary>
        public List<SpeedSetPoint> GetList()
        {
            return this._curvePoints;
        }

        public Dictionary<CurveMarker, int> GetMarkers()
        {
            return this._markerPositions;
        }

        public void SetMarkers(Dictionary<CurveMarker, int> markers)
        {
            this._markerPositions = markers;
        }

        public void SetMarker(CurveMarker marker)
        {
            if ((marker != CurveMarker.NotSet) && (this._curvePoints.Count > 0))
            {
                // Dictionary.Add throws if the marker is already present.
                this._markerPositions.Add(marker, this._curvePoints.Count - 1);
            }
        }

        public void GetRange(CurveMarker marker, out double startTime, out double endTime)
        {
            startTime = 0.0;
            endTime = 0.0;
            // The dictionary indexer throws KeyNotFoundException for a marker that was never set.
            // RecordingPhase spans from its point to the curve's last point, while any other
            // marker spans only to the next point; if that point is missing, both outputs stay 0.
            int startIndex = this._markerPositions[marker];
            if (startIndex >= 0)
            {
                SpeedSetPoint startPoint = this.GetAt(startIndex);
                SpeedSetPoint endPoint = null;
                if (CurveMarker.RecordingPhase == marker)
                {
                    endPoint = this.GetLast();
                }
                else
                {
                    endPoint = this.GetAt(startIndex + 1);
                }

                if ((startPoint != null) && (endPoint != null))
                {
                    startTime = startPoint.Time;
                    endTime = endPoint.Time;
                }
            }
        }

        public override string ToString()
        {
            string logData = "";
            foreach (SpeedSetPoint point in this._curvePoints)
            {
                // Each line is "time;speed" with six decimals in German format, with a comma as
                // decimal separator, and ends with CRLF.
                logData += point.Time.ToString("F6", new CultureInfo("de-DE"));
                logData += ";";
                logData += point.Speed.ToString("F6", new CultureInfo("de-DE"));
                logData += "\r\n";
            }
            return logData;
        }

        private void addSetPointItem(SpeedSetPoint item)
        {
            // The comparison is by magnitude but keeps the sign, so a curve reaching +3 and then
            // -5 reports -5.
            if (Math.Abs(item.Speed) > Math.Abs(this._maxSpeed))
            {
                this._maxSpeed = item.Speed;
            }
            this._curvePoints.Add(item);
        }
    }
}
