/*
 * Wraps a CalcSprinkler.Sprinkler so that the four spacing lengths can be given in feet or metres
 * while the calculation always receives metres, and the resulting coverage can be read back in
 * square feet or square metres. The area methods push the lengths in, run one calculation and
 * convert the coverage back. The K-factor, flow and pressure members pass straight through to the
 * wrapped object.
 */
using Unit = GALVADOR.UnitConv;
using CalcSprinkler = GALVADOR.Computation.Piping.Hydraulic;

namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class SprinklerIe
    {
        /// <summary>
        /// Single calculation object per instance. Kfactor, Flow and Pressure are stored only here,
        /// not in local unit objects.
        /// </summary>
        internal CalcSprinkler.Sprinkler _sprinklerdata = new ();
        internal Unit.Lenght _lenghtA = new ();
        internal Unit.Lenght _lenghtB = new ();
        internal Unit.Lenght _lenghtC = new ();
        internal Unit.Lenght _lenghtD = new();
        internal Unit.Area _sprinklercoverage = new ();
        internal bool _imperial;
        public bool ImperialUnit
        {
            set => _imperial = value;
            get => _imperial;
        }
        /// <summary>
        /// No unit conversion here: unlike the lengths, the value goes to the calculation as given,
        /// whatever ImperialUnit says.
        /// </summary>
        public double Kfactor
        {
            set => _sprinklerdata.Kfactor = value;
            get => _sprinklerdata.Kfactor;
        }
        public double Flow
        {
            set => _sprinklerdata.Flow = value;
            get => _sprinklerdata.Flow;
        }
        public double Pressure
        {
            set => _sprinklerdata.Pressure = value;
            get => _sprinklerdata.Pressure;
        }
        /// <summary>
        /// Write-only. The length is kept in the unit set by the flag at the time of the call, and
        /// it reaches the calculation only when an area method calls TransferInputData.
        /// </summary>
        public double LenghtA
        {
            set
            {
                if (_imperial)
                {
                    _lenghtA.Foot = value;
                    _lenghtA.ConvFromFoot();
                }
                else
                {
                    _lenghtA.Meter = value;
                    _lenghtA.ConvFromMeter();
                }
            }
        }
        public double LenghtB
        {
            set
            {
                if (_imperial)
                {
                    _lenghtB.Foot = value;
                    _lenghtB.ConvFromFoot();
                }
                else
                {
                    _lenghtB.Meter = value;
                    _lenghtB.ConvFromMeter();
                }
            }
        }
        public double LenghtC
        {
            set
            {
                if (_imperial)
                {
                    _lenghtC.Foot = value;
                    _lenghtC.ConvFromFoot();
                }
                else
                {
                    _lenghtC.Meter = value;
                    _lenghtC.ConvFromMeter();
                }
            }
        }
        public double LenghtD
        {
            set
            {
                if (_imperial)
                {
                    _lenghtD.Foot = value;
                    _lenghtD.ConvFromFoot();
                }
                else
                {
                    _lenghtD.Meter = value;
                    _lenghtD.ConvFromMeter();
                }
            }
        }

        /// <summary>
        /// Refreshed only by ConvertOutputData, so it changes after one of the area calculations,
        /// not after CalculateKFactor, CalculateFlow or CalculatePressure.
        /// </summary>
        public double Coverage
        {
            get => _imperial ? _sprinklercoverage.SqFoot : 
                _sprinklercoverage.SqMeter;
        }
        
        public SprinklerIe() => _imperial = false;
        /// <summary>
        /// These three run directly on the wrapped object without transferring lengths or
        /// converting coverage.
        /// </summary>
        public void CalculateKFactor() => _sprinklerdata.CalculateKFactor();
        public void CalculateFlow() => _sprinklerdata.CalculateFlow();
        public void CalculatePressure() => _sprinklerdata.CalculatePressure();
        /// <summary>
        /// Reads only the Meter side of each length, so feet entries reach the calculation through
        /// the ConvFromFoot call made in their setters.
        /// </summary>
        private void TransferInputData()
        {
            _sprinklerdata.LenghtA = _lenghtA.Meter;
            _sprinklerdata.LenghtB = _lenghtB.Meter;
            _sprinklerdata.LenghtC = _lenghtC.Meter;
            _sprinklerdata.LenghtD = _lenghtD.Meter;
        }
        private void ConvertOutputData ()
        {
            _sprinklercoverage.SqMeter = _sprinklerdata.Coverage;
            _sprinklercoverage.ConvFromSqMeter();
        }
        /// <summary>
        /// Each area variant repeats the same three steps in order and differs only in which
        /// calculation method of the wrapped object runs.
        /// </summary>
        public void CalculateSprinklerSpkArea()
        {
            TransferInputData ();
            _sprinklerdata.CalculateSprinklerSpkArea();
            ConvertOutputData();
        }
        public void CalculateSprinklerWallArea()
        {
            TransferInputData();
            _sprinklerdata.CalculateSprinklerWallArea();
            ConvertOutputData();
        }
        public void CalculateSprinklerCornerArea()
        {
            TransferInputData();
            _sprinklerdata.CalculateSprinklerCornerArea();
            ConvertOutputData();
        }
        public void CalculateSprinklerCorridorArea()
        {
            TransferInputData();
            _sprinklerdata.CalculateSprinklerCorridorArea();
            ConvertOutputData();
        }
        public void CalculateSprinklerEndCorridorArea()
        {
            TransferInputData();
            _sprinklerdata.CalculateSprinklerEndCorridorArea();
            ConvertOutputData();
        }
    }
}
