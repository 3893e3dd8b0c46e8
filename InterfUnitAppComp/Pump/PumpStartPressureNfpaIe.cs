/*
 * Thin wrapper over the NFPA pump start-pressure computation. Values pass through unconverted, and
 * Calculate passes the imperial flag to the computation object, so enter inputs in the units the
 * flag selects.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpStartPressureNfpaIe
    {
        /// <summary>
        /// Static, so every instance shares it: setting ImperialUnit on one PumpStartPressureNfpaIe
        /// changes the units each other instance passes to its next Calculate.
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
                _pumpstartnfpa.PumpsConfig = value;
                }
            }
        public double ChurmPressure
            {
            set
                {
                _pumpstartnfpa.ChurmPressure = value;
                }
            }
        public double MinSuctionStaticPressure
            {
            set
                {
                _pumpstartnfpa.MinSuctionStaticPressure = value;
                }
            }
        /// <summary>
        /// Outputs are read from the computation object and show the results of the last Calculate.
        /// </summary>
        public double JockeyStartPress
            {
            get
                {
                return _pumpstartnfpa.JockeyStartPress;
                }
            }
        public double JockeyStopPress
            {
            get
                {
                return _pumpstartnfpa.JockeyStopPress;
                }
            }
        public double MainPumpOneSPress
            {
            get
                {
                return _pumpstartnfpa.MainPumpOneSPress;
                }
            }
        public double MainPumpTwoSPress
            {
            get
                {
                return _pumpstartnfpa.MainPumpTwoSPress;
                }
            }
        public double MainPumpThreeSPress
            {
            get
                {
                return _pumpstartnfpa.MainPumpThreeSPress;
                }
            }
        internal CalcPump.PumpStartPressureNfpa _pumpstartnfpa = new();
        public PumpStartPressureNfpaIe()
            {
            }
        /// <summary>
        /// Reads the shared flag at call time, which may have been set through a different
        /// instance.
        /// </summary>
        public void Calculate()
            {
            _pumpstartnfpa.Calculate(_imperial);
            }
        }
    }
