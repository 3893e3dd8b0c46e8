/*
 * Thin wrapper over the UNE pump start-pressure computation. It forwards inputs and outputs
 * unchanged and passes the imperial flag to Calculate, so the computation object, not this class,
 * handles units.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpStartPressureUneIe
    {
        /// <summary>
        /// Static, so all instances share it; a change made through any one of them applies to
        /// every later Calculate.
        /// </summary>
        private static bool _imperial;

        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        public int PumpsConfig
            {
            set
                {
                _pumpstartune.PumpsConfig = value;
                }
            }
        public double ChurmPressure
            {
            set
                {
                _pumpstartune.ChurmPressure = value;
                }
            }
        /// <summary>
        /// UNE-specific input, taken in place of the minimum suction static pressure used by the
        /// FMDS and NFPA wrappers.
        /// </summary>
        public double IncrJockeyStop
            {
            set
                {
                _pumpstartune.IncrJockeyStop = value;
                }
            }
        public double JockeyStartPress
            {
            get
                {
                return _pumpstartune.JockeyStartPress;
                }
            }
        public double JockeyStopPress
            {
            get
                {
                return _pumpstartune.JockeyStopPress;
                }
            }
        public double MainPumpOneSPress
            {
            get
                {
                return _pumpstartune.MainPumpOneSPress;
                }
            }
        public double MainPumpTwoSPress
            {
            get
                {
                return _pumpstartune.MainPumpTwoSPress;
                }
            }
        public double MainPumpThreeSPress
            {
            get
                {
                return _pumpstartune.MainPumpThreeSPress;
                }
            }
        internal CalcPump.PumpStartPressureUne _pumpstartune = new();
        public PumpStartPressureUneIe()
            {
            }
        /// <summary>
        /// The getters read the computation object directly, so they show this run's results until
        /// the next run.
        /// </summary>
        public void Calculate()
            {
            _pumpstartune.Calculate(_imperial);
            }
        }
    }
