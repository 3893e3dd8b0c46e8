/*
 * Computes net positive suction head available for a pump from write-only inputs: pump axis
 * elevation, minimum water level, altitude, a water temperature adjustment and suction friction
 * loss. Callers set the inputs, then call Calculate, which fills the three read-only results; any
 * input left unset stays zero.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Pump
{
    public class NpshAvailable
    {
        /// <summary>
        /// Inputs have setters only, and results change only when Calculate runs, so reading a
        /// result before that returns zero.
        /// </summary>
        double _pumpaxiselev, _waterminlevel, _onsealevelaltitude, _availablenpsh, _suctionheight, _elevationadjust, _watertempadjust;
        Pressure _suctionfricloss = new Pressure();

        public double PumpAxisElev {
            set {
                _pumpaxiselev = value;
            }
        }

        public double WaterMinLevel {
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _waterminlevel = value;
            }
        }

        public double OnSeaLevelAltitude {
            set {
                if (value < 0) {
                    throw new ValLessZeroException(value);
                }
                _onsealevelaltitude = value;
            }
        }

        public double WaterTempAdjust {
            set {
                _watertempadjust = value;
            }
        }

        public double SuctionFrictionLoss {
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                // The loss is entered in bar and converted, so Calculate can read the same loss as
                // MCA.
                _suctionfricloss.Bar = value;
                _suctionfricloss.ConvFromBar();
            }
        }

        public double SuctionHeight {
            get {
                return _suctionheight;
            }
        }

        public double ElevationAdjust {
            get {
                return _elevationadjust;
            }
        }

        public double AvailableNPSH {
            get {
                return _availablenpsh;
            }
        }

        public NpshAvailable()
        {

        }

        public void Calculate()
        {
            // Suction height is positive when the axis sits above the minimum water level, which
            // lowers the result; a negative height raises it. Example: axis 102, water 100,
            // altitude 400, temperature adjustment -0.2 and loss 0.3 MCA give 2, then 0.5, then 10
            // - 0.2 - 2 - 0.3 - 0.5 = 7.0.
            _suctionheight = _pumpaxiselev - _waterminlevel;
            _elevationadjust = _onsealevelaltitude / 800;
            _availablenpsh = 10.0 + _watertempadjust - _suctionheight - _suctionfricloss.MCA - _elevationadjust;
        }
    }
}
