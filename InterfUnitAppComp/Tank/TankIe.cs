/*
 * Abstract base for the tank calculators, holding the inputs and results they share. Each setter
 * stores a length in metres or feet according to the ImperialUnit flag at that moment and calls
 * the matching conversion. Each getter returns area, volume or pressure in the unit the flag
 * selects when it is read. The fields are internal so subclasses can copy inputs into their own
 * computation object and write its results back. Nothing here calculates, so results stay at their
 * defaults until a subclass's Calculate has run.
 */
using GALVADOR.UnitConv;

namespace GALVADOR.InterfUnitAppComp.Tank
{
    public abstract class TankIe
    {
        internal double _safetyloadcoef;
        /// <summary>
        /// Set by subclass constructors; changing it later affects only values set afterwards and
        /// the unit the getters use.
        /// </summary>
        internal bool _imperial;
        public bool ImperialUnit { get { return _imperial; } set { _imperial = value; } }
        public double TotalHeight
        {
            set
            {
                if (!_imperial)
                {
                    _totalheight.Meter = value;
                    _totalheight.ConvFromMeter();
                }
                else
                {
                    _totalheight.Foot = value;
                    _totalheight.ConvFromFoot();
                }
            }
        }
        public double SuctionHeight
        {
            set
            {
                if (!_imperial)
                {
                    _suctionheight.Meter = value;
                    _suctionheight.ConvFromMeter();
                }
                else
                {
                    _suctionheight.Foot = value;
                    _suctionheight.ConvFromFoot();
                }
            }
        }
        public double LeewayHeight
        {
            set
            {
                if (!_imperial)
                {
                    _leewayheight.Meter = value;
                    _leewayheight.ConvFromMeter();
                }
                else
                {
                    _leewayheight.Foot = value;
                    _leewayheight.ConvFromFoot();
                }
            }
        }
        /// <summary>
        /// Unlike the other lengths, the unit is millimetres in metric and inches in imperial; the
        /// cylinder computation receives metres, the rectangular one millimetres.
        /// </summary>
        public double SteelThickness
        {
            set
            {
                if (!_imperial)
                {
                    _steelthickness.Milimeter = value;
                    _steelthickness.ConvFromMilimeter();
                }
                else
                {
                    _steelthickness.Inch = value;
                    _steelthickness.ConvFromInch();
                }
            }
        }
        /// <summary>
        /// Dimensionless, so it is stored without conversion and forwarded as is in both unit
        /// modes.
        /// </summary>
        public double SafetyLoadCoef { set { _safetyloadcoef = value; } }

        /// <summary>
        /// Square metres or square feet; filled only by a subclass's ConvertOutputData.
        /// </summary>
        public double TotalArea
        {
            get
            {
                if (!_imperial)
                {
                    return _totalarea.SqMeter;
                }
                else
                {
                    return _totalarea.SqFoot;
                }
            }
        }
        public double TotalVolume
        {
            get
            {
                if (!_imperial)
                {
                    return _totalvolume.CbMeter;
                }
                else
                {
                    return _totalvolume.CbFoot;
                }
            }
        }
        public double WaterVolume
        {
            get
            {
                if (!_imperial)
                {
                    return _watervolume.CbMeter;
                }
                else
                {
                    return _watervolume.CbFoot;
                }
            }
        }
        public double AvailableWaterVolume
        {
            get
            {
                if (!_imperial)
                {
                    return _availablewatervolume.CbMeter;
                }
                else
                {
                    return _availablewatervolume.CbFoot;
                }
            }
        }
        /// <summary>
        /// Kilopascals in metric mode, unlike the bar used for sprinkler pressures in the water
        /// demand wrappers, and psi in imperial mode.
        /// </summary>
        public double TankLoadPressure
        {
            get
            {
                if (!_imperial)
                {
                    return _tankloadpressure.KiloPascal;
                }
                else
                {
                    return _tankloadpressure.PoundForcSqInch;
                }
            }
        }
        /// <summary>
        /// Input unit objects written by the setters above and read by the subclasses'
        /// TransferInputData.
        /// </summary>
        internal GALVADOR.UnitConv.Lenght _totalheight = new Lenght();
        internal GALVADOR.UnitConv.Lenght _suctionheight = new Lenght();
        internal GALVADOR.UnitConv.Lenght _leewayheight = new UnitConv.Lenght();
        internal GALVADOR.UnitConv.Lenght _steelthickness = new Lenght();
        /// <summary>
        /// Result unit objects, written by subclasses after their computation runs and read by the
        /// getters above.
        /// </summary>
        internal GALVADOR.UnitConv.Area _totalarea = new UnitConv.Area();
        internal GALVADOR.UnitConv.Volume _totalvolume = new UnitConv.Volume();
        internal GALVADOR.UnitConv.Volume _watervolume = new UnitConv.Volume();
        internal GALVADOR.UnitConv.Volume _availablewatervolume = new UnitConv.Volume();
        internal GALVADOR.UnitConv.Pressure _tankloadpressure = new UnitConv.Pressure();
    }
}
