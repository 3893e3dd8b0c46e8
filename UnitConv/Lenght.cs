/*
 * Holds one length in metres, centimetres, millimetres, feet and inches, and every ConvFrom method
 * goes through metres. The source unit is divided into metres, then each other unit is that metre
 * value times its constant. The Meter setter has no negative check, while the other four setters
 * throw ValLessZeroException below zero.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Lenght
  {
    /// <summary>
    /// Constants are units per metre: 1 m equals 1000 mm, 100 cm, 3.28084 ft and 39.37008 in.
    /// </summary>
    private const double ConstLenghtMeterMilimeter = 1000;
    private const double ConstLenghtMeterCentimeter = 100;
    private const double ConstLenghtMeterFoot = 3.28084;
    private const double ConstLengthMeterInch = 39.37008;
    private double _meter;
    private double _centimeter;
    private double _milimeter;
    private double _foot;
    private double _inch;
    public double Meter
    {
      set
      {
        _meter = value;
      }
      get
      {
        return _meter;
      }
    }
    public double Centimeter
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _centimeter = value;
      }
      get
      {
          return _centimeter;
      }
    }
    
    public double Milimeter
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _milimeter = value;
      }
      get
      {
          return _milimeter;
      }
    }

    public double Foot
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _foot = value;
      }
      get
      {
          return _foot;
      }
    }

    public double Inch
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _inch = value;
      }
      get
      {
          return _inch;
      }
    }

    /// <summary>
    /// Uses only multiplication: 2.5 m gives 2500 mm, 250 cm, 8.2021 ft and about 98.43 in.
    /// </summary>
    public void ConvFromMeter()
    {
      _milimeter = _meter * ConstLenghtMeterMilimeter;
      _centimeter = _meter * ConstLenghtMeterCentimeter;
      _foot = _meter * ConstLenghtMeterFoot;
      _inch = _meter * ConstLengthMeterInch;
    }

    public void ConvFromCentimeter()
    {
      _meter = _centimeter / ConstLenghtMeterCentimeter;
      _milimeter = _meter * ConstLenghtMeterMilimeter;
      _foot = _meter * ConstLenghtMeterFoot;
      _inch = _meter * ConstLengthMeterInch;
    }

    public void ConvFromMilimeter()
    {
      _meter = _milimeter / ConstLenghtMeterMilimeter;
      _centimeter = _meter * ConstLenghtMeterCentimeter;
      _foot = _meter * ConstLenghtMeterFoot;
      _inch = _meter * ConstLengthMeterInch;
    }

    /// <summary>
    /// Metres must be computed first because the next three lines read it; 10 ft gives about 3.048
    /// m, then about 304.8 cm.
    /// </summary>
    public void ConvFromFoot()
    {
      _meter = _foot / ConstLenghtMeterFoot;
      _centimeter = _meter * ConstLenghtMeterCentimeter;
      _milimeter = _meter * ConstLenghtMeterMilimeter;
      _inch = _meter * ConstLengthMeterInch;
    }

    /// <summary>
    /// 12 in divided by 39.37008 gives about 0.3048 m, so the foot value lands close to 1.
    /// </summary>
    public void ConvFromInch()
    {
      _meter = _inch / ConstLengthMeterInch;
      _centimeter = _meter * ConstLenghtMeterCentimeter;
      _milimeter = _meter * ConstLenghtMeterMilimeter;
      _foot = _meter * ConstLenghtMeterFoot;
    }
  }
}
