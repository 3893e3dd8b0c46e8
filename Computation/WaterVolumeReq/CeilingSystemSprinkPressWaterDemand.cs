/*
 * Computes ceiling sprinkler demand from a sprinkler count, a K factor and a working pressure,
 * each of which must be positive. Callers set all three, then call Calculate to fill TotalFlow.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.WaterVolumeReq
{
    public class CeilingSystemSprinkPressWaterDemand
    {
        double _sprinklerK, _sprinklerpressure;
        double _totalflow;
        /// <summary>
        /// The count is an int, so only whole numbers of sprinklers are accepted.
        /// </summary>
        int _sprinklernumber;

        public double TotalFlow {
            get {
                return _totalflow;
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

        public int SprinklerNumber {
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

        public void Calculate()
        {
            // Each sprinkler discharges K·√P. Example: 10 sprinklers with K 80 at pressure 4 give
            // 10·80·2 = 1600; quadrupling the pressure only doubles the flow.
            _totalflow = _sprinklernumber * _sprinklerK * Math.Sqrt(_sprinklerpressure);
        }
    }
}
