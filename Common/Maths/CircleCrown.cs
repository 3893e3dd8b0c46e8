namespace GALVADOR.Common.Maths
{
    /// <summary>
    /// Ring between the outside diameter and the bore: the pipe wall.
    /// </summary>
    public static class CircleCrown
    {
        /// <summary>
        /// pi / 4 * (D^2 - (D - 2t)^2) * L.
        /// </summary>
        public static double CalculateVolume(double externaldiam, double thickness, double lenght)
        {
            return (Circle.CalculateArea(externaldiam) - InternalCircle.CalculateArea(externaldiam, thickness)) * lenght;
        }
    }
}
