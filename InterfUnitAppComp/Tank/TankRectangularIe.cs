/*
 * Rectangular tank calculator built on TankIe. It adds internal length and width inputs and
 * forwards them, with the inherited heights, thickness and safety coefficient, to a rectangular
 * tank computation. It then runs the volume calculation and stores area, volumes and load pressure
 * in the inherited unit objects that the getters read.
 */
using GALVADOR.Computation.Tank;
using GALVADOR.UnitConv;
namespace GALVADOR.InterfUnitAppComp.Tank
{
    public class TankRectangularIe : TankIe
    {
        /// <summary>
        /// Metres or feet according to the flag at set time; forwarded to the computation in
        /// metres.
        /// </summary>
        public double InternalLenght
        {
            set
            {
                if (!_imperial)
                {
                    _internallenght.Meter = value;
                    _internallenght.ConvFromMeter();
                }
                else
                {
                    _internallenght.Foot = value;
                    _internallenght.ConvFromFoot();
                }
            }
        }
        public double InternalWidht
        {
            set
            {
                if (!_imperial)
                {
                    _internalwidht.Meter = value;
                    _internalwidht.ConvFromMeter();
                }
                else
                {
                    _internalwidht.Foot = value;
                    _internalwidht.ConvFromFoot();
                }
            }
        }
        /// <summary>
        /// Reused across Calculate calls; TransferInputData reassigns all seven of its inputs each
        /// time from the wrapper's stored values.
        /// </summary>
        internal GALVADOR.Computation.Tank.TankRectangular _tankrectangular = new GALVADOR.Computation.Tank.TankRectangular(false);
        internal GALVADOR.UnitConv.Lenght _internallenght = new UnitConv.Lenght();
        internal GALVADOR.UnitConv.Lenght _internalwidht = new UnitConv.Lenght();
        public TankRectangularIe()
        {
            _imperial = false;
        }
        public TankRectangularIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        /// <summary>
        /// All lengths go across in metres, except the steel thickness, which the computation takes
        /// in millimetres.
        /// </summary>
        private void TransferInputData()
        {
            _tankrectangular.InternalLenght = _internallenght.Meter;
            _tankrectangular.InternalWidht = _internalwidht.Meter;
            _tankrectangular.SteelThickness = _steelthickness.Milimeter;
            _tankrectangular.TotalHeight = _totalheight.Meter;
            _tankrectangular.LeewayHeight= _leewayheight.Meter;
            _tankrectangular.SuctionHeight = _suctionheight.Meter;
            _tankrectangular.SafetyLoadCoef=_safetyloadcoef;
        }
        /// <summary>
        /// Copies inputs, runs the volume calculation, then converts results; the getters reflect a
        /// change in inputs only after this is called again.
        /// </summary>
        public void Calculate()
        {
            this.TransferInputData();
            _tankrectangular.CalculateVolume();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            _totalarea.SqMeter = _tankrectangular.TotalArea;
            _totalarea.ConvFromSqMeter();
            _totalvolume.CbMeter = _tankrectangular.TotalVolume;
            _totalvolume.ConvFromCubMeter();
            _watervolume.CbMeter = _tankrectangular.WaterVolume;
            _watervolume.ConvFromCubMeter();
            _availablewatervolume.CbMeter = _tankrectangular.AvailableWaterVolume;
            _availablewatervolume.ConvFromCubMeter();
            // Pressure comes back in pascals and is converted so TankLoadPressure can return
            // kilopascals or psi.
            _tankloadpressure.Pascal = _tankrectangular.TankLoadPressure;
            _tankloadpressure.ConvFromPascal();
        }
    }
}
