/*
 * Solves an orifice plate for flow, incoming pressure or orifice diameter from the other two,
 * behind the same metric or imperial property interface as the open-orifice class. Unlike that
 * class, it exchanges values with the OrificePlate computation in litres per minute, bar and
 * millimetres. Each Calculate method therefore reads those unit sides, runs one solver, and writes
 * the result back through the same unit before converting, so the getters give either unit system.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;
namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class OrificePlateIe
    {
        /// <summary>
        /// Used at every set and get, so a value is taken in the unit system in force when it is
        /// set and returned in the one in force when it is read.
        /// </summary>
        bool _imperial;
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

        public double IncPressure
        {
            get
            {
                if (!_imperial)
                    return _incpressure.Bar;
                else
                    return _incpressure.PoundForcSqInch;
            }
            set
            {
                if (!_imperial)
                {
                    _incpressure.Bar = value;
                    _incpressure.ConvFromBar();
                }
                else
                {
                    _incpressure.PoundForcSqInch = value;
                    _incpressure.ConvFromPoundForcSqInch();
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
        internal Flow _flow = new Flow();
        internal Pressure _incpressure = new Pressure();
        internal Lenght _diameter = new Lenght();
        /// <summary>
        /// Shared by all three Calculate methods; each call sends only its two known inputs, and
        /// earlier values stay on the object otherwise.
        /// </summary>
        internal OrificePlate OrifPlate = new OrificePlate();

        public OrificePlateIe()
        {
            _imperial = false;
        }

        public OrificePlateIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }

        /// <summary>
        /// Example: in imperial mode, IncPressure = 30 psi and Diameter = 0.5 in are stored, and
        /// their Bar and Milimeter sides are what OrifPlate receives; the flow it returns is taken
        /// as L/min and converted so the Flow getter gives US gpm.
        /// </summary>
        public void CalculateFlow()
        {
            OrifPlate.IncPressure = _incpressure.Bar;
            OrifPlate.OrificeDiam = _diameter.Milimeter;
            OrifPlate.CalculateFlow();
            // Read as litres per minute, the same unit OrifPlate is given in the other two
            // methods.
            _flow.LiterMinute = OrifPlate.Flow;
            _flow.ConvFromLiterMinute();
        }

        public void CalculateIncPressure()
        {
            // Needs Flow and Diameter set first; the result is taken as bar and converted for the
            // psi getter.
            OrifPlate.Flow = _flow.LiterMinute;
            OrifPlate.OrificeDiam = _diameter.Milimeter;
            OrifPlate.CalculateIncPressure();
            _incpressure.Bar = OrifPlate.IncPressure;
            _incpressure.ConvFromBar();

        }

        /// <summary>
        /// Needs Flow and IncPressure set first; the diameter comes back in millimetres.
        /// </summary>
        public void CalculateOrificeDiam()
        {
            OrifPlate.Flow = _flow.LiterMinute;
            OrifPlate.IncPressure = _incpressure.Bar;
            OrifPlate.CalculateOrificeDiam();
            _diameter.Milimeter = OrifPlate.OrificeDiam;
            _diameter.ConvFromMilimeter();
        }
    }
}
