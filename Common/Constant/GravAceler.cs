namespace GALVADOR.Common.Constant
{
    /// <summary>
    /// Acceleration of gravity, m/s².
    /// </summary>
    public static class GravAceler
    {
        public const double Value = 9.81;
    }
}
