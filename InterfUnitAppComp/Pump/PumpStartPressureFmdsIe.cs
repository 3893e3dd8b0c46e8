/*
 * Thin wrapper over the FMDS pump start-pressure computation. Inputs and outputs pass through
 * unchanged. Instead of converting values, Calculate hands the imperial flag to the computation
 * object, so enter pressures in the units the flag selects; results come back in those units.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpStartPressureFmdsIe
    {
        /// <summary>
        /// Unlike the NFPA and UNE wrappers, this flag belongs to each instance.
        /// </summary>
        private bool _imperial;

        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        public int PumpsConfig
            {
            set
                {
                _pumpstartfmds.PumpsConfig = value;
                }
            }
        public double ChurmPressure
            {
            set
                {
                _pumpstartfmds.ChurmPressure = value;
                }
            }
        public double MinSuctionStaticPressure
            {
            set
                {
                _pumpstartfmds.MinSuctionStaticPressure = value;
                }
            }
        /// <summary>
        /// An input this FMDS variant takes that the NFPA wrapper does not.
        /// </summary>
        public double DecremMainStart
            {
            set
                {
                _pumpstartfmds.DecremMainStart = value;
                }
            }
        public double JockeyStartPress
            {
            get
                {
                return _pumpstartfmds.JockeyStartPress;
                }
            }
        public double JockeyStopPress
            {
            get
                {
                return _pumpstartfmds.JockeyStopPress;
                }
            }
        public double MainPumpOneSPress
            {
            get
                {
                return _pumpstartfmds.MainPumpOneSPress;
                }
            }
        public double MainPumpTwoSPress
            {
            get
                {
                return _pumpstartfmds.MainPumpTwoSPress;
                }
            }
        public double MainPumpThreeSPress
            {
            get
                {
                return _pumpstartfmds.MainPumpThreeSPress;
                }
            }
        internal CalcPump.PumpStartPressureFmds _pumpstartfmds = new();
        public PumpStartPressureFmdsIe()
            {
            }
        /// <summary>
        /// The flag is read when Calculate runs, so changing ImperialUnit afterwards leaves the
        /// start and stop pressures in the units of the last run.
        /// </summary>
        public void Calculate()
            {
            _pumpstartfmds.Calculate(_imperial);
            }
        }
    }
