/*
 * Keeps one temperature in Celsius, Kelvin and Fahrenheit, converting through Celsius: Kelvin is
 * Celsius plus 273.15, and Fahrenheit is Celsius times 9/5 plus 32. Only the Kelvin setter rejects
 * negatives. The backing fields are public, so they can be assigned without going through any
 * property.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Temperature
  {
    private const double ConstTemperatureCelsiusKelvin = 273.15;

    public double _celsiusdegree;
    public double _kelvindegree;
    public double _fahrenheitdegree;

    
    public double CelsiusDegree
    {
      set
      {
        _celsiusdegree = value;
      }
      get
      {
        return _celsiusdegree;
      }
    }

    public double KelvinDegree
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _kelvindegree = value;
      }
      get
      {
        return _kelvindegree;
      }
    }

    public double FahrenheitDegree
    {
      set
      {
        _fahrenheitdegree = value;
      }
      get
      {
        return _fahrenheitdegree;
      }
    }

    public void ConvFromCelsiusDegree()
    {
      _kelvindegree = _celsiusdegree + ConstTemperatureCelsiusKelvin;
      // Multiplying before dividing keeps the arithmetic in double, since a separate 9 / 5 would
      // be integer division giving 1; 100 °C gives 212 °F and 373.15 K.
      _fahrenheitdegree = _celsiusdegree * 9 / 5 + 32;
    }

    public void ConvFromKelvinDegree()
    {
      _celsiusdegree = _kelvindegree - ConstTemperatureCelsiusKelvin;
      _fahrenheitdegree = _celsiusdegree * 9 / 5 + 32;
    }

    public void ConvFromFahrenheitDegree()
    {
      _celsiusdegree = (_fahrenheitdegree - 32) * 5 / 9;
      _kelvindegree = _celsiusdegree + ConstTemperatureCelsiusKelvin;
    }
  }
}
