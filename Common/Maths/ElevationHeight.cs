namespace GALVADOR.Common.Maths
{
    public static class ElevationHeight
    {
        /// <summary>
        /// Outlet height less inlet height; positive when the outlet is higher.
        /// </summary>
        public static double Calculate(double initialheight, double endheight)
        {
            return endheight - initialheight;
        }
    }
}
