/*
 * Rescales a pump's flow, pressure and absorbed power from one speed to another using the pump
 * affinity laws. Callers set the four base values and the new speed, then call Calculate, which
 * fills the three adjusted read-only results from the speed ratio.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.Pump
{
    public class PumpDataAdjust
    {
        /// <summary>
        /// These fields are internal, so code elsewhere in the assembly can set them without going
        /// through the setters' checks.
        /// </summary>
        internal double _pumpflow, _pumppressure, _pumpabspower, _pumprpm, _pumpflowadjusted, _pumppressureadjusted, _pumpabspoweradjusted, _pumprpmadjusted, _rpmratio;

        public double PumpFlow {
            get {
                return _pumpflow;
            }
            set {
                // Zero flow is accepted, unlike the other inputs, so a zero-flow point can be
                // rescaled; it stays zero.
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _pumpflow = value;
            }
        }

        public double PumpPressure {
            get {
                return _pumppressure;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _pumppressure = value;
            }
        }

        public double PumpAbsPower {
            get {
                return _pumpabspower;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _pumpabspower = value;
            }
        }

        public double PumpRPM {
            get {
                return _pumprpm;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _pumprpm = value;
            }
        }

        public double PumpRPMAdjusted {
            get {
                return _pumprpmadjusted;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _pumprpmadjusted = value;
            }
        }

        public double PumpFlowAdjusted {
            get {
                return _pumpflowadjusted;
            }
        }

        public double PumpPressureAdjusted {
            get {
                return _pumppressureadjusted;
            }
        }

        public double PumpAbsPowerAdjusted {
            get {
                return _pumpabspoweradjusted;
            }
        }

        public void Calculate()
        {
            // Speeds left unset stay zero, so a zero base speed gives an infinite or NaN ratio
            // rather than an exception. Example: going from 1450 to 2900 rpm is a ratio of 2, so
            // flow doubles, pressure rises fourfold and power eightfold.
            _rpmratio = _pumprpmadjusted / _pumprpm;
            _pumpflowadjusted = _pumpflow * _rpmratio;
            _pumppressureadjusted = _pumppressure * Math.Pow(_rpmratio, 2);
            _pumpabspoweradjusted = _pumpabspower * Math.Pow(_rpmratio, 3);
        }
    }
}
