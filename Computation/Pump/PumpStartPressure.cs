/*
 * Computes start and stop pressures for a jockey pump and start pressures for one to three main
 * pumps from a churn pressure, using the rules of three derived classes (Fmds, Nfpa, Une). The
 * caller sets PumpsConfig, ChurmPressure and each subclass's extra inputs, calls Calculate with
 * the unit flag, then reads the getters. Main pumps beyond the configured count get zero. If
 * PumpsConfig was never set, no switch case matches and the main pump pressures keep their
 * previous values.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Pump
{
    public abstract class PumpStartPressure
    {
        /*  1 Bomba,  2 Bombas, 3 Bombas */
        internal int _pumpsconfig;
        /*  MCA, PSI */
        internal double _churmpressure;
        internal double _jockeystartpress;
        internal double _jockeystoppress;
        internal double _mainpumponespress;
        internal double _mainpumptwospress;
        internal double _mainpumpthreespress;
        internal bool _imperial;

        internal PumpStartPressure()
        { }

        /// <summary>
        /// Only stores the flag; each Calculate override picks its increments from its own
        /// argument, not from this field.
        /// </summary>
        public bool Imperial
        {
            set { _imperial = value; }
        }

        /// <summary>
        /// 1 Bomba,  2 Bombas, 3 Bombas
        /// </summary>
        public int PumpsConfig
        {
            set
            {
                // Accepts only 1, 2 or 3; any other count throws.
                if ((value < 1) | (value > 3))
                    throw new ValOutOfRangeException(value);
                _pumpsconfig = value;
            }
        }

        /// <summary>
        /// Metros Columna de Agua, PSI
        /// </summary>
        public double ChurmPressure
        {
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _churmpressure = value;
            }
        }

        public double JockeyStartPress
        {
            get { return _jockeystartpress; }
        }

        public double JockeyStopPress
        {
            get { return _jockeystoppress; }
        }

        public double MainPumpOneSPress
        {
            get { return _mainpumponespress; }
        }

        public double MainPumpTwoSPress
        {
            get { return _mainpumptwospress; }
        }

        public double MainPumpThreeSPress
        {
            get { return _mainpumpthreespress; }
        }

        /// <summary>
        /// Does nothing; each override calls it first and then does all the work itself.
        /// </summary>
        public virtual void Calculate(bool Imperial)
        { }
    }

    public class PumpStartPressureFmds : PumpStartPressure
    {
        private double _minsuctionstaticpressure;
        private double _decremmainstart;
        private double _incrmain;
        private double _incrjockey;
        /// <summary>
        /// Lower and upper bounds for DecremMainStart, filled by Calculate according to the unit
        /// flag.
        /// </summary>
        private readonly double[] _decremmainlimit = { new double(), new double() };

        public PumpStartPressureFmds()
        { }

        public double MinSuctionStaticPressure
        {
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);
                _minsuctionstaticpressure = value;
            }
        }

        public double DecremMainStart
        {
            set { _decremmainstart = value; }
        }

        public override void Calculate(bool Imperial)
        {
            base.Calculate(Imperial);

            if (!Imperial)
            {
                _decremmainlimit[0] = 0.345;
                _decremmainlimit[1] = 0.69;
                _incrjockey = 0.345;
                _incrmain = 0.69;
            }
            else
            {
                _decremmainlimit[0] = 5.0;
                _decremmainlimit[1] = 10.0;
                _incrjockey = 5.0;
                _incrmain = 10.0;
            }

            // The decrement is checked only here because its valid range depends on the unit flag.
            // An out-of-range value throws before any result field is overwritten.
            if ((_decremmainstart < _decremmainlimit[0]) | (_decremmainstart > _decremmainlimit[1]))
                throw new ValOutOfRangeException(_decremmainstart);

            // The jockey starts one increment above churn plus minimum suction and stops two
            // increments above that sum. Example (non-imperial): churn 70, suction 5 and decrement
            // 0.5 give jockey start 75.345, stop 75.69, and main pumps 74.845, 74.155 and 73.465.
            _jockeystartpress = _churmpressure + _minsuctionstaticpressure + _incrjockey;
            _jockeystoppress = _churmpressure + _minsuctionstaticpressure + 2 * _incrjockey;

            switch (_pumpsconfig)
            {
                case 1:
                    // Each further main pump starts one more main increment lower; the multiplier
                    // is the pump's position minus one.
                    this._mainpumponespress = _jockeystartpress - _decremmainstart - (_incrmain * 0);
                    this._mainpumptwospress = 0;
                    this._mainpumpthreespress = 0;
                    break;

                case 2:
                    this._mainpumponespress = _jockeystartpress - _decremmainstart - (_incrmain * 0);
                    this._mainpumptwospress = _jockeystartpress - _decremmainstart - (_incrmain * 1);
                    this._mainpumpthreespress = 0;
                    break;

                case 3:
                    this._mainpumponespress = _jockeystartpress - _decremmainstart - (_incrmain * 0);
                    this._mainpumptwospress = _jockeystartpress - _decremmainstart - (_incrmain * 1);
                    this._mainpumpthreespress = _jockeystartpress - _decremmainstart - (_incrmain * 2);
                    break;

            }
        }
    }

    public class PumpStartPressureNfpa : PumpStartPressure
    {
        private double _minsuctionstaticpressure;
        private double _incrjockey;
        private double _incrmain;

        public PumpStartPressureNfpa()
        { }

        public double MinSuctionStaticPressure
        {
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);
                _minsuctionstaticpressure = value;
            }
        }

        public override void Calculate(bool Imperial)
        {
            base.Calculate(Imperial);

            if (!Imperial)
            {
                this._incrjockey = 0.689;
                this._incrmain = 0.689;
            }
            else
            {
                this._incrjockey = 10.0;
                this._incrmain = 10.0;
            }

            // Unlike Fmds, the jockey starts one increment below churn plus suction, stops at that
            // sum, and has no decrement input. Example (imperial): churn 100 and suction 20 give
            // jockey start 110, stop 120, and main pumps 105, 95 and 85.
            _jockeystartpress = _churmpressure + _minsuctionstaticpressure - _incrjockey;
            _jockeystoppress = _churmpressure + _minsuctionstaticpressure;

            switch (_pumpsconfig)
            {
                case 1:
                    // The first main pump starts half an increment below the jockey start, and
                    // each later pump one whole increment below the one before.
                    this._mainpumponespress = _jockeystartpress - _incrmain / 2;
                    this._mainpumptwospress = 0;
                    this._mainpumpthreespress = 0;
                    break;

                case 2:
                    this._mainpumponespress = _jockeystartpress - _incrmain / 2;
                    this._mainpumptwospress = _jockeystartpress - _incrmain / 2 - (_incrmain * 1);
                    this._mainpumpthreespress = 0;
                    break;

                case 3:
                    this._mainpumponespress = _jockeystartpress - _incrmain / 2;
                    this._mainpumptwospress = _jockeystartpress - _incrmain / 2 - (_incrmain * 1);
                    this._mainpumpthreespress = _jockeystartpress - _incrmain / 2 - (_incrmain * 2);
                    break;
            }
        }
    }

    public class PumpStartPressureUne : PumpStartPressure
    {
        private double _incrjockeystop;
        private readonly double[] _intervalincrjockeystop = { new double(), new double() };
        /// <summary>
        /// Main pump start pressures as fractions of churn pressure, one per pump in order.
        /// </summary>
        private readonly double[] _intervalmainstart = { 0.8, 0.7, 0.6 };

        public PumpStartPressureUne()
        { }

        public double IncrJockeyStop
        {
            set { _incrjockeystop = value; }
        }

        public override void Calculate(bool Imperial)
        {
            base.Calculate(Imperial);

            if (!Imperial)
            {
                _intervalincrjockeystop[0] = 0.8;
                _intervalincrjockeystop[1] = 1.5;
            }
            else
            {
                _intervalincrjockeystop[0] = 11.6;
                _intervalincrjockeystop[1] = 21.76;
            }

            // Checked after the unit interval is filled, so an out-of-range value throws before
            // any result changes. This variant takes no suction pressure.
            if ((_incrjockeystop < _intervalincrjockeystop[0]) | (_incrjockeystop > _intervalincrjockeystop[1]))
                throw new ValOutOfRangeException(_incrjockeystop);

            // Example: churn 10 with increment 1, inside the non-imperial interval, gives jockey
            // start 9 and stop 10. Main pumps start at 8, 7 and 6, which depend only on churn, not
            // on the jockey values.
            _jockeystartpress = _churmpressure * 0.9;
            _jockeystoppress = _jockeystartpress + _incrjockeystop;

            switch (_pumpsconfig)
            {
                case 1:
                    this._mainpumponespress = _intervalmainstart[0] * _churmpressure;
                    this._mainpumptwospress = 0;
                    this._mainpumpthreespress = 0;
                    break;

                case 2:
                    this._mainpumponespress = _intervalmainstart[0] * _churmpressure;
                    this._mainpumptwospress = _intervalmainstart[1] * _churmpressure;
                    this._mainpumpthreespress = 0;
                    break;

                case 3:
                    this._mainpumponespress = _intervalmainstart[0] * _churmpressure;
                    this._mainpumptwospress = _intervalmainstart[1] * _churmpressure;
                    this._mainpumpthreespress = _intervalmainstart[2] * _churmpressure;
                    break;
            }
        }
    }
}
