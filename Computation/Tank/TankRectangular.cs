using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Tank
{
    /// <summary>
    /// Rectangular tank sized from internal length and width, with the wall thickness added outside
    /// them.
    /// </summary>
    public class TankRectangular : Tank
    {
        double _internallenght, _internalwidht;

        public double InternalLenght {
            get {
                return (double)_internallenght;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _internallenght = value;
            }
        }

        public double InternalWidht {
            get {
                return (double)_internalwidht;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _internalwidht = value;
            }
        }

        public TankRectangular(bool imperialunitwork)
        {
            _imperial = imperialunitwork;
        }

        public override void CalculateVolume()
        {
            base.CalculateVolume();

            Area areaunit = new Area();
            Lenght lenghtunit = new Lenght();

            // Metric: here the thickness is taken in millimetres and converted to metres.
            if (!_imperial) {
                lenghtunit.Milimeter = (double)_steelthickness;
                lenghtunit.ConvFromMilimeter();
                // Outer footprint: each side grows by two wall thicknesses. Example: 4 × 3 m with
                // 10 mm steel gives 4.02 × 3.02 ≈ 12.14 m².
                _totalarea = (double)(_internalwidht + 2 * lenghtunit.Meter) * (double)(_internallenght + 2 * lenghtunit.Meter);
                areaunit.SqMeter = (double)_totalarea;
                areaunit.ConvFromSqMeter();
                _covervolume = lenghtunit.Meter * (double)areaunit.SqMeter;
            } else {
                lenghtunit.Inch = (double)_steelthickness;
                lenghtunit.ConvFromInch();
                _totalarea = (double)(_internalwidht + 2 * lenghtunit.Foot) * (double)(_internallenght + 2 * lenghtunit.Foot);
                areaunit.SqFoot = (double)_totalarea;
                areaunit.ConvFromSqFoot();
                _covervolume = lenghtunit.Foot * (double)areaunit.SqFoot;
            }
            // Steel area is the wall ring in plan, outer minus inner footprint, after either
            // branch.
            _steelarea = (double)_totalarea - (double)_internalwidht * (double)_internallenght;
            _totalvolume = (double)_internalwidht * (double)_internallenght * (double)_totalheight;
            _watervolume = (double)_internalwidht * (double)_internallenght * (double)(_totalheight - _leewayheight);
            // Usable water excludes both the leeway at the top and the suction height at the
            // bottom.
            _availablewatervolume = (double)_internalwidht * (double)_internallenght * (double)(_totalheight - (_suctionheight + _leewayheight));
            // Walls over the full height plus one cover plate of the outer footprint.
            _steelvolume = (double)(_steelarea * _totalheight + _covervolume);

            if (!_imperial)
                CalculateLoad(false, (double)areaunit.SqMeter);
            else
                CalculateLoad(true, (double)areaunit.SqFoot);
        }
    }
}
