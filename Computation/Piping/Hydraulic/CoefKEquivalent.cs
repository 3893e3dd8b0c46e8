/*
 * Derives an equivalent K coefficient from a measured flow and inlet pressure. Calculate turns the
 * height difference between pipe inlet and outlet into a static pressure in bar, subtracts it from
 * the demand pressure, and divides the flow by that net pressure raised to 0.54. Flow,
 * DemandPressure and both heights must be set before Calculate. Elevation, StaticPressure and
 * EquivalentKCoef stay at zero until Calculate runs.
 */
using System;
using GALVADOR.UnitConv;
using GALVADOR.Common.Maths;
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    //Calculates Equivalent K Coeficcient based on prievious Tests
    public class CoefKEquivalent
    {
        private double _flow;
        private double _demandpressure;
        private double _staticpressure;
        private double _elevation;

        //Geodesic Height on Pipe Inlet
        private double _initialheight;

        //Geodesic Height on Pipe Outlet
        private double _endheight;
        private double _equivalentKcoef;

        //Flow on Nozzle
        public double Flow
        {
            get
            {
                return _flow;
            }
            set
            {
                // Zero or negative flow throws, so a flow that has been set is always positive; a
                // flow never set stays 0 and yields a K of 0.
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _flow = value;
                }
            }
        }

        //Inlet Demand Pressure on Nozzle
        public double DemandPressure
        {
            get
            {
                return _demandpressure;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _demandpressure = value;
                }
            }
        }

        //Pipe Inlet Height
        public double InitialHeight
        {
            get
            {
                return _initialheight;
            }
            set
            {
                _initialheight = value;
            }
        }

        //Pipe Outlet Height
        public double EndHeight
        {
            get
            {
                return _endheight;
            }
            set
            {
                _endheight = value;
            }
        }

        //Total Water Height
        public double Elevation
        {
            get
            {
                return _elevation;
            }
        }

        //Static Pressure Base on Elevation
        public double StaticPressure
        {
            get
            {
                return _staticpressure;
            }
        }

        //Equivalent K Coef to be Applied on Flow Calculations
        public double EquivalentKCoef
        {
            get
            {
                return _equivalentKcoef;
            }
        }


        public CoefKEquivalent()
        {

        }

        //Calculates the Equivalent K Coeficcient
        public void Calculate()
        {
            Pressure staticpress = new();

            _elevation = ElevationHeight.Calculate(_initialheight, _endheight);

            // The elevation is fed in as an MCA value, converted, and read back in Bar; that one
            // Bar value is stored and is also used in the K formula below.
            staticpress.MCA = _elevation;
            staticpress.ConvFromMCA();
            _staticpressure = staticpress.Bar;

            // DemandPressure is subtracted directly from a Bar value, so it must be given in bar.
            // Example: flow 80, demand 2.0 and static 0.5 give 80 / 1.5^0.54 ≈ 80 / 1.245 ≈ 64.3.
            // A demand equal to the static pressure divides by zero. A lower demand raises a
            // negative base to a fractional power, which Math.Pow returns as NaN.
            _equivalentKcoef = _flow / Math.Pow((_demandpressure - staticpress.Bar), 0.54);
        }

    }
}
