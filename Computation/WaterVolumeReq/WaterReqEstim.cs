/*
 * Estimates the water volume needed by ceiling sprinklers, in-rack sprinklers and manual hoses.
 * Callers set the three flows, a duration and a safety factor, then call Calculate, which fills
 * the volume for each system and their total.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.WaterVolumeReq
{
    public class WaterReqEstim
    {
        double _watervolumestim, _ceilingspkwatervolestim, _inrackspkwatervolestim, _manualhoseswatervolestim;
        double _ceilingspkflow, _inrackspkflow, _manualhoseflow, _duration, _safetyfactor;

        public double WaterVolumEstim {
            get {
                return _watervolumestim;
            }
        }

        public double CeilingSpkWaterVolEstim {
            get {
                return _ceilingspkwatervolestim;
            }
        }

        public double InrackSpkWaterVolEstim {
            get {
                return _inrackspkwatervolestim;
            }
        }

        public double ManualHosesWaterVolEstim {
            get {
                return _manualhoseswatervolestim;
            }
        }

        public double CeilingSpkFlow {
            get {
                return _ceilingspkflow;
            }
            set {
                // The flows accept zero, so any of the three systems can be left out of the total.
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _ceilingspkflow = value;
            }
        }

        public double InrackSpkFlow {
            get {
                return _inrackspkflow;
            }
            set {
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _inrackspkflow = value;
            }
        }

        public double ManualHoseFlow {
            get {
                return _manualhoseflow;
            }
            set {
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _manualhoseflow = value;
            }
        }

        public double Duration {
            get {
                return _duration;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _duration = value;
            }
        }

        public double SafetyFactor {
            get {
                return _safetyfactor;
            }
            set {
                // Values below 1 are rejected, so the factor can only enlarge the estimate.
                if (value < 1) {
                    throw new ValLessOneException(value);
                }
                _safetyfactor = value;
            }
        }

        public void Calculate()
        {
            // Each volume is flow times duration, scaled by the safety factor, so the duration
            // must be in the time unit of the flows.
            _ceilingspkwatervolestim = _ceilingspkflow * _safetyfactor * _duration;
            _inrackspkwatervolestim = _inrackspkflow * _safetyfactor * _duration;
            _manualhoseswatervolestim = _manualhoseflow * _safetyfactor * _duration;
            // The total equals the sum of the three parts. Example: flows of 1000, 200 and 400
            // over 60 with a factor of 1.1 give 66000, 13200 and 26400, totalling 105600.
            _watervolumestim = _duration * _safetyfactor * (_ceilingspkflow + _inrackspkflow + _manualhoseflow);
        }
    }
}
