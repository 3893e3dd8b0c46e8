using Constant = GALVADOR.Common.Constant;

namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

/// <summary>
/// Load calculation under joint mechanical pipe
/// </summary>
public class LoadMechanicalPipeIe
{
    /// <summary>
    /// ImperialUnit is property that is used for convert from metric to imperial unit
    /// true=Imperial;false=Metric
    /// </summary>
    private bool _imperial;
    /// <summary>
    /// Setters convert when a value is assigned, so choose the unit system before entering any
    /// dimensions.
    /// </summary>
    public bool ImperialUnit
    { get { return _imperial; } set { _imperial = value; } }

    internal UnitConv.Lenght _externaldiameter = new();
    internal UnitConv.Lenght _thickness = new();
    internal UnitConv.Lenght _lenght = new();
    /// <summary>
    /// The safety factor has no unit, so it is stored as a plain number and needs no conversion.
    /// </summary>
    internal double _safetyfactor;

    /// <summary>
    /// Totals and per-length loads are kept apart; per-length values need extra scaling in imperial
    /// mode.
    /// </summary>
    internal UnitConv.Force _load = new();
    internal UnitConv.Force _loadlenght = new();

    internal UnitConv.Force _steelload = new();
    internal UnitConv.Force _steelloadlenght = new();

    internal UnitConv.Force _waterload = new();
    internal UnitConv.Force _steelwaterload = new();
    internal UnitConv.Force _steelwaterloadlenght = new();

    /// <summary>
    /// The NFPA and FM results are both refreshed by either calculation, so the one not just
    /// computed reflects whatever the computation object holds for it.
    /// </summary>
    internal UnitConv.Force _loadNFPA = new();
    internal UnitConv.Force _loadFM = new();
    internal UnitConv.Force _addedloadNfpa = new();
    internal UnitConv.Force _addedloadFM = new();
    /// <summary>
    /// Passed to the computation only in CalculateLoadFM; the NFPA path never reads it.
    /// </summary>
    private bool _addloadFM;

    internal Computation.Piping.Mechanical.LoadMechanicalPipe _loadmechanicalpipe = new();

    /// <summary>
    /// External diameter, according of imperialunit
    /// </summary>
    public double ExternalDiameter
    {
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
    /// Safety factor
    /// </summary>
    public double SafetyFactor
    { set { _safetyfactor = value; } }

    /// <summary>
    /// Water load, according of imperialunit
    /// </summary>
    public double WaterLoad
    {
        get
        {
            if (!_imperial)
            { return _waterload.KiloNewton; }
            else
            { return _waterload.PoundForce; }
        }
    }

    /// <summary>
    /// Steel water load lenght, according of imperialunit
    /// </summary>
    public double SteelWaterLoadLenght
    {
        // In imperial mode the pound-force value is divided by the metre-to-foot constant, turning
        // a per-metre load into a per-foot load; metric returns kN per metre.
        get
        {
            if (!_imperial)
            { return _steelwaterloadlenght.KiloNewton; }
            else
            { return _steelwaterloadlenght.PoundForce / Constant.MetertoFeet.ConstLenghtMeterFoot; }
        }
    }

    /// <summary>
    /// Steel load, according of imperialunit
    /// </summary>
    public double SteelLoad
    {
        get
        {
            if (!_imperial)
            { return _steelload.KiloNewton; }
            else
            { return _steelload.PoundForce; }
        }
    }

    /// <summary>
    /// Steel load lenght, according of imperialunit
    /// </summary>
    public double SteelLoadLenght
    {
        get
        {
            if (!_imperial)
            { return _steelloadlenght.KiloNewton; }
            else
            { return _steelloadlenght.PoundForce / Constant.MetertoFeet.ConstLenghtMeterFoot; }
        }
    }

    /// <summary>
    /// Load, according of imperialunit
    /// </summary>
    public double Load
    {
        // Total load in kilonewtons or pound-force, with no length scaling, unlike LoadLenght.
        get
        {
            if (!_imperial)
            { return _load.KiloNewton; }
            else
            { return _load.PoundForce; }
        }
    }

    /// <summary>
    /// Load lenght, according to imperialunit
    /// </summary>
    public double LoadLenght
    {
        // Per-length load: kN per metre in metric, and in imperial pound-force scaled by the
        // metre-to-foot constant to give a per-foot value.
        get
        {
            if (!_imperial)
            { return _loadlenght.KiloNewton; }
            else
            { return _loadlenght.PoundForce / Constant.MetertoFeet.ConstLenghtMeterFoot; }
        }
    }

    /// <summary>
    /// Added load NFPA, according of imperialunit
    /// </summary>
    public double AddedLoadNfpa
    {
        get
        {
            // Unlike the other outputs, this value is read straight from the computation on every
            // get, so it reflects the latest computation state and not a snapshot taken in
            // ConvertOutputData.
            _addedloadNfpa.Newton = _loadmechanicalpipe.AddedLoadNFPA;
            _addedloadNfpa.ConvFromNewton();

            if (!_imperial)
            { return _addedloadNfpa.KiloNewton; }
            else
            { return _addedloadNfpa.PoundForce; }
        }
    }

    /// <summary>
    /// Added load FM, according of imperialunit
    /// </summary>
    public double AddedLoadFM
    {
        get
        {
            // Read live from the computation on each get, the same way as AddedLoadNfpa.
            _addedloadFM.Newton = _loadmechanicalpipe.AddedLoadFM;
            _addedloadFM.ConvFromNewton();

            if (!_imperial)
            { return _addedloadFM.KiloNewton; }
            else
            { return _addedloadFM.PoundForce; }
        }
    }

    /// <summary>
    /// Add load FM
    /// </summary>
    public bool AddLoadFM
    { set { _addloadFM = value; } }

    /// <summary>
    /// Load for NFPA method, according of imperialunit
    /// </summary>
    public double LoadNfpa
    {
        get
        {
            if (!_imperial)
            { return _loadNFPA.KiloNewton; }
            else
            { return _loadNFPA.PoundForce; }
        }
    }

    /// <summary>
    /// Load for FM method, according of imperialunit
    /// </summary>
    public double LoadFM
    {
        get
        {
            if (!_imperial)
            { return _loadFM.KiloNewton; }
            else
            { return _loadFM.PoundForce; }
        }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public LoadMechanicalPipeIe()
    {
        _imperial = false;
    }

    /// <summary>
    /// Constructor according to imperialunit
    /// </summary>
    /// <param name="ImperialUnit"></param>
    public LoadMechanicalPipeIe(bool ImperialUnit)
    {
        _imperial = ImperialUnit;
    }

    /// <summary>
    /// Transfer input data
    /// </summary>
    private void TransferInputData()
    {
        // Sent in metres together with the dimensionless safety factor; runs before every
        // calculation, so inputs set after an earlier run take effect.
        _loadmechanicalpipe.ExternalDiam = _externaldiameter.Meter;
        _loadmechanicalpipe.Thickness = _thickness.Meter;
        _loadmechanicalpipe.Lenght = _lenght.Meter;
        _loadmechanicalpipe.SafetyFactor = _safetyfactor;
    }

    /// <summary>
    /// Calculate the load for NFPA method
    /// </summary>
    public void CalculateLoadNFPA()
    {
        TransferInputData();
        // The per-length load is computed first because the NFPA load is built on it.
        _loadmechanicalpipe.CalculatePipeLoadLenght();
        _loadmechanicalpipe.CalculatePipeLoadNFPA();
        ConvertOutputData();
    }

    /// <summary>
    /// Calculate the load for FM method
    /// </summary>
    public void CalculateLoadFM()
    {
        TransferInputData();
        // The flag must reach the computation before CalculatePipeLoadFM runs, so that the run
        // honours it.
        _loadmechanicalpipe.AddLoadFM = _addloadFM;
        _loadmechanicalpipe.CalculatePipeLoadLenght();
        _loadmechanicalpipe.CalculatePipeLoadFM();
        ConvertOutputData();
    }

    /// <summary>
    /// Convert output data
    /// </summary>
    private void ConvertOutputData()
    {
        // Computation values are in newtons; conversion produces kN and lbf, with per-length
        // values treated as N per metre.
        _steelloadlenght.Newton = _loadmechanicalpipe.SteelLoadLenght;
        _steelloadlenght.ConvFromNewton();

        _steelwaterloadlenght.Newton = _loadmechanicalpipe.SteelWaterLoadLenght;
        _steelwaterloadlenght.ConvFromNewton();

        _steelload.Newton = _loadmechanicalpipe.SteelLoad;
        _steelload.ConvFromNewton();

        // The per-length steel-and-water value, read by LoadLenght.
        _loadlenght.Newton = _loadmechanicalpipe.SteelWaterLoadLenght;
        _loadlenght.ConvFromNewton();

        _waterload.Newton = _loadmechanicalpipe.WaterLoad;
        _waterload.ConvFromNewton();


        _load.Newton = _loadmechanicalpipe.Load;
        _load.ConvFromNewton();

        _loadNFPA.Newton = _loadmechanicalpipe.LoadNFPA;
        _loadNFPA.ConvFromNewton();

        _loadFM.Newton = _loadmechanicalpipe.LoadFM;
        _loadFM.ConvFromNewton();

    }

}
