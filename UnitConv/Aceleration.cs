/*
 * Holds an acceleration in metres per second squared and feet per second squared as two fields,
 * which agree only after a conversion call. Set one property, then call the matching ConvFrom
 * method to overwrite the other.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv
{
    public class Aceleration
    {
        /// <summary>
        /// Feet per metre: 9.81 m/s² times 3.2808 gives about 32.18 ft/s².
        /// </summary>
        private const double ConstAcelerationMeterFoot = 3.2808; 
        private double _acemeter;
        private double _acefoot;
        public double AceMeter
        {
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);
                _acemeter = value;
            }
            get
            {
                return _acemeter;
            }
        }
        public double AceFoot
        {
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);
                _acefoot = value;
            }
            get
            {
                return _acefoot;
            }
        }
        public void ConvFromMeterSqSec()
        {
            _acefoot = _acemeter * ConstAcelerationMeterFoot;
        }
        
        public void ConvFromFootSqSec()
        {
            _acemeter = _acefoot / ConstAcelerationMeterFoot;
        }
    }
}
