/*
 * Computes PI tuning values for a drive's current and speed regulators from motor, cable, encoder
 * and inertia data. DoCalculation runs the speed and current calculations independently and packs
 * both results together, and each calculation can also be called alone. Settings stored on the
 * instance change the output, so set them before calculating. m_CurrentCtrlFreq, fixed by the
 * constructor, feeds both paths; SetMotorType and SetRegCtrlMode steer the current path, and
 * ControlDynamic and LoadFactor steer the speed path. Results go through Math.Round, which rounds
 * midpoints to even.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
    using System;

    public class ControlParameterCalculation
    {
        private double m_CurrentCtrlFreq;
        private RegControlMode m_CurRegCtrlMode = RegControlMode.RCM_SpeedReg_Cascading;
        private double m_SpeedCtrlFreq;
        private MotorType m_MotorType = MotorType.eMotorType_PMSM;
        private uint m_ControlDynamicPercentage = 70;
        private uint m_LoadFactorPercentage = 30;

        public ControlParameterCalculation()
        {
            // Both fields get the reciprocal 1/16000 = 6.25e-5, which the calculations use as the
            // sampling step T in the exponentials and delay sums.
            double num = 16000.0;
            this.m_CurrentCtrlFreq = 1.0 / num;
            this.m_SpeedCtrlFreq = 1.0 / num;
        }

        public CtrlAllRegParams DoCalculation(CtrlCalcParams a_CurCalcParams)
        {
            var result = new CtrlAllRegParams()
            {
                SpeedRegResult = this.DoSpeedRegulatorCalculation(a_CurCalcParams.SpeedParams),
                CurrentRegResult = this.DoCurrentRegulatorCalculation(a_CurCalcParams.CurrentParams)
            };

            return result;
        }

        public CtrlCurrentRegParams DoCurrentRegulatorCalculation(CtrlCalcCurrentParams a_CurCalcParams)
        {
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            double num4 = 0.0;
            double num5 = 0.0;
            CtrlCurrentRegParams result = default(CtrlCurrentRegParams);
            // num5 is the resistance of motor plus cable. num2 and num are the d- and q-axis L/R
            // time constants, each adding the P353 inductance to the axis inductance; with R = 1
            // and a q inductance sum of 0.001, num = 0.001.
            num5 = a_CurCalcParams.P372_Motor_Resistor + a_CurCalcParams.P352_Motor_Cable_resist;
            num2 = (a_CurCalcParams.P377_Motor_Inductance_d + a_CurCalcParams.P353_Motor_Inductance) / num5;
            num = (a_CurCalcParams.P376_Motor_Inductance_q + a_CurCalcParams.P353_Motor_Inductance) / num5;
            // A stepper motor uses the q time constant for the d axis as well.
            if (this.m_MotorType == MotorType.eMotorType_Stepper)
            {
                num2 = num;
            }
            // The gain is R / (4 * (1 - e^(-T/tau))) and the adjust time is T / (1 - e^(-T/tau))
            // in ms. With T = 6.25e-5 and tau = 0.001, 1 - e^-0.0625 = 0.0606, so the gain is
            // 4.126 and the adjust time is 1.032 ms.
            result.P1715_PropGain_q = Math.Round(num5 / (4.0 * (1.0 - Math.Exp(-this.m_CurrentCtrlFreq / num))), 3);
            num4 = this.m_CurrentCtrlFreq / (1.0 - Math.Exp(-this.m_CurrentCtrlFreq / num));
            result.P1717_AdjustTime_q = Math.Round((num4 * 1000d), 3);
            // In RCM_Controlled_I_const mode the d-axis fields keep their default of 0.
            if (this.m_CurRegCtrlMode != RegControlMode.RCM_Controlled_I_const)
            {
                result.P1735_PropGain_d = Math.Round(num5 / (4.0 * (1.0 - Math.Exp(-this.m_CurrentCtrlFreq / num2))), 3);
                num3 = this.m_CurrentCtrlFreq / (1.0 - Math.Exp(-this.m_CurrentCtrlFreq / num2));
                result.P1736_AdjustTime_d = Math.Round((num3 * 1000d), 3);
            }
            return result;
        }

        public CtrlSpeedRegParams DoSpeedRegulatorCalculation(CtrlCalcSpeedParams a_CurCalcParams)
        {
            CtrlSpeedRegParams result;
            result = default(CtrlSpeedRegParams);

            double num = 0;
            double num2 = 0;
            double num3 = 0;
            double num4 = 0;
            double num5 = 0.004;

            double num13 = 0;

            // num rises with ControlDynamic from 0.7 at 0 % to 1.3 at 100 %, giving 1.12 at the
            // default 70 %. num7 rises with LoadFactor from 2 at 0 % to 2*sqrt(8) - 2 ≈ 3.657 at
            // 100 %, giving about 2.497 at the default 30 %.
            num = 0.6 * (Convert.ToDouble(m_ControlDynamicPercentage) / 100.0) + 0.7;
            double num7 = (Math.Sqrt(8.0) - 2.0) * 2.0 * Convert.ToDouble(m_LoadFactorPercentage) / 100.0 + 2.0;

            // num2 = 4T = 2.5e-4.
            num2 = 4 * m_CurrentCtrlFreq;

            // The actual-value filter time is floored at 0.004, so any smaller value becomes
            // 0.004.
            if (a_CurCalcParams.P1441_ActVal_Filter < 0.004)
            {
                num5 = 0.004;
            }
            else
            {
                num5 = a_CurCalcParams.P1441_ActVal_Filter;
            }

            // num8 and num9 are encoder-resolution terms, each rounded to a whole number and
            // clamped to 1..4 and 1..50. For 4096 counts, num8 = round(3.048) = 3 and num9 =
            // round(5.59) = 6, so num6 = (3 + 6 - 2) * T = 4.375e-4.
            double num8 = Math.Round(-0.0003 * a_CurCalcParams.Counts_Per_Revolution + 4.2772);
            if (num8 < 1)
            {
                num8 = 1;
            }
            else if (num8 > 4)
            {
                num8 = 4;
            }

            double num9 = Math.Round(265.0 * Math.Pow(a_CurCalcParams.Counts_Per_Revolution, -0.464));
            if (num9 < 1)
            {
                num9 = 1;
            }
            else if (num9 > 50)
            {
                num9 = 50;
            }

            double num10 = m_CurrentCtrlFreq;
            double num6 = (num8 + num9 - 2.0) * num10;

            double num14 = a_CurCalcParams.P341_Rotor_Inertia_Moment_kgm2 + a_CurCalcParams.P2725_Gear_Inertia_kgm2 + a_CurCalcParams.P1398_Motor_MomentInertia_kgm2;
            double num15 = a_CurCalcParams.P2725_Gear_Inertia_kgm2 + a_CurCalcParams.P1398_Motor_MomentInertia_kgm2 + a_CurCalcParams.P341_Rotor_Inertia_Moment_kgm2;
            // num16 = 2π · J · 1000 / (120 · P312) / 5, where J sums the rotor, gear and motor
            // inertia.
            double num16 = 2.0 * Math.PI * num15 * 1000.0 / (120.0 * a_CurCalcParams.P312_RatedMotorTorque) / 5.0;
            // num3 adds the delay terms: 4(num2 + T) = 1.25e-3, the filter time, the encoder term
            // and the inertia term. The adjust time num4 is num7² · num3, about 6.23 · num3 at the
            // default load factor.
            num3 = 4.0 * (num2 + num10) + num5 + num6 + num16;
            num4 = num7 * num7 * num3;
            // num13 = 0.5 / ln(2 + (motor + gear inertia) / rotor inertia). A zero rotor inertia,
            // where the ratio can't be formed, falls back to 0.5 / ln 2 ≈ 0.721.
            if (a_CurCalcParams.P341_Rotor_Inertia_Moment_kgm2 == 0.0)
            {
                num13 = 0.5 / Math.Log(2.0);
            }
            else
            {
                num13 = 0.5 / Math.Log(2.0 + (a_CurCalcParams.P1398_Motor_MomentInertia_kgm2 + a_CurCalcParams.P2725_Gear_Inertia_kgm2) / a_CurCalcParams.P341_Rotor_Inertia_Moment_kgm2);
            }

            // Gain = num · 2π · J · num13 / (sqrt(8) · num3), rounded to 6 decimals; the adjust
            // time is converted to ms and capped at 60000 ms.
            result.P1460_PropGain = Math.Round(num * 2.0 * Math.PI * num14 * num13 / (Math.Sqrt(8.0) * num3), 6);
            result.P1462_AdjustTime_ms = Math.Round(num4 * 1000d, 3);
            if (result.P1462_AdjustTime_ms > 60000d)
            {
                result.P1462_AdjustTime_ms = 60000d;
            }
            return result;
        }

        public void SetMotorType(MotorType a_newMotorType)
        {
            this.m_MotorType = a_newMotorType;
        }

        public void SetRegCtrlMode(RegControlMode a_NewReqCtrlMode)
        {
            this.m_CurRegCtrlMode = a_NewReqCtrlMode;
        }

        public uint ControlDynamic
        {
            get
            {
                return this.m_ControlDynamicPercentage;
            }
            set
            {
                // Percentages above 100 are stored as 100; the unsigned type already rules out
                // negatives.
                if (value > 100)
                {
                    this.m_ControlDynamicPercentage = 100;
                }
                else
                {
                    this.m_ControlDynamicPercentage = value;
                }
            }
        }

        public uint LoadFactor
        {
            get
            {
                return this.m_LoadFactorPercentage;
            }
            set
            {
                // Same clamp to 100 as ControlDynamic.
                if (value > 100)
                {
                    this.m_LoadFactorPercentage = 100;
                }
                else
                {
                    this.m_LoadFactorPercentage = value;
                }
            }
        }
    }
}
