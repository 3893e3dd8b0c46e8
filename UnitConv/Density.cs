/*
 * Converts a density between kilograms per cubic metre and pounds per cubic foot with one fixed
 * factor. Set a value, then call the ConvFrom method for that unit to refresh the other.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Density
  {
    /// <summary>
    /// Multiplied for kg/m³ to lb/ft³ and divided for the reverse, so 1000 kg/m³ gives 62.5.
    /// </summary>
    private const double ConstDensityKilogramCubmeterLibraCubicFoot = 0.0625;
    
    private double _densitykilogramcubmeter;
    private double _densitypoundcubicfoot;

    public double DensityKilogramCubmeter
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _densitykilogramcubmeter = value;
      }
      get
      {
        return _densitykilogramcubmeter;
      }
    }

    public double DensityPoundCubicfoot
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _densitypoundcubicfoot = value;
      }
      get
      {
        return _densitypoundcubicfoot;
      }
    }

    public void ConvFromyKilogramCubmeter()
    {
      _densitypoundcubicfoot =
        _densitykilogramcubmeter * ConstDensityKilogramCubmeterLibraCubicFoot;
    }

    public void ConvFromPoundCubicFoot()
    {
      _densitykilogramcubmeter =
        _densitypoundcubicfoot / ConstDensityKilogramCubmeterLibraCubicFoot;
    }
  }
}
