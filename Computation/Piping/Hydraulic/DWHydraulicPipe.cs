using System;
using GALVADOR.Common.Maths;
using GALVADOR.Common.Constant;
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    //Main engine to Calculate Pressure Drop using formula of Darcy-Weisbach 
    public class DWHydraulicPipe : Pipe
    {
        private double _fluiddensity;
        private double _absrugosity;
        private double _relativerugosity;
        private double _dynamicviscosity;
        private double _reynoldsnumber;
        private double _frictionfactor;
        private double _ffprecision;

        //Criteria for Fluid Flow Nature
        public double ReynoldsNumber
        {
            get
            {
                return _reynoldsnumber;
            }
        }

        //Darcy Friction Factor
        public double FrictionFactor
        {
            get
            {
                return _frictionfactor;
            }
        }

        //Verification of Converge on Friction Factor
        public double FfPrecision
        {
            get
            {
                return _ffprecision;
            }
        }

        public double FluidDensity
        {
            get
            {
                return _fluiddensity;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _fluiddensity = value;
                }
            }
        }

        public double AbsRugosity
        {
            get
            {
                return _absrugosity;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _absrugosity = value;
                }
            }
        }

        //Calculated based on Absolute Rugosity
        public double RelRugosity
        {
            get
            {
                return _relativerugosity;
            }
        }

        public double DynamicViscosity
        {
            get
            {
                return _dynamicviscosity;
            }
            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _dynamicviscosity = value;
                }
            }
        }

        //Calculates Pressure Drop on a Pipe using the DW-Formula
        //The values of Flow and StaticPressure at the Inlet of Pipe
        //are needed to obtain the Pressure on Pipe Outlet
        public void CalculateFrictionLoss()
        {
            // Inputs come from Pipe: flow, dimensions, the inlet static pressure and the fitting
            // equivalent length.
            double fricthead, equivlenghthead;
            Pressure staticpressure = new();
            Pressure frictionpressureloss = new();
            Pressure equivlenghtpressureloss = new();
            Pressure endstaticpressure = new();

            //Subroutine to calculates internal diameter
            CalculateInternalDiameter();

            //Subroutine to Calculates Velocity of Water
            CalculatePipeVelocity();

            //Subroutine to Calculate Static Pressure
            CalculateStaticPressure();

            staticpressure.Pascal = _staticpressure;
            staticpressure.ConvFromPascal();

            // Relative roughness requires AbsRugosity and the internal diameter to be in the same
            // units.
            _relativerugosity = _absrugosity / _internaldiameter;

            // Both density and viscosity default to zero; a zero viscosity gives an infinite
            // Reynolds number.
            _reynoldsnumber = (_fluiddensity * _pipewatervelocity * _internaldiameter) / _dynamicviscosity;

            //Calculation of Friction Factor using Newton-Raphson Approach
            CalculateFfactor();

            //Total Equivalent Lenght is the sum of Pipe Lenght and Total Equivalent Lenght
            _totalequivlenght = _lenght + _fittingequivlenght;

            //Moody Diagram Head Loss Equation here as DW-Equation
            fricthead = (_frictionfactor * Math.Pow(_pipewatervelocity, 2)) / (_internaldiameter * 2 * GravAceler.Value);
            equivlenghthead = (_frictionfactor * _totalequivlenght * Math.Pow(_pipewatervelocity, 2)) / (_internaldiameter * 2 * GravAceler.Value);

            //Head Friction Loss convert and save in FrictionLoss Properties
            frictionpressureloss.MCA = fricthead;
            frictionpressureloss.ConvFromMCA();
            _frictionloss = frictionpressureloss.Pascal;

            //Head Equivalent Lenght Loss convert and save in TotalFrictionLoss Properties
            equivlenghtpressureloss.MCA = equivlenghthead;
            equivlenghtpressureloss.ConvFromMCA();
            _totalfrictionloss = equivlenghtpressureloss.Pascal;

            //Pressure after Pipe Friction considering the Total Equivalent Lenght
            endstaticpressure.MCA = equivlenghtpressureloss.MCA + staticpressure.MCA;
            endstaticpressure.ConvFromMCA();
            _endpressure = endstaticpressure.Pascal;
        }

        //Calculation of Friction Factor using Newton-Raphson Approach
        private void CalculateFfactor()
        {
            // Starting at 1 guarantees the loop body runs at least once.
            double evaluation = 1;
            double roots;
            // Steps upward from 1e-6 in increments of 1e-6 until Colebrook's left side no longer
            // exceeds its right side. The loop can take about 1e4 to 1e5 passes.
            double rootsevaluation = 0.000001;

            //Values of Friction Factor Converges to 50000, 1000000 or better
            while (evaluation > 0)
            {
                double testval = 1 / Math.Sqrt(rootsevaluation);

                roots = -2 * Math.Log10((_relativerugosity / 3.7) + (2.51 / (_reynoldsnumber * Math.Sqrt(rootsevaluation))));

                evaluation = testval - roots;

                // The factor advances one step after the crossing, so the result overshoots the
                // root by up to 1e-6.
                rootsevaluation += 0.000001;
            }

            // Stores the residual at the step that ended the loop as a check on convergence.
            _ffprecision = Math.Abs(evaluation);
            _frictionfactor = rootsevaluation;
        }

    }
}
