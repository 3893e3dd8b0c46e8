/*
 * Computes a pressure limit for a pipe wall from the thickness and external diameter held in the
 * base Pipe, plus a yield limit and a safety factor. BreakPressure stays zero until Calculate
 * runs.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Common.Maths;

namespace GALVADOR.Computation.Piping.Mechanical
{
    public class BreakPressurePipe : Pipe
    {
        private double _yieldlimit;
        private double _breakpressure;
        private double _safetyfactor;

        public BreakPressurePipe()
        { }

        public double BreakPressure
        {
            get { return _breakpressure; }
        }

        public double SafetyFactor
        {
            get { return _safetyfactor; }
            set
            {
                if (value < 1)
                    throw new ValLessOneException(value);
                _safetyfactor = value;
            }
        }

        public double YieldLimit
        {
            get { return _yieldlimit; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _yieldlimit = value;
            }
        }

        public void Calculate()
        {
            // Twice thickness times yield, divided by internal diameter times safety factor.
            // Example: thickness 5, yield 250, external diameter 110 and factor 2 give
            // 2500/(100×2) = 12.5.
            _breakpressure = 2.0 * _thickness * _yieldlimit / ((_externaldiam - 2.0 * _thickness) * _safetyfactor);
        }
    }
}
