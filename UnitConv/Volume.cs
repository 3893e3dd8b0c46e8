using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.UnitConv;
/// <summary>
/// Holds one volume in six units, and setting a property changes only that unit. Every ConvFrom
/// method first works out cubic metres from its source unit, then scales cubic metres to every
/// other unit. The other values always come from _cbmeter, so the method must set _cbmeter before
/// the other fields. For example, ConvFromCubDecim with 2 dm³ gives 0.002 m³, then 2000 cm³,
/// 2,000,000 mm³, about 0.528344 gallons and about 0.070629 ft³.
/// </summary>
public class Volume
{
        #region Definitions
        #region Constants
        //Constant for converting [CubMeter >> CubMilimeter]
        private const double ConstVolumeMeterMilimeter = 1000 * 1000 * 1000;
        //Constant for converting [CubMeter >> CubCentimeter]
        private const double ConstVolumeMeterCentimeter = 1000 * 1000;
        //Constant for converting [CubMeter >> CubDecimeter]
        private const double ConstVolumeMeterDecimeter = 1000;
        //Constant for converting [CubMeter >> Gallon]
        private const double ConstVolumeMeterGallon = 264.17205;
        //Constant for converting [CubMeter >> Foot]
        private const double ConstVolumeMeterFoot = 35.3147;
        #endregion
        #region Local
        //Local for VolumeCubMeter
        private double _cbmeter = 0;
        //Local for VolumeCubDecimeter
        private double _cbdecimeter = 0;
        //Local for VolumeCubCentimeter
        private double _cbcentimeter = 0;
        //Local for VolumeCubMilimeter
        private double _cbmilimeter = 0;
        //Local for VolumeCubGallon
        private double _cbgallon = 0;
        //Local for VolumeCubFoot
        private double _cbfoot = 0;
        #endregion
        #region Propertys
        //Property for Loading the Volume in Cubic Meters
        public double CbMeter
        {
            get  {return _cbmeter; }
            // The check only rejects values below zero. Zero and NaN are stored. The ConvFrom
            // methods assign the backing fields directly and never pass through this check.
            // Converting a value in and then back out may differ slightly from the input because
            // of double rounding.
            set
            {
                //if value is less than Zero, throw error
                if (value < 0) { throw new ValLessZeroException(value); }
                _cbmeter = value;
            }
        }
        //Property for Loading the Volume in Cubic Decimeters
        public double CbDecimeter
        {
            get  {return _cbdecimeter; }
            // Set this before calling ConvFromCubDecim. The method divides by 1000 to get cubic
            // metres, which replaces whatever CbMeter held.
            set
            {
                //if value is less than Zero, throw error
                if (value < 0) { throw new ValLessZeroException(value); }
                _cbdecimeter = value;
            }
        }
        //Property for Loading the Volume in Cubic Centimeters
        public double CbCentimeter
        {
                get { return _cbcentimeter; }
                // ConvFromCubCentim divides this by 1,000,000 to get cubic metres. For example,
                // 500 cm³ gives 0.0005 m³.
                set
                {
                    //if value is less than Zero, throw error
                    if (value < 0) { throw new ValLessZeroException(value); }
                    _cbcentimeter = value;
                }
        }
        //Property for Loading the Volume in Cubic Milimeters
        public double CbMilimeter
        {
            get { return _cbmilimeter; }
            // ConvFromCubMilimeter divides this by 1,000,000,000 to get cubic metres. At that
            // scale, very small inputs may lose precision.
            set
            {
                //if value is less than Zero, throw error
                if (value < 0) { throw new ValLessZeroException(value); }
                _cbmilimeter = value;
            }
        }
        //Property for Loading the Volume in Cubic Gallons
        public double CbGallon
            {
                get {return _cbgallon; }
                // The value is in gallons, using 264.17205 per cubic metre. For example, 1 gallon
                // gives about 0.0037854 m³.
                set
                {
                    //if value is less than Zero, throw error
                    if(value < 0) { throw new ValLessZeroException(value); }
                    _cbgallon = value;
                }
            }
        //Property for Loading the Volume in Cubic Foots
        public double CbFoot
        {
            get  {return _cbfoot; }
            // The value is in cubic feet, using 35.3147 per cubic metre. ConvFromCubFoot
            // recomputes every unit except this one.
            set
            {
                //if value is less than Zero, throw error
                if (value < 0) { throw new ValLessZeroException(value); }
                _cbfoot = value;
            }
        }
        #endregion
        #endregion
        #region Methods
        //Converts from CubMeter to CubDecime, CubCentim, CubMili, Gallon, Foot
        public void ConvFromCubMeter()
        {
            //Converts from CubMeter to CubDecimeter
            _cbdecimeter = _cbmeter * ConstVolumeMeterDecimeter;
            //Converts from CubMeter to CubCentimeter
            _cbcentimeter = _cbmeter * ConstVolumeMeterCentimeter;
            //Converts from CubMeter to CubMilimeter
            _cbmilimeter = _cbmeter * ConstVolumeMeterMilimeter;
            //Converts from CubMeter to CubGallon
            _cbgallon = _cbmeter * ConstVolumeMeterGallon;
            //Converts from CubMeter to CubFoot
            _cbfoot = _cbmeter * ConstVolumeMeterFoot;
        }
        //Converts from CubDecim to CubMeter, CubCentim, CubMili, Gallon, Foot
        public void ConvFromCubDecim()
        {
            //Converts from CubDecim to CubMeter
            _cbmeter = _cbdecimeter / ConstVolumeMeterDecimeter;
            //Converts from CubDecim to CubCentimeter
            _cbcentimeter = _cbmeter * ConstVolumeMeterCentimeter;
            //Converts from CubDecim to CubMilimeter
            _cbmilimeter = _cbmeter * ConstVolumeMeterMilimeter;
            //Converts from CubDecim to CubGallon
            _cbgallon = _cbmeter * ConstVolumeMeterGallon;
            //Converts from CubDecim to CubFoot
            _cbfoot = _cbmeter * ConstVolumeMeterFoot;
        }
        //Converts from CubCentim to CubMeter, CubDecim, CubMili, Gallon, Foot
        public void ConvFromCubCentim()
        {
            //Converts from CubCentim to CubMeter
            _cbmeter = _cbcentimeter / ConstVolumeMeterCentimeter;
            //Converts from CubCentim to CubDecime
            _cbdecimeter = _cbmeter * ConstVolumeMeterDecimeter;
            //Converts from CubCentim to CubMilimeter
            _cbmilimeter = _cbmeter * ConstVolumeMeterMilimeter;
            //Converts from CubCentim to CubGallon
            _cbgallon = _cbmeter * ConstVolumeMeterGallon;
            //Converts from CubCentim to CubFoot
            _cbfoot = _cbmeter * ConstVolumeMeterFoot;
        }
        //Converts from CubMilim to CubMeter, CubDecim, CubCentim, Gallon, Foot
        public void ConvFromCubMilimeter()
        {
            //Converts from CubMilim to CubMeter
            _cbmeter = _cbmilimeter / ConstVolumeMeterMilimeter;
            //Converts from CubMilim to CubDecimeter
            _cbdecimeter = _cbmeter * ConstVolumeMeterDecimeter;
            //Converts from CubMilim to CubCentimeter
            _cbcentimeter = _cbmeter * ConstVolumeMeterCentimeter;
            //Converts from CubMilim to CubGallon
            _cbgallon = _cbmeter * ConstVolumeMeterGallon;
            //Converts from CubMilim to CubFoot
            _cbfoot = _cbmeter * ConstVolumeMeterFoot;
        }
        //Converts from CubGallon to CubMeter, CubDecim, CubCentim, CubMili, Foot
        public void ConvFromCubGallon()
        {
            //Converts from CubGallon to CubMeter
            _cbmeter = _cbgallon / ConstVolumeMeterGallon;
            //Converts from CubGallon to CubDecimeter
            _cbdecimeter = _cbmeter * ConstVolumeMeterDecimeter;
            //Converts from CubGallon to CubCentimeter
            _cbcentimeter = _cbmeter * ConstVolumeMeterCentimeter;
            //Converts from CubGallon to CubMilimeter
            _cbmilimeter = _cbmeter * ConstVolumeMeterMilimeter;
            //Converts from CubGallon to CubFoot
            _cbfoot = _cbmeter * ConstVolumeMeterFoot;
        }
        //Converts from CubFoot to CubMeter, CubDecim, CubCentim, CubMili, Gallon, 
        public void ConvFromCubFoot()
        {
            //Converts from CubFoot to CubMeter
            _cbmeter = _cbfoot / ConstVolumeMeterFoot;
            //Converts from CubFoot to CubDecimeter
            _cbdecimeter = _cbmeter * ConstVolumeMeterDecimeter;
            //Converts from CubFoot to CubCentimeter
            _cbcentimeter = _cbmeter * ConstVolumeMeterCentimeter;
            //Converts from CubFoot to CubMilimeter
            _cbmilimeter = _cbmeter * ConstVolumeMeterMilimeter;
            //Converts from CubFoot to CubGallon
            _cbgallon = _cbmeter * ConstVolumeMeterGallon;
        }
        #endregion
}
