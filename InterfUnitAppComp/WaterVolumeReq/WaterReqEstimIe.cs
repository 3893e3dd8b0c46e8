/*
 * Unit-switching wrapper for the water volume estimate that combines ceiling sprinkler, in-rack
 * sprinkler and manual hose flows. The three flows are entered in litres or US gallons per minute
 * according to the ImperialUnit flag; duration and safety factor are passed through unconverted.
 * Calculate forwards the flows in litres per minute and runs the computation. It takes the four
 * volume results as cubic decimetres and converts each, so the getters can return cubic metres or
 * cubic feet depending on the flag when read.
 */
using GALVADOR.Computation.WaterVolumeReq;

namespace GALVADOR.InterfUnitAppComp.WaterVolumeReq
{
    public class WaterReqEstimIe
    {
        /// <summary>
        /// Both start at 0.0 and are forwarded without unit conversion, so an unset duration or
        /// safety factor reaches the computation as zero.
        /// </summary>
        internal double _duration = 0.0;
        internal double _safetyfactor = 0.0;
        internal bool _imperial;
        public bool ImperialUnit { get { return _imperial; } set { _imperial = value; } }
        /// <summary>
        /// The overall estimate, held separately from the three per-source volumes; how it relates
        /// to them is decided by the computation, not here.
        /// </summary>
        public double WaterVolumeEstim
        {
            get
            {
                if (!_imperial)
                {
                    return _watervolumeestim.CbMeter;
                }
                else
                {
                    return _watervolumeestim.CbFoot;
                }
            }
        }
        public double CeilingSpkWaterVolumeEstim
        {
            get
            {
                if (!_imperial)
                {
                    return _ceilingvolumeestim.CbMeter;
                }
                else
                {
                    return _ceilingvolumeestim.CbFoot;
                }
            }
        }
        public double InrackSpkWaterVolumeEstim
        {
            get
            {
                if (!_imperial)
                {
                    return _inrackvolumeestim.CbMeter;
                }
                else
                {
                    return _inrackvolumeestim.CbFoot;
                }
            }
        }
        public double ManualHosesWaterVolumeEstim
        {
            get
            {
                if (!_imperial)
                {
                    return _manualhosesvolumeestim.CbMeter;
                }
                else
                {
                    return _manualhosesvolumeestim.CbFoot;
                }
            }
        }
        /// <summary>
        /// Litres per minute in metric, US gallons per minute in imperial; only the litres value is
        /// forwarded.
        /// </summary>
        public double CeilingSpkFlow
        {
            set
            {
                if (!_imperial)
                {
                    _ceilingspkflow.LiterMinute = value;
                    _ceilingspkflow.ConvFromLiterMinute();
                }
                else
                {
                    _ceilingspkflow.UsGalonMinute = value;
                    _ceilingspkflow.ConvFromUsGalonMinute();
                }
            }
        }
        public double InrackSpkFlow
        {
            set
            {
                if (!_imperial)
                {
                    _inrackspkflow.LiterMinute = value;
                    _inrackspkflow.ConvFromLiterMinute();
                }
                else
                {
                    _inrackspkflow.UsGalonMinute = value;
                    _inrackspkflow.ConvFromUsGalonMinute();
                }
            }
        }
        public double ManualHoseFlow
        {
            set
            {
                if (!_imperial)
                {
                    _manualhoseflow.LiterMinute = value;
                    _manualhoseflow.ConvFromLiterMinute();
                }
                else
                {
                    _manualhoseflow.UsGalonMinute = value;
                    _manualhoseflow.ConvFromUsGalonMinute();
                }
            }
        }
        /// <summary>
        /// Sent to the computation unchanged in both unit modes, so its unit does not follow the
        /// ImperialUnit flag.
        /// </summary>
        public double Duration { set { _duration = value; } }
        public double SafetyFactor { set { _safetyfactor = value; } }
        /// <summary>
        /// One computation object reused across calls; TransferInputData overwrites all five of its
        /// inputs before each run.
        /// </summary>
        internal GALVADOR.Computation.WaterVolumeReq.WaterReqEstim _waterreqetim = new GALVADOR.Computation.WaterVolumeReq.WaterReqEstim();
        internal GALVADOR.UnitConv.Flow _ceilingspkflow = new GALVADOR.UnitConv.Flow();
        internal GALVADOR.UnitConv.Flow _inrackspkflow = new GALVADOR.UnitConv.Flow();
        internal GALVADOR.UnitConv.Flow _manualhoseflow = new GALVADOR.UnitConv.Flow();
        internal GALVADOR.UnitConv.Volume _watervolumeestim = new GALVADOR.UnitConv.Volume();
        internal GALVADOR.UnitConv.Volume _ceilingvolumeestim = new GALVADOR.UnitConv.Volume();
        internal GALVADOR.UnitConv.Volume _inrackvolumeestim = new GALVADOR.UnitConv.Volume();
        internal GALVADOR.UnitConv.Volume _manualhosesvolumeestim = new GALVADOR.UnitConv.Volume();
        public WaterReqEstimIe()
        {
            _imperial = false;
        }
        public WaterReqEstimIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _waterreqetim.CeilingSpkFlow = _ceilingspkflow.LiterMinute;
            _waterreqetim.InrackSpkFlow = _inrackspkflow.LiterMinute;
            _waterreqetim.ManualHoseFlow = _manualhoseflow.LiterMinute;
            _waterreqetim.SafetyFactor = _safetyfactor;
            _waterreqetim.Duration = _duration;
        }
        /// <summary>
        /// Order matters: inputs are copied, the estimate is computed, and only then are the volume
        /// getters updated.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _waterreqetim.Calculate();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            // Results are read as cubic decimetres, while the getters offer cubic metres or cubic
            // feet; for example, a result of 12000 is stored as 12000 cubic decimetres, which is
            // 12 cubic metres.
            _ceilingvolumeestim.CbDecimeter = _waterreqetim.CeilingSpkWaterVolEstim;
            _ceilingvolumeestim.ConvFromCubDecim();
            _inrackvolumeestim.CbDecimeter = _waterreqetim.InrackSpkWaterVolEstim;
            _inrackvolumeestim.ConvFromCubDecim();
            _manualhosesvolumeestim.CbDecimeter = _waterreqetim.ManualHosesWaterVolEstim;
            _manualhosesvolumeestim.ConvFromCubDecim();
            _watervolumeestim.CbDecimeter = _waterreqetim.WaterVolumEstim;
            _watervolumeestim.ConvFromCubDecim();
        }

    }
}
