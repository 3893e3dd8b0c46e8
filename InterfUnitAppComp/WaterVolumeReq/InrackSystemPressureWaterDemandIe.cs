/*
 * Unit-switching wrapper for the in-rack sprinkler demand computed from sprinkler count, K-factor
 * and sprinkler pressure. Pressure (bar or psi) and K-factor (metric or imperial) are stored
 * according to the ImperialUnit flag at set time. Calculate forwards the metric K, the pressure in
 * bar and the count, and runs the computation. It then converts the total flow from litres per
 * minute for the Flow getter.
 */
using GALVADOR.Computation.WaterVolumeReq;
namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class InrackSystemPressureWaterDemandIe
    {
        /// <summary>
        /// Defaults to zero, which is what the computation receives if SprinklerNumber is never
        /// set.
        /// </summary>
        internal int _sprinklernumber = 0;
        internal bool _imperial = false;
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
        /// <summary>
        /// The metric K is what the computation reads, whichever branch stored the value.
        /// </summary>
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
        internal GALVADOR.Computation.WaterVolumeReq.InrackSystemPressureWaterDemand _inracksystempressurewaterdemand = new InrackSystemPressureWaterDemand();
        internal GALVADOR.UnitConv.Flow _totalflow = new UnitConv.Flow();
        internal GALVADOR.UnitConv.Kfactor _sprinklerkfactor = new UnitConv.Kfactor();
        internal GALVADOR.UnitConv.Pressure _sprinklerpressure = new UnitConv.Pressure();
        public InrackSystemPressureWaterDemandIe()
        {
            _imperial = false;
        }
        public InrackSystemPressureWaterDemandIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _inracksystempressurewaterdemand.SprinklerK = _sprinklerkfactor.Metric;
            _inracksystempressurewaterdemand.SprinklerPressure = _sprinklerpressure.Bar;
            _inracksystempressurewaterdemand.SprinklerNumber = _sprinklernumber;
        }
        /// <summary>
        /// Inputs are copied only here, so setters have no effect on the computation until this is
        /// called; Flow then reads the converted result.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _inracksystempressurewaterdemand.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            // The result is taken as litres per minute and converted so Flow can return either
            // litres or US gallons per minute.
            _totalflow.LiterMinute = _inracksystempressurewaterdemand.TotalFlow;
            _totalflow.ConvFromLiterMinute();
        }

    }
}
