namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

/// <summary>
/// Change direction load for underground mechanical joint piping
/// </summary>
public class ChangeDirectionLoadMechanicalPipeIe
{
    /// <summary>
    /// ImperialUnit is property that is used for convert from metric to imperial unit
    /// true=Imperial;false=Metric
    /// </summary>
    private bool _imperial;
    /// <summary>
    /// Setters convert the value the moment it is assigned, so this flag must be set before any
    /// input is given; changing it later does not reconvert inputs already stored.
    /// </summary>
    public bool ImperialUnit
    { get { return _imperial; } set { _imperial = value; } }

    /// <summary>
    /// Inputs are held in unit objects and only reach the computation object in TransferInputData,
    /// so setting a value alone changes no result.
    /// </summary>
    internal UnitConv.Lenght _externaldiameter = new();
    internal UnitConv.Lenght _thickness = new();
    internal UnitConv.Pressure _pressure = new();
    internal UnitConv.Angle _angle = new();
    internal UnitConv.Pressure _soilpressure = new();

    /// <summary>
    /// Outputs are cached in these unit objects and refreshed only by Calculate; before the first
    /// Calculate the getters return whatever the unit objects start with.
    /// </summary>
    internal UnitConv.Force _forcet = new();
    internal UnitConv.Force _forcetx = new();
    internal UnitConv.Force _forcety = new();
    internal UnitConv.Area _thrustblockarea = new();
    internal Computation.Piping.Mechanical.ChangeDirectionLoadMechanicalPipe _changedirloadmechpipe = new();

    /// <summary>
    /// External diameter, according of imperialunit
    /// </summary>
    public double ExternalDiameter
    {
        // Metric diameter is taken in millimetres and imperial in inches, while the computation
        // receives metres.
        set
        {
            if (!_imperial)
            {
                _externaldiameter.Milimeter = value;
                _externaldiameter.ConvFromMilimeter();
            }
            else
            {
                _externaldiameter.Inch = value;
                _externaldiameter.ConvFromInch();
            }
        }
    }

    /// <summary>
    /// Thickness, according of imperialunit
    /// </summary>
    public double Thickness
    {
        // Thickness uses the same units as the diameter: millimetres or inches in, metres to the
        // computation.
        set
        {
            if (!_imperial)
            {
                _thickness.Milimeter = value;
                _thickness.ConvFromMilimeter();
            }
            else
            {
                _thickness.Inch = value;
                _thickness.ConvFromInch();
            }
        }
    }

    /// <summary>
    /// Pressure, according of imperialunit
    /// </summary>
    public double Pressure
    {
        // Pipe pressure is taken in bar or psi and passed on in pascal.
        set
        {
            if (!_imperial)
            {
                _pressure.Bar = value;
                _pressure.ConvFromBar();
            }
            else
            {
                _pressure.PoundForcSqInch = value;
                _pressure.ConvFromPoundForcSqInch();
            }
        }
    }

    /// <summary>
    /// Angle in degree
    /// </summary>
    public double Angle
    { set { _angle.Degree = value; _angle.ConvFromDegree(); } }

    /// <summary>
    /// Soil pressure, according to imperialunit
    /// </summary>
    public double SoilPressure
    {
        // Soil pressure is taken in kilopascal rather than the bar used for pipe pressure, or in
        // psi; both reach the computation in pascal.
        set
        {
            if (!_imperial)
            {
                _soilpressure.KiloPascal = value;
                _soilpressure.ConvFromKiloPascal();
            }
            else
            {
                _soilpressure.PoundForcSqInch = value;
                _soilpressure.ConvFromPoundForcSqInch();
            }
        }
    }

    /// <summary>
    /// Safety Factor Calc
    /// </summary>
    public double SafetyFactor
    { set { _changedirloadmechpipe.SafetyFactor = value; } }

    /// <summary>
    /// Force T, according of imperialunit
    /// </summary>
    public double ForceT
    {
        // The getter picks the unit at read time, so switching ImperialUnit after Calculate
        // changes the unit reported without recalculating.
        get
        {
            if (!_imperial)
            { return _forcet.KiloNewton; }
            else
            { return _forcet.PoundForce; }
        }
    }

    /// <summary>
    /// Force Tx, according of imperialunit
    /// </summary>
    public double ForceTx
    {
        get
        {
            if (!_imperial)
            { return _forcetx.KiloNewton; }
            else
            { return _forcetx.PoundForce; }
        }
    }

    /// <summary>
    /// Force Ty, according of imperialunit
    /// </summary>
    public double ForceTy
    {
        get
        {
            if (!_imperial)
            { return _forcety.KiloNewton; }
            else
            { return _forcety.PoundForce; }
        }
    }

    /// <summary>
    /// Trhust block area, according of imperialunit
    /// </summary>
    public double ThrustBlockArea
    {
        // Area comes back in square metres or square feet.
        get
        {
            if (!_imperial)
            { return _thrustblockarea.SqMeter; }
            else
            { return _thrustblockarea.SqFoot; }
        }
    }

    /// <summary>
    /// Costructor
    /// </summary>
    public ChangeDirectionLoadMechanicalPipeIe()
    { _imperial = false; }

    /// <summary>
    /// Fixes the unit system up front, so inputs assigned afterwards are read in that system.
    /// </summary>
    public ChangeDirectionLoadMechanicalPipeIe(bool ImperialUnit)
    { _imperial = ImperialUnit; }

    /// <summary>
    /// Transfer input data
    /// </summary>
    private void TransferInputData()
    {
        // Every quantity goes to the computation in SI units (metres, radians, pascal), whatever
        // unit system the caller used.
        _changedirloadmechpipe.ExternalDiam = _externaldiameter.Meter;
        _changedirloadmechpipe.Thickness = _thickness.Meter;
        _changedirloadmechpipe.Angle = _angle.Radian;
        _changedirloadmechpipe.Pressure = _pressure.Pascal;
        _changedirloadmechpipe.SoilPressure = _soilpressure.Pascal;
    }

    /// <summary>
    /// Calculate
    /// </summary>
    public void Calculate()
    {
        // Inputs are pushed right before the computation runs, so values set after the previous
        // Calculate are used.
        TransferInputData();
        _changedirloadmechpipe.Calculate();
        ConvertOutputData();
    }

    /// <summary>
    /// Convert output data
    /// </summary>
    private void ConvertOutputData()
    {
        // The computation returns newtons and square metres; each result is converted so that all
        // units can be read.
        _forcet.Newton = _changedirloadmechpipe.ForceT;
        _forcet.ConvFromNewton();

        _forcetx.Newton = _changedirloadmechpipe.ForceTx;
        _forcetx.ConvFromNewton();

        _forcety.Newton = _changedirloadmechpipe.ForceTy;
        _forcety.ConvFromNewton();

        _thrustblockarea.SqMeter = _changedirloadmechpipe.ThrustBlockArea;
        _thrustblockarea.ConvFromSqMeter();
    }

}
