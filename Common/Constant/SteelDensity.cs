namespace GALVADOR.Common.Constant
{
    /// <summary>
    /// Density of steel, kg/m³.
    /// </summary>
    public static class SteelDensity
    {
        public const double Value = 7850;
    }
}
