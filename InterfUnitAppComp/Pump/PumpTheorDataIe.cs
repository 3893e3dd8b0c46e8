/*
 * Wraps the theoretical pump-data computation, converting between user units and SI. Flow and
 * pressure inputs are converted when set: from cubic metres per hour or bar in metric, and from US
 * gallons per minute or psi in imperial. Calculate sends cubic metres per second, pascals and the
 * standard choice to the computation object and runs it. It then converts the churn and overload
 * results, plus the nominal inputs, into the output unit objects. Outputs come in litres per
 * minute or US gallons per minute and bar or psi, by the flag when each getter is read.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpTheorDataIe
    {
        /// <summary>
        /// Both flags are static and shared by every instance, so setting ImperialUnit or
        /// UneCalculation on one affects all the others.
        /// </summary>
        private static bool _imperial;
        private static bool _unecalculation;
        /// <summary>
        /// Null until Calculate first copies the text from the computation object.
        /// </summary>
        private string _calculationstandardtext;

        /// <summary>
        /// Converted using the flag in force when set, so set ImperialUnit first; a later change
        /// does not reconvert this value.
        /// </summary>
        public double InputNominalFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _inputnominalflow.CubMeterHour = value;
                    _inputnominalflow.ConvFromCubMetHour();
                    }
                else
                    {
                    _inputnominalflow.UsGalonMinute = value;
                    _inputnominalflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double InputNominalPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _inputnominalpressure.Bar = value;
                    _inputnominalpressure.ConvFromBar();
                    }
                else
                    {
                    _inputnominalpressure.PoundForcSqInch = value;
                    _inputnominalpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        public bool UneCalculation
            {
            get { return _unecalculation; }
            set { _unecalculation = value; }
            }
        /// <summary>
        /// Metric flow comes out in litres per minute, not in the cubic metres per hour used for
        /// input: entering 60 m³/h gives 1000 L/min after Calculate.
        /// </summary>
        public double NominalFlow
            {
            get
                {
                if (!_imperial)
                    return _nominalflow.LiterMinute;
                return _nominalflow.UsGalonMinute;
                }
            }
        public double NominalPressure
            {
            get
                {
                if (!_imperial)
                    return _nominalpressure.Bar;
                return _nominalpressure.PoundForcSqInch;
                }
            }
        public string CalculationStandardText
            {
            get
                {
                return _calculationstandardtext;
                }
            }
        public double ChurnFlow
            {
            get
                {
                if (!_imperial)
                    return _churnflow.LiterMinute;
                return _churnflow.UsGalonMinute;
                }
            }
        public double ChurnPressure
            {
            get
                {
                if (!_imperial)
                    return _churnpressure.Bar;
                return _churnpressure.PoundForcSqInch;
                }
            }
        public double OverloadFlow
            {
            get
                {
                if (!_imperial)
                    return _overloadflow.LiterMinute;
                return _overloadflow.UsGalonMinute;
                }
            }
        public double OverloadPressure
            {
            get
                {
                if (!_imperial)
                    return _overloadpressure.Bar;
                return _overloadpressure.PoundForcSqInch;
                }
            }
        internal CalcPump.PumpTheorData _pumptheordata = new();
        internal Flow _inputnominalflow = new();
        internal Pressure _inputnominalpressure = new();
        internal Flow _nominalflow = new();
        internal Flow _churnflow = new();
        internal Flow _overloadflow = new();
        internal Pressure _nominalpressure = new();
        internal Pressure _churnpressure = new();
        internal Pressure _overloadpressure = new();
        public PumpTheorDataIe()
            {
            }
        private void TransferInputData()
            {
            // The standard choice is sent on every run, so it takes whatever the shared static
            // flag holds at that moment.
            _pumptheordata.CalculationStandard = _unecalculation;
            _pumptheordata.NominalFlow = _inputnominalflow.CubMeterSecond;
            _pumptheordata.NominalPressure = _inputnominalpressure.Pascal;
            }
        public void Calculate()
            {
            TransferInputData();
            _pumptheordata.Calculate();
            ConvertOutputData();
            }
        /// <summary>
        /// Each result is assigned in SI and then converted, so the getters can switch unit family
        /// without recalculating.
        /// </summary>
        private void ConvertOutputData()
            {
            _calculationstandardtext = _pumptheordata.CalculationStandardText;
            _churnflow.CubMeterSecond = _pumptheordata.ChurnFlow;
            _churnflow.ConvFromCubMetSecond();
            _churnpressure.Pascal = _pumptheordata.ChurnPressure;
            _churnpressure.ConvFromPascal();
            // Nominal outputs echo the converted inputs instead of being read from the computation
            // object, unlike churn and overload.
            _nominalflow.CubMeterSecond = _inputnominalflow.CubMeterSecond;
            _nominalflow.ConvFromCubMetSecond();
            _nominalpressure.Pascal = _inputnominalpressure.Pascal;
            _nominalpressure.ConvFromPascal();
            _overloadflow.CubMeterSecond = _pumptheordata.OverLoadFlow;
            _overloadflow.ConvFromCubMetSecond();
            _overloadpressure.Pascal = _pumptheordata.OverLoadPressure;
            _overloadpressure.ConvFromPascal();
            }
        }
    }
