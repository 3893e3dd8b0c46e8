using System;
using GALVADOR.Common.Maths;
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    //Main Engine to Calculate Pressure Drop and Friction Loss using the Hazen Williams Formula
    public class HWHydraulicPipe : Pipe
    {
        private double _hwcoefc;

        public double HWCoefC
        {
            set
            {
                // Zero is rejected, because C appears in the denominator.
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _hwcoefc = value;
                }
            }

            get
            {
                return _hwcoefc;
            }
        }

        //Calculates Friction Loss on Pipe taking Flow and Pressure
        public void CalculateFrictLoss()
        {
            double frictlossfactor, fricthead;
            Flow flow = new();
            Lenght internaldiam = new();
            Pressure frictlossconv = new();
            Pressure staticpressureconv = new();
            Pressure eqvlenghtfrictlosconv = new();
            Pressure endstaticpressure = new();

            //Calculates Internal Diameter
            CalculateInternalDiameter();

            //Calculates Velocity of Water
            CalculatePipeVelocity();

            //Calculate Static Pressure
            CalculateStaticPressure();

            //Convert Diameter for SI Units
            internaldiam.Meter = _internaldiameter;
            internaldiam.ConvFromMeter();

            //Convert Flow to Liters per Minute
            flow.CubMeterSecond = _flow;
            flow.ConvFromCubMetSecond();

            //Convert Static Pressure for Bar
            staticpressureconv.Pascal = _staticpressure;
            staticpressureconv.ConvFromPascal();

            //Calculates Friction Loss Factor via HW-Formula
            frictlossfactor = 6.05 * Math.Pow(flow.LiterMinute, 1.85) * Math.Pow(10, 5);
            fricthead = Math.Pow(_hwcoefc, 1.85) * Math.Pow(internaldiam.Milimeter, 4.87);
            frictlossconv.Bar = frictlossfactor / fricthead;
            frictlossconv.ConvFromBar();
            _frictionloss = frictlossconv.Pascal;

            //Total Equivalent Lenght is the sum of Pipe Lenght and Total Equivalent Lenght
            _totalequivlenght = _lenght + _fittingequivlenght;

            //all values should be in SI Units
            eqvlenghtfrictlosconv.Bar = _totalequivlenght * (frictlossfactor / fricthead);
            eqvlenghtfrictlosconv.ConvFromBar();
            _totalfrictionloss = eqvlenghtfrictlosconv.Pascal;

            //Pressure after Pipe Friction considering the Total Equivalent Lenght
            endstaticpressure.Bar = eqvlenghtfrictlosconv.Bar + staticpressureconv.Bar;
            endstaticpressure.ConvFromBar();
            _endpressure = endstaticpressure.Pascal;
        }
    }
}
