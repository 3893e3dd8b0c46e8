/*
 * Computes the total in-rack flow as count × K × √pressure, once all three inputs are set through
 * their checked setters. Calculate reads the stored fields and overwrites TotalFlow, which stays
 * zero until it runs.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.WaterVolumeReq
{
    /// <summary>
    /// In-rack variant of the K·√P demand. Here the sprinkler count is a double, so fractional
    /// counts pass through.
    /// </summary>
    public class InrackSystemPressureWaterDemand
    {
        double _sprinklernumber, _sprinklerK, _sprinklerpressure;
        /// <summary>
        /// Holds the last result only. Changing an input afterwards does not update it until
        /// Calculate runs again.
        /// </summary>
        double _totalflow;

        public double TotalFlow {
            get {
                return _totalflow;
            }
        }

        public double SprinklerNumber {
            get {
                return _sprinklernumber;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklernumber = value;
            }
        }

        public double SprinklerK {
            get {
                return _sprinklerK;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklerK = value;
            }
        }

        public double SprinklerPressure {
            get {
                return _sprinklerpressure;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklerpressure = value;
            }
        }

        /// <summary>
        /// Example: 6 sprinklers with K 80 at 2.25 bar gives 6 × 80 × 1.5 = 720.
        /// </summary>
        public void Calculate()
        {
            // Unset inputs stay at zero, so calling this before setting all of them yields a total
            // of 0 rather than an error.
            _totalflow = _sprinklernumber * _sprinklerK * Math.Sqrt(_sprinklerpressure);
        }
    }
}
