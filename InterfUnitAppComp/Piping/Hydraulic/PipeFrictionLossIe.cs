/*
 * Holds the inputs and results shared by pipe friction-loss calculations, each as a
 * unit-conversion object, and maps them to metric or imperial public values. Inputs are write-only
 * properties that store the caller's value in millimetres, metres or litres per minute, or inches,
 * feet or US gallons per minute when ImperialUnit is true, and then convert it. Results are
 * read-only properties returning bar, metres and metres per second, or psi, feet and feet per
 * second. The class is abstract and calculates nothing itself: a derived class reads the internal
 * input fields on their SI side, runs its computation and fills the internal result fields.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;
using GALVADOR.Common.Constant;

namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public abstract class PipeFrictionLossIe
    {

        /// <summary>
        /// Internal so derived constructors can set it directly; every setter and getter reads it
        /// at the moment of the call, so changing it between setting inputs and reading results
        /// mixes unit systems.
        /// </summary>
        internal bool _imperial;

        public bool ImperialUnit
        {
            get => _imperial;
            set => _imperial = value;
        }


        /// <summary>
        /// Write-only: there is no getter, so a set value cannot be read back through this class.
        /// </summary>
        public double ExtDiameter
        {
            set
            {
                if (!_imperial)
                {
                    _extdiameter.Milimeter = value;
                    _extdiameter.ConvFromMilimeter();
                }
                else
                {
                    _extdiameter.Inch = value;
                    _extdiameter.ConvFromInch();
                }
            }
        }

        public double Thickness
        {
            set
            {
                if (!_imperial)
                {
                    _thickness.Milimeter = value;
                    _thickness.ConvFromMilimeter();
                }
                else
                {
                    _thickness.Inch = value;
                    _thickness.ConvFromInch();
                }
            }

        }

        /// <summary>
        /// Heights take metres or feet, while diameter and thickness take millimetres or inches.
        /// </summary>
        public double InitialHeight
        {
            set
            {
                if (!_imperial)
                {
                    _initialheight.Meter = value;
                    _initialheight.ConvFromMeter();
                }
                else
                {
                    _initialheight.Foot = value;
                    _initialheight.ConvFromFoot();
                }
            }
        }

        public double EndHeight
        {
            set
            {
                if (!_imperial)
                {
                    _endheight.Meter = value;
                    _endheight.ConvFromMeter();
                }
                else
                {
                    _endheight.Foot = value;
                    _endheight.ConvFromFoot();
                }
            }

        }

        public double FittingEquivLenght
        {
            set
            {
                if (!_imperial)
                {
                    _fittingequivlenght.Meter = value;
                    _fittingequivlenght.ConvFromMeter();
                }
                else
                {
                    _fittingequivlenght.Foot = value;
                    _fittingequivlenght.ConvFromFoot();
                }
            }

        }

        /// <summary>
        /// Litres per minute or US gallons per minute; a derived class reads the CubMeterSecond
        /// side.
        /// </summary>
        public double Flow
        {
            set
            {
                if (!_imperial)
                {
                    _flow.LiterMinute = value;
                    _flow.ConvFromLiterMinute();
                }
                else
                {
                    _flow.UsGalonMinute = value;
                    _flow.ConvFromUsGalonMinute();
                }
            }

        }

        public double PipeLenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipelenght.Meter = value;
                    _pipelenght.ConvFromMeter();
                }
                else
                {
                    _pipelenght.Foot = value;
                    _pipelenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Returns only what a derived class wrote to _totalequivlenght during its last
        /// calculation.
        /// </summary>
        public double TotalEquivLenght
        {
            get
            {
                if (!_imperial)
                    return _totalequivlenght.Meter;
                else
                    return _totalequivlenght.Foot;
            }
        }

        public double Velocity
        {
            get
            {
                if (!_imperial)
                    return _pipewatervelocity.VelMeterSec;
                else
                    return _pipewatervelocity.VelFootSec;

            }
        }

        public double StaticPressure
        {
            get
            {
                if (!_imperial)
                    return _staticpressure.Bar;
                else
                    return _staticpressure.PoundForcSqInch;
            }
        }

        /// <summary>
        /// Loss per length of pipe: bar per metre, or psi per foot.
        /// </summary>
        public double FrictionLoss
        {
            // The stored value is per metre, so the metric branch returns bar unchanged, while the
            // imperial branch divides psi by MetertoFeet.ConstLenghtMeterFoot to give a per-foot
            // figure.
            get
            {
                if (!_imperial)
                    return _frictionloss.Bar;
                else
                    return _frictionloss.PoundForcSqInch / MetertoFeet.ConstLenghtMeterFoot;
            }
        }

        public double TotalFrictionLoss
        {
            get
            {
                if (!_imperial)
                    return _totalfrictionloss.Bar;
                else
                    return _totalfrictionloss.PoundForcSqInch;
            }
        }

        public double EndPressure
        {
            get
            {
                if (!_imperial)
                    return _endpressure.Bar;
                else
                    return _endpressure.PoundForcSqInch;
            }
        }


        /// <summary>
        /// Internal so derived classes such as HWFrictionLossIe can read the SI side that the
        /// setters above fill.
        /// </summary>
        internal Lenght _extdiameter = new Lenght();
        internal Lenght _thickness = new Lenght();
        internal Lenght _initialheight = new Lenght();
        internal Lenght _endheight = new Lenght();
        internal Lenght _fittingequivlenght = new Lenght();
        /// <summary>
        /// Result fields from here on are written only by a derived class after its calculation,
        /// never by a setter in this class.
        /// </summary>
        internal Lenght _totalequivlenght = new Lenght();
        internal Lenght _pipelenght = new Lenght();

        internal Flow _flow = new Flow();
        internal Velocity _pipewatervelocity = new Velocity();
        internal Pressure _staticpressure = new Pressure();
        internal Pressure _frictionloss = new Pressure();
        internal Pressure _totalfrictionloss = new Pressure();
        internal Pressure _endpressure = new Pressure();
    }
}
