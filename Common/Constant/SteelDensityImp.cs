namespace GALVADOR.Common.Constant
{
    /// <summary>
    /// Density of steel, lb/ft³.
    /// </summary>
    public static class SteelDensityImp
    {
        public const double Value = 490;
    }
}
