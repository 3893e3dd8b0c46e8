/*
 * Unit-switching front end for the ceiling sprinkler demand computation based on discharge density
 * and remote area. Setters record density, remote area, sprinkler coverage and K-factor in metric
 * or imperial units according to the ImperialUnit flag at that moment. Calculate copies their
 * metric values (litres per square metre per minute, square metres, metric K) into the computation
 * and runs it. It then converts the returned total flow from litres per minute and the sprinkler
 * pressure from bar. The getters return those results in litres per minute and bar, or US gallons
 * per minute and psi, as the flag is when read.
 */
namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class CeilingSystemDensAreaWaterDemandIe
    {
        /// <summary>
        /// Not stored with any value: it chooses the unit when a setter runs and again when a
        /// getter runs, so values set and read under different settings are in different systems.
        /// </summary>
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
        /// An output here, unlike the input of the same name in the sprinkler-pressure wrapper; it
        /// holds the pressure the computation reports.
        /// </summary>
        public double SprinklerPressure
        {
            get
            {
                if (!_imperial)
                {
                    return _sprinklerpressure.Bar;
                }
                else
                {
                    return _sprinklerpressure.PoundForcSqInch;
                }
            }
        }
        public double DischargeDensity
        {
            set
            {
                if (!_imperial)
                {
                    _dischargedensity.LiterpersqMeterMinute = value;
                    _dischargedensity.ConvertFromLiterpersqMeterMinute();
                }
                else
                {
                    _dischargedensity.GalonpersqFootMinute = value;
                    _dischargedensity.ConvertFromGalonpersqFootMinute();
                }
            }
        }
        public double RemoteArea
        {
            set
            {
                if (!_imperial)
                {
                    _remotearea.SqMeter = value;
                    _remotearea.ConvFromSqMeter();
                }
                else
                {
                    _remotearea.SqFoot = value;
                    _remotearea.ConvFromSqFoot();
                }
            }
        }
        public double SprinklerCoverage
        {
            set
            {
                if (!_imperial)
                {
                    _sprinklercoverage.SqMeter = value;
                    _sprinklercoverage.ConvFromSqMeter();
                }
                else
                {
                    _sprinklercoverage.SqFoot = value;
                    _sprinklercoverage.ConvFromSqFoot();
                }
            }
        }
        /// <summary>
        /// The computation receives the metric K, so the imperial branch depends on
        /// ConvertFromImperial filling that value.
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
        /// <summary>
        /// Any input never set is forwarded as whatever its unit object holds by default.
        /// </summary>
        internal GALVADOR.Computation.WaterVolumeReq.CeilingSystemDensAreaWaterDemand _waterreqestimceilingsystemdensareawaterdemandestimation = new Computation.WaterVolumeReq.CeilingSystemDensAreaWaterDemand();
        internal GALVADOR.UnitConv.Flow _totalflow = new UnitConv.Flow();
        internal GALVADOR.UnitConv.Pressure _sprinklerpressure = new GALVADOR.UnitConv.Pressure();
        internal GALVADOR.UnitConv.DischargeDensity _dischargedensity = new GALVADOR.UnitConv.DischargeDensity();
        internal GALVADOR.UnitConv.Area _remotearea = new GALVADOR.UnitConv.Area();
        internal GALVADOR.UnitConv.Area _sprinklercoverage = new GALVADOR.UnitConv.Area();
        internal GALVADOR.UnitConv.Kfactor _sprinklerkfactor = new UnitConv.Kfactor();
        public CeilingSystemDensAreaWaterDemandIe()
        {
            _imperial = false;
        }
        public CeilingSystemDensAreaWaterDemandIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _waterreqestimceilingsystemdensareawaterdemandestimation.Density = _dischargedensity.LiterpersqMeterMinute;
            _waterreqestimceilingsystemdensareawaterdemandestimation.RemoteArea = _remotearea.SqMeter;
            _waterreqestimceilingsystemdensareawaterdemandestimation.SprinklerCoverage = _sprinklercoverage.SqMeter;
            _waterreqestimceilingsystemdensareawaterdemandestimation.SprinklerK = _sprinklerkfactor.Metric;
        }
        /// <summary>
        /// Order is required: results are refreshed only after the computation runs on freshly
        /// copied inputs.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _waterreqestimceilingsystemdensareawaterdemandestimation.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            // The computation's results are taken as litres per minute and bar; each is stored in
            // that unit and converted so the getters can serve either system.
            _totalflow.LiterMinute = _waterreqestimceilingsystemdensareawaterdemandestimation.TotalFlow;
            _totalflow.ConvFromLiterMinute();
            _sprinklerpressure.Bar = _waterreqestimceilingsystemdensareawaterdemandestimation.SprinklerPressure;
            _sprinklerpressure.ConvFromBar();
        }
    }
}
