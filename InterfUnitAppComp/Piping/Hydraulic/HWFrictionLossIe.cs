/*
 * Runs a pipe friction-loss calculation that uses an HW coefficient, on top of the unit-aware
 * inputs and outputs held by PipeFrictionLossIe. Calculate copies every input on its SI side into
 * a private HWHydraulicPipe, runs CalculateFrictLoss, and writes each result back into the base
 * class's unit objects so the base getters return metric or imperial values.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;
namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class HWFrictionLossIe : PipeFrictionLossIe
    {
        /// <summary>
        /// Passed to the computation with no unit conversion, and stays 0 if HWCoef is never set.
        /// </summary>
        private double _hwcoefc;
        public double HWCoef
        { set => _hwcoefc = value; }

        HWHydraulicPipe _hwpipe = new HWHydraulicPipe();

        public HWFrictionLossIe()
        {
            _imperial = false;
        }

        public HWFrictionLossIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }

        private void TransferInputData()
        {
            // Only the Meter and CubMeterSecond sides are read, which the base setters fill
            // through their ConvFrom calls.
            _hwpipe.ExternalDiam = _extdiameter.Meter;
            _hwpipe.Thickness = _thickness.Meter;
            _hwpipe.InitialHeight = _initialheight.Meter;
            _hwpipe.EndHeight = _endheight.Meter;
            _hwpipe.Flow = _flow.CubMeterSecond;
            _hwpipe.Lenght = _pipelenght.Meter;
            _hwpipe.FittingEquivLenght = _fittingequivlenght.Meter;
            _hwpipe.HWCoefC = _hwcoefc;
        }

        public void Calculate()
        {
            // Inputs must reach _hwpipe before CalculateFrictLoss, and the base getters only show
            // new results once ConvertOutputData has run.
            TransferInputData();
            _hwpipe.CalculateFrictLoss();
            ConvertOutputData();

        }

        private void ConvertOutputData()
        {
            // Results arrive in metres, metres per second and pascals; each ConvFrom call derives
            // the units the base getters read.
            _totalequivlenght.Meter = _hwpipe.TotalEquivLenght;
            _totalequivlenght.ConvFromMeter();

            _pipewatervelocity.VelMeterSec = _hwpipe.PipeWaterVelocity;
            _pipewatervelocity.ConvFromMeterSec();

            _staticpressure.Pascal = _hwpipe.StaticPressure;
            _staticpressure.ConvFromPascal();

            _frictionloss.Pascal = _hwpipe.FrictionLoss;
            _frictionloss.ConvFromPascal();

            _totalfrictionloss.Pascal = _hwpipe.TotalFrictionLoss;
            _totalfrictionloss.ConvFromPascal();

            _endpressure.Pascal = _hwpipe.EndPressure;
            _endpressure.ConvFromPascal();

        }
    }
}
