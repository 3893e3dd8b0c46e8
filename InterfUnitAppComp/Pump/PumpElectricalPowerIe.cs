/*
 * Adapts the pump electrical-power computation for metric or imperial use. Voltage, Intensity,
 * CosPhi, Efficiency and the two warning flags pass straight through to the computation object
 * without unit conversion. Only Power is converted: it is entered and reported in kilowatts or
 * horsepower, while the computation object holds it in watts. Each Calculate method runs the
 * matching solve on the shared computation object, so set the values it needs first.
 */
using GALVADOR.Computation.Pump;
using GALVADOR.UnitConv;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpElectricalPowerIe
    {
        private bool _imperial;

        /// <summary>
        /// Affects only Power; switching it after Power is set does not reconvert the stored value.
        /// </summary>
        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        public double Voltage
            {
            get
                {
                return _pumpelectricpower.Voltage;
                }
            set
                {
                _pumpelectricpower.Voltage = value;
                }
            }
        public double Intensity
            {
            get
                {
                return _pumpelectricpower.Intensity;
                }
            set
                {
                _pumpelectricpower.Intensity = value;
                }
            }
        public double CosPhi
            {
            get
                {
                return _pumpelectricpower.CosPhi;
                }
            set
                {
                _pumpelectricpower.CosPhi = value;
                }
            }
        public double Efficiency
            {
            get
                {
                return _pumpelectricpower.Efficiency;
                }
            set
                {
                _pumpelectricpower.Efficiency = value;
                }
            }
        public bool CosphiWarning
            {
            get
                {
                return _pumpelectricpower.CosphiWarning;
                }
            }
        public bool EfficiencyWarning
            {
            get
                {
                return _pumpelectricpower.EfficiencyWarning;
                }
            }
        /// <summary>
        /// The getter reads the converted copy, which only the setter and CalculatePower refresh;
        /// the other Calculate methods leave it unchanged.
        /// </summary>
        public double Power
            {
            get
                {
                if (!_imperial)
                    return _electricalpower.Kilowatt;
                return _electricalpower.Horsepower;
                }
            set
                {
                // The watt value reaches the computation object on every set, not only when a
                // calculation runs.
                if (!_imperial)
                    {
                    _electricalpower.Kilowatt = value;
                    _electricalpower.ConvFromKilowatt();
                    _pumpelectricpower.Power = _electricalpower.Watt;
                    }
                else
                    {
                    _electricalpower.Horsepower = value;
                    _electricalpower.ConvFromHorsepower();
                    _pumpelectricpower.Power = _electricalpower.Watt;
                    }
                }
            }
        internal Power _electricalpower = new();
        internal PumpElectricalPower _pumpelectricpower = new();
        public PumpElectricalPowerIe()
            {
            _imperial = false;
            }
        public PumpElectricalPowerIe(bool ImperialUnit)
            {
            _imperial = ImperialUnit;
            }
        /// <summary>
        /// After solving, the result in watts is copied back and converted, so Power then returns
        /// it in kilowatts or horsepower according to the current flag.
        /// </summary>
        public void CalculatePower()
            {
            _pumpelectricpower.CalculatePower();
            _electricalpower.Watt = _pumpelectricpower.Power;
            _electricalpower.ConvFromWatt();
            }
        /// <summary>
        /// The result is read back through Voltage, which does no unit conversion.
        /// </summary>
        public void CalculateVoltage()
            {
            _pumpelectricpower.CalculateVoltage();
            }
        public void CalculateIntensity()
            {
            _pumpelectricpower.CalculateIntensity();
            }
        public void CalculateCosPhi()
            {
            _pumpelectricpower.CalculateCosPhi();
            }
        public void CalculateEfficiency()
            {
            _pumpelectricpower.CalculateEfficiency();
            }
        }
    }
