/*
 * Exposes the pump performance evaluation through a thin pass-through layer with no unit handling.
 * Inputs are write-only and go straight into the computation object. The flows, numeric rating
 * values and rating texts are read back from that same object. Run one of the two Calculate
 * methods after setting the inputs; the outputs then show the object's state after whichever
 * method ran.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    public class PumpPerformEvalIe
    {
        /// <summary>
        /// Values are forwarded unchanged, so they must be in the units the computation object
        /// expects; this class has no imperial flag.
        /// </summary>
        public double NominalManufacturerFlow
            {
            set
                {
                _pumpperfeval.NominalManufacturerFlow = value;
                }
            }
        public double NominalManufacturerPressure
            {
            set
                {
                _pumpperfeval.NominalManufacturerPressure = value;
                }
            }
        public double ChurnPressure
            {
            set
                {
                _pumpperfeval.ChurnPressure = value;
                }
            }
        public double NominalPressure
            {
            set
                {
                _pumpperfeval.NominalPressure = value;
                }
            }
        public double OverLoadPressure
            {
            set
                {
                _pumpperfeval.OverLoadPressure = value;
                }
            }
        /// <summary>
        /// Flow results come from the computation object, which the Calculate methods fill; this
        /// class does not derive them from the manufacturer inputs.
        /// </summary>
        public double ChurnFlow
            {
            get
                {
                return _pumpperfeval.ChurnFlow;
                }
            }
        public double NominalFlow
            {
            get
                {
                return _pumpperfeval.NominalFlow;
                }
            }
        public double OverloadFlow
            {
            get
                {
                return _pumpperfeval.OverloadFlow;
                }
            }
        public double RatingValueChurnZeroPressure
            {
            get
                {
                return _pumpperfeval.RatingValueChurnZeroPressure;
                }
            }
        public double RatingValueNominalPressure
            {
            get
                {
                return _pumpperfeval.RatingValueNominalPressure;
                }
            }
        public double RatingValueOverloadPressure
            {
            get
                {
                return _pumpperfeval.RatingValueOverloadPressure;
                }
            }
        /// <summary>
        /// Text ratings sit alongside the numeric RatingValue properties, and both are read from
        /// the computation object unchanged.
        /// </summary>
        public string RatingChurnZero
            {
            get
                {
                return _pumpperfeval.RatingChurnZero;
                }
            }
        public string RatingNominal
            {
            get
                {
                return _pumpperfeval.RatingNominal;
                }
            }
        public string RatingOverload
            {
            get
                {
                return _pumpperfeval.RatingOverload;
                }
            }
        internal CalcPump.PumpPerformEval _pumpperfeval = new();
        public PumpPerformEvalIe()
            {
            }
        /// <summary>
        /// Runs the UNE-labelled evaluation; CalculatePerformNFPAFM below runs the other one on the
        /// same inputs and outputs.
        /// </summary>
        public void CalculatePerformUNE()
            {
            _pumpperfeval.CalculatePerformUNE();
            }
        public void CalculatePerformNFPAFM()
            {
            _pumpperfeval.CalculatePerformNFPAFM();
            }
        }
    }
