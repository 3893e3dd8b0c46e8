/*
 * Computes the unbalanced forces at a pipe bend and the thrust-block area needed to carry them. It
 * uses the bend angle, internal pressure, soil pressure and safety factor, with the diameter and
 * thickness from the base Pipe. Calculate fills ForceTx, ForceTy, ForceT and ThrustBlockArea in
 * one pass, and they stay zero until it runs.
 */
using System;
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Common.Maths;

namespace GALVADOR.Computation.Piping.Mechanical
{
    public class ChangeDirectionLoadMechanicalPipe : Pipe
    {
        private double _angle;
        private double _pressure;
        private double _forcet;
        private double _forcetx;
        private double _forcety;
        private double _soilpressure;
        private double _thrustblockarea;
        private double _safetyfactor;

        public ChangeDirectionLoadMechanicalPipe()
        { }

        /// <summary>
        /// The angle goes straight into Math.Cos and Math.Sin, so it is in radians; zero and
        /// negative angles are rejected.
        /// </summary>
        public double Angle
        {
            get { return _angle; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _angle = value;
            }
        }

        public double Pressure
        {
            get { return _pressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _pressure = value;
            }
        }

        public double SoilPressure
        {
            get { return _soilpressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _soilpressure = value;
            }
        }

        public double SafetyFactor
        {
            get { return _safetyfactor; }
            set
            {
                if (value < 1)
                    throw new ValLessOneException(value);

                _safetyfactor = value;
            }
        }

        public double ThrustBlockArea
        {
            get { return _thrustblockarea; }
        }
        public double ForceT
        {
            get { return _forcet; }
        }

        public double ForceTx
        {
            get { return _forcetx; }
        }

        public double ForceTy
        {
            get { return _forcety; }
        }

        public void Calculate()
        {
            _forcetx = _pressure * InternalCircle.CalculateArea(_externaldiam, _thickness) * (1 - Math.Cos(_angle));
            _forcety = _pressure * InternalCircle.CalculateArea(_externaldiam, _thickness) * Math.Sin(_angle);
            // ForceT is the length of the vector (ForceTx, ForceTy), because the root of (1−cos
            // θ)²+sin²θ is 2·sin(θ/2). For a right-angle bend, θ=π/2, both components equal
            // pressure×area and ForceT is about 1.414 times that.
            _forcet = 2.0 * _pressure * InternalCircle.CalculateArea(_externaldiam, _thickness) * Math.Sin(_angle / 2.0);
            // The area grows with the safety factor and shrinks as soil pressure rises. Example:
            // force 1000, factor 1.5 and soil pressure 300 give 5.
            _thrustblockarea = _safetyfactor * _forcet / _soilpressure;
        }
    }
}
