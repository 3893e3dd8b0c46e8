/*
 * Keeps one power value in watts, kilowatts, megawatts and horsepower, with watts as the common
 * step. Each ConvFrom method turns its source into watts, then multiplies watts by the other
 * constants. All four setters reject negatives.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Power
  {
    /// <summary>
    /// Each constant is the named unit per watt, so dividing by it gives watts.
    /// </summary>
    private const double ConstPowerWkW = 0.001;
    private const double ConstPowerWmW = 0.000001;
    private const double ConstPowerWHp = 0.00135962;
    private double _watt;
    private double _kilowatt;
    private double _megawatt;
    private double _horsepower;
    public double Watt
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _watt = value;
      }
      get
      {
          return _watt;
      }
    }

    public double Kilowatt
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _kilowatt = value;
      }
      get
      {
        return _kilowatt;
      }
    }

    public double Megawatt
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _megawatt = value;
      }
      get
      {
        return _megawatt;
      }
    }

    public double Horsepower
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _horsepower = value;
      }
      get
      {
        return _horsepower;
      }
    }

    public void ConvFromWatt()
    {
      _kilowatt = _watt * ConstPowerWkW;
      _megawatt = _watt * ConstPowerWmW;
      _horsepower = _watt * ConstPowerWHp;
    }

    /// <summary>
    /// Kilowatts divided by 0.001 gives watts, so 2 kW becomes 2000 W, 0.002 MW and about 2.719 hp.
    /// </summary>
    public void ConvFromKilowatt()
    {
      _watt = _kilowatt / ConstPowerWkW;
      _megawatt = _watt * ConstPowerWmW;
      _horsepower = _watt * ConstPowerWHp;
    }

    public void ConvFromMegawatt()
    {
      _watt = _megawatt / ConstPowerWmW;
      _kilowatt = _watt * ConstPowerWkW;
      _horsepower = _watt * ConstPowerWHp;
    }

    /// <summary>
    /// The watt line must run first because the other two read it; dividing by 0.00135962 turns 1
    /// hp into about 735.5 W.
    /// </summary>
    public void ConvFromHorsepower()
    {
      _watt = _horsepower / ConstPowerWHp;
      _kilowatt = _watt * ConstPowerWkW;
      _megawatt = _watt * ConstPowerWmW;
    }
  }
}
