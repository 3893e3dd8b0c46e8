/*
 * Keeps one volumetric flow in eight units at once: cubic metres per second and per hour, litres
 * per minute and per second, US and imperial gallons per minute, and cubic feet per second and per
 * minute. Each ConvFrom method starts from the unit it is named for and divides by that unit's
 * constant to get cubic metres per second. It then multiplies that hub value by every other
 * constant. Every setter rejects negatives with ValLessZeroException, but the conversion methods
 * assign fields directly. Setting a property alone changes no other unit, so the matching ConvFrom
 * call must follow.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Flow
  {
    /// <summary>
    /// Every constant is the amount of the named unit in one cubic metre per second, so the hub
    /// value times a constant gives that unit.
    /// </summary>
    private const double ConstFlowMeterSecondMeterHour = 3600;
    private const double ConstFlowMeterSecondLiterMinute = 60000;
    private const double ConstFlowMeterSecondLitSecond = 1000;
    /// <summary>
    /// The two gallon constants differ because US and imperial gallons differ in size: 1 m³/s is
    /// about 15852 US or 13198 imperial gallons per minute.
    /// </summary>
    private const double ConstFlowMeterSecondUsGalonMinute = 15852.05593239;
    private const double ConstFlowMeterSecondImGalonMinute = 13198.12799706;
    /// <summary>
    /// Cubic feet per minute is 60 times the per-second constant: 35.3147 × 60 = 2118.882.
    /// </summary>
    private const double ConstFlowMeterSecondCubicFootSecond = 35.3147;
    private const double ConstFlowMeterSecondCubicFootMinute = 2118.882;

    /// <summary>
    /// _cubmetersecond is the hub every conversion passes through, and the ConvFrom methods
    /// overwrite it from whichever unit they start at.
    /// </summary>
    private double _cubmetersecond;
    private double _cubmeterhour;
    private double _literminute;
    private double _litersecond;
    private double _usgalonminute;
    private double _imgalonminute;
    private double _cubfootsecond;
    private double _cubfootminute;


    public double CubMeterSecond
    {
      set
        {
          if (value < 0)
            throw new ValLessZeroException(value);
          _cubmetersecond = value;
        }
        get
        {
          return _cubmetersecond;
        }
    }

    public double LiterMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _literminute = value;
      }
        get
        {
          return _literminute;
        }
    }

    public double CubMeterHour
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _cubmeterhour = value;
      }
        get
        {
          return _cubmeterhour;
        }
    }

    public double LiterSecond
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _litersecond = value;
      }
        get
        {
          return _litersecond;
        }
    }

    public double UsGalonMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _usgalonminute = value;
      }
        get
        {
          return _usgalonminute;
        }
    }

    public double ImGalonMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _imgalonminute = value;
      }
        get
        {
          return _imgalonminute;
        }
    }

    public double CubFootSecond
    {
      set
        {
          if (value < 0)
            throw new ValLessZeroException(value);
          _cubfootsecond = value;
        }
        get
        {
          return _cubfootsecond;
        }
    }

    public double CubFootMinute
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _cubfootminute = value;
      }
        get
        {
          return _cubfootminute;
        }
    }

    /// <summary>
    /// Only multiplies, since the hub is the input: 0.01 m³/s gives 36 m³/h, 600 L/min, 10 L/s and
    /// about 158.52 US gal/min.
    /// </summary>
    public void ConvFromCubMetSecond()
    {
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// Divides by 3600 first, so 36 m³/h becomes 0.01 m³/s, then fills the other six units from
    /// that.
    /// </summary>
    public void ConvFromCubMetHour()
    {
      _cubmetersecond = _cubmeterhour / ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// 600 L/min divided by 60000 gives 0.01 m³/s, and each other unit then follows from the hub.
    /// </summary>
    public void ConvFromLiterMinute()
    {
      _cubmetersecond = _literminute / ConstFlowMeterSecondLiterMinute;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// Leaves _litersecond as given and rewrites the other seven fields through the hub.
    /// </summary>
    public void ConvFromLiterSecond()
    {
      _cubmetersecond = _litersecond / ConstFlowMeterSecondLitSecond;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// A round trip through the hub can change low digits: 100 US gal/min becomes
    /// 100/15852.05593239 m³/s, and a later ConvFromCubMetSecond may not return exactly 100.
    /// </summary>
    public void ConvFromUsGalonMinute()
    {
      _cubmetersecond = _usgalonminute / ConstFlowMeterSecondUsGalonMinute;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// Same pattern as the US gallon path but with the imperial constant, so 13198.12799706
    /// imperial gal/min maps to 1 m³/s.
    /// </summary>
    public void ConvFromImGalonMinute()
    {
      _cubmetersecond = _imgalonminute / ConstFlowMeterSecondImGalonMinute;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// Assigns the remaining units in a different order from the other methods. Each line reads
    /// only the hub, so the order after the first line does not change the results.
    /// </summary>
    public void ConvFromCubFootSecond()
    {
      _cubmetersecond = _cubfootsecond / ConstFlowMeterSecondCubicFootSecond;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _cubfootminute = _cubmetersecond * ConstFlowMeterSecondCubicFootMinute;
    }

    /// <summary>
    /// The first line must come before the others because every later line reads the freshly
    /// computed _cubmetersecond; 2118.882 ft³/min gives 1 m³/s.
    /// </summary>
    public void ConvFromCubFootMinute()
    {
      _cubmetersecond = _cubfootminute / ConstFlowMeterSecondCubicFootMinute;
      _cubmeterhour = _cubmetersecond * ConstFlowMeterSecondMeterHour;
      _literminute = _cubmetersecond * ConstFlowMeterSecondLiterMinute;
      _usgalonminute = _cubmetersecond * ConstFlowMeterSecondUsGalonMinute;
      _imgalonminute = _cubmetersecond * ConstFlowMeterSecondImGalonMinute;
      _litersecond = _cubmetersecond * ConstFlowMeterSecondLitSecond;
      _cubfootsecond = _cubmetersecond * ConstFlowMeterSecondCubicFootSecond;
    }
  }
}
