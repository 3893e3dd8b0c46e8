/*
 * Holds a pump's three flow-and-pressure rating points as six checked properties, with no
 * calculation of its own. Being abstract, it is used only through derived types. Each setter
 * checks its value and throws before storing, so a rejected value leaves the previous one in
 * place. Any property never set reads as zero.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Pump
{
    /// <summary>
    /// Three rating points of a pump curve: churn, nominal and overload.
    /// </summary>
    public abstract class PumpData
    {
        /// <summary>
        /// These are internal, so code in the same assembly can read and write them directly, and
        /// the setter range checks apply only when values go through the properties.
        /// </summary>
        internal double _churnflow, _churnpressure, _nominalflow, _nominalpressure, _overloadflow, _overloadpressure;

        /// <summary>
        /// Churn flow may be zero. All other values must be strictly positive.
        /// </summary>
        public double ChurnFlow {
            get {
                return _churnflow;
            }
            set {
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _churnflow = value;
            }
        }

        public double ChurnPressure {
            get {
                return _churnpressure;
            }
            set {
                // Each check looks at one value alone. Nothing requires churn pressure to exceed
                // nominal or overload pressure, or the flows to rise from churn to overload.
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _churnpressure = value;
            }
        }

        public double NominalFlow {
            get {
                return _nominalflow;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _nominalflow = value;
            }
        }

        public double NominalPressure {
            get {
                return _nominalpressure;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _nominalpressure = value;
            }
        }

        public double OverLoadFlow {
            get {
                return _overloadflow;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _overloadflow = value;
            }
        }

        public double OverLoadPressure {
            get {
                return _overloadpressure;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _overloadpressure = value;
            }
        }
    }
}
