/*
 * Solves an open-orifice discharge for whichever one of flow, pressure or diameter is unknown,
 * from the other two and a discharge coefficient. Public properties take and return litres per
 * minute, bar and millimetres, or US gallons per minute, psi and inches when ImperialUnit is true,
 * and store each value in a unit object. Each Calculate method sends the two known values to an
 * OpenOrificeDischarge object in cubic metres per second, MCA and metres, runs the matching
 * solver, and converts the result back so the getter returns it in the current units.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;
namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class OpenOrificeDischargeIe
    {
        bool _imperial;
        /// <summary>
        /// The flag is applied when a value is set and again when it is read, so changing it
        /// between setting inputs and reading results mixes unit systems; it should be set before
        /// the inputs.
        /// </summary>
        public bool ImperialUnit
        {
            get => _imperial;
            set => _imperial = value;
        }

        public double Flow
        {
            get
            {
                if (!_imperial)
                    return _flow.LiterMinute;
                else
                    return _flow.UsGalonMinute;
            }
            set
            {
                if (!_imperial)
                {
                    _flow.LiterMinute = value;
                    _flow.ConvFromLiterMinute();
                }
                else
                {
                    _flow.UsGalonMinute = value;
                    _flow.ConvFromUsGalonMinute();
                }
            }
        }

        public double Pressure
        {
            get
            {
                if (!_imperial)
                    return _pressure.Bar;
                else
                    return _pressure.PoundForcSqInch;
            }
            set
            {
                if (!_imperial)
                {
                    _pressure.Bar = value;
                    _pressure.ConvFromBar();
                }
                else
                {
                    _pressure.PoundForcSqInch = value;
                    _pressure.ConvFromPoundForcSqInch();
                }
            }
        }

        public double Diameter
        {
            get
            {
                if (!_imperial)
                    return _diameter.Milimeter;
                else
                    return _diameter.Inch;
            }
            set
            {
                if (!_imperial)
                {
                    _diameter.Milimeter = value;
                    _diameter.ConvFromMilimeter();
                }
                else
                {
                    _diameter.Inch = value;
                    _diameter.ConvFromInch();
                }
            }
        }

        /// <summary>
        /// Write-only, and sent straight to the computation object without conversion; it stays
        /// there for all three Calculate methods.
        /// </summary>
        public double DischargeCoefficient
        { set => _opendischoriff.DischCoef = value; }

        internal Flow _flow = new Flow();
        internal Pressure _pressure = new Pressure();
        internal Lenght _diameter = new Lenght();
        /// <summary>
        /// Shared by the three Calculate methods, so values left on it by one call remain until
        /// another call overwrites them.
        /// </summary>
        internal OpenOrificeDischarge _opendischoriff = new OpenOrificeDischarge();

        public OpenOrificeDischargeIe()
        {
            _imperial = false;
        }

        public OpenOrificeDischargeIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }

        public void CalculateFlow()
        {
            // Pressure is sent as the MCA side of the unit object rather than bar, and diameter in
            // metres.
            _opendischoriff.Pressure = _pressure.MCA;
            _opendischoriff.Diameter = _diameter.Meter;
            _opendischoriff.CalculateFlow();
            // Flow comes back in cubic metres per second and is converted so the Flow getter can
            // give L/min or US gpm.
            _flow.CubMeterSecond = _opendischoriff.Flow;
            _flow.ConvFromCubMetSecond();
        }

        public void CalculatePressure()
        {
            // Needs Flow and Diameter set first; the result comes back as MCA and is converted for
            // the bar or psi getter.
            _opendischoriff.Flow = _flow.CubMeterSecond;
            _opendischoriff.Diameter = _diameter.Meter;
            _opendischoriff.CalculatePressure();
            _pressure.MCA = _opendischoriff.Pressure;
            _pressure.ConvFromMCA();

        }

        /// <summary>
        /// Needs Flow and Pressure set first; the diameter comes back in metres and is converted
        /// for the millimetre or inch getter.
        /// </summary>
        public void CalculateDiameter()
        {
            _opendischoriff.Flow = _flow.CubMeterSecond;
            _opendischoriff.Pressure = _pressure.MCA;
            _opendischoriff.CalculateDiameter();
            _diameter.Meter = _opendischoriff.Diameter;
            _diameter.ConvFromMeter();
        }
    }
}
