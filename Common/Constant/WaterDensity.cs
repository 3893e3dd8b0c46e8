namespace GALVADOR.Common.Constant
{
    /// <summary>
    /// Density of water, kg/m³.
    /// </summary>
    public static class WaterDensity
    {
        public const double Value = 1000;
    }
}
