namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

/// <summary>
/// Lenght pipe calculation
/// </summary>
public class LenghtPipeIe
{
    /// <summary>
    /// ImperialUnit is property that is used for convert from metric to imperial unit
    /// true=Imperial;false=Metric
    /// </summary>
    private bool _imperial;
    /// <summary>
    /// Length setters convert on assignment, so this flag must be set before LeftLenght,
    /// RightLenght or Lenght.
    /// </summary>
    public bool ImperialUnit
    { get { return _imperial; } set { _imperial = value; } }

    /// <summary>
    /// Lengths are taken in metres or feet and passed to the computation in metres.
    /// </summary>
    internal UnitConv.Lenght _leftlenght = new();
    internal UnitConv.Lenght _rightlenght = new();
    internal UnitConv.Lenght _lenght = new();
    internal UnitConv.Lenght _calculationlenght = new();
    internal Computation.Piping.Mechanical.LenghtPipe _lenghtpipecalc = new();

    /// <summary>
    /// Apply half coef
    /// </summary>
    public bool Applyhalfcoef
    { set { _lenghtpipecalc.ApplyHalfCoef = value; } }

    /// <summary>
    /// Left lenght, according of imperialunit
    /// </summary>
    public double LeftLenght
    {
        // Converted at once; a later change to ImperialUnit does not reinterpret this value.
        set
        {
            if (!_imperial)
            {
                _leftlenght.Meter = value;
                _leftlenght.ConvFromMeter();
            }
            else
            {
                _leftlenght.Foot = value;
                _leftlenght.ConvFromFoot();
            }
        }
    }

    /// <summary>
    /// Right lenght, according of imperialunit
    /// </summary>
    public double RightLenght
    {
        set
        {
            if (!_imperial)
            {
                _rightlenght.Meter = value;
                _rightlenght.ConvFromMeter();
            }
            else
            {
                _rightlenght.Foot = value;
                _rightlenght.ConvFromFoot();
            }
        }
    }

    /// <summary>
    /// Lenght, according of imperialunit
    /// </summary>
    public double Lenght
    {
        set
        {
            if (!_imperial)
            {
                _lenght.Meter = value;
                _lenght.ConvFromMeter();
            }
            else
            {
                _lenght.Foot = value;
                _lenght.ConvFromFoot();
            }
        }
    }

    /// <summary>
    /// Calculation lenght, according to imperialunit
    /// </summary>
    public double CalculationLenght
    {
        // Holds the result of whichever of the three calculate methods ran last; the value is
        // returned in metres or feet.
        get
        {
            if (!_imperial)
            { return _calculationlenght.Meter; }
            else
            { return _calculationlenght.Foot; }
        }
    }

    /// <summary>
    /// Tranfor input data
    /// </summary>
    private void TransferInputData()
    {
        // All three lengths are sent on every call, whichever calculation method uses them.
        _lenghtpipecalc.LeftLenght = _leftlenght.Meter;
        _lenghtpipecalc.RightLenght = _rightlenght.Meter;
        _lenghtpipecalc.Lenght = _lenght.Meter;
    }

    /// <summary>
    /// CalculateLenght
    /// </summary>
    public void CalculateLenght()
    {
        // Each public calculation follows the same order: push inputs, run the matching
        // computation, then convert the single length result.
        TransferInputData();
        _lenghtpipecalc.CalculateLenght();
        ConvertOutputData();
    }

    /// <summary>
    /// CalculateLenghtCoef
    /// </summary>
    public void CalculateLenghtCoef()
    {
        TransferInputData();
        _lenghtpipecalc.CalculateLenghtCoef();
        ConvertOutputData();
    }

    /// <summary>
    /// CalculateLenghtRightLeftLenght
    /// </summary>
    public void CalculateLenghtRightLeftLenght()
    {
        TransferInputData();
        _lenghtpipecalc.CalculateLenghtRightLeftLenght();
        ConvertOutputData();
    }

    /// <summary>
    /// Convert OutputData
    /// </summary>
    private void ConvertOutputData()
    {
        _calculationlenght.Meter = _lenghtpipecalc.CalculationLenght;
        _calculationlenght.ConvFromMeter();
    }

}
