/*
 * Holds a discharge density in litres per square metre per minute and in gallons per square foot
 * per minute, converting either way with one factor. The fields are internal, so code in the same
 * assembly can write them without the negative-value check.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class DischargeDensity
  {
    private const double dischargedensityliterpersqmeterminutegalonpersqfootminute = 0.025;
    internal double _galonpersqfootminute;
    internal double _literpersqmeterminute;
    public double GalonpersqFootMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _galonpersqfootminute = value;
      }
      get
      {
        return _galonpersqfootminute;
      }
    }

    public double LiterpersqMeterMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _literpersqmeterminute = value;
      }
      get
      {
        return _literpersqmeterminute;
      }
    }

    public void ConvertFromLiterpersqMeterMinute()
    {
      // Multiplies by 0.025, so 10 litres per square metre per minute becomes 0.25.
      _galonpersqfootminute = _literpersqmeterminute * dischargedensityliterpersqmeterminutegalonpersqfootminute;
    }
    public void ConvertFromGalonpersqFootMinute()
    {
      _literpersqmeterminute = _galonpersqfootminute / dischargedensityliterpersqmeterminutegalonpersqfootminute;
    }
  }
}
