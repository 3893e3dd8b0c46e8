/*
 * Converts a mass between kilograms and pounds with a single factor. Set one property, then call
 * its ConvertFrom method to update the other.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Mass
  {
    /// <summary>
    /// Pounds per kilogram: 10 kg gives 22.0462 lb, and dividing reverses it.
    /// </summary>
    private const double ConstMassKgPound = 2.20462;
    private double _kilogram;
    private double _pound;

    public double Kilogram
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _kilogram = value;
      }
      get
      {
        return _kilogram;
      }
    }

    public double Pound
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _pound = value;
      }
      get
      {
        return _pound;
      }
    }

    public void ConvertFromKilogram()
    {
      _pound = _kilogram * ConstMassKgPound;
    }

    public void ConvertFromPound()
    {
      _kilogram = _pound / ConstMassKgPound;
    }
  }
}
