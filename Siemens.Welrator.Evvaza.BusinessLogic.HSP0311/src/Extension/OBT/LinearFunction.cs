namespace Siemens.Welrator.Evvaza.BusinessLogic.HSP0311.Extension.OBT
{
	/// <summary>
	/// linear function Klasse 
	/// </summary>
	public class LinearFunction
	{
        /// <summary>
        /// Holds the line y = m * x + t, where m is the gradient and t is the y intercept.
        /// </summary>
        private double m;
        private double t;


        /// <summary>
        /// Konstructor von LinearFunction
        /// </summary>
        public LinearFunction()
        {
            m = 0;
            t = 0;
        }

        /// <summary>
        /// get the value of gradient
        /// </summary>
        public double GetGradient()
        {
            return m;
        }


        /// <summary>
        /// set the value of gradient
        /// </summary>
        public void SetGradient(double gradient)
        {
            m = gradient;
        }

        /// <summary>
        /// set the separation of two axis
        /// </summary>
        public void SetAxisSection(double section)
        {
            t = section;
        }

        /// <summary>
        /// clculate the value of gradient
        /// </summary>
        public void CalculateGradient(double dx, double dy)
        {
            // When dx is 0 the gradient is left unchanged, so a vertical pair keeps the previous
            // slope.
            if (dx != 0)
            {
                m = dy / dx;
            }
        }

        /// <summary>
        /// calculate the separation value of two axises
        /// </summary>
        public void CalculateAxisSection(double x, double y)
        {
            // Call this after the gradient is set. For example, with m = 2 and the point (3, 10),
            // t = 10 - 6 = 4.
            t = y - m * x;
        }

        /// <summary>
        /// calculate the Y value of given X
        /// </summary>
        public double CalculateY(double x)
        {
            return m * x + t;
        }

        /// <summary>
        /// calculate the X value of given Y
        /// </summary>
        public double CalculateX(double y)
        {
            double  temp = 0.0;
            // A flat line (m = 0) has no unique x and returns 0. Otherwise, with m = 2 and t = 4,
            // y = 10 gives x = 3.
            if (m != 0)
            {
                temp = (y - t) / m;
            }
            return temp;
        }
	}
}
