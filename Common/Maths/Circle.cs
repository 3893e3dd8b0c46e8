using System;

namespace GALVADOR.Common.Maths
{
    /// <summary>
    /// Circle of diameter d; unit-free, the result is in the square of the unit passed in.
    /// </summary>
    public static class Circle
    {
        /// <summary>
        /// pi * d^2 / 4.
        /// </summary>
        public static double CalculateArea(double diameter)
        {
            return Math.PI * Math.Pow(diameter, 2.0) / 4.0;
        }

        /// <summary>
        /// Inverse of CalculateArea: the diameter of a circle of the given area.
        /// </summary>
        public static double CalculateDiameter(double area)
        {
            return Math.Sqrt(4.0 * area / Math.PI);
        }
    }
}
