/*
 * Holds the inputs and results shared by the cylindrical and rectangular tanks, and turns their
 * water and steel volumes into a load pressure over the tank's outer area. A subclass override of
 * CalculateVolume fills the area and volume fields, then calls CalculateLoad, which reads the
 * water and steel volumes, so those must be set first. The _imperial flag selects metric or
 * imperial units and densities throughout.
 */
using GALVADOR.Common.Constant;
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Tank
{
    public abstract class Tank
    {
        /// <summary>
        /// Heights are in the tank's length unit; SafetyLoadCoef multiplies the load and must be at
        /// least 1.
        /// </summary>
        internal double _totalheight, _suctionheight, _leewayheight, _safetyloadcoef;
        /// <summary>
        /// The subclasses' CalculateVolume writes these results; _steelarea, _covervolume and
        /// _steelvolume have no public getters.
        /// </summary>
        internal double _steelthickness, _totalarea, _totalvolume, _availablewatervolume, _tankloadpressure, _steelarea, _covervolume, _steelvolume, _watervolume;
        internal bool _imperial;

        public double TotalHeight {
            get {
                return _totalheight;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _totalheight = value;
            }
        }
        public double SuctionHeight {
            get {
                return _suctionheight;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _suctionheight = value;
            }
        }
        public double LeewayHeight {
            get {
                return _leewayheight;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _leewayheight = value;
            }
        }
        public double SafetyLoadCoef {
            get {
                return _safetyloadcoef;
            }
            set {
                if (value < 1) {
                    throw new ValLessOneException(value);
                }
                _safetyloadcoef = value;
            }
        }
        public double SteelThickness {
            get {
                return _steelthickness;
            }
            set {
                if (value <= 0) {
                    throw new ValLessEqualZeroException(value);
                }
                _steelthickness = value;
            }
        }
        public double TotalArea {
            get {
                return _totalarea;
            }
        }
        public double TotalVolume {
            get {
                return _totalvolume;
            }
        }
        public double WaterVolume {
            get {
                return _watervolume;
            }
        }
        public double AvailableWaterVolume {
            get {
                return _availablewatervolume;
            }
        }
        public double TankLoadPressure {
            get {
                return _tankloadpressure;
            }
        }

        /// <summary>
        /// Empty here; each subclass does the work and chains to CalculateLoad.
        /// </summary>
        public virtual void CalculateVolume()
        {

        }
        /// <summary>
        /// Stores the unit flag again, so a call with a different flag switches the tank's units
        /// for later calculations.
        /// </summary>
        public void CalculateLoad(bool ImperialUnit, double TankSurface)
        {
            Force forceunit = new Force();
            Pressure pressureunit = new Pressure();
            Area areaunit = new Area();

            _imperial = ImperialUnit;

            if (!_imperial) {
                areaunit.SqMeter = TankSurface;
                areaunit.ConvFromSqMeter();
                // Weight is the safety coefficient times the water and steel volumes at their
                // densities, in kilogram-force; it is converted to newtons and divided by the area
                // in square metres to give pascals.
                forceunit.KilogrForce = _safetyloadcoef * (_watervolume * WaterDensity.Value + _steelvolume * SteelDensity.Value);
                forceunit.ConvFromKilogforce();
                pressureunit.Pascal = forceunit.Newton / areaunit.SqMeter;
                pressureunit.ConvFromPascal();
                _tankloadpressure = pressureunit.Pascal;
            } else {
                areaunit.SqFoot = TankSurface;
                areaunit.ConvFromSqFoot();
                // On the imperial path, weight in pound-force divided by the area read back in
                // square inches gives psi.
                forceunit.PoundForce = _safetyloadcoef * (_watervolume * WaterDensityImp.Value + _steelvolume * SteelDensityImp.Value);
                forceunit.ConvFromPoundforce();
                pressureunit.PoundForcSqInch = forceunit.PoundForce / areaunit.SqInch;
                pressureunit.ConvFromPoundForcSqInch();
                _tankloadpressure = pressureunit.PoundForcSqInch;
            }
        }
    }
}
