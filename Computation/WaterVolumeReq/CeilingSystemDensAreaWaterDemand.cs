/*
 * Sizes a ceiling sprinkler demand from design density and remote area. Callers set density,
 * remote area, coverage per sprinkler and the K factor, then call Calculate, which fills TotalFlow
 * and the pressure needed at one sprinkler.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.WaterVolumeReq
{
    public class CeilingSystemDensAreaWaterDemand
    {
        /// <summary>
        /// _sprinklernumber stays fractional and has no getter; it is not rounded up to whole
        /// sprinklers.
        /// </summary>
        double _density, _remotearea, _sprinklercoverage, _sprinklernumber, _sprinklerK, _sprinklerpressure;
        double _totalflow;

        /// <summary>
        /// TotalFlow and SprinklerPressure read zero until Calculate runs.
        /// </summary>
        public double TotalFlow {
            get {
                return _totalflow;
            }
        }

        public double SprinklerPressure
        {
            get
            {
                return _sprinklerpressure;
            }
        }

        public double Density {
            get {
                return _density;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _density = value;
            }
        }
        public double RemoteArea {
            get {
                return _remotearea;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _remotearea = value;
            }
        }
        public double SprinklerCoverage {
            get {
                return _sprinklercoverage;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklercoverage = value;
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

        /// <summary>
        /// Flow equals remote area times density. Example: 260 m² at 5 per m² gives 1300, whatever
        /// the coverage per sprinkler. The sprinkler pressure is that of one sprinkler discharging
        /// coverage times density, P = (Q / K)², as in Sprinkler.CalculatePressure.
        /// </summary>
        public void Calculate()
        {
            // Example: 260 m² over a 12 m² coverage gives 21.67 sprinklers, and multiplying back
            // by the coverage returns the area, so coverage cancels out of the flow.
            _sprinklernumber = _remotearea / _sprinklercoverage;
            _totalflow = _sprinklernumber * _sprinklercoverage * _density;
            // Example: 12 m² at 5 per m² is 60 per sprinkler; with K 80 that is 0.75 squared, or
            // 0.5625.
            _sprinklerpressure = Math.Pow(_sprinklercoverage * _density / _sprinklerK, 2.0);
        }
    }
}
