/*
 * Converts a force among newtons, kilonewtons, kilogram-force and pound-force, using newtons as
 * the common step. Each ConvFrom method derives newtons from its source unit, then the rest from
 * newtons. Setters accept any value, negatives included.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Force
  {
    /// <summary>
    /// Each constant is the amount of the named unit per newton, so converting to newtons divides
    /// by it.
    /// </summary>
    private const double ConstForceNwKg = 0.101972; 
    private const double ConstForceNwKn = 0.001; 
    private const double ConstForceNwPof = 0.224809;
    private double _newton;
    private double _kilonewton;
    private double _kilogrforce;
    private double _poundforce;
    public double Newton
    {
      set
      {
        _newton = value;
      }
      get
      {
        return _newton;
      }
    }

    public double KiloNewton
    {
      set
      {
        _kilonewton = value;
      }
      get
      {
        return _kilonewton;
      }
    }

    public double KilogrForce
    {
      set
      {
        _kilogrforce = value;
      }
      get
      {
        return _kilogrforce;
      }
    }

    public double PoundForce
    {
      set
      {
        _poundforce = value;
      }
      get
      {
        return _poundforce;
      }
    }

        public void ConvFromNewton()
        {
          _kilonewton = _newton * ConstForceNwKn;
          _kilogrforce = _newton * ConstForceNwKg;
          _poundforce = _newton * ConstForceNwPof;
        }
        /// <summary>
        /// 5 kN divided by 0.001 gives 5000 N, then about 509.86 kgf and 1124.05 lbf.
        /// </summary>
        public void ConvFromKilonewton()
        {
          _newton = _kilonewton / ConstForceNwKn;
          _kilogrforce = _newton * ConstForceNwKg;
          _poundforce = _newton * ConstForceNwPof;
        }
        public void ConvFromKilogforce()
        {
          _newton = _kilogrforce / ConstForceNwKg;
          _kilonewton = _newton * ConstForceNwKn;
          _poundforce = _newton * ConstForceNwPof;
        }

        /// <summary>
        /// Divides by 0.224809 first, because the two lines after it read the newton result.
        /// </summary>
        public void ConvFromPoundforce()
        {
          _newton = _poundforce / ConstForceNwPof;
          _kilonewton = _newton * ConstForceNwKn;
          _kilogrforce = _newton * ConstForceNwKg;
        }
  }
}
