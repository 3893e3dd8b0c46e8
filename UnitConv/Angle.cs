/*
 * Keeps an angle in radians and in degrees as separate fields, and each setter rejects negatives
 * with ValLessZeroException. The ConvFrom methods recompute one field from the other.
 */
using System;
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Angle
  {
    private double _radian;
    private double _degree;
    
    public double Radian
    {
      set
      {
          if (value < 0)
              throw new ValLessZeroException(value);
          _radian = value;
      }
      get
      {
          return _radian;
      }
    }

    public double Degree
    {
        set
        {
          if (value < 0)
              throw new ValLessZeroException(value);
          _degree = value;
        }
        get
        {
          return _degree;
        }
    }

    public void ConvFromDegree()
    {
      // 2π/360 scales degrees to radians, so 180 becomes π.
      _radian = 2*Math.PI*_degree/360;
    }

    public void ConvFromRadian()
    {
      _degree = 360*_radian/(2*Math.PI);
    }
  }
}
