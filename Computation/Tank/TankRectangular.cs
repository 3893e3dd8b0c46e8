/*
 * Computes volumes, steel quantity and load pressure for a rectangular tank from its internal
 * length and width, heights and wall thickness. The constructor fixes the unit system, and
 * CalculateVolume derives all results before calling Tank.CalculateLoad with the outer footprint
 * area.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Tank
{
    public class TankRectangular : Tank
    {
        double _internallenght, _internalwidht;

        public double InternalLenght {
            get {
                return _internallenght;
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
                return _internalwidht;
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

            if (!_imperial) {
                // Metric thickness is entered in millimetres and read in metres; imperial
                // thickness is entered in inches and read in feet, so both match the internal
                // dimensions.
                lenghtunit.Milimeter = _steelthickness;
                lenghtunit.ConvFromMilimeter();
                // The outer footprint adds the wall on both sides of each dimension; the cover is
                // that footprint times the thickness.
                _totalarea = (_internalwidht + 2 * lenghtunit.Meter) * (_internallenght + 2 * lenghtunit.Meter);
                areaunit.SqMeter = _totalarea;
                areaunit.ConvFromSqMeter();
                _covervolume = lenghtunit.Meter * areaunit.SqMeter;
            } else {
                lenghtunit.Inch = _steelthickness;
                lenghtunit.ConvFromInch();
                _totalarea = (_internalwidht + 2 * lenghtunit.Foot) * (_internallenght + 2 * lenghtunit.Foot);
                areaunit.SqFoot = _totalarea;
                areaunit.ConvFromSqFoot();
                _covervolume = lenghtunit.Foot * areaunit.SqFoot;
            }
            // The steel ring area is the footprint minus the inner area, extruded over the total
            // height, plus one cover. Example: 2 by 3 m inside and 0.01 m thick gives 2.02·3.02 −
            // 6 ≈ 0.1004 m².
            _steelarea = _totalarea - _internalwidht * _internallenght;
            _totalvolume = _internalwidht * _internallenght * _totalheight;
            _watervolume = _internalwidht * _internallenght * (_totalheight - _leewayheight);
            _availablewatervolume = _internalwidht * _internallenght * (_totalheight - (_suctionheight + _leewayheight));
            _steelvolume = _steelarea * _totalheight + _covervolume;

            if (!_imperial)
                CalculateLoad(false, areaunit.SqMeter);
            else
                CalculateLoad(true, areaunit.SqFoot);
        }
    }
}
