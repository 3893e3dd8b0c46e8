/*
 * Computes volumes, steel quantity and load pressure for a cylindrical tank from its internal
 * diameter, heights and wall thickness. The constructor fixes the unit system, and CalculateVolume
 * picks metric or imperial, derives the areas and volumes, then hands the outer area to
 * Tank.CalculateLoad.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Common.Maths;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Tank
{
    public class TankCylinder : Tank
    {
        double _internaldiameter;
        public double InternalDiameter {
            get {
                return _internaldiameter;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _internaldiameter = value;
            }
        }

        public TankCylinder(bool imperialunit)
        {
            _imperial = imperialunit;
        }

        public override void CalculateVolume()
        {
            base.CalculateVolume();

            Area areaunit = new Area();
            Lenght lenghtunit = new Lenght();

            // Metric thickness is taken in metres; imperial thickness is entered in inches and
            // read back in feet to match the diameter.
            if (!_imperial) {
                lenghtunit.Meter = _steelthickness;
                lenghtunit.ConvFromMeter();
                _totalarea = Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Meter));
                areaunit.SqMeter = _totalarea;
                areaunit.ConvFromSqMeter();
                // The steel ring is the outer circle, whose diameter is the inner one plus twice
                // the thickness, minus the inner circle; the cover is one outer disc times the
                // thickness.
                _steelarea = Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Meter)) - Circle.CalculateArea(_internaldiameter);
                _covervolume = _steelthickness * Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Meter));
            } else {
                lenghtunit.Inch = _steelthickness;
                lenghtunit.ConvFromInch();
                _totalarea = Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Foot));
                areaunit.SqFoot = _totalarea;
                areaunit.ConvFromSqFoot();
                _steelarea = Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Foot)) - Circle.CalculateArea(_internaldiameter);
                _covervolume = lenghtunit.Foot * Circle.CalculateArea(_internaldiameter + (2 * lenghtunit.Foot));
            }

            _totalvolume = Circle.CalculateArea(_internaldiameter) * _totalheight;
            // Water volume leaves out the leeway height; available volume also leaves out the
            // suction height, and it goes negative if the two together exceed the total height.
            _watervolume = Circle.CalculateArea(_internaldiameter) * (_totalheight - _leewayheight);
            _availablewatervolume = Circle.CalculateArea(_internaldiameter) * (_totalheight - (_suctionheight + _leewayheight));
            _steelvolume = _steelarea * _totalheight + _covervolume;

            if (!_imperial)
                CalculateLoad(false, areaunit.SqMeter);
            else
                CalculateLoad(true, areaunit.SqFoot);
        }
    }
}
