/*
 * Relates a cylinder's diameter, height and volume and solves for whichever one is unknown.
 * Callers set the other two through the validated setters, then call the matching Calculate
 * method, which overwrites its field directly.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Common.Maths;

namespace GALVADOR.Computation.Tank
{
    public class Cylinder
    {
        double _diameter, _height, _volume;

        public double Diameter {
            get {
                return _diameter;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _diameter = value;
            }
        }

        public double Height {
            get {
                return _height;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _height = value;
            }
        }

        public double Volume {
            get {
                return _volume;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _volume = value;
            }
        }

        public void CalculateVolume()
        {
            // Volume is the area from Circle.CalculateArea for the diameter times the height.
            _volume = Circle.CalculateArea(_diameter) * _height;
        }

        public void CalculateHeight()
        {
            _height = _volume / Circle.CalculateArea(_diameter);
        }

        public void CalculateDiameter()
        {
            // Volume over height is the cross-section area, which is passed to
            // Circle.CalculateDiameter; a zero height gives infinity or NaN.
            _diameter = Circle.CalculateDiameter(_volume / _height);
        }
    }
}
