/*
 * Holds one pressure in eight units and converts through pascals. Each ConvFrom method divides its
 * source by that unit's per-pascal constant to get pascals, then multiplies pascals by every other
 * constant. None of the setters checks the sign, so negative pressures pass through unchanged.
 * Setting one unit changes nothing else, so the caller must run its ConvFrom method before reading
 * the others.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
  public class Pressure
  {
    /// <summary>
    /// Every constant is the named unit per pascal, so multiplying pascals by it converts outward
    /// and dividing by it converts back.
    /// </summary>
    private const double ConstPressPaMpa = 0.000001;
    private const double ConstPressPaKpa = 0.001;
    private const double ConstPressPaBar = 0.00001;
    /// <summary>
    /// The MCA constant is ten times the kilogram-force per square centimetre one, so their results
    /// keep a 10:1 ratio for any pressure.
    /// </summary>
    private const double ConstPressPaMca = 0.00010197;
    private const double ConstPressPaPsi = 0.000145038;
    private const double ConstPressPaKgcm = 0.000010197;
    private const double ConstPressPaPsf = 0.020885;
    /// <summary>
    /// _pascal is the shared intermediate that every conversion writes first and reads from
    /// afterwards.
    /// </summary>
    private double _pascal;
    private double _megapascal;
    private double _kilopascal;
    private double _bar;
    private double _mca;
    private double _kilogforcesqcenti;
    private double _poundforcsqinch;
    private double _poundforcsqfoot;
    
    public double Pascal
    {
      set
      {
        _pascal = value;
      }
      get
      {
        return _pascal;
      }
    }

    public double KiloPascal
    {
      set
      {
        _kilopascal = value;
      }
      get
      {
        return _kilopascal;
      }
    }

    public double MegaPascal
    {
      set
      {
        _megapascal = value;
      }
      get
      {
        return _megapascal;
      }
    }

    public double Bar
    {
      set
      {
        _bar = value;
      }
      get
      {
        return _bar;
      }
    }

    public double MCA
    {
      set
      {
        _mca = value;
      }
      get
      {
        return _mca;
      }
    }

    public double KilogForceSqCenti
    {
      set
      {
        _kilogforcesqcenti = value;
      }
      get
      {
        return _kilogforcesqcenti;
      }
    }

    public double PoundForcSqInch
    {
      set
      {
        _poundforcsqinch = value;
      }
      get
      {
        return _poundforcsqinch;
      }
    }

    public double PoundForcSqFoot
    {
      set
      {
        _poundforcsqfoot = value;
      }
      get
      {
        return _poundforcsqfoot;
      }
    }

    /// <summary>
    /// 100000 Pa gives 100 kPa, 0.1 MPa, 1 bar, 10.197 MCA, 1.0197 kgf/cm², 14.5038 psi and 2088.5
    /// psf.
    /// </summary>
    public void ConvFromPascal()
    {
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    public void ConvFromKiloPascal()
    {
      _pascal = _kilopascal / ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    public void ConvFromMegaPascal()
    {
      _pascal = _megapascal / ConstPressPaMpa;
      _kilopascal = _pascal * ConstPressPaKpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    /// <summary>
    /// 1 bar divided by 0.00001 gives 100000 Pa, and the other units follow as in ConvFromPascal.
    /// </summary>
    public void ConvFromBar()
    {
      _pascal = _bar / ConstPressPaBar;
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    /// <summary>
    /// Leaves _mca as set and rewrites the pascal field plus the six other units.
    /// </summary>
    public void ConvFromMCA()
    {
      _pascal = _mca / ConstPressPaMca;
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    /// <summary>
    /// 1 kgf/cm² divided by 0.000010197 gives about 98068 Pa, which is about 0.98 bar.
    /// </summary>
    public void ConvFromKilogForcSqCm()
    {
      _pascal = _kilogforcesqcenti / ConstPressPaKgcm;
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }

    /// <summary>
    /// 100 psi becomes about 689474 Pa; the pascal line must stay first because each following line
    /// reads it.
    /// </summary>
    public void ConvFromPoundForcSqInch()
    {
      _pascal = _poundforcsqinch / ConstPressPaPsi;
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqfoot = _pascal * ConstPressPaPsf;
    }
    
    /// <summary>
    /// Same two-step pattern from pound-force per square foot, so 2088.5 psf maps back to 100000
    /// Pa.
    /// </summary>
    public void ConvFromPoundForcSqFoot()
    {
      _pascal = _poundforcsqfoot / ConstPressPaPsf;
      _kilopascal = _pascal * ConstPressPaKpa;
      _megapascal = _pascal * ConstPressPaMpa;
      _bar = _pascal * ConstPressPaBar;
      _mca = _pascal * ConstPressPaMca;
      _kilogforcesqcenti = _pascal * ConstPressPaKgcm;
      _poundforcsqinch = _pascal * ConstPressPaPsi;
    }

  }
}
