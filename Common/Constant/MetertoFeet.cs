namespace GALVADOR.Common.Constant
{
    public static class MetertoFeet
    {
        /// <summary>
        /// Feet per metre; 1 m = 3.28084 ft, as in UnitConv.Lenght.
        /// </summary>
        public const double ConstLenghtMeterFoot = 3.28084;
    }
}
