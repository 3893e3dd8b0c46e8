/*
 * Sums the equivalent length of a pipe run's fittings and valves and scales it by two optional
 * correction factors. Calculate multiplies each fitting count by the length that FitEquivLengData
 * gives for the selected diameter row, then adds the custom fittings. It then fills the
 * Hazen-Williams factor from a table and the diameter ratio modifier from computed internal
 * diameters. The flags HWCAdjust and NfpaAdjust decide whether each factor is kept or replaced by
 * 1 before the product is stored in _fittingequivlenghtadjusted. All counts and indexes must be
 * set before Calculate, the call that produces every output property.
 */
using System;
using GALVADOR.Common.Maths;
using GALVADOR.Common.Constant;
using GALVADOR.UnitConv;
using GALVADOR.Data.Pipe;

namespace GALVADOR.Computation.Piping.Hydraulic
{
    //Equivalent Lenght Calculations Engine
    public class FittingsEquivLenght
    {
        /// <summary>
        /// Lookup tables queried by index: the external diameter and thickness tables feed
        /// CalculateEquivLenghtModifier, the fitting table feeds the length sum, and the
        /// coefficient table feeds GetHWCoefCorrectingFactor.
        /// </summary>
        private readonly ExternalDiameterData FitExtDiamData = new();
        private readonly ThicknessData FitThicknessData = new();
        private readonly FittingEquivLenghtData FitEquivLengData = new();
        private readonly CCoefHWData FitCoefHWEquivVal = new();

        private int _numbthrelbow;
        private int _numbelbow45;
        private int _numbflanelbow90;
        private int _numbstantee;
        private int _numbelbow90longrad;
        private int _numbgatevalve100op;
        private int _numbgatevalve75op;
        private int _numbgatevalve50op;
        private int _numbgatevalve25op;
        private int _numbalarmvalve;
        private int _numbglobevalve100op;
        private int _numbbuttvalve100op;
        private int _numbangvalve;
        private int _numbcustomfitting;
        /// <summary>
        /// Selects the thickness row for the actual pipe only; the reference diameter always uses
        /// standard index 3.
        /// </summary>
        private int _pipestandardindex;
        /// <summary>
        /// Shared row index for the fitting table, the external diameter table and both thickness
        /// lookups.
        /// </summary>
        private int _pipediamindex;
        private int _hwcfactorindex;

        private double _frictlosscustomfitting;
        private double _internaldiam;
        private double _internaldiamsch40;
        private double _fittingequivlenght;
        private double _nfpaadjustval;
        private double _factorhwc;
        private double _userhwc;

        /// <summary>
        /// Internal rather than private, so other types in the assembly can read or overwrite the
        /// adjusted length directly.
        /// </summary>
        internal double _fittingequivlenghtadjusted;

        private bool _nfpaadjust;
        private bool _hwcadjust;

        //Equivalent Lenght to be used on DW and HW Calculations
        public double FittingEquivLenghtAdjusted
        {
            // Zero until Calculate has run; each call recomputes it from the current counts,
            // indexes and flags.
            get
            {
                return _fittingequivlenghtadjusted;
            }
        }

        //Sum of all Equivalent Lenght of Fittings
        public double FittingEquivlenght
        {
            // The unadjusted sum, kept apart so that both the raw and the adjusted length can be
            // read after Calculate.
            get
            {
                return _fittingequivlenght;
            }
        }

        //Hazen-Williams Coeficient correction Method
        public double HWCoefFactor
        {
            // After Calculate this holds the table factor when HWCAdjust is true, otherwise 1.
            get
            {
                return _factorhwc;
            }
        }

        //Internal Diameter of Pipe based on Sch 40
        public double InternalDiamSch40
        {
            get
            {
                return _internaldiamsch40;
            }
        }

        //Equivalent Lenght Modifier based on Internal Diameter against Sch 40
        public double NfpaAdjustVal
        {
            // Holds (actual / reference internal diameter)^4.87, or 1 when NfpaAdjust was false at
            // the last Calculate.
            get
            {
                return _nfpaadjustval;
            }
        }

        /// <summary>
        /// Each count multiplies one column of the fitting table in Calculate. NumbThrElbow uses
        /// column 0, and the following counts take columns 1 to 12 in declaration order through
        /// NumbAngValve. There is no range check, so the value is used as given.
        /// </summary>
        public int NumbThrElbow
        {
            set
            {
                _numbthrelbow = value;
            }

            get
            {
                return _numbthrelbow;
            }
        }

        public int NumbElbow45
        {
            set
            {
                _numbelbow45 = value;
            }

            get
            {
                return _numbelbow45;
            }
        }

        public int NumbFlanElbow90
        {
            set
            {
                _numbflanelbow90 = value;
            }

            get
            {
                return _numbflanelbow90;
            }
        }

        public int NumbStanTee
        {
            set
            {
                _numbstantee = value;
            }

            get
            {
                return _numbstantee;
            }
        }

        public int NumbElbow90LongRad
        {
            set
            {
                _numbelbow90longrad = value;
            }

            get
            {
                return _numbelbow90longrad;
            }
        }

        public int NumbGateValve100Op
        {
            set
            {
                _numbgatevalve100op = value;
            }

            get
            {
                return _numbgatevalve100op;
            }
        }

        public int NumbGateValve75Op
        {
            set
            {
                _numbgatevalve75op = value;
            }

            get
            {
                return _numbgatevalve75op;
            }
        }

        public int NumbGateValve50Op
        {
            set
            {
                _numbgatevalve50op = value;
            }

            get
            {
                return _numbgatevalve50op;
            }
        }

        public int NumbGateValve25Op
        {
            set
            {
                _numbgatevalve25op = value;
            }

            get
            {
                return _numbgatevalve25op;
            }
        }

        public int NumbAlarmValve
        {
            set
            {
                _numbalarmvalve = value;
            }

            get
            {
                return _numbalarmvalve;
            }
        }

        public int NumbGlobeValve100Op
        {
            set
            {
                _numbglobevalve100op = value;
            }

            get
            {
                return _numbglobevalve100op;
            }
        }

        public int NumbButtValve100Op
        {
            set
            {
                _numbbuttvalve100op = value;
            }

            get
            {
                return _numbbuttvalve100op;
            }
        }

        public int NumbAngValve
        {
            set
            {
                _numbangvalve = value;
            }

            get
            {
                return _numbangvalve;
            }
        }

        public int NumbCustomFitting
        {
            set
            {
                _numbcustomfitting = value;
            }

            get
            {
                return _numbcustomfitting;
            }
        }

        /// <summary>
        /// Multiplied by NumbCustomFitting and added to the length sum, so it acts as the
        /// equivalent length of one custom fitting, in the same unit as the table values.
        /// </summary>
        public double FrictLossCustomFitting
        {
            set
            {
                _frictlosscustomfitting = value;
            }

            get
            {
                return _frictlosscustomfitting;
            }
        }

        public int PipeDiameterIndex
        {
            set
            {
                _pipediamindex = value;
            }

            get
            {
                return _pipediamindex;
            }
        }

        public int PipeStandardIndex
        {
            set
            {
                _pipestandardindex = value;
            }

            get
            {
                return _pipestandardindex;
            }
        }

        public int HWCFactorIndex
        {
            set
            {
                _hwcfactorindex = value;
            }

            get
            {
                return _hwcfactorindex;
            }
        }

        /// <summary>
        /// Write-only; it is read only by CalculateCoefCorrectingFactor, not by Calculate.
        /// </summary>
        public double UserDefinedHWCoeff
        {
            set
            {
                _userhwc = value;
            }
        }

        /// <summary>
        /// When false, Calculate still computes the diameter ratio modifier and then replaces it
        /// with 1.
        /// </summary>
        public bool NfpaAdjust
        {
            set
            {
                _nfpaadjust = value;
            }

            get
            {
                return _nfpaadjust;
            }
        }

        /// <summary>
        /// When false, Calculate replaces the table factor with 1; when true it keeps the value
        /// from GetHWCoefCorrectingFactor.
        /// </summary>
        public bool HWCAdjust
        {
            set
            {
                _hwcadjust = value;
            }

            get
            {
                return _hwcadjust;
            }
        }



        //Calculates Total Equivalent Lenght of the Fittings and Valves
        //based on footprint values
        public void Calculate()
        {

            // Reset first so that repeated Calculate calls do not add onto the previous sum.
            _fittingequivlenght = 0;

            //Summ of Equivalent Lenght base on Standardized Fittings
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 0) * _numbthrelbow;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 1) * _numbelbow45;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 2) * _numbflanelbow90;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 3) * _numbstantee;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 4) * _numbelbow90longrad;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 5) * _numbgatevalve100op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 6) * _numbgatevalve75op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 7) * _numbgatevalve50op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 8) * _numbgatevalve25op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 9) * _numbalarmvalve;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 10) * _numbglobevalve100op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 11) * _numbbuttvalve100op;
            _fittingequivlenght += FitEquivLengData.GetFittingEquivFrictMet(_pipediamindex, 12) * _numbangvalve;

            //Summ of Equivalent Lenght on Custom Fittings and Valves
            _fittingequivlenght += _frictlosscustomfitting * _numbcustomfitting;

            // Both factors are computed on every call, whatever the flags. The checks below then
            // overwrite a disabled factor with 1, so the lookups must come first and the overrides
            // second.
            GetHWCoefCorrectingFactor();
            CalculateEquivLenghtModifier();

            //If there is no adjustments to apply, set as one to 
            //conserve the original calculated FittingEquivlenght
            if (_hwcadjust == false)
            {
                _factorhwc = 1;
            }

            if (_nfpaadjust == false)
            {
                _nfpaadjustval = 1;
            }

            // Example: a sum of 6.0 with HWCAdjust false and a modifier of 0.779 gives 6.0 × 1 ×
            // 0.779 ≈ 4.67.
            _fittingequivlenghtadjusted = _fittingequivlenght * _factorhwc * _nfpaadjustval;
        }

        //Get the Correcting Factor based on Natural or Synthetic Pipe Material
        public void GetHWCoefCorrectingFactor()
        {
            // Overwrites _factorhwc, so any value from CalculateCoefCorrectingFactor is replaced
            // whenever Calculate runs.
            _factorhwc = FitCoefHWEquivVal.GetCoefHWEquivLenghtFactor(_hwcfactorindex);
        }

        //Calculate the Correcting Factor based on User Defined Hazen Williams Coeficient
        public void CalculateCoefCorrectingFactor()
        {
            // The user coefficient is divided by 120 and raised to 1.85: 120 gives 1, and 100
            // gives 0.833^1.85 ≈ 0.714.
            _factorhwc = Math.Pow(_userhwc / 120, 1.85);
        }

        //Get the Internal Pipe Diameter and the Equivalent Lenght Modifier
        public void CalculateEquivLenghtModifier()
        {
            // The actual internal diameter uses the chosen standard's thickness and the reference
            // one uses the fixed standard index 3, both for the same external diameter row.
            _internaldiam = InternalCircle.CalculateInternalDiameter(FitExtDiamData.GetPipeExternalDiameterMet(_pipediamindex), FitThicknessData.GetPipeThicknessMet(_pipestandardindex, _pipediamindex));
            _internaldiamsch40 = InternalCircle.CalculateInternalDiameter(FitExtDiamData.GetPipeExternalDiameterMet(_pipediamindex), FitThicknessData.GetPipeThicknessMet(3, _pipediamindex));

            // Raising the ratio to 4.87 magnifies small diameter differences: a ratio of 0.95
            // gives about 0.779, and a pipe equal to the reference gives exactly 1.
            _nfpaadjustval = Math.Pow((_internaldiam / _internaldiamsch40), 4.87);
        }

    }
}
