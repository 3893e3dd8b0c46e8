/*
 * Solves the open orifice discharge equation flow = DischCoef × area(Diameter) × √(2 × g ×
 * Pressure) for whichever of flow, pressure or diameter is unknown. Each Calculate method
 * overwrites one field from the other two and DischCoef, which must be set first.
 */
using System;
using GALVADOR.Common.Constant;
using GALVADOR.Common.Maths;
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    public class OpenOrificeDischarge
    {
        private double _flow;
        private double _pressure;
        private double _diameter;
        private double _dischcoef;

        /// <summary>
        /// Write-only with no check; it defaults to 0, which makes CalculateFlow return 0 and makes
        /// the other two methods divide by zero.
        /// </summary>
        public double DischCoef
        {
            set
            {
                _dischcoef = value;
            }
        }

        //Orifice Discharge Flow
        public double Flow
        {
            get
            {
                return _flow;
            }

            set
            {
                // The setters reject zero and negatives, but the Calculate methods write the
                // fields directly without this check.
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

        //Orifice Inlet Pressure
        public double Pressure
        {
            get
            {
                return _pressure;
            }

            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _pressure = value;
                }
            }
        }

        //Orifice Diameter
        public double Diameter
        {
            get
            {
                return _diameter;
            }

            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _diameter = value;
                }
            }
        }



        public OpenOrificeDischarge()
        {

        }

        public void CalculateFlow()
        {
            _flow = _dischcoef * Circle.CalculateArea(_diameter) * Math.Sqrt(2 * _pressure * GravAceler.Value);
        }

        public void CalculatePressure()
        {
            // Squares the flow divided by DischCoef × area and divides by 2g, the inverse of
            // CalculateFlow.
            _pressure = (1 / (2 * GravAceler.Value)) * Math.Pow((_flow / (_dischcoef * Circle.CalculateArea(_diameter))), 2);
        }

        public void CalculateDiameter()
        {
            // The quotient is the orifice area the equation needs; Circle.CalculateDiameter turns
            // it into the stored diameter.
            _diameter = Circle.CalculateDiameter(_flow / (_dischcoef * Math.Sqrt(2 * _pressure * GravAceler.Value)));
        }
    }
}
