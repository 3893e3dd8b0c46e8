/*
 * Holds remote-area and sprinkler inputs as unit objects, letting callers read and write them in
 * imperial or metric units chosen by one flag, and runs the remote-area calculation on them. Each
 * unit-aware setter stores the value in the unit picked by _imperial and calls the matching
 * ConvFrom method. Each getter reads back the field of the currently flagged unit.
 * RemoteAreaSpkPressureIe adds the calculation: every Calculate method copies the metric inputs
 * into a CalcRemoteArea.RemoteAreaSpkPressure instance, sets its coverage-limit switch, runs one
 * method of it, and copies the metric results back, where they can be read in either unit system.
 */
using Unit = GALVADOR.UnitConv;
using CalcRemoteArea = GALVADOR.Computation.Piping.Hydraulic;

namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    /// <summary>
    /// Base class holding the shared input state. Set the flag before any value: a setter honours
    /// only the flag in force when it runs, and flipping the flag later makes the getters return
    /// the other unit of the stored object.
    /// </summary>
    public class RemoteAreaIe
    {
        /// <summary>
        /// Each quantity lives in one unit object, so the same stored value can be read in feet,
        /// metres, bar and so on. The derived class reads only the metric side of these fields.
        /// </summary>
        internal Unit.Area _remareasurface = new();
        internal Unit.Area _remareamaxsurface = new();
        internal Unit.Kfactor _remareaskfactor = new();
        internal Unit.Flow _remareaspkflow = new();
        internal Unit.Pressure _remareaspkpressure = new();
        internal Unit.DischargeDensity _remareadensity = new();
        internal Unit.Lenght _distspk = new();
        internal Unit.Lenght _distbchline = new();
        internal Unit.Lenght _remarealenght = new();
        internal Unit.Area _remareaspkcoverage = new();
        internal Unit.Area _maxstandardarspkcoverage = new();
        /// <summary>
        /// Plain counts and the coefficient, passed to the calculation unchanged in both unit
        /// systems.
        /// </summary>
        internal double _remareanumspk, _remareacoef, _numspkbchlinea, _numspkbchlineb;
        internal bool _imperial, _esfrspkcalculation;
        internal const string _densareadimen = "DensAreaDimen", _numspkpress = "NumSpkPress";
        public bool ImperialUnit
        { set => _imperial = value; get => _imperial; }
        public bool ESFRSpkCalculation
        { set => _esfrspkcalculation = value; get => _esfrspkcalculation; }
        public double RemAreaCoef
        { set => _remareacoef = value; get => _remareacoef; }
        public double RemAreaNumSpk
        { set => _remareanumspk = value; get => _remareanumspk; }
        public double NumSpkBchlineA
        { set => _numspkbchlinea = value; get => _numspkbchlinea; }
        public double NumSpkBchlineB
        { set => _numspkbchlineb = value; get => _numspkbchlineb; }
        /// <summary>
        /// Whatever is set here is not sent to the calculation. Each Calculate call in the derived
        /// class replaces it with the computed surface, and does the same for the density below.
        /// </summary>
        public double RemAreaSurface
        {
            set 
            { 
                if(_imperial) 
                {
                    _remareasurface.SqFoot = value;
                    _remareasurface.ConvFromSqFoot(); 
                }
                else
                { 
                    _remareasurface.SqMeter = value; 
                    _remareasurface.ConvFromSqMeter(); 
                }
            }
            get => _imperial ? _remareasurface.SqFoot : _remareasurface.SqMeter;
        }
        public double RemAreaDensity
        {
            set
            {
                if (_imperial) 
                {
                    _remareadensity.GalonpersqFootMinute = value;
                    _remareadensity.ConvertFromGalonpersqFootMinute(); 
                }
                else
                {
                    _remareadensity.LiterpersqMeterMinute = value;
                    _remareadensity.ConvertFromLiterpersqMeterMinute();
                }
            }
            get => _imperial ? _remareadensity.GalonpersqFootMinute : _remareadensity.LiterpersqMeterMinute;
        }
        public double DistSpk
        {
            set 
            { 
                if (_imperial) 
                {
                    _distspk.Foot = value;
                    _distspk.ConvFromFoot(); 
                }
                else 
                {
                    _distspk.Meter = value;
                    _distspk.ConvFromMeter(); 
                }
            }
            get => _imperial ? _distspk.Foot : _distspk.Meter;
        }
        public double DistBchline
        {
            set 
            { 
                if (_imperial) 
                {
                    _distbchline.Foot = value;
                    _distbchline.ConvFromFoot(); 
                }
                else 
                {
                    _distbchline.Meter = value;
                    _distbchline.ConvFromMeter(); 
                }
            }
            get => _imperial ? _distbchline.Foot : _distbchline.Meter;
        }
        /// <summary>
        /// The K-factor uses Imperial and Metric members rather than named units. The calculation
        /// receives the Metric value.
        /// </summary>
        public double SpkFactorK
        {
            set 
            {
                if (_imperial) 
                {
                    _remareaskfactor.Imperial = value; 
                    _remareaskfactor.ConvertFromImperial();
                }
                else
                {
                    _remareaskfactor.Metric = value;
                    _remareaskfactor.ConvertFromMetric();
                }
            }
            get => _imperial ? _remareaskfactor.Imperial : _remareaskfactor.Metric;
        }
        public double SpkFlow
        {
            set
            {
                if (_imperial) 
                {
                    _remareaspkflow.UsGalonMinute = value;
                    _remareaspkflow.ConvFromUsGalonMinute(); 
                }
                else
                {
                    _remareaspkflow.LiterMinute = value;
                    _remareaspkflow.ConvFromLiterMinute(); 
                }
            }
            get => _imperial ? _remareaspkflow.UsGalonMinute : _remareaspkflow.LiterMinute;
        }
        public double SpkPressure
        {
            set
            {
                if (_imperial) 
                {
                    _remareaspkpressure.PoundForcSqInch = value;
                    _remareaspkpressure.ConvFromPoundForcSqInch(); 
                }
                else
                {
                    _remareaspkpressure.Bar = value;
                    _remareaspkpressure.ConvFromBar();
                }
            }
            get => _imperial ? _remareaspkpressure.PoundForcSqInch : _remareaspkpressure.Bar;
        }
        public double SpkCoverage
        {
            set
            {
                if (_imperial ) 
                {
                    _remareaspkcoverage.SqFoot = value;
                    _remareaspkcoverage.ConvFromSqFoot(); 
                }
                else
                {
                    _remareaspkcoverage.SqMeter = value; 
                    _remareaspkcoverage.ConvFromSqMeter();
                }
            }
            get => _imperial ? _remareaspkcoverage.SqFoot : _remareaspkcoverage.SqMeter;
        }
        /// <summary>
        /// Write-only input whose SqMeter side is forwarded in every calculation variant. Only the
        /// NFPA and FM methods switch on the limit it feeds.
        /// </summary>
        public double MaxStandardSpkCoverage
        {
            set
            {
                if (_imperial)
                {
                    _maxstandardarspkcoverage.SqFoot = value;
                    _maxstandardarspkcoverage.ConvFromSqFoot();
                }
                else
                {
                    _maxstandardarspkcoverage.SqMeter = value;
                    _maxstandardarspkcoverage.ConvFromSqMeter();
                }
            }
        }
        /// <summary>
        /// Read-only result, filled by TransferOutputData. Until a Calculate method has run, it
        /// holds whatever the new Unit.Lenght object starts with.
        /// </summary>
        public double RemAreaLenght
        { get => _imperial ? _remarealenght.Foot : _remarealenght.Meter; }

        public RemoteAreaIe() => _imperial = false;
        /// <summary>
        /// Lets the unit system be fixed at construction, before any value is set. The
        /// parameterless form chooses metric.
        /// </summary>
        public RemoteAreaIe(bool ImperialUnit) => _imperial = ImperialUnit;
    }
    public class RemoteAreaSpkPressureIe: RemoteAreaIe
    {
        /// <summary>
        /// One calculation object per instance, reused across calls. The three count properties
        /// below read it directly, with no unit conversion.
        /// </summary>
        internal CalcRemoteArea.RemoteAreaSpkPressure _remoteareacalcspkpress = new();
        public double RemAreaNumSpkBchlin
        { get => _remoteareacalcspkpress.RemAreaNumSpkBchlin; }
        public double RemAreaNumBchlin
        { get => _remoteareacalcspkpress.RemAreaNumBchlin; }
        public double RemAreaNumSpkAdjBchlin
        { get => _remoteareacalcspkpress.RemAreaNumSpkAdjBchlin; }
        /// <summary>
        /// Copies every input in metric form (metres, square metres, metric K-factor, bar) plus the
        /// unitless counts. ImperialUnit never reaches the calculation object, so all imperial
        /// handling happens in this class.
        /// </summary>
        private void TransferInputData ()
        {
            _remoteareacalcspkpress.ESFRSpkCalculation = _esfrspkcalculation;
            _remoteareacalcspkpress.DistBchline = _distbchline.Meter;
            _remoteareacalcspkpress.DistSpk = _distspk.Meter;
            _remoteareacalcspkpress.MaxStandardrSpkCoverage = _maxstandardarspkcoverage.SqMeter;
            _remoteareacalcspkpress.SpkFactorK = _remareaskfactor.Metric;
            _remoteareacalcspkpress.RemAreaCoef = _remareacoef;
            _remoteareacalcspkpress.RemAreaNumSpk = _remareanumspk;
            _remoteareacalcspkpress.SpkPressure = _remareaspkpressure.Bar;
            _remoteareacalcspkpress.NumSpkBchlineA = _numspkbchlinea;
            _remoteareacalcspkpress.NumSpkBchlineB = _numspkbchlineb;
        }
        /// <summary>
        /// Each Calculate method follows the same order: inputs, then the coverage switch, then the
        /// run, then the results. Skipping TransferInputData would run the calculation on stale or
        /// default inputs.
        /// </summary>
        public void CalculateNumSpkPressureDimenUNE()
        {
            TransferInputData();
            // The UNE and UneTree variants clear MaxStandSpkCoverageCalculation, while the NFPA
            // and FM variants set it.
            _remoteareacalcspkpress.MaxStandSpkCoverageCalculation = false;
            _remoteareacalcspkpress.CalculateNumSpkPressureDimenUNE();
            TransferOutputData();
        }
        public void CalculateNumSpkPressureDimensionUneTree()
        {
            TransferInputData();
            _remoteareacalcspkpress.MaxStandSpkCoverageCalculation = false;
            _remoteareacalcspkpress.CalculateNumSpkPressureDimenUneTree();
            TransferOutputData();
        }
        public void CalculateNumSpkPressureDimenNFPA()
        {
            TransferInputData();
            _remoteareacalcspkpress.MaxStandSpkCoverageCalculation = true;
            _remoteareacalcspkpress.CalculateNumSpkPressureDimenNFPA();
            TransferOutputData();
        }
        public void CalculateNumSpkPressureDimenFM()
        {
            TransferInputData();
            _remoteareacalcspkpress.MaxStandSpkCoverageCalculation = true;
            _remoteareacalcspkpress.CalculateNumSpkPressureDimenFM();
            TransferOutputData();
        }
        /// <summary>
        /// Writes each metric result into its unit object and converts it, so the imperial getters
        /// on the base class also see it. These results overwrite any surface or density the caller
        /// had set.
        /// </summary>
        private void TransferOutputData ()
        {
            _remareaspkcoverage.SqMeter = _remoteareacalcspkpress.SpkCoverage;
            _remareaspkcoverage.ConvFromSqMeter();
            _remareaspkflow.LiterMinute = _remoteareacalcspkpress.SpkFlow;
            _remareaspkflow.ConvFromLiterMinute();
            _remarealenght.Meter = _remoteareacalcspkpress.RemAreaLenght;
            _remarealenght.ConvFromMeter();
            _remareasurface.SqMeter = _remoteareacalcspkpress.RemAreaSurface;
            _remareasurface.ConvFromSqMeter();
            _remareadensity.LiterpersqMeterMinute = _remoteareacalcspkpress.RemAreaDensity;
            _remareadensity.ConvertFromLiterpersqMeterMinute();
        }
    }
}
