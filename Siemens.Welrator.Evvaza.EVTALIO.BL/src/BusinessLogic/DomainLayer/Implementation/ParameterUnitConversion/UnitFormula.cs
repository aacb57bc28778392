using Siemens.Welrator.Evvaza.EVTALIO.BL.Factory;
using Siemens.Welrator.Evvaza.EVTALIO.BL.ModelLayer.Interfaces;

namespace Siemens.Welrator.Evvaza.EVTALIO.BL.BusinessLogic.DomainLayer.Implementation.ParameterUnitConversion
{
    /// <summary>
    /// Unit Formula is made up of two formula(ax+b) and (cx+d) which is the represents the two
    /// components of the unit. For default unit the value of a is 1 and b is 0. For the custom
    /// unit the a and b value is changes. Hence based on this a and b of the custom units and
    /// default unit (a and b = 1,0) the equation is drived. Combining this above equation with
    /// the above formulas the new value for the corresponding parameter is calculated
    /// </summary>
    internal class UnitFormula
    {
        /// <summary>
        /// Shared per key from the map. Callers set IsSourceUnit before each GetFactor, so that
        /// call uses the flag set just before it.
        /// </summary>
        private FormulaParameter m_FormulaParameter;
        
        public bool IsSourceUnit { get; set; }

        protected IMddAccessFactory MddAccessFactory { get; private set; }

        public UnitFormula(FormulaParameter formulaParameter)
        {
            m_FormulaParameter = formulaParameter;
        }

        /// <summary>
        /// Method returns factor value of the unitformula
        /// </summary>
        /// <returns>double value</returns>
        public double GetFactor(IMddAccessFactory mddAccessFactory)
        {
            double factorValue = 0;
            
            // The factory is captured here, so GetFactor must run before any symbol is read.
            MddAccessFactory = mddAccessFactory;

            // "constant" ignores both reference parameters.
            if (m_FormulaParameter.Operation1 == "constant")
            {
                factorValue = m_FormulaParameter.NumberFactor;
            }
            else if(m_FormulaParameter.Operation2 == null && m_FormulaParameter.ReferenceParameter2 == null)
            {
                factorValue = GetFactorForSingleRefParam(m_FormulaParameter);  
            }
            else
            {
                factorValue = GetFactorForTwoRefParam(m_FormulaParameter);  
            }

            return factorValue;
        }

        /// <summary>
        /// Returns the offset of the unit formula
        /// </summary>
        /// <returns>double value</returns>
        public double GetOffset()
        {
            return m_FormulaParameter.Offset;
        }

        /// <summary>
        /// Returns the factor value with one reference parameter
        /// </summary>
        private double GetFactorForSingleRefParam(FormulaParameter formulaParameter)
        {
            double refParam1Value = GetReferenceParameterValue(formulaParameter.ReferenceParameter1);

            return CalculateFactorForSingleRefParam(formulaParameter, refParam1Value);
        }

        /// <summary>
        /// Returns the factor value with two reference parameter
        /// </summary>
        private double GetFactorForTwoRefParam(FormulaParameter formulaParameter)
        {
            // Both references are read through the p002003 to x002003 redirect.
            double refParam1Value = GetReferenceParameterValue(formulaParameter.ReferenceParameter1);

            double refParam2Value = GetReferenceParameterValue(formulaParameter.ReferenceParameter2);

            return CalculateFactorForTwoRefParam(formulaParameter, refParam1Value, refParam2Value);
        }

        /// <summary>
        /// Performs Calculation based on the operation for the given reference value.
        /// Resultant factor:
        /// if operation1 == multiply
        ///     NumberFactor * refParam1value
        /// if operation1 == divide
        ///     NumberFactor / refParam1value
        /// else
        ///     NumberFactor
        /// </summary>
        private double CalculateFactorForSingleRefParam(FormulaParameter formulaParameter, double refParam1Value)
        {
            double factor = 0;

            if (formulaParameter.Operation1 == "multiply")
            {
                factor = formulaParameter.NumberFactor * refParam1Value;
            }
            else if (formulaParameter.Operation1 == "divide")
            {
                // Division by a reference value of 0 yields infinity or NaN, not an exception.
                factor = formulaParameter.NumberFactor / refParam1Value;
            }
            else
            {
                factor = formulaParameter.NumberFactor;
            }

            return factor;
        }

        /// <summary>
        /// Performs Calculation based on the operation for the given reference values.
        /// resultant factor:
        /// if operation1 == multiply and operation2 == multiply
        ///     refNumber1 *refParam1Value * refParam2Value
        /// if operation1 == divide and operation2 == divide
        ///     refNumber1 / refParam1Value / refParam2Value
        /// if operation1 == multiply and operation2 == divide
        ///     refNumber1 * refParam1Value / refParam2Value 
        /// if operation1 == divide and operation2 == multiply
        ///     refNumber1 / refParam1Value * refParam2Value 
        /// else
        ///     refNumber1
        /// </summary>
        private double CalculateFactorForTwoRefParam(FormulaParameter formulaParameter, double refParam1Value,double refParam2Value)
        {
            double factor = 0; 

            if (formulaParameter.Operation1 == "multiply" &&
                formulaParameter.Operation2 == "multiply")
            {
                // For example, 2 * 5 * 4 = 40. Mixed orders evaluate left to right, so 2 * 5 / 4 =
                // 2.5 and 2 / 5 * 4 = 1.6.
                factor = formulaParameter.NumberFactor * refParam1Value * refParam2Value;
            }
            else if (formulaParameter.Operation1 == "divide" && 
                     formulaParameter.Operation2 == "divide")
            {
                factor = formulaParameter.NumberFactor / refParam1Value / refParam2Value;
            }
            else if (formulaParameter.Operation1 == "multiply" &&
                     formulaParameter.Operation2 == "divide")
            {
                factor = formulaParameter.NumberFactor * refParam1Value / refParam2Value;
            }
            else if (formulaParameter.Operation1 == "divide" &&
                     formulaParameter.Operation2 == "multiply")
            {
                factor = formulaParameter.NumberFactor / refParam1Value * refParam2Value;
            }
            else
            {
                factor = formulaParameter.NumberFactor;
            }

            return factor;
        }

        /// <summary>
        /// Method gets the current value for the given symbol
        /// </summary>
        private double GetReferenceParameterValue(string refParam)
        {
            // A null reference yields 0, so multiply gives a factor of 0 and divide gives
            // infinity.
            double refParamValue = 0;
            
            if (refParam != null)
            {
                string refParameter = refParam;

                // Converting p to x for sourceUnit when the refParameter is p002003
                if (IsSourceUnit && refParam == "v_p002003")
                {
                    refParameter = "v_x002003";
                }

                refParamValue = GetSymbolValue(refParameter);
            }

            return refParamValue;
        }

        /// <summary>
        /// Method gets the symbol current value
        /// </summary>
        private double GetSymbolValue(string refParam)
        {
            // Uses the current culture's number format; a value that cannot be parsed throws
            // FormatException.
            return double.Parse(MddAccessFactory.GetMddSymbol(refParam).CurrentValue.ToString());
        }
    }

    /// <summary>
    /// Class contains the various formula and method related to the unitformula
    /// </summary>
    internal class FormulaParameter
    {
        /// <summary>
        /// Factor associated with the unitformula
        /// </summary>
        public double NumberFactor { get; private set; }

        /// <summary>
        /// Reference parameter 1
        /// </summary>
        public string ReferenceParameter1 { get; private set; }

        /// <summary>
        /// Reference parameter 2
        /// </summary>
        public string ReferenceParameter2 { get; private set; }

        /// <summary>
        /// offset value of the unit formula
        /// </summary>
        public double Offset { get; private set; }

        /// <summary>
        /// Compared against "constant", "multiply" and "divide"; any other text acts as a plain
        /// factor.
        /// </summary>
        public string Operation1 { get; private set; }

        public string Operation2 { get; private set; }

        public FormulaParameter(double number, string operation1, string refparameter1, string operation2, string refparameter2, double offset)
        {
            NumberFactor = number;
            Operation1 = operation1;
            ReferenceParameter1 = refparameter1;
            Operation2 = operation2;
            ReferenceParameter2 = refparameter2;
            Offset = offset;
        }
    }
}
