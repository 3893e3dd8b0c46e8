/*
 * Wraps the pump NPSH computation so callers can work in metric or imperial units. Setters store
 * each input in the unit chosen by the ImperialUnit flag and convert it. Calculate then copies the
 * metric values (bar and metres) into the computation object, runs it, and converts its metre and
 * MCA results back into unit objects. The getters read those unit objects in the flag's current
 * unit, so they return defaults until Calculate has run. The flag is read both when a value is set
 * and when a result is read.
 */
using GALVADOR.Computation.Pump;
using GALVADOR.UnitConv;

namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class NpshAvailableIe
    {
        internal double _watertempadjust;
        /// <summary>
        /// Read at every set and get but not stored with the values: switching it after setting
        /// inputs does not reinterpret them, but it does change which unit the getters return.
        /// </summary>
        internal bool _imperial;
        public bool ImperialUnit { get { return _imperial; } set {_imperial = value; }}
        /// <summary>
        /// Bar in metric, psi in imperial; TransferInputData reads only the Bar value, so the
        /// imperial branch relies on ConvFromPoundForcSqInch filling it.
        /// </summary>
        public double SuctionFrictionLoss
        {
            set
            {
                if (!_imperial)
                {
                    _suctionfrictionloss.Bar=value;
                    _suctionfrictionloss.ConvFromBar();
                }
                else
                 {
                    _suctionfrictionloss.PoundForcSqInch = value;
                    _suctionfrictionloss.ConvFromPoundForcSqInch();
                }
            }
        }
        public double OnSeaLevelAltit
        {
            set
            {
                if (!_imperial)
                {
                    _onsealevelaltit.Meter = value;
                    _onsealevelaltit.ConvFromMeter();
                }
                else
                {
                    _onsealevelaltit.Foot = value;
                    _onsealevelaltit.ConvFromFoot();
                }
            }
        }
        public double PumpAxisElev
        {
            set
            {
                if (!_imperial)
                {
                    _pumpaxiselev.Meter = value;
                    _pumpaxiselev.ConvFromMeter();
                }
                else
                {
                    _pumpaxiselev.Foot = value;
                    _pumpaxiselev.ConvFromFoot();
                }
            }
        }
        public double WaterMinLevel
        {
            set
            {
                if (!_imperial)
                {
                    _waterminlevel.Meter = value;
                    _waterminlevel.ConvFromMeter();
                }
                else
                {
                    _waterminlevel.Foot = value;
                    _waterminlevel.ConvFromFoot();
                }
            }
        }
        /// <summary>
        /// Passed to the computation as given in both unit modes, with no conversion.
        /// </summary>
        public double WaterTempAdjust { set { _watertempadjust = value; } }
        public double SuctionHeight
        {
            get
            {
                if (!_imperial)
                {
                    return _suctionheight.Meter;
                }
                else
                {
                    return _suctionheight.Foot;
                }
            }
        }
        /// <summary>
        /// Derived from the input friction loss rather than from the computation: ConvertOutputData
        /// re-expresses the stored pressure's MCA value as a length.
        /// </summary>
        public double SuctionFrictionLossLenghtUnit
        {
            get
            {
                if (!_imperial)
                {
                    return _suctionfrictionlosslenght.Meter;
                }
                else
                {
                    return _suctionfrictionlosslenght.Foot;
                }
            }
        }
        public double ElevationAdjust
        {
            get
            {
                if (!_imperial)
                {
                    return _elevationadjust.Meter;
                }
                else
                {
                    return _elevationadjust.Foot;
                }
            }
        }
        /// <summary>
        /// Metric mode returns the MCA value of the result and imperial mode its psi value; both
        /// come from the single MCA figure set in ConvertOutputData.
        /// </summary>
        public double AvailableNPSH
        {
            get
            {
                if (!_imperial)
                {
                    return _availablenpsh.MCA;
                }
                else
                {
                    return _availablenpsh.PoundForcSqInch;
                }
            }
        }        
        /// <summary>
        /// Computation object that does the work; TransferInputData feeds it only metric values.
        /// </summary>
        internal GALVADOR.Computation.Pump.NpshAvailable _suctionnpshavailable = new GALVADOR.Computation.Pump.NpshAvailable();
        internal GALVADOR.UnitConv.Pressure _availablenpsh = new GALVADOR.UnitConv.Pressure();
        internal GALVADOR.UnitConv.Pressure _suctionfrictionloss = new UnitConv.Pressure();
        internal GALVADOR.UnitConv.Lenght _suctionfrictionlosslenght = new GALVADOR.UnitConv.Lenght();
        internal GALVADOR.UnitConv.Lenght _elevationadjust = new Lenght();
        internal GALVADOR.UnitConv.Lenght _onsealevelaltit = new Lenght();
        internal GALVADOR.UnitConv.Lenght _pumpaxiselev = new Lenght();
        internal GALVADOR.UnitConv.Lenght _suctionheight = new Lenght();
        internal GALVADOR.UnitConv.Lenght _waterminlevel = new Lenght();
        /// <summary>
        /// Defaults to metric units.
        /// </summary>
        public NpshAvailableIe()
        {
            _imperial = false;
        }
        public NpshAvailableIe(bool ImperialUnit)
        {
            _imperial= ImperialUnit;
        }
        private void TransferInputData()
        {
            _suctionnpshavailable.SuctionFrictionLoss = _suctionfrictionloss.Bar;
            _suctionnpshavailable.OnSeaLevelAltitude = _onsealevelaltit.Meter;
            _suctionnpshavailable.PumpAxisElev= _pumpaxiselev.Meter;
            _suctionnpshavailable.WaterMinLevel = _waterminlevel.Meter;
            _suctionnpshavailable.WaterTempAdjust = _watertempadjust;
        }
        /// <summary>
        /// The three steps must run in this order: inputs are copied just before the computation
        /// runs, and outputs are refreshed only afterwards, so setting an input without calling
        /// Calculate leaves every getter unchanged.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _suctionnpshavailable.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            _suctionheight.Meter = _suctionnpshavailable.SuctionHeight;
            _suctionheight.ConvFromMeter();
            _elevationadjust.Meter = _suctionnpshavailable.ElevationAdjust;
            _elevationadjust.ConvFromMeter();
            _availablenpsh.MCA = _suctionnpshavailable.AvailableNPSH;
            _availablenpsh.ConvFromMCA();
            // Uses the stored input pressure, not a computation result; reading the friction loss
            // as MCA and storing it as metres treats the two figures as numerically equal.
            _suctionfrictionlosslenght.Meter = _suctionfrictionloss.MCA;
            _suctionfrictionlosslenght.ConvFromMeter();
        }
    }
}
