/*
 * Computes in-rack sprinkler demand as the sprinkler count times a flow per sprinkler; callers set
 * both, then call Calculate to fill TotalFlow.
 */
using GALVADOR.Common.ExceptionMng;


namespace GALVADOR.Computation.WaterVolumeReq
{
    public class InrackSystemFlowWaterDemand
    {
        double _sprinklerflow;
        double _totalflow;
        int _sprinklernumber;

        public double TotalFlow {
            get {
                return _totalflow;
            }
        }

        public int SprinklerNumber {
            get {
                return _sprinklernumber;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklernumber = value;
            }
        }

        public double SprinklerFlow {
            get {
                return _sprinklerflow;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _sprinklerflow = value;
            }
        }

        public void Calculate()
        {
            // Every sprinkler is taken to flow equally. Example: 8 sprinklers at 115 each give
            // 920; before Calculate runs, TotalFlow reads zero.
            _totalflow = _sprinklernumber * _sprinklerflow;
        }
    }
}
