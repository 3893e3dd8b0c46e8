/*
 * Converts sway-brace inputs for up to five pipe runs (A to E) and a brace angle, held in fields
 * inherited from SwayBraceLoadIe, into SI values for the FM computation object, runs it, and
 * converts its results back for reading. Calculate produces the per-pipe loads, the total sway
 * load, the uplift force and the FM total horizontal load, while CalculateForceLength produces
 * only the per-length loads. Both re-send every input first, so inputs set since the last run take
 * effect. Results are stored during conversion and keep their values until the next run.
 */
namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

/// <summary>
/// Sway bracing
/// </summary>
public class SwayBraceLoadFMIe:SwayBraceLoadIe
{
    internal UnitConv.Force _upliftforce = new();
    /// <summary>
    /// Kept as a plain number: unlike the other inputs, it goes to the computation object without
    /// any unit conversion.
    /// </summary>
    private double _horizontalacelarationfactorFM;
    internal UnitConv.Force _swaypipetotalhorizontalloadFM = new();

    /// <summary>
    /// Object from Computation layer
    /// </summary>
    internal Computation.Piping.Mechanical.SwayBraceLoadFM _swaybraceloadFM = new();

    /// <summary>
    /// Horizontal acelaration factor
    /// </summary>
    public double HorizAcelerationFactor
    { set { _horizontalacelarationfactorFM = value; } }

    /// <summary>
    /// Force UpLift
    /// </summary>
    public double UpLiftForce
    {
        get
        {
            // The unit is chosen when the value is read, not when it is computed, so changing the
            // unit flag after Calculate changes what is returned; the metric branch returns
            // newtons rather than kilonewtons.
            if (!_imperial)
            { return _upliftforce.Newton; }
            else
            { return _upliftforce.PoundForce; }
        }
    }

    /// <summary>
    /// Total brace horizontal load FM
    /// </summary>
    public double TotalBraceHorizontalLoadFM
    {
        get
        {
            // Chooses the unit at read time, as UpLiftForce does: newtons in metric mode,
            // pound-force in imperial mode.
            if (!_imperial)
            { return _swaypipetotalhorizontalloadFM.Newton; }
            else
            { return _swaypipetotalhorizontalloadFM.PoundForce; }
        }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public SwayBraceLoadFMIe()
    { _imperial = false; }

    /// <summary>
    /// Constructor according of imperial unit
    /// </summary>
    /// <param name="ImperialUnit"></param>
    public SwayBraceLoadFMIe(bool ImperialUnit)
    { _imperial = ImperialUnit; }

    /// <summary>
    /// Transfer input data
    /// </summary>
    private void TransferInputData()
    {
        // Each pipe's sizes are sent in meters, read from the inherited length objects, and its
        // Incalc flag is copied unchanged.
        _swaybraceloadFM.PipeAExternalDiameter = _pipeAextdiam.Meter;
        _swaybraceloadFM.PipeAThickness = _pipeAthickness.Meter;
        _swaybraceloadFM.PipeALenght = _pipeAlenght.Meter;
        _swaybraceloadFM.PipeAIncalc = _pipeAincalc;

        _swaybraceloadFM.PipeBExternalDiameter = _pipeBextdiam.Meter;
        _swaybraceloadFM.PipeBThickness = _pipeBthickness.Meter;
        _swaybraceloadFM.PipeBLenght = _pipeBlenght.Meter;
        _swaybraceloadFM.PipeBIncalc = _pipeBincalc;

        _swaybraceloadFM.PipeCExternalDiameter = _pipeCextdiam.Meter;
        _swaybraceloadFM.PipeCThickness = _pipeCthickness.Meter;
        _swaybraceloadFM.PipeCLenght = _pipeClenght.Meter;
        _swaybraceloadFM.PipeCIncalc = _pipeCincalc;

        _swaybraceloadFM.PipeDExternalDiameter = _pipeDextdiam.Meter;
        _swaybraceloadFM.PipeDThickness = _pipeDthickness.Meter;
        _swaybraceloadFM.PipeDLenght = _pipeDlenght.Meter;
        _swaybraceloadFM.PipeDIncalc = _pipeDincalc;

        _swaybraceloadFM.PipeEExternalDiameter = _pipeEextdiam.Meter;
        _swaybraceloadFM.PipeEThickness = _pipeEthickness.Meter;
        _swaybraceloadFM.PipeELenght = _pipeElenght.Meter;
        _swaybraceloadFM.PipeEIncalc = _pipeEincalc;

        // The brace angle is sent in radians.
        _swaybraceloadFM.BraceAngle = _braceangle.Radian;

        _swaybraceloadFM.HorizAcelerationFactorFM = _horizontalacelarationfactorFM;
    }

    /// <summary>
    /// Calculate
    /// </summary>
    public void Calculate()
    {
        // Inputs are re-sent on every call, so the computation never runs on values left over from
        // an earlier call.
        TransferInputData();
        _swaybraceloadFM.CalculateSwayBraceLoad();
        _swaybraceloadFM.CalculateUpliftForceFM();
        ConvertOutputData();
    }

    /// <summary>
    /// Convert output data
    /// </summary>
    private void ConvertOutputData()
    {
        // Each result arrives in newtons and is converted once here; the getters only pick which
        // unit to return.
        _pipeAforce.Newton = _swaybraceloadFM.PipeALoad;
        _pipeAforce.ConvFromNewton();

        _pipeBforce.Newton = _swaybraceloadFM.PipeBLoad;
        _pipeBforce.ConvFromNewton();

        _pipeCforce.Newton = _swaybraceloadFM.PipeCLoad;
        _pipeCforce.ConvFromNewton();

        _pipeDforce.Newton = _swaybraceloadFM.PipeDLoad;
        _pipeDforce.ConvFromNewton();

        _pipeEforce.Newton = _swaybraceloadFM.PipeELoad;
        _pipeEforce.ConvFromNewton();

        _swaypipetotalload.Newton = _swaybraceloadFM.SwayPipeTotalLoad;
        _swaypipetotalload.ConvFromNewton();

        _upliftforce.Newton =  _swaybraceloadFM.UpLiftForce;
        _upliftforce.ConvFromNewton();

        _swaypipetotalhorizontalloadFM.Newton = _swaybraceloadFM.TotalBraceHorizontalLoadFM;
        _swaypipetotalhorizontalloadFM.ConvFromNewton();
    }

    /// <summary>
    /// Calculate Force for each length
    /// </summary>
    public void CalculateForceLength()
    {
        // This path does not call ConvertOutputData, so only the per-length fields are refreshed
        // and the results of Calculate keep their earlier values; in turn, Calculate never updates
        // these per-length fields.
        TransferInputData();
        _swaybraceloadFM.CalculateSwayPipeLoadLenght();

        _pipeAforcelenght.Newton = _swaybraceloadFM.PipeALoadLenght;
        _pipeAforcelenght.ConvFromNewton();

        _pipeBforcelenght.Newton = _swaybraceloadFM.PipeBLoadLenght;
        _pipeBforcelenght.ConvFromNewton();

        _pipeCforcelenght.Newton = _swaybraceloadFM.PipeCLoadLenght;
        _pipeCforcelenght.ConvFromNewton();

        _pipeDforcelenght.Newton = _swaybraceloadFM.PipeDLoadLenght;
        _pipeDforcelenght.ConvFromNewton();

        _pipeEforcelenght.Newton = _swaybraceloadFM.PipeELoadLenght;
        _pipeEforcelenght.ConvFromNewton();

    }

}
