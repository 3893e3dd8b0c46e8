namespace GALVADOR.Common.Maths
{
    /// <summary>
    /// Bore of a pipe given its outside diameter and wall thickness, in one unit.
    /// </summary>
    public static class InternalCircle
    {
        public static double CalculateInternalDiameter(double externaldiam, double thickness)
        {
            return externaldiam - 2.0 * thickness;
        }

        public static double CalculateArea(double externaldiam, double thickness)
        {
            return Circle.CalculateArea(CalculateInternalDiameter(externaldiam, thickness));
        }

        /// <summary>
        /// Bore area times length: the water that the pipe holds.
        /// </summary>
        public static double CalculateVolume(double externaldiam, double thickness, double lenght)
        {
            return CalculateArea(externaldiam, thickness) * lenght;
        }
    }
}
