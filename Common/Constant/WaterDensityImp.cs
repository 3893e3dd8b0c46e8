namespace GALVADOR.Common.Constant
{
    /// <summary>
    /// Density of water, lb/ft³.
    /// </summary>
    public static class WaterDensityImp
    {
        public const double Value = 62.4;
    }
}
