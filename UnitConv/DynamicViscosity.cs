/*
 * Converts dynamic viscosity between pascal-seconds and the pound-second unit with one factor,
 * multiplying in one direction and dividing in the other. The setters reject negatives.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class DynamicViscosity
  {
    private const double DynamicViscosityPascalSecondPoundSecondSqFoot = 0.021;
    private double _dyvispascalsecond;
    private double _dyvispoundsecondsqfoot;


    public double DyVisPascalSecond
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _dyvispascalsecond = value;
      }
      get
      {
        return _dyvispascalsecond;
      }
    }

    /// <summary>
    /// Backs _dyvispoundsecondsqfoot, the field that both conversions use.
    /// </summary>
    public double DyVisPoundSecond
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _dyvispoundsecondsqfoot = value;
      }
      get
      {
        return _dyvispoundsecondsqfoot;
      }
    }

    /// <summary>
    /// The pound-second value stays stale until this runs after DyVisPascalSecond is set; 1 Pa·s
    /// gives 0.021.
    /// </summary>
    public void ConvertFromPascalSecond()
    {
      _dyvispoundsecondsqfoot = _dyvispascalsecond * DynamicViscosityPascalSecondPoundSecondSqFoot;
    }

    public void ConvertFromDyVisPoundSecond()
    {
      _dyvispascalsecond = _dyvispoundsecondsqfoot / DynamicViscosityPascalSecondPoundSecondSqFoot;
    }
  }
}
