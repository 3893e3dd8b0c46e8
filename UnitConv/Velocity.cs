using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv;
/// <summary>
/// Holds one speed in two units, and the two fields are not kept in step by the setters. Only
/// ConvFromMeterSec or ConvFromFootSec copies one into the other. For example, 10 m/s gives 32.808
/// ft/s.
/// </summary>
public class Velocity
{
        #region Definitions
        #region Constants
        //Constant for converting [ Meter >> Foot ]
        private const double ConstVelocityMeterFoot = 3.2808;
        #endregion
        #region Local
        //Local for VelocityMeterSec
        private double _velmetersec = 0;
        //Local for VelocityFootSec
        private double _velfootsec = 0;
        #endregion
        #region Propertys
        //Property for Loading the Velocity in Meter/Second
        public double VelMeterSec
        {
            get  {return _velmetersec; }
            // The check only rejects values below zero. Zero is accepted, and so is NaN, because
            // NaN < 0 is false. The conversion methods write the field directly, so they skip this
            // check.
            set
            {
                //if value is less than Zero, throw error
                if (value < 0) { throw new ValLessZeroException(value); }
                _velmetersec = value;
            }
        }
        //Property for Loading the Velocity in Foot/Second
        public double VelFootSec
        {
                get { return _velfootsec; }
                // This works like VelMeterSec. Setting it alone leaves VelMeterSec at its previous
                // value.
                set
                {
                    //if value is less than Zero, throw error
                    if (value < 0) { throw new ValLessZeroException(value); }
                    _velfootsec = value;
                }
        }
        #endregion
        #endregion
        #region Methods
        //Converts from Meter/Second to Foot/Second
        public void ConvFromMeterSec()
        {
            //Converts from Meter/Second to Foot/Second
            _velfootsec = _velmetersec  * ConstVelocityMeterFoot;
        }
        //Converts from Foot/Second to Meter/Second
        public void ConvFromFootSec()
        {
            //Converts from Foot/Second to Meter/Second
            _velmetersec = _velfootsec / ConstVelocityMeterFoot;
        }
        #endregion
}
