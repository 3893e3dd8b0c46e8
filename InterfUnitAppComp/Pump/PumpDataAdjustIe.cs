/*
 * Thin pass-through to the pump data adjustment computation with no unit handling. Each setter
 * writes straight into the computation object, and each getter reads its current result. Values
 * are in whatever units that computation uses, and the results change only when Calculate runs it.
 */
using GALVADOR.Computation.Pump;

namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpDataAdjustIe
    {
        public double PumpFlow { set { _pumpdataadjust.PumpFlow = value; } }
        public double PumpPressure { set { _pumpdataadjust.PumpPressure = value; } }
        public double PumpAbsPower { set { _pumpdataadjust.PumpAbsPower = value; } }
        public double PumpRPM { set { _pumpdataadjust.PumpRPM = value; } }
        public double PumpRPMAdjusted { set { _pumpdataadjust.PumpRPMAdjusted = value; } }
        public double PumpFlowAdjusted { get { return _pumpdataadjust.PumpFlowAdjusted; } }
        public double PumpPressureAdjusted { get { return _pumpdataadjust.PumpPressureAdjusted; } }
        public double PumpAbsPowerAdjusted { get { return _pumpdataadjust.PumpAbsPowerAdjusted; } }
        internal GALVADOR.Computation.Pump.PumpDataAdjust _pumpdataadjust = new PumpDataAdjust();
        public PumpDataAdjustIe()
        {
        }
        public void Calculate()
        {
            _pumpdataadjust.Calculate();
        }
    }
}
