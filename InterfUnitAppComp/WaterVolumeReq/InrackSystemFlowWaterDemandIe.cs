/*
 * Unit-switching wrapper for the in-rack sprinkler demand computed from a sprinkler count and the
 * flow per sprinkler. The per-sprinkler flow is entered in litres or US gallons per minute
 * according to the ImperialUnit flag. Calculate sends the count and the litres-per-minute flow to
 * the computation, runs it, and converts the total flow back for Flow.
 */
using GALVADOR.Computation.WaterVolumeReq;
namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class InrackSystemFlowWaterDemandIe
    {
        /// <summary>
        /// These initialisers repeat the type defaults; an unset count reaches the computation as
        /// zero.
        /// </summary>
        internal int _sprinklernumber = 0;
        internal bool _imperial = false;
        public bool ImperialUnit { get { return _imperial; } set { _imperial = value; } }
        public double Flow
        {
            get
            {
                if (!_imperial)
                {
                    return _totalflow.LiterMinute;
                }
                else
                {
                    return _totalflow.UsGalonMinute;
                }
            }
        }
        /// <summary>
        /// The computation receives only the LiterMinute value, so the imperial branch relies on
        /// ConvFromUsGalonMinute filling it.
        /// </summary>
        public double SprinklerFlow
        {
            set
            {
                if (!_imperial)
                {
                    _sprinklerflow.LiterMinute = value;
                    _sprinklerflow.ConvFromLiterMinute();
                }
                else
                {
                    _sprinklerflow.UsGalonMinute = value;
                    _sprinklerflow.ConvFromUsGalonMinute();
                }

            }
        }
        public int SprinklerNumber { set { _sprinklernumber = value; } }
        internal GALVADOR.Computation.WaterVolumeReq.InrackSystemFlowWaterDemand _inracksystemflowwaterdemand = new InrackSystemFlowWaterDemand();
        internal GALVADOR.UnitConv.Flow _sprinklerflow = new UnitConv.Flow();
        internal GALVADOR.UnitConv.Flow _totalflow = new UnitConv.Flow();
        public InrackSystemFlowWaterDemandIe()
        {
            _imperial = false;
        }
        public InrackSystemFlowWaterDemandIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _inracksystemflowwaterdemand.SprinklerNumber = _sprinklernumber;
            _inracksystemflowwaterdemand.SprinklerFlow = _sprinklerflow.LiterMinute;
        }
        /// <summary>
        /// Flow reflects the inputs only after this runs.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _inracksystemflowwaterdemand.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            _totalflow.LiterMinute = _inracksystemflowwaterdemand.TotalFlow;
            _totalflow.ConvFromLiterMinute();
        }
    }
}
