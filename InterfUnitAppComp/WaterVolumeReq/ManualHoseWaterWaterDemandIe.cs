/*
 * Unit-switching wrapper for the manual hose demand computation. The hose demand is entered in
 * litres or US gallons per minute according to the ImperialUnit flag, and Calculate passes it to
 * the computation in litres per minute. The total flow it returns is converted so Flow can report
 * either unit.
 */
using GALVADOR.Computation.WaterVolumeReq;
namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class ManualHoseWaterWaterDemandIe
    {
        internal bool _imperial;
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
        /// Input only; the flag at set time picks the unit, and changing the flag later does not
        /// reinterpret the stored value.
        /// </summary>
        public double HoseDemand
        {
            set
            {
                if (!_imperial)
                {
                    _hosedemand.LiterMinute = value;
                    _hosedemand.ConvFromLiterMinute();
                }
                else
                {
                    _hosedemand.UsGalonMinute = value;
                    _hosedemand.ConvFromUsGalonMinute();
                }

            }
        }
        internal GALVADOR.Computation.WaterVolumeReq.ManualHoseWaterDemand _manualhosewaterdemand = new GALVADOR.Computation.WaterVolumeReq.ManualHoseWaterDemand();
        internal GALVADOR.UnitConv.Flow _hosedemand = new UnitConv.Flow();
        internal GALVADOR.UnitConv.Flow _totalflow = new UnitConv.Flow();
        public ManualHoseWaterWaterDemandIe()
        {
            _imperial = false;
        }
        public ManualHoseWaterWaterDemandIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _manualhosewaterdemand.HoseDemand = _hosedemand.LiterMinute;
        }
        /// <summary>
        /// Flow stays at its default until this has run, and is refreshed only by later calls.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _manualhosewaterdemand.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            _totalflow.LiterMinute = _manualhosewaterdemand.TotalFlow;
            _totalflow.ConvFromLiterMinute();
        }
    }
}
