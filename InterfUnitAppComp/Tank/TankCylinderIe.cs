/*
 * Cylindrical tank calculator built on TankIe. It adds the internal diameter input and copies all
 * lengths in metres, plus the safety coefficient, into a cylinder computation. It then runs the
 * volume calculation and writes area, volumes and load pressure back into the base class's unit
 * objects for the inherited getters.
 */
using GALVADOR.Computation.Tank;

namespace GALVADOR.InterfUnitAppComp.Tank
{
    public class TankCylinderIe : TankIe
    {
        public double InternalDiameter
        {
            set
            {
                if (!_imperial)
                {
                    _internaldiameter.Meter = value;
                    _internaldiameter.ConvFromMeter();
                }
                else
                {
                    _internaldiameter.Foot = value;
                    _internaldiameter.ConvFromFoot();
                }
            }
        }
        /// <summary>
        /// One instance per wrapper, reused across Calculate calls; each call overwrites all six of
        /// its inputs.
        /// </summary>
        internal GALVADOR.Computation.Tank.TankCylinder _tankcylinder = new GALVADOR.Computation.Tank.TankCylinder(false);
        internal GALVADOR.UnitConv.Lenght _internaldiameter = new UnitConv.Lenght();
        public TankCylinderIe()
        {
            _imperial = false;
        }
        public TankCylinderIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }
        private void TransferInputData()
        {
            _tankcylinder.InternalDiameter= _internaldiameter.Meter;
            _tankcylinder.SteelThickness = _steelthickness.Meter;
            _tankcylinder.TotalHeight = _totalheight.Meter;
            _tankcylinder.LeewayHeight = _leewayheight.Meter;
            _tankcylinder.SuctionHeight = _suctionheight.Meter;
            _tankcylinder.SafetyLoadCoef = _safetyloadcoef;
        }
        public void Calculate()
        {
            // Order matters: outputs are refreshed only after the volume calculation, so the
            // getters read stale values until this runs.
            this.TransferInputData();
            _tankcylinder.CalculateVolume();
            this.ConvertOutputData();
        }
        private void ConvertOutputData()
        {
            _totalarea.SqMeter = _tankcylinder.TotalArea;
            _totalarea.ConvFromSqMeter(); 
            _totalvolume.CbMeter = _tankcylinder.TotalVolume;
            _totalvolume.ConvFromCubMeter();
            _watervolume.CbMeter = _tankcylinder.WaterVolume;
            _watervolume.ConvFromCubMeter();
            _availablewatervolume.CbMeter = _tankcylinder.AvailableWaterVolume;
            _availablewatervolume.ConvFromCubMeter();
            // The computation reports load pressure in pascals; the inherited getter returns it as
            // kilopascals or psi.
            _tankloadpressure.Pascal = _tankcylinder.TankLoadPressure;
            _tankloadpressure.ConvFromPascal();
        }
    }
}
