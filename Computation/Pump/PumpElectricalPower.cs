/*
 * Relates three-phase power to voltage, current, power factor and efficiency through P =
 * √3·V·I·cosφ·η, and solves it for whichever one of the five is unknown. Callers set the other
 * four, then call the matching Calculate method, which writes the result straight into its field
 * without the setters' positivity check.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.Pump
{
    public class PumpElectricalPower
    {
        double _power, _voltage, _intensity, _cosphi, _efficiency;
        /// <summary>
        /// The warnings are updated only by CalculateCosPhi and CalculateEfficiency; otherwise they
        /// keep their last value.
        /// </summary>
        bool _cosphiwarning, _efficiencywarning;

        public double Power {
            get {
                return _power;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _power = value;
            }
        }

        public double Voltage {
            get {
                return _voltage;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _voltage = value;
            }
        }

        public double Intensity {
            get {
                return _intensity;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _intensity = value;
            }
        }

        public double CosPhi {
            get {
                return _cosphi;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _cosphi = value;
            }
        }

        public double Efficiency {
            get {
                return _efficiency;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _efficiency = value;
            }
        }

        public bool CosphiWarning {
            get {
                return _cosphiwarning;
            }
        }

        public bool EfficiencyWarning {
            get {
                return _efficiencywarning;
            }
        }

        public void CalculatePower()
        {
            // Example: 400 V, 10 A, cosφ 0.85 and efficiency 0.9 give 400·10·0.85·0.9·1.732 ≈
            // 5300.
            _power = _voltage * _intensity * _cosphi * _efficiency * Math.Sqrt(3);
        }

        public void CalculateVoltage()
        {
            // Each inverse form divides by the product of the other factors, so a factor left
            // unset at zero gives infinity or NaN rather than an exception.
            _voltage = _power / (_intensity * _cosphi * _efficiency * Math.Sqrt(3));
        }

        public void CalculateIntensity()
        {
            _intensity = _power / (_voltage * _cosphi * _efficiency * Math.Sqrt(3));
        }

        public void CalculateCosPhi()
        {
            _cosphi = _power / (_voltage * _intensity * _efficiency * Math.Sqrt(3));
            // A solved power factor above 1 means the four given values cannot all hold together;
            // the flag marks this, and the value is still stored.
            if (_cosphi > 1) { _cosphiwarning = true; } else { _cosphiwarning = false; }
        }

        public void CalculateEfficiency()
        {
            _efficiency = _power / (_voltage * _intensity * _cosphi * Math.Sqrt(3));
            // The same check as for cosφ: an efficiency above 1 is flagged but kept.
            if (_efficiency > 1) { _efficiencywarning = true; } else { _efficiencywarning = false; }
        }
    }
}
