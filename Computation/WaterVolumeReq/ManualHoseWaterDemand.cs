/*
 * Treats a fixed hose allowance as a demand: Calculate copies the positive HoseDemand into
 * TotalFlow, which reads zero until then.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.WaterVolumeReq
{
    public class ManualHoseWaterDemand
    {
        double _hosedemand;
        double _totalflow;

        public double TotalFlow {
            get {
                return _totalflow;
            }
        }

        public double HoseDemand {
            get {
                return _hosedemand;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _hosedemand = value;
            }
        }

        public void Calculate()
        {
            // There is no scaling, so the result has the same unit as the hose demand entered.
            _totalflow = _hosedemand;
        }
    }
}
