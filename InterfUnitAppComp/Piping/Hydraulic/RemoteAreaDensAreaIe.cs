/*
 * Dimensions a remote area from a design density and area, using inputs held in the RemoteAreaIe
 * base class. Both public Calculate methods send the same inputs to a RemoteAreaDensArea object:
 * distances in metres, area in square metres, density in litres per square metre per minute, and
 * the Metric side of the K factor. They call one of its two solvers and copy the results back into
 * base-class unit objects. The three branch-line counts are read straight from that object.
 */
using GALVADOR.Computation.Piping.Hydraulic;

namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class RemoteAreaDensAreaIe : RemoteAreaIe
    {
        internal RemoteAreaDensArea _remoteareacalcdensarea = new RemoteAreaDensArea();

        public RemoteAreaDensAreaIe()
        {

        }

        /// <summary>
        /// These counts are read live from the computation object with no unit handling, so they
        /// reflect the most recent Calculate call of either kind.
        /// </summary>
        public double RemAreaNumSpkBchlin
        {
            get => _remoteareacalcdensarea.RemAreaNumSpkBchlin;
        }

        public double RemAreaNumBchlin
        {
            get => _remoteareacalcdensarea.RemAreaNumBchlin;
        }

        public double RemAreaNumSpkAdjBchlin
        {
            get => _remoteareacalcdensarea.RemAreaNumSpkAdjBchlin;
        }

        private void TransferInputData()
        {
            // Base unit objects are read on their SI side, while the area coefficient and the two
            // branch-line sprinkler counts go across unchanged.
            _remoteareacalcdensarea.DistBchline = _distbchline.Meter;
            _remoteareacalcdensarea.DistSpk = _distspk.Meter;
            _remoteareacalcdensarea.SpkFactorK = _remareaskfactor.Metric;
            _remoteareacalcdensarea.RemAreaCoef = _remareacoef;
            _remoteareacalcdensarea.RemAreaSurface = _remareasurface.SqMeter;
            _remoteareacalcdensarea.RemAreaDensity = _remareadensity.LiterpersqMeterMinute;
            _remoteareacalcdensarea.NumSpkBchlineA = _numspkbchlinea;
            _remoteareacalcdensarea.NumSpkBchlineB = _numspkbchlineb;
            // Forced to false on every call, so both solvers run with ESFRSpkCalculation off,
            // whatever the object held before.
            _remoteareacalcdensarea.ESFRSpkCalculation = false;

        }

        public void CalculateDensAreaDimension()
        {
            TransferInputData();
            _remoteareacalcdensarea.CalculateDensAreaDimen();
            TransferOutputData();
        }
        /// <summary>
        /// Sends the same inputs as CalculateDensAreaDimension and fills the same outputs; only the
        /// solver on the computation object differs.
        /// </summary>
        public void CalculateDensAreaDimensionUneTree()
        {
            TransferInputData();
            _remoteareacalcdensarea.CalculateDensAreaDimenUneTree();
            TransferOutputData();
        }
        /// <summary>
        /// Flow arrives in L/min and pressure in bar, while coverage and length come in square
        /// metres and metres; each is converted so the base getters can report either unit system.
        /// </summary>
        private void TransferOutputData()
        {
            _remareaspkcoverage.SqMeter = _remoteareacalcdensarea.SpkCoverage;
            _remareaspkcoverage.ConvFromSqMeter();

            _remareaspkflow.LiterMinute = _remoteareacalcdensarea.SpkFlow;
            _remareaspkflow.ConvFromLiterMinute();

            _remarealenght.Meter = _remoteareacalcdensarea.RemAreaLenght;
            _remarealenght.ConvFromMeter();

            _remareaspkpressure.Bar = _remoteareacalcdensarea.SpkPressure;
            _remareaspkpressure.ConvFromBar();

            // A plain count, copied without unit conversion.
            _remareanumspk = _remoteareacalcdensarea.RemAreaNumSpk;
        }
    }
}
