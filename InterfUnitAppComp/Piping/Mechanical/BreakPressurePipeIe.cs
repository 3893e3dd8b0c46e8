/*
 * Wraps the pipe break-pressure computation so callers can work in metric or imperial units. Each
 * input setter stores its value in the unit chosen by the imperial flag and calls the matching
 * conversion at once. Calculate then hands the SI values (metres, pascals) to the computation
 * object, runs it, and converts the pascal result back so BreakPressure can report it. Set the
 * inputs before Calculate, and give the flag its final value before the setters run, since stored
 * inputs are not reconverted when it changes.
 */
using CalcBreakPressure = GALVADOR.Computation.Piping.Mechanical;
using GALVADOR.UnitConv;


namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical
    {
    public class BreakPressurePipeIe
        {
        private double _safetyfactor;
        private bool _imperial;

        /// <summary>
        /// Read each time a setter or getter runs; switching it after Calculate changes only the
        /// unit BreakPressure reports, not the stored inputs.
        /// </summary>
        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        /// <summary>
        /// Result of the last Calculate, in megapascals when metric and in pounds-force per square
        /// inch when imperial.
        /// </summary>
        public double BreakPressure
            {
            get
                {
                if (!_imperial)
                    return _breakpressure.MegaPascal;
                return _breakpressure.PoundForcSqInch;
                }
            }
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
        public double SafetyFactor
            {
            set
                {
                _safetyfactor = value;
                }
            }
        /// <summary>
        /// Unlike the output, the metric yield limit is taken in pascals, not megapascals.
        /// </summary>
        public double YieldLimit
            {
            set
                {
                if (!_imperial)
                    {
                    _yieldlimit.Pascal = value;
                    _yieldlimit.ConvFromPascal();
                    }
                else
                    {
                    _yieldlimit.PoundForcSqInch = value;
                    _yieldlimit.ConvFromPoundForcSqInch();
                    }
                }
            }
        internal Lenght _externaldiameter = new();
        internal Lenght _thickness = new();
        internal Pressure _yieldlimit = new();
        internal Pressure _breakpressure = new();
        internal CalcBreakPressure.BreakPressurePipe _breakpressurepipe = new();
        public BreakPressurePipeIe()
            {
            _imperial = false;
            }
        public BreakPressurePipeIe(bool ImperialUnit)
            {
            _imperial = ImperialUnit;
            }
        private void TransferInputData()
            {
            // Dimensions go over in metres and the yield limit in pascals, so the conversion calls
            // in the setters must already have filled these values.
            _breakpressurepipe.ExternalDiam = _externaldiameter.Meter;
            _breakpressurepipe.Thickness = _thickness.Meter;
            _breakpressurepipe.SafetyFactor = _safetyfactor;
            _breakpressurepipe.YieldLimit = _yieldlimit.Pascal;
            }
        public void Calculate()
            {
            TransferInputData();
            _breakpressurepipe.Calculate();
            ConvertOutputData();
            }
        private void ConvertOutputData()
            {
            _breakpressure.Pascal = _breakpressurepipe.BreakPressure;
            _breakpressure.ConvFromPascal();
            }
        }
    }
