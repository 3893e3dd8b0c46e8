/*
 * Converts a K factor between metric and imperial values with one factor of 14.41. The metric
 * value is the larger, so ConvertFromMetric divides and ConvertFromImperial multiplies.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Kfactor
  {
    private const double kfactorimperialmetric = 14.41;
    /// <summary>
    /// These are internal, so code in the same assembly can assign them without the negative check
    /// in the setters.
    /// </summary>
    internal double _imperial;
    internal double _metric;
    
    public double Imperial
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _imperial = value;
      }
      get
      {
        return _imperial;
      }
    }

    public double Metric
    {
      set
      {
        if (value < 0)
          throw new ValLessZeroException(value);
        _metric = value;
      }
      get
      {
        return _metric;
      }
    }
    
    public void ConvertFromMetric()
    {
      _imperial =
        _metric / kfactorimperialmetric;
    }
    
    public void ConvertFromImperial()
    {
      _metric = _imperial * kfactorimperialmetric;
    }
  }
}
