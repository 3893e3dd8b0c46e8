/*
 * Relates flow, incident pressure and orifice diameter through flow = diameter² × √pressure /
 * _orificeconst. Each Calculate method solves this for one of the three values, and the other two
 * must be set first.
 */
using System;
using GALVADOR.Common.Maths;
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    //Operates Just using USC Units
    public class OrificePlate
    {
        private double _flow;
        private double _incpressure;
        private double _orificediam;
        /// <summary>
        /// Fixed divisor of the flow equation; all three methods use it, so changing it changes
        /// every result consistently.
        /// </summary>
        private readonly double _orificeconst = 2.422338233858647;

        //Orifice Discharge Flow
        public double Flow
        {
            get
            {
                return _flow;
            }

            set
            {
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

        //Orifice Incidental Pressure
        public double IncPressure
        {
            get
            {
                return _incpressure;
            }

            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _incpressure = value;
                }
            }
        }

        //Orifice Diameter
        public double OrificeDiam
        {
            get
            {
                return _orificediam;
            }

            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _orificediam = value;
                }
            }
        }


        public OrificePlate()
        {

        }

        public void CalculateFlow()
        {
            // Example: diameter 1 and pressure 100 give 1 × 10 / 2.4223 ≈ 4.128.
            _flow = (1 / _orificeconst) * Math.Pow(_orificediam, 2) * Math.Sqrt(_incpressure);
        }

        public void CalculateIncPressure()
        {
            // Inverse of CalculateFlow: feeding back the 4.128 from that example with diameter 1
            // returns (2.4223 × 4.128)² ≈ 100.
            _incpressure = Math.Pow(((_orificeconst * _flow) / Math.Pow(_orificediam, 2)), 2);
        }

        public void CalculateOrificeDiam()
        {
            // Takes the square root of flow × constant over √pressure: flow 4.128 at pressure 100
            // gives √(10 / 10) = 1.
            _orificediam = Math.Sqrt((_flow * _orificeconst) / Math.Sqrt(_incpressure));
        }

    }
}
