/*
 * Evaluates a recorded drive run against its speed setpoint curve to estimate dry friction,
 * viscous friction and moment of inertia, and adds kinematic helpers for setpoint curves.
 * ControlLoopDetection.DoEvaluation checks the input, takes absolute setpoint speeds and can
 * negate the trace, PT1-filters the trace in place, finds start, acceleration and constant-speed
 * windows, then stores per-sample angular acceleration and torque in m_ResultData. The friction
 * step averages the start and constant windows and fills values the inertia step reads, and both
 * index m_ResultData by trace sample, so the steps must keep this order. MotionCalculator
 * integrates setpoint curves piecewise and solves the constant-acceleration distance equation.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    using System;
	using System.Collections.Generic;

    /// <summary>
    /// Works on speed setpoints: it integrates a whole curve into distance and solves for speed
    /// under constant acceleration. Only calculateTotalDistance uses the stored curve; the other
    /// members are static.
    /// </summary>
    public class MotionCalculator
    {
        /// <summary>
        /// May be null; calculateTotalDistance then returns 0 instead of failing.
        /// </summary>
        SpeedSetpointCurve _curve;      //!< _curve for calculating the distance

        /// <summary>
        /// C'Tor
        /// </summary>
        /// <param name="curve">speed setpoint curve</param>
        public MotionCalculator(SpeedSetpointCurve curve)
        {
            _curve = curve;
        }

        /// <summary>
        /// calculates the total distance by summing up the single distances between each point of the speed setpoint _curve
        /// </summary>
        /// <returns>total distance in "revolutions"</returns>
        public double calculateTotalDistance()
        {
            // Stays 0 when the curve is null or has fewer than two points, because at least one
            // pair is needed to form a segment.
            double distance = 0;
            if (_curve != null)
            {
                if (_curve.Count > 1)
                {
                    List<SpeedSetPoint> speedSetPoints = _curve.GetList();

                    for (int i = 0; i < speedSetPoints.Count; i++)
                    {
                        // Stops the last point from pairing with a missing successor, so N points
                        // give N-1 segments. Example: points at t=0,1,3 give segments 0-1 and 1-3.
                        if ((i + 1) < speedSetPoints.Count)
                        {
                            // Segments are summed in list order, so any segment whose time does
                            // not increase adds 0 (see calculateDistance).
                            distance += calculateDistance(speedSetPoints[i], speedSetPoints[i + 1]);
                        }
                    }
                }
            }

            return distance;
        }

        /// <summary>
        /// calculates the acceleration, takes into account "delta t = 0", so no division by 0 will happen
        /// </summary>
        /// <param name="speedDelta">change in speed</param>
        /// <param name="time">time taken for the change in speed</param>
        /// <returns>acceleration</returns>
        public static double calculateAcceleration(double speedDelta, double time)
        {
            double acc = 0;
            // Zero or negative time returns 0 instead of dividing. Example: speedDelta 6 over 2 s
            // gives 3; over 0 s gives 0.
            if (0 < time)
            {
                acc = speedDelta / time;
            }

            return acc;
        }

        /// <summary>
        /// calculates the distance between two points
        /// </summary>
        /// <param name="p0">first point</param>
        /// <param name="p1">second point</param>
        /// <returns>distance in "revolutions"</returns>
        public static double calculateDistance(SpeedSetPoint p0, SpeedSetPoint p1 )
        {
            double distance = 0;
            // Equal or reversed times give a distance of 0, so points out of time order add
            // nothing to a total.
            if (p1.Time > p0.Time)
            {
                // All three branches equal the trapezoid area, mean speed times interval: a
                // rectangle at the lower speed plus a triangle for the difference. Example: speeds
                // 2 and 4 over 3 s give (4-2)*3/2 + 2*3 = 9.
                if (p0.Speed == p1.Speed)
                {
                    distance = p0.Speed * (p1.Time - p0.Time);
                }
                else if (p0.Speed < p1.Speed)
                {
                    distance = (p1.Speed - p0.Speed) * (p1.Time - p0.Time) / 2 + p0.Speed * (p1.Time - p0.Time);
                }
                else if (p0.Speed > p1.Speed)
                {
                    distance = (p0.Speed - p1.Speed) * (p1.Time - p0.Time) / 2 + p1.Speed * (p1.Time - p0.Time);
                }
            }

            return distance;
        }

        /// <summary>
        /// calculates the speed by accelerating with a specific acceleration, using the distance equation
        /// formula to solve: s = 0.5 * a * t^2 + v0 * t + s0
        /// rearranged: 0.5 * a^2 * t^2 + v0 * a * t - s + s0 = 0
        /// makes the assumption that the acceleration does not change
        /// </summary>
        /// <param name="acceleration">acceleration in "revolutions / s^2" or "1 / s^2"</param>
        /// <param name="constMovementTime">time to accelerate in "s"</param>
        /// <param name="rotations">rotations to accelerate in "revolutions"</param>
        /// <param name="rotationsOffset">offset of rotations in "revolutions"</param>
        /// <returns>new speed in "revolutions / s" or "1 / s"</returns>
        public static double calcuateSpeed(double acceleration, double constMovementTime, double rotations, double rotationsOffset)
        {
            // Passes constMovementTime*acceleration as the initial speed, solves for the time t,
            // then returns acceleration*t. This is the speed gained over t, and the initial speed
            // is not added back. Example: a=2, constMovementTime=1 (v0=2), rotations=3, offset 0
            // gives t=1 and a result of 2. When the solver finds no root it returns 0, so the
            // speed is 0.
            return calculateQuadraticEquation(acceleration, constMovementTime * acceleration, rotations, rotationsOffset) * acceleration;
        }

        /// <summary>
        /// solves a quadratic equation "s = 0.5 * a * t^2 + v0 * t + s0", or in another style "0.5 * a * t^2 + v0 * t - s + s0 = 0"
        /// there is the possibility that there are two solutions or no solution at all, as the larger value is used in the later logic
        /// </summary>
        /// <param name="a">acceleration</param>
        /// <param name="v0">initial speed</param>
        /// <param name="s">travelled distance</param>
        /// <param name="s0">distance offset</param>
        /// <returns>0 if no solution, else the larger solution of the two is returned</returns>
        static double calculateQuadraticEquation(double a, double v0, double s, double s0)
        {
            double t = 0;
            // Zero acceleration leaves t at 0, because the formula divides by a.
            if (0 != a)
            {
                // This is the discriminant divided by a squared: (v0/a)^2 - 2(s0-s)/a, from
                // 0.5*a*t^2 + v0*t + (s0-s) = 0. Example: a=2, v0=2, s=3, s0=0 gives 1 + 3 = 4.
                double val = Math.Pow(v0 / a, 2) - 2.0f / a * (s0 - s);
                // A negative value has no real root, so 0 is returned and no exception is raised.
                if (0 <= val)
                {
                    // Takes the root with +sqrt; continuing the example, t = -1 + 2 = 1, which
                    // checks against 0.5*2*1 + 2*1 = 3.
                    t = -(v0 / a) + Math.Sqrt(val);
                }
            }

            return t;
        }
    }

    /// <summary>
    /// One trace sample: measured frequency and current. Samples are implicitly spaced one time
    /// tick apart by their index in a list.
    /// </summary>
    public struct TracePoint_t
    {
        public double fFrequency;
        public double fCurrent;

        public TracePoint_t(double a_fFrequency, double a_fCurrent)
        {
            fFrequency = a_fFrequency;
            fCurrent = a_fCurrent;
        }
    };
    /// <summary>
    /// Per-sample record built by ControlLoopDetection: the sample time, the (filtered) trace
    /// point, the setpoint at that time, and the derived angular acceleration and torque.
    /// </summary>
    public class Result_t
    {
        public double m_Time;
        public TracePoint_t m_TracePoint;
        public SpeedSetPoint m_TrvCrvPoint;
        public double m_fAngularAcceleration;
        public double m_fTorque;
        public Result_t(double a_Time, TracePoint_t a_TracePoint, double a_fAngularAcceleration, double a_fTorque, SpeedSetPoint a_TrvCrvPnt)
        {
            m_Time = a_Time;
            m_TracePoint = a_TracePoint;
            m_fAngularAcceleration = a_fAngularAcceleration;
            m_fTorque = a_fTorque;
            m_TrvCrvPoint = a_TrvCrvPnt;
        }

        /// <summary>
        /// Zeroed record with a fresh zero setpoint, filled field by field in
        /// CalculateAcceleration.
        /// </summary>
        public Result_t()
        {
            m_Time = 0;
            m_TracePoint = new TracePoint_t(0, 0);
            m_fAngularAcceleration = 0;
            m_fTorque = 0;
            m_TrvCrvPoint = new SpeedSetPoint(0, 0);
        }
    }
    
    /// <summary>
    /// Time window with a begin and an end in seconds of trace time, used to choose which samples
    /// each average includes.
    /// </summary>
    public struct TimeArea_t
    {
        public double m_fBegin;
        public double m_fEnd;

        public TimeArea_t(double a_fBegin, double a_fEnd)
        {
            m_fBegin = a_fBegin;
            m_fEnd = a_fEnd;
        }

        public double DeltaTime
        {
            get
            {
                double ret = 0;

                // A reversed window gives 0 rather than a negative length. Example: begin 1.5, end
                // 1.2 gives 0; begin 1.0, end 1.5 gives 0.5.
                if (this.m_fEnd >= this.m_fBegin)
                {
                    ret = this.m_fEnd - this.m_fBegin;
                }

                return ret;
            }
        }


    };
    /// <summary>
    /// Pair of extremes recorded over one averaging window.
    /// </summary>
    public struct MinMaxValues_t
    {
        public double fMinValue;
        public double fMaxValue;

        public MinMaxValues_t(double a_fMinValue, double a_fMaxValue)
        {
            fMinValue = a_fMinValue;
            fMaxValue = a_fMaxValue;
        }
    };
    /// <summary>
    /// Output of DoEvaluation: a status code plus window averages, their extremes, friction terms
    /// and two inertia estimates. Many fields act as running sums during the evaluation and are
    /// divided into averages afterwards.
    /// </summary>
    public struct EvaluationResult_t
    {
        public ResultValid_e eResultValid;

        public double fAverageStartCurrent;
        public double fAverageStartFrequency;

        public double fAverageAccCurrent;
        public MinMaxValues_t tAverageAccCurrentMinMaxValues;
        public double fAverageAcc;
        public MinMaxValues_t tAverageAccMinMaxValues;
        public double fAverageCurrentConst;
        public MinMaxValues_t tAverageCurrentConstMinMaxValues;
        public double fAverageFrequencyConst;
        public MinMaxValues_t tAverageFrequencyConstMinMaxValues;
        public double fAverageAccConst;
        public double fViscousFriction_Nm_s;
        public double fDryFriction;
        public double fMomentOfInertiaUnCorrected_kgm2;
        public double fMomentOfInertia_kgm2;


        /// <summary>
        /// The three fields not in the parameter list are set to 0 here. The evaluation adds to
        /// fields with +=, so they must start at zero.
        /// </summary>
        public EvaluationResult_t(ResultValid_e eResultValid, double fAverageStartCurrent, double fAverageAccCurrent, MinMaxValues_t tAverageAccCurrentMinMaxValues, double fAverageAcc, MinMaxValues_t tAverageAccMinMaxValues, double fAverageCurrentConst, MinMaxValues_t tAverageCurrentConstMinMaxValues, double fAverageFrequencyConst, MinMaxValues_t tAverageFrequencyConstMinMaxValues, double fAverageAccConst, double fMomentOfInertiaUnCorrected, double fMomentOfInertia_kgm2)
        {
            this.eResultValid = eResultValid;
            this.fAverageStartCurrent = fAverageStartCurrent;
            this.fAverageAccCurrent = fAverageAccCurrent;
            this.tAverageAccCurrentMinMaxValues = tAverageAccCurrentMinMaxValues;
            this.fAverageAcc = fAverageAcc;
            this.tAverageAccMinMaxValues = tAverageAccMinMaxValues;
            this.fAverageCurrentConst = fAverageCurrentConst;
            this.tAverageCurrentConstMinMaxValues = tAverageCurrentConstMinMaxValues;
            this.fAverageFrequencyConst = fAverageFrequencyConst;
            this.tAverageFrequencyConstMinMaxValues = tAverageFrequencyConstMinMaxValues;
            this.fAverageAccConst = fAverageAccConst;
            this.fMomentOfInertiaUnCorrected_kgm2 = fMomentOfInertiaUnCorrected;
            this.fMomentOfInertia_kgm2 = fMomentOfInertia_kgm2;
            fViscousFriction_Nm_s = 0;
            fDryFriction = 0;
            fAverageStartFrequency = 0;
        }

    }
    public class CtrlLoopDetChannel
    {
	
	    public CtrlLoopDetChannel() 
	    {
	    }
    };
    public class CtrlLoopDetTrace
    {
	    public CtrlLoopDetTrace() 
	    {
	    }


    };
    /// <summary>
    /// Runs the evaluation and keeps the per-sample results from the last run that passed the
    /// parameter check. MotorConstant must be set to a positive value first, because the
    /// constructor leaves it at 0 and the parameter check rejects 0.
    /// </summary>
    public class ControlLoopDetection
    {
        /// <summary>
        /// Turns a frequency difference into an angular acceleration in CalculateAcceleration.
        /// </summary>
        const double f_2_PI = 6.283185307179586;
        /// <summary>
        /// CheckResults fails a result when 1.25 times the constant-window current exceeds the
        /// acceleration-window current.
        /// </summary>
        const double OBT_CURRENT_RATIO = 1.25;
        /// <summary>
        /// CheckResults fails a result when 100 times the constant-window torque average exceeds
        /// the average angular acceleration.
        /// </summary>
        const double OBT_ACCELERATION_RATIO = 100.0;

        /// <summary>
        /// PT1 filter time in seconds, used with the recording tick to compute the filter factor.
        /// </summary>
        const double c_fFilterTimeAcceleration = 0.002f;

	    /// <summary>
	    /// Index 0 holds the seed entry and index p holds trace sample p, an alignment the friction
	    /// and inertia steps rely on.
	    /// </summary>
	    private List<Result_t> m_ResultData = new List<Result_t>();
	    private double m_fMotorConst = 0;

        public ControlLoopDetection()
        {
            m_fMotorConst = 0.0f;
            m_ResultData = new List<Result_t>();
        }

        public double MotorConstant
        {
            set
            {
                // Zero, negative and NaN values all store 0, which later fails IsParameterCheckOk.
                if (value > 0)
                {
                    m_fMotorConst = value;
                }
                else
                {
                    m_fMotorConst = 0.0f;
                }
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. The next evaluation that passes the parameter check
        /// clears and refills it.
        /// </summary>
        public List<Result_t> GetResultData()
        {
            return m_ResultData;
        }

        public EvaluationResult_t DoEvaluation(SpeedSetpointCurve p_SpeedSetPointCurve, List<TracePoint_t> p_TracePointCurve,
                                           double p_StartTimeOffset, bool p_isDirectionReverted)
        {
            // Starts as RESULT_ERROR with all sums at zero. It is returned unchanged when the
            // parameter check fails, and m_ResultData is then left as it was.
            EvaluationResult_t l_tEvaluationResult = new EvaluationResult_t(ResultValid_e.RESULT_ERROR, 0.0f, 0.0f, new MinMaxValues_t(0.0f, 0.0f), 0.0f, new MinMaxValues_t(0.0f, 0.0f), 0.0f,new MinMaxValues_t(0.0f, 0.0f),0.0f, new MinMaxValues_t(0.0f, 0.0f),0.0f, 0.0f, 0.0f);

            if (IsParameterCheckOk(p_SpeedSetPointCurve, p_TracePointCurve, p_StartTimeOffset))
            {
                List<TracePoint_t> l_tTracePointCurve;
                SpeedSetpointCurve l_tSpeedSetPointCurve;
                PrepareCurves(p_SpeedSetPointCurve, p_TracePointCurve, p_isDirectionReverted, out l_tTracePointCurve, out l_tSpeedSetPointCurve);

                // Clearing and then seeding one entry for sample 0 keeps m_ResultData[p] aligned
                // with trace sample p for the later steps.
                m_ResultData.Clear();

                m_ResultData.Add(new Result_t(0.0f, l_tTracePointCurve[0], 0.0f, 0.0f, l_tSpeedSetPointCurve.GetSpeedPointByTime(0.0f)));

                // The tick converts a sample index into time (time = index * tick) in every step
                // below.
                double l_fTimeTick = l_tSpeedSetPointCurve.GetTimeTickRecordingPhase();

                TimeArea_t l_tAccArea;
                TimeArea_t l_tConstArea;
                TimeArea_t l_tStartArea;

                // Filtering happens before the windows are found and accelerations derived, so
                // thresholds and derivatives use the smoothed values.
                FilterTracePointCurve(l_tTracePointCurve, l_fTimeTick);

                DetermineAnalysisAreas(l_tSpeedSetPointCurve, l_tTracePointCurve, p_StartTimeOffset, l_fTimeTick, out l_tStartArea, out l_tAccArea, out l_tConstArea);

                CalculateAcceleration(l_tSpeedSetPointCurve, l_tTracePointCurve, p_StartTimeOffset, l_fTimeTick);

                // The friction step runs first because it fills fAverageFrequencyConst,
                // fViscousFriction_Nm_s and fDryFriction, which CalculateMomentOfInertia reads.
                bool l_bCalcFrictionOk = CalculateFriction(l_tTracePointCurve, ref l_tEvaluationResult, l_fTimeTick, l_tStartArea, l_tAccArea, l_tConstArea);

                bool l_bCalcMomenetOfInertiaOk = CalculateMomentOfInertia(l_tTracePointCurve, ref l_tEvaluationResult, l_fTimeTick, l_tAccArea);

                // An inertia failure overrides everything else. Otherwise CheckResults decides,
                // and a friction failure only turns a VALID result into a warning, so a ratio
                // error is never masked.
                if (l_bCalcMomenetOfInertiaOk)
                {
                    l_tEvaluationResult.eResultValid = CheckResults(l_tEvaluationResult);

                    if (l_bCalcFrictionOk == false && ResultValid_e.RESULT_VALID == l_tEvaluationResult.eResultValid)
                    {
                        l_tEvaluationResult.eResultValid = ResultValid_e.RESULT_WARNING_CALCULATE_FRICTION;
                    }
                }
                else
                {
                    l_tEvaluationResult.eResultValid = ResultValid_e.RESULT_ERROR_CALCULATE_MOMENT_OF_INERTIA;
                }
            }

            return l_tEvaluationResult;
        }

        private void PrepareCurves(SpeedSetpointCurve p_SpeedSetPointCurve, List<TracePoint_t> p_TracePointCurve, bool p_isDirectionReverted, 
                        out List<TracePoint_t> tracePointCurve, out SpeedSetpointCurve speedSetPointCurve)
        {
            // The setpoint curve is always copied with absolute speeds, so the caller's curve is
            // not modified.
            speedSetPointCurve = GetAbsSpeedSetpointCurve(p_SpeedSetPointCurve);

            // Without reversal the caller's own list is used, so the later in-place filter changes
            // the caller's trace samples.
            if (p_isDirectionReverted == true)
            {
                tracePointCurve = GetMirroredTracePointCurve(p_TracePointCurve);
            }
            else
            {
                tracePointCurve = p_TracePointCurve;
            }

        }

        private bool IsParameterCheckOk(SpeedSetpointCurve p_SpeedSetPointCurve,
                                        List<TracePoint_t> p_TracePointCurve, double p_StartTimeOffset)
        {
            bool l_bParamsOk = false;

            // Needs at least 4 setpoints and 100 trace samples, a non-negative start offset, and a
            // positive motor constant set beforehand.
            if (p_SpeedSetPointCurve != null
                && p_TracePointCurve != null
                && p_StartTimeOffset >= 0.0f
                && p_SpeedSetPointCurve.Count >= 4 
                && p_TracePointCurve.Count >= 100
                && m_fMotorConst > 0)
            {
                l_bParamsOk = true;
            }
            return l_bParamsOk;
        }

        /// <summary>
        /// Runs a first-order low-pass in place from sample 1 on. Sample p-1 is already filtered
        /// when sample p is computed, so each output depends on all earlier samples and sample 0
        /// stays raw.
        /// </summary>
        private void FilterTracePointCurve(List<TracePoint_t> p_tracePointCurve, double fTimeTick)
        {
            // Example: filter time 0.002 s and tick 0.001 s give 1/(2+1) = 1/3, so each output
            // moves one third of the way from the previous output to the new raw value.
            double filterFactor = UTI_Init_PT1_Filter_Simple(c_fFilterTimeAcceleration, fTimeTick);
            for (int p = 1; p < p_tracePointCurve.Count; p++)
            {
                /* filtering current-messured value */
                double fFilteredCurrent = UTI_Run_PT1_Filter_Simple(p_tracePointCurve[p].fCurrent, p_tracePointCurve[p - 1].fCurrent, filterFactor);

                /* filtering frequency-messured value */
                double fFilteredFrequency = UTI_Run_PT1_Filter_Simple(p_tracePointCurve[p].fFrequency, p_tracePointCurve[p-1].fFrequency, filterFactor);

                TracePoint_t newTracePoint = new TracePoint_t(fFilteredFrequency, fFilteredCurrent);
                // TracePoint_t is a struct, so the element must be replaced as a whole for the
                // filtered value to stick.
                p_tracePointCurve[p] = newTracePoint;
            }
        }

        private void DetermineAnalysisAreas(SpeedSetpointCurve p_SpeedSetPointCurve, List<TracePoint_t> p_TracePointCurve,
                                           double p_StartTimeOffset, double fTimeTick,
                                           out TimeArea_t l_tStartArea, out TimeArea_t l_tAccArea, out TimeArea_t l_tConstArea)
        {

            /* get begin and end times from Speed Curve */
            p_SpeedSetPointCurve.GetRange(CurveMarker.AccMovePhase, out l_tAccArea.m_fBegin, out l_tAccArea.m_fEnd);
            // Ranges come from the setpoint curve's markers in setpoint time. Trace sample 0
            // corresponds to setpoint time p_StartTimeOffset.
            p_SpeedSetPointCurve.GetRange(CurveMarker.ConstMovePhase, out l_tConstArea.m_fBegin, out l_tConstArea.m_fEnd);

            /* calculate start range (start to acceleration) */
            l_tStartArea.m_fBegin = 0;
            // The start window runs from trace time 0 up to the start of acceleration. Example:
            // offset 0.5 s and acceleration starting at 1.0 s give a start window of 0 to 0.5 s.
            l_tStartArea.m_fEnd = l_tAccArea.m_fBegin - p_StartTimeOffset;

            /* move area to ignore start time offset */
            l_tAccArea.m_fBegin = l_tAccArea.m_fBegin - p_StartTimeOffset;
            // Subtracting the offset moves every boundary into trace time, where time = index *
            // tick.
            l_tAccArea.m_fEnd = l_tAccArea.m_fEnd - p_StartTimeOffset;
            l_tConstArea.m_fBegin = l_tConstArea.m_fBegin - p_StartTimeOffset;
            l_tConstArea.m_fEnd = l_tConstArea.m_fEnd - p_StartTimeOffset;

            /* calculate 33% point of acceleration phase. This is the new begin of the acceleration area */
            for (int i = 1; i < p_TracePointCurve.Count; i++)
            {
                double timePoint = i * fTimeTick;
                // Moves the acceleration begin to the first sample at or after it whose frequency
                // reaches 33% of the setpoint maximum speed. When no sample qualifies, the
                // marker-based begin is kept.
                if (timePoint >= l_tAccArea.m_fBegin
                    && p_TracePointCurve[i].fFrequency >= 0.33f * p_SpeedSetPointCurve.MaxSpeed)
                {
                    l_tAccArea.m_fBegin = timePoint;
                    break;
                }
            }
            /* calculate 90% point of acceleration phase. This is the new end of the acceleration area */
            for (int i = 1; i < p_TracePointCurve.Count; i++)
            {
                double timePoint = i * fTimeTick;
                // Searches from the new begin for the first sample at 90% of maximum speed and
                // uses it as the acceleration end. When none is found, the marker-based end stays.
                if (timePoint >= l_tAccArea.m_fBegin
                    && p_TracePointCurve[i].fFrequency >= 0.9f * p_SpeedSetPointCurve.MaxSpeed)
                {
                    l_tAccArea.m_fEnd = timePoint;
                    break;
                }
            }

            /* set begin of const area to end of acceleration area */
            l_tConstArea.m_fBegin = l_tAccArea.m_fEnd;
        }
        
        private void CalculateAcceleration(SpeedSetpointCurve p_SpeedSetPointCurve, List<TracePoint_t> p_TracePointCurve,
                                           double p_StartTimeOffset, double fTimeTick)
        {
            // Starts at 1 because each sample needs its predecessor, and index 0 is the seed entry
            // that DoEvaluation adds.
            for(int p =1; p < p_TracePointCurve.Count; p++)
            { 
                Result_t currentResult = new Result_t();
                currentResult.m_Time = p * fTimeTick;
                currentResult.m_TracePoint = p_TracePointCurve[p];
                // The setpoint is looked up in setpoint time, which is trace time plus the start
                // offset.
                currentResult.m_TrvCrvPoint = p_SpeedSetPointCurve.GetSpeedPointByTime(p_StartTimeOffset + currentResult.m_Time);

                double fPrevFrequency = p_TracePointCurve[p - 1].fFrequency;

                double fFrequencyDiff = p_TracePointCurve[p].fFrequency - fPrevFrequency;

                /* derivatives */
                if (Math.Abs(fFrequencyDiff) > 0.01f && Math.Abs(p_TracePointCurve[p].fFrequency) > 0.01f)
                {
                    // Example: a frequency rise of 0.05 per 0.001 s tick gives 2*pi*50 ≈ 314.16.
                    currentResult.m_fAngularAcceleration = f_2_PI * fFrequencyDiff / fTimeTick;
                    currentResult.m_fTorque = m_fMotorConst * p_TracePointCurve[p].fCurrent;
                }
                else
                {
                    currentResult.m_fAngularAcceleration = 0;
                    currentResult.m_fTorque = 0;
                }

                m_ResultData.Add(currentResult);
            }
        }

        private bool CalculateFriction(List<TracePoint_t> p_TracePointCurve, ref EvaluationResult_t l_tEvaluationResult, double fTimeTick,
                                       TimeArea_t l_tStartArea,
                                       TimeArea_t l_tAccArea, TimeArea_t l_tConstArea)
        {
            bool l_bRet = false;

            int count;
            bool l_bRetInit;
            int l_iStartCount = 0;
            int l_iConstCount = 0;
 
            l_bRetInit = true;
            for (count = 1; count < p_TracePointCurve.Count; count++)
            {
                // The start window uses only the second half of the start area, strictly between
                // 50% and 100% of its end. A sample counted here is never also tested for the
                // constant window.
                if ((count * fTimeTick > 0.5f * l_tStartArea.m_fEnd) && (count * fTimeTick < l_tStartArea.m_fEnd))
                {
                    l_tEvaluationResult.fAverageStartCurrent += p_TracePointCurve[count].fCurrent;
                    l_tEvaluationResult.fAverageStartFrequency += p_TracePointCurve[count].fFrequency;
                    l_iStartCount++;
                }
                else
                {
                    // Uses the part of the constant area from 50% to 80% of its length. Example:
                    // area 2.0 to 4.0 s averages samples from 3.0 to 3.6 s.
                    if ((count * fTimeTick >= (l_tConstArea.m_fBegin + 0.5f * l_tConstArea.DeltaTime))
                        && (count * fTimeTick <= (l_tConstArea.m_fEnd - 0.2f * l_tConstArea.DeltaTime)))
                    {
                        l_tEvaluationResult.fAverageCurrentConst += p_TracePointCurve[count].fCurrent;
                        l_tEvaluationResult.fAverageFrequencyConst += p_TracePointCurve[count].fFrequency;
                        // This sum takes the per-sample torque (zero where no acceleration was
                        // derived), so the "AccConst" average holds torque values.
                        l_tEvaluationResult.fAverageAccConst += m_ResultData[count].m_fTorque;
                        l_iConstCount++;

                        // The first sample in the window sets both extremes. Later samples only
                        // widen them, and a new maximum needs no minimum check because it already
                        // exceeds the old maximum.
                        if (l_bRetInit == false)
                        {
                            if (l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMaxValue < p_TracePointCurve[count].fCurrent)
                            {
                                l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMaxValue = p_TracePointCurve[count].fCurrent;
                            }
                            else
                            {
                                if (l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMinValue > p_TracePointCurve[count].fCurrent)
                                {
                                    l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMinValue = p_TracePointCurve[count].fCurrent;
                                }
                            }

                            if (l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMaxValue < p_TracePointCurve[count].fFrequency)
                            {
                                l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMaxValue = p_TracePointCurve[count].fFrequency;
                            }
                            else
                            {
                                if (l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMinValue > p_TracePointCurve[count].fFrequency)
                                {
                                    l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMinValue = p_TracePointCurve[count].fFrequency;
                                }
                            }
                        }
                        else
                        {
                            l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMaxValue = p_TracePointCurve[count].fCurrent;
                            l_tEvaluationResult.tAverageCurrentConstMinMaxValues.fMinValue = p_TracePointCurve[count].fCurrent;

                            l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMaxValue = p_TracePointCurve[count].fFrequency;
                            l_tEvaluationResult.tAverageFrequencyConstMinMaxValues.fMinValue = p_TracePointCurve[count].fFrequency;

                            l_bRetInit = false;
                        }
                    }
                }
            }

            // Each average is divided when its own window contains samples.
            if (l_iStartCount > 0)
            {
                l_tEvaluationResult.fAverageStartCurrent = l_tEvaluationResult.fAverageStartCurrent / l_iStartCount;
                l_tEvaluationResult.fAverageStartFrequency = l_tEvaluationResult.fAverageStartFrequency / l_iStartCount;
            }

            if (l_iConstCount > 0)
            {
                l_tEvaluationResult.fAverageCurrentConst /= l_iConstCount;
                l_tEvaluationResult.fAverageFrequencyConst = l_tEvaluationResult.fAverageFrequencyConst / l_iConstCount;
                l_tEvaluationResult.fAverageAccConst = l_tEvaluationResult.fAverageAccConst / l_iConstCount;
            }

            // Friction is set only when both windows have samples, the constant frequency is
            // positive and the start current is below the constant current. Otherwise both
            // friction values stay 0 and false is returned.
            if (l_iStartCount > 0 && l_iConstCount > 0)
            {
        
                if (l_tEvaluationResult.fAverageFrequencyConst > 0.0f
                    && l_tEvaluationResult.fAverageStartCurrent < l_tEvaluationResult.fAverageCurrentConst)
                {
                    // Dry friction is the torque at the start current. Example: motor constant 0.5
                    // and start current 1 give 0.5.
                    l_tEvaluationResult.fDryFriction = CalculateFrictionTorque(m_fMotorConst, l_tEvaluationResult.fAverageStartCurrent);
                    l_tEvaluationResult.fViscousFriction_Nm_s = CalculateViscoseFriction(m_fMotorConst, l_tEvaluationResult.fAverageCurrentConst,
                                                                l_tEvaluationResult.fAverageStartCurrent, l_tEvaluationResult.fAverageFrequencyConst);
                    l_bRet = true;
                }
            }

            return l_bRet;
        }

        private bool CalculateMomentOfInertia(List<TracePoint_t> p_TracePointCurve, ref EvaluationResult_t l_tEvaluationResult, double fTimeTick,
                                              TimeArea_t l_tAccArea)
        {
            bool l_fRet = false;

            int i;
            bool l_bRetInit;
            int l_iCount = 0;

            l_bRetInit = true;
            for (i = 1; i < p_TracePointCurve.Count; i++)
            {
                // Uses 20% to 90% of the trimmed acceleration window. Samples need a nonzero
                // angular acceleration, and all are skipped when the constant-window frequency
                // average is 0.
                if (i * fTimeTick >= l_tAccArea.m_fBegin + 0.2f * l_tAccArea.DeltaTime
                    && i * fTimeTick <= l_tAccArea.m_fBegin + 0.9f * l_tAccArea.DeltaTime
                    && m_ResultData[i].m_fAngularAcceleration != 0.0f && l_tEvaluationResult.fAverageFrequencyConst != 0.0f)
                {
                    double l_fDryFriction;
                    double l_fMomentOfInertiaUnCorrected;
                    double l_fMomentOfInertiaCorrected;
                    // Despite the variable name, this is the torque from the sample current, and
                    // it is passed as the driving torque to the corrected formula.
                    l_fDryFriction = CalculateFrictionTorque(m_fMotorConst, p_TracePointCurve[i].fCurrent);
                    l_fMomentOfInertiaUnCorrected = CalculateMomentOfInertia(m_fMotorConst, p_TracePointCurve[i].fCurrent, m_ResultData[i].m_fAngularAcceleration);
                    // The corrected estimate subtracts viscous and dry friction from the driving
                    // torque before dividing. Example: torque 2, viscous 0.1, frequency 10, dry
                    // 0.5 and acceleration 100 give (2-1-0.5)/100 = 0.005, against 2/100 = 0.02
                    // uncorrected.
                    l_fMomentOfInertiaCorrected = CalculateMomentOfInertia(l_fDryFriction, l_tEvaluationResult.fViscousFriction_Nm_s,
                        p_TracePointCurve[i].fFrequency, l_tEvaluationResult.fDryFriction, m_ResultData[i].m_fAngularAcceleration);

                    l_tEvaluationResult.fAverageAccCurrent += p_TracePointCurve[i].fCurrent;
                    l_tEvaluationResult.fAverageAcc += m_ResultData[i].m_fAngularAcceleration;
                    l_tEvaluationResult.fMomentOfInertiaUnCorrected_kgm2 += l_fMomentOfInertiaUnCorrected;
                    l_tEvaluationResult.fMomentOfInertia_kgm2 += l_fMomentOfInertiaCorrected;
                    l_iCount++;

                    if (l_bRetInit == false)
                    {
                        if (l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMaxValue < p_TracePointCurve[i].fCurrent)
                        {
                            l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMaxValue = p_TracePointCurve[i].fCurrent;
                        }
                        else
                        {
                            if (l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMinValue > p_TracePointCurve[i].fCurrent)
                            {
                                l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMinValue = p_TracePointCurve[i].fCurrent;
                            }
                        }

                        if (l_tEvaluationResult.tAverageAccMinMaxValues.fMaxValue < m_ResultData[i].m_fAngularAcceleration)
                        {
                            l_tEvaluationResult.tAverageAccMinMaxValues.fMaxValue = m_ResultData[i].m_fAngularAcceleration;
                        }
                        else
                        {
                            if (l_tEvaluationResult.tAverageAccMinMaxValues.fMinValue > m_ResultData[i].m_fAngularAcceleration)
                            {
                                l_tEvaluationResult.tAverageAccMinMaxValues.fMinValue = m_ResultData[i].m_fAngularAcceleration;
                            }
                        }
                    }
                    else
                    {
                        l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMaxValue = p_TracePointCurve[i].fCurrent;
                        l_tEvaluationResult.tAverageAccCurrentMinMaxValues.fMinValue = p_TracePointCurve[i].fCurrent;

                        l_tEvaluationResult.tAverageAccMinMaxValues.fMaxValue = m_ResultData[i].m_fAngularAcceleration;
                        l_tEvaluationResult.tAverageAccMinMaxValues.fMinValue = m_ResultData[i].m_fAngularAcceleration;

                        l_bRetInit = false;
                    }
                }
            }

            // With no qualifying sample the sums stay at 0 and false is returned, which
            // DoEvaluation reports as an inertia error.
            if (l_iCount > 0)
            {
                l_tEvaluationResult.fAverageAccCurrent = l_tEvaluationResult.fAverageAccCurrent / l_iCount;
                l_tEvaluationResult.fAverageAcc = l_tEvaluationResult.fAverageAcc / l_iCount;
                l_tEvaluationResult.fMomentOfInertiaUnCorrected_kgm2 = l_tEvaluationResult.fMomentOfInertiaUnCorrected_kgm2 / l_iCount;
                l_tEvaluationResult.fMomentOfInertia_kgm2 = l_tEvaluationResult.fMomentOfInertia_kgm2 / l_iCount;

                l_fRet = true;
            }

            return l_fRet;
        }

        private ResultValid_e CheckResults(EvaluationResult_t l_tEvaluationResult)
        {
            ResultValid_e l_rRet = ResultValid_e.RESULT_VALID;

            // Example: a constant-window current of 2 requires an acceleration-window current of
            // at least 2.5.
            if ((OBT_CURRENT_RATIO * l_tEvaluationResult.fAverageCurrentConst) > l_tEvaluationResult.fAverageAccCurrent)
            {
                l_rRet = ResultValid_e.RESULT_ERR_AVG_ACCELERATION_CURRENT_TOO_LOW;
            }

            // This test runs after the current test, so when both fail the acceleration error is
            // the one returned.
            if ((OBT_ACCELERATION_RATIO * l_tEvaluationResult.fAverageAccConst) > l_tEvaluationResult.fAverageAcc)
            {
                l_rRet = ResultValid_e.RESULT_ERR_AVG_ACCELERATION_TOO_LOW;
            }

            return l_rRet;
        }

        private SpeedSetpointCurve GetAbsSpeedSetpointCurve(SpeedSetpointCurve p_Curve)
        {
            SpeedSetpointCurve l_CurveAbs = new SpeedSetpointCurve();

            for (int i = 0; i < p_Curve.GetList().Count; i++)
            {
                SpeedSetPoint newPoint = new SpeedSetPoint(p_Curve.GetAt(i).Time, Math.Abs(p_Curve.GetAt(i).Speed));
                l_CurveAbs.Add(newPoint);
            }

            // Markers are copied so that GetRange still finds the acceleration and constant phases
            // on the new curve.
            l_CurveAbs.SetMarkers(p_Curve.GetMarkers());
            return l_CurveAbs;
        }

        private List<TracePoint_t> GetMirroredTracePointCurve(List<TracePoint_t> p_Curve)
        {
            List<TracePoint_t> l_tTracePointCurveAbs = new List<TracePoint_t>();

            for (int i = 0; i < p_Curve.Count; i++)
            {
                // Both frequency and current are negated, so a reversed run reads positive, as the
                // positive thresholds need. The new list leaves the caller's samples unfiltered.
                TracePoint_t newPoint = new TracePoint_t(p_Curve[i].fFrequency * -1.0f, p_Curve[i].fCurrent * -1.0f);
                l_tTracePointCurveAbs.Add(newPoint);
            }

            return l_tTracePointCurveAbs;
        }

        private double CalculateFrictionTorque(double fMotorConstant, double fCurrent)
        {
            return (fMotorConstant * fCurrent);
        }

        private double CalculateViscoseFriction(double fMotorConstant, double fCurrentConst, double fCurrentStart, double fFreqConst)
        {
            double l_fRet = 0;
            // Constant frequencies of 3 or less give no viscous friction, leaving it at 0.
            // Example: motor constant 0.5, currents 3 and 1, frequency 10 give 0.5*2/10 = 0.1.
            if (fFreqConst > 3)
            {
                l_fRet = fMotorConstant * (fCurrentConst - fCurrentStart) / fFreqConst;
            }

            return l_fRet;
        }

        private double CalculateMomentOfInertia(double fTorque, double fViscoseFriction, double fFrequency,  double fDryFriction, double fAngularAcc)
        {
            double retVal = 0.0f;
            // Zero acceleration gives 0 instead of dividing; the caller already skips such
            // samples.
            if ((fAngularAcc != 0.0f))
            {
                retVal = (fTorque - fViscoseFriction * fFrequency - fDryFriction) / fAngularAcc;
            }

            return retVal;
        }

        private double CalculateMomentOfInertia(double fMotorConstant, double fCurrent, double fAngularAcc)
        {
            double fRet = 0;

            // Example: motor constant 0.5, current 4 and acceleration 100 give 0.02.
            if (fAngularAcc != 0)
            {
                fRet = fMotorConstant * fCurrent / fAngularAcc;
            }

            return fRet;
        }

        private double UTI_Init_PT1_Filter_Simple(double p_f_filter_time, double p_f_delta_t)
        {
            double l_f_init_value = 1.0f;

            // A negative filter time or a non-positive tick returns a factor of 1, so the run step
            // passes values through unfiltered.
            if (0 <= p_f_filter_time)
            {
                if (0 < p_f_delta_t)
                {
                    l_f_init_value = 1.0f / ((p_f_filter_time / p_f_delta_t) + 1);
                }
            }

            return l_f_init_value;
        }

        private double UTI_Run_PT1_Filter_Simple(double p_fx, double p_f_value_minus_1, double p_f_time_constant)
        {
            // Moves the previous output toward the new input by the factor: 0 keeps the old value
            // and 1 takes the input unchanged.
            return (p_f_time_constant * (p_fx - p_f_value_minus_1)) + p_f_value_minus_1;
        }

    };

    /// <summary>
    /// Groups three parameter sets with five completion flags. All flags start false and return to
    /// false only through ResetCompletedFlags.
    /// </summary>
    public class AllOBTParams
    {
        public CtrlAllRegParams AllRegParams;
        public ResistanceParams ResistanceParams;
        public InertiaParams InertiaParams;

        public bool ResistanceParamsCompleted { set; get; }
        public bool CurrentRegParamsCompleted { set; get; }
        public bool InertiaParamsCompleted { set; get; }
        public bool SpeedRegParamsCompleted { set; get; }
        public bool ViscoseFrictionCompleted { set; get; }


        public AllOBTParams()
        {
            ResetCompletedFlags();
        }

        public void ResetCompletedFlags()
        {
            ResistanceParamsCompleted = false;
            CurrentRegParamsCompleted = false;
            InertiaParamsCompleted = false;
            SpeedRegParamsCompleted = false;
            ViscoseFrictionCompleted = false;
        }
    };
}
