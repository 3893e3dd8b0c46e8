/*
 * Unit-switching wrapper for the ceiling sprinkler demand computed from sprinkler count, pressure
 * and K-factor. Pressure and K-factor are stored in metric or imperial form according to the
 * ImperialUnit flag when set. Calculate forwards the count, the pressure in bar and the metric K,
 * and runs the computation. It stores the total flow in litres per minute, so Flow can return
 * litres or US gallons per minute.
 */
using GALVADOR.Computation.WaterVolumeReq;

namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class CeilingSystemSprinkPressWaterDemandIe
    {
        /// <summary>
        /// Count of sprinklers, unitless; zero until SprinklerNumber is set, and forwarded as is.
        /// </summary>
        internal int _sprinklernumber;
        internal bool _imperial;
        public bool ImperialUnit { get { return _imperial; } set { _imperial = value; } }
        public double Flow
        {
            get
            {
                if (!_imperial)
                {
                    return _totalflow.LiterMinute;
                }
                else
                {
                    return _totalflow.UsGalonMinute;
                }
            }
        }
        /// <summary>
        /// Input only: bar in metric, psi in imperial, while the computation receives only the Bar
        /// value.
        /// </summary>
        public double SprinklerPressure
        {
            set
            {
                if (!_imperial)
                {
                    _sprinklerpressure.Bar = value;
                    _sprinklerpressure.ConvFromBar();
                }
                else
                {
                    _sprinklerpressure.PoundForcSqInch = value;
                    _sprinklerpressure.ConvFromPoundForcSqInch();
                }
            }
        }
        public double SprinklerKFactor
        {
            set
            {
                if (!_imperial)
                {
                    _sprinklerkfactor.Metric = value;
                    _sprinklerkfactor.ConvertFromMetric();
                }
                else
                {
                    _sprinklerkfactor.Imperial = value;
                    _sprinklerkfactor.ConvertFromImperial();
                }
            }
        }
        public int SprinklerNumber { set { _sprinklernumber = value; } }
        internal GALVADOR.Computation.WaterVolumeReq.CeilingSystemSprinkPressWaterDemand _ceilingsystemsprinkpresswaterdemand = new Computation.WaterVolumeReq.CeilingSystemSprinkPressWaterDemand();
        internal GALVADOR.UnitConv.Flow _totalflow = new UnitConv.Flow();
        internal GALVADOR.UnitConv.Pressure _sprinklerpressure = new UnitConv.Pressure();
        internal GALVADOR.UnitConv.Kfactor _sprinklerkfactor = new UnitConv.Kfactor();
        public CeilingSystemSprinkPressWaterDemandIe()
        {
            _imperial = false;
        }
        public CeilingSystemSprinkPressWaterDemandIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _ceilingsystemsprinkpresswaterdemand.SprinklerNumber = _sprinklernumber;
            _ceilingsystemsprinkpresswaterdemand.SprinklerPressure = _sprinklerpressure.Bar;
            _ceilingsystemsprinkpresswaterdemand.SprinklerK = _sprinklerkfactor.Metric;
        }
        /// <summary>
        /// Inputs are copied on every call, so changes made through the setters take effect only at
        /// the next Calculate, and Flow stays stale until then.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _ceilingsystemsprinkpresswaterdemand.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            // TotalFlow is read as litres per minute regardless of the unit mode.
            _totalflow.LiterMinute = _ceilingsystemsprinkpresswaterdemand.TotalFlow;
            _totalflow.ConvFromLiterMinute();
        }
    }
}
