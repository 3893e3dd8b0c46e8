/*
 * Stores one area in five units and keeps them consistent only through the ConvFrom methods. Each
 * method turns the unit just set into square metres, then derives the rest from that square-metre
 * value using the multiplier constants. Setters reject negatives, while the conversions write the
 * fields directly and do no checking.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Area
  {
    /// <summary>
    /// Each constant is how many of the named unit make one square metre, so converting to metres
    /// divides and converting from metres multiplies.
    /// </summary>
    private const double ConstAreaMeterFoot = 10.7639;
    private const double ConstAreaMeterCentimeter = 10000;
    private const double ConstAreaMeterMilimeter = 1000000;
    private const double ConstAreaMeterInch = 1550;
    private double _sqmeter;
    private double _sqcentimeter;
    private double _sqmilimeter;
    private double _sqfoot;
    private double _sqinch;

    public double SqMeter
    {
      set
      {
        if ( value < 0 )
          throw new ValLessZeroException(value);
        _sqmeter = value;
      }
      get
      {
        return _sqmeter;
      }
    }

    public double SqCentimeter
    {
      set
      {
        if ( value < 0 )
          throw new ValLessZeroException(value);
        _sqcentimeter = value;
      }
      get
      {
        return _sqcentimeter;
      }
    }

    public double SqMilimeter
    {
      set
      {
        if ( value < 0 )
          throw new ValLessZeroException(value);
        _sqmilimeter = value;
      }
      get
      {
        return _sqmilimeter;
      }
    }

    public double SqFoot
    {
      set
      {
        if ( value < 0 )
          throw new ValLessZeroException(value);
        _sqfoot = value;
      }
      get
      {
        return _sqfoot;
      }
    }
    
    public double SqInch
    {
      set
      {
        if ( value < 0 )
          throw new ValLessZeroException(value);
        _sqinch = value;
      }
      get
      {
        return _sqinch;
      }
    }

    /// <summary>
    /// Square metres is the source here, so there is no division step: 2 m² gives 20000 cm²,
    /// 2000000 mm², 3100 in² and 21.5278 ft².
    /// </summary>
    public void ConvFromSqMeter()
    {
      _sqmilimeter = _sqmeter * ConstAreaMeterMilimeter;
      _sqcentimeter = _sqmeter * ConstAreaMeterCentimeter;
      _sqinch = _sqmeter * ConstAreaMeterInch;
      _sqfoot = _sqmeter * ConstAreaMeterFoot;
    }


    /// <summary>
    /// Goes through square metres first so every other unit uses one shared factor: 5000 cm²
    /// becomes 0.5 m², then 775 in².
    /// </summary>
    public void ConvFromSqCentimeter()
    {
      _sqmeter = _sqcentimeter / ConstAreaMeterCentimeter;
      _sqmilimeter = _sqmeter * ConstAreaMeterMilimeter;
      _sqfoot = _sqmeter * ConstAreaMeterFoot;
      _sqinch = _sqmeter * ConstAreaMeterInch;
    }


    public void ConvFromSqMilimeter()
    {
      _sqmeter = _sqmilimeter / ConstAreaMeterMilimeter;
      _sqcentimeter = _sqmeter * ConstAreaMeterCentimeter;
      _sqfoot = _sqmeter * ConstAreaMeterFoot;
      _sqinch = _sqmeter * ConstAreaMeterInch;
    }


    /// <summary>
    /// Dividing by the foot factor and multiplying back can leave small floating-point drift, so a
    /// later ConvFromSqMeter may not reproduce the exact foot value that was set.
    /// </summary>
    public void ConvFromSqFoot()
    {
      _sqmeter = _sqfoot / ConstAreaMeterFoot;
      _sqcentimeter = _sqmeter * ConstAreaMeterCentimeter;
      _sqmilimeter = _sqmeter * ConstAreaMeterMilimeter;
      _sqinch = _sqmeter * ConstAreaMeterInch;
    }


    public void ConvFromSqInch()
    {
      _sqmeter = _sqinch / ConstAreaMeterInch;
      _sqcentimeter = _sqmeter * ConstAreaMeterCentimeter;
      _sqmilimeter = _sqmeter * ConstAreaMeterMilimeter;
      _sqfoot = _sqmeter * ConstAreaMeterFoot;
    }

  }
}
