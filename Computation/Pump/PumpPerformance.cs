/*
 * Evaluates pump test data in two ways. PumpPerformance takes reference and test flows and
 * pressures at churn, nominal and overload, plus reference and test speeds, and pushes test values
 * and speeds into three per-point adjusters as they are set. Its Calculate runs the adjusters,
 * estimates the flow the adjusted test curve gives at the reference nominal pressure, and states
 * that flow as a percentage of the reference nominal flow. PumpPerformEval grades inherited
 * measured pressures at the same three points against a manufacturer nominal pressure as A, B or
 * C, under UNE or NFPA/FM thresholds.
 */
using System;
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Computation.Piping.Hydraulic;

namespace GALVADOR.Computation.Pump
{
    public class PumpPerformance
    {
        /// <summary>
        /// The reference record holds only the target points. The test record keeps the raw test
        /// values for the Test getters. The three adjusters, one per operating point, each receive
        /// that point's test flow and pressure and both speeds, and these are what Calculate works
        /// from.
        /// </summary>
        private readonly PumpPerfData ReferencePump = new PumpPerfData();
        private readonly PumpPerfData TestPump = new PumpPerfData();
        private readonly PumpDataAdjust AdjustedTestPumpChurn = new PumpDataAdjust();
        private readonly PumpDataAdjust AdjustedTestPumpNominal = new PumpDataAdjust();
        private readonly PumpDataAdjust AdjustedTestPumpOverload = new PumpDataAdjust();
        private double _referencerpm;
        private double _testrpm;
        /// <summary>
        /// Both results are written only by Calculate; the percentage is taken against the
        /// reference nominal flow.
        /// </summary>
        private double _nominaladjustedperformanceflow;
        private double _performacevalue;

        public PumpPerformance()
        { }

        // Propiedades

        public double ReferenceChurnFlow
        {
            get { return this.ReferencePump.ChurnFlow; }
            set
            {
                // Reference churn and overload flows accept zero, while the reference nominal flow
                // and every reference pressure must be positive.
                if (value < 0)
                    throw new ValLessZeroException(value);
                this.ReferencePump.ChurnFlow = value;
            }
        }

        public double ReferenceChurnPressure
        {
            get { return this.ReferencePump.ChurnPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.ReferencePump.ChurnPressure = value;
            }
        }

        public double ReferenceNominalFlow
        {
            get { return this.ReferencePump.NominalFlow; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                    
                this.ReferencePump.NominalFlow = value;
            }
        }

        public double ReferenceNominalPressure
        {
            get { return this.ReferencePump.NominalPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.ReferencePump.NominalPressure = value;
            }
        }

        public double ReferenceOverloadFlow
        {
            get { return this.ReferencePump.OverLoadFlow; }
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);

                this.ReferencePump.OverLoadFlow = value;
            }
        }

        public double ReferenceOverloadPressure
        {
            get { return this.ReferencePump.OverLoadPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.ReferencePump.OverLoadPressure = value;
            }
        }

        public double ReferenceRPM
        {
            get { return _referencerpm; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value); 

                // The reference speed is copied into all three adjusters as PumpRPMAdjusted;
                // TestRPM copies the test speed into them as PumpRPM.
                this.AdjustedTestPumpChurn.PumpRPMAdjusted = value;
                this.AdjustedTestPumpNominal.PumpRPMAdjusted = value;
                this.AdjustedTestPumpOverload.PumpRPMAdjusted = value;

                _referencerpm = value;
            }
        }

        public double TestChurnFlow
        {
            get { return this.TestPump.ChurnFlow; }
            set
            {
                // Test churn flow may be zero, the no-flow point, while every other test flow and
                // every test pressure must be positive.
                if (value < 0)
                    throw new ValLessZeroException(value);

                this.TestPump.ChurnFlow = value;
                this.AdjustedTestPumpChurn.PumpFlow = value;
            }
        }

        public double TestChurnPressure
        {
            get { return this.TestPump.ChurnPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.TestPump.ChurnPressure = value;
                this.AdjustedTestPumpChurn.PumpPressure = value;
            }
        }

        public double TestNominalFlow
        {
            get { return this.TestPump.NominalFlow; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.TestPump.NominalFlow = value;
                this.AdjustedTestPumpNominal.PumpFlow = value;
            }
        }

        public double TestNominalPressure
        {
            get { return this.TestPump.NominalPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.TestPump.NominalPressure = value;
                this.AdjustedTestPumpNominal.PumpPressure = value;
            }
        }

        public double TestOverLoadFlow
        {
            get { return this.TestPump.OverLoadFlow; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.TestPump.OverLoadFlow = value;
                this.AdjustedTestPumpOverload.PumpFlow = value;
            }
        }

        public double TestOverLoadPressure
        {
            get { return this.TestPump.OverLoadPressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value); 

                this.TestPump.OverLoadPressure = value;
                this.AdjustedTestPumpOverload.PumpPressure = value;
            }
        }

        public double TestRPM
        {
            get { return _testrpm; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);

                this.AdjustedTestPumpChurn.PumpRPM = value;
                this.AdjustedTestPumpNominal.PumpRPM = value;
                this.AdjustedTestPumpOverload.PumpRPM = value;

                _testrpm = value;
            }
        }

        public double AdjustedTestChurnFlow
        {
            // These getters read the adjusters directly, and Calculate is the method here that
            // runs the adjusters, so read them after calling it.
            get { return this.AdjustedTestPumpChurn.PumpFlowAdjusted; }
        }

        public double AdjustedTestChurnPressure
        {
            get { return this.AdjustedTestPumpChurn.PumpPressureAdjusted; }
        }

        public double AdjustedTestNominalFlow
        {
            get { return this.AdjustedTestPumpNominal.PumpFlowAdjusted; }
        }

        public double AdjustedTestNominalPressure
        {
            get { return this.AdjustedTestPumpNominal.PumpPressureAdjusted; }
        }

        public double AdjustedTestOverloadFlow
        {
            get { return this.AdjustedTestPumpOverload.PumpFlowAdjusted; }
        }

        public double AdjustedTestOverloadPressure
        {
            get { return this.AdjustedTestPumpOverload.PumpPressureAdjusted; }
        }


        /// <summary>
        /// Stays zero until Calculate runs.
        /// </summary>
        public double NominalAdjustedPerformanceFlow
        {
            get { return _nominaladjustedperformanceflow; }
        }

        public double PerformaceValue
        {
            get { return _performacevalue; }
        }

        // Métodos

        public void Calculate()
        {
            // All three points are adjusted first because the two interpolation methods read
            // adjusted values from two points each: churn and nominal on the left, nominal and
            // overload on the right.
            this.AdjustedTestPumpChurn.Calculate();
            this.AdjustedTestPumpNominal.Calculate();
            this.AdjustedTestPumpOverload.Calculate();

            // The flow comparison never changes the outcome, because in each pair of branches with
            // the same pressure test both call the same method. A reference pressure above the
            // adjusted nominal pressure always goes left toward churn, one below it always goes
            // right toward overload, and equality takes the adjusted nominal flow directly. For
            // non-NaN values exactly one of these three outcomes applies.
            if ((this.ReferenceNominalPressure > this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow < this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureLeft();

            if ((this.ReferenceNominalPressure < this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow < this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureRight();

            if ((this.ReferenceNominalPressure > this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow > this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureLeft();

            if ((this.ReferenceNominalPressure < this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow > this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureRight();


            // When the reference pressure exactly equals the adjusted nominal pressure, the pump
            // gives its adjusted nominal flow there.
            if (this.ReferenceNominalPressure == this.AdjustedTestPumpNominal.PumpPressureAdjusted)
                _nominaladjustedperformanceflow = this.AdjustedTestPumpNominal.PumpFlowAdjusted;

            if ((this.ReferenceNominalPressure > this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow == this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureLeft();

            if ((this.ReferenceNominalPressure < this.AdjustedTestPumpNominal.PumpPressureAdjusted) && (this.ReferenceNominalFlow == this.AdjustedTestPumpNominal.PumpFlowAdjusted))
                CalculateNominalAdjustedFlowRatedPressureRight();


            // Example: a computed flow of 95 against a reference nominal flow of 100 gives 95.
            _performacevalue = 100.0 * (_nominaladjustedperformanceflow / this.ReferencePump.NominalFlow);
        }

        /// <summary>
        /// Interpolates linearly between churn and nominal to find the flow at the reference
        /// pressure. The churn point is taken as zero flow. Example: churn 10, nominal 8 at flow
        /// 100, reference 9 gives 100*(9-10)/(8-10)=50. A reference above churn gives zero.
        /// </summary>
        private void CalculateNominalAdjustedFlowRatedPressureLeft()
        {
            _nominaladjustedperformanceflow = Math.Max(0.0, this.AdjustedTestPumpNominal.PumpFlowAdjusted * (this.ReferenceNominalPressure - this.AdjustedTestPumpChurn.PumpPressureAdjusted) / (this.AdjustedTestPumpNominal.PumpPressureAdjusted - this.AdjustedTestPumpChurn.PumpPressureAdjusted));
        }

        /// <summary>
        /// Starts at the adjusted nominal flow and adds the flow gap to the overload point, scaled
        /// by how far the reference pressure sits below the nominal pressure as a share of the drop
        /// from nominal to overload pressure. Math.Abs keeps the added flow non-negative. Example:
        /// nominal 100 at 8 and overload 150 at 5 with reference 7 give 100 + |(−50)(−1)/3| ≈
        /// 116.7. A reference of 4, below the overload pressure, extrapolates to about 166.7, past
        /// the overload flow.
        /// </summary>
        private void CalculateNominalAdjustedFlowRatedPressureRight()
        {
            _nominaladjustedperformanceflow = this.AdjustedTestPumpNominal.PumpFlowAdjusted + Math.Abs((this.AdjustedTestPumpNominal.PumpFlowAdjusted - this.AdjustedTestPumpOverload.PumpFlowAdjusted) * (this.ReferenceNominalPressure - this.AdjustedTestPumpNominal.PumpPressureAdjusted) / (this.AdjustedTestPumpNominal.PumpPressureAdjusted - this.AdjustedTestPumpOverload.PumpPressureAdjusted));
        }
    }

    /// <summary>
    /// Set the inherited churn, nominal and overload pressures and NominalManufacturerPressure
    /// before calling either Calculate method, because every rating divides by the manufacturer
    /// pressure. Expected flows are derived from NominalManufacturerFlow.
    /// </summary>
    public class PumpPerformEval : PumpData
    {
        internal double _nominalmanufpressure;
        internal double _nominalmanufflow;
        /// <summary>
        /// A is given for the highest ratio band, B for the middle band and C for anything below.
        /// </summary>
        internal string _excel = "A";
        internal string _good = "B";
        internal string _poor = "C";
        internal double _excelchurncoef = 1.0;
        internal double _excelnominalcoef = 1.0;
        internal double _goodnominalcoef = 0.95;
        internal double _exceloverloadunecoef = 0.85;
        internal double _goodoverloadunecoef = 0.7;
        internal double _exceloverloadnfpafmcoef = 0.8;
        internal double _goodoverloadnfpafmcoef = 0.65;
        internal double _churnflow;
        internal double _nominalflow;
        internal double _overloadflow;
        internal string _ratingchurn;
        internal string _ratingnominal;
        internal string _ratingoverload;

        public PumpPerformEval()
        { }

        // Propiedades

        public double NominalManufacturerFlow
        {
            get { return _nominalmanufflow; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _nominalmanufflow = value;
            }
        }

        public double NominalManufacturerPressure
        {
            get { return _nominalmanufpressure; }
            set
            {
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                _nominalmanufpressure = value;
            }
        }

        public double RatingValueChurnZeroPressure
        {
            // These ratios are computed on each read from the current fields. If
            // NominalManufacturerPressure was never set, its field is 0 and double division gives
            // infinity or NaN.
            get { return this._churnpressure / _nominalmanufpressure; }
        }

        public double RatingValueNominalPressure
        {
            get { return this._nominalpressure / _nominalmanufpressure; }
        }

        public double RatingValueOverloadPressure
        {
            get { return this._overloadpressure / _nominalmanufpressure; }
        }

        public string RatingChurnZero
        {
            get { return _ratingchurn; }
        }

        public string RatingNominal
        {
            get { return _ratingnominal; }
        }

        public string RatingOverload
        {
            get { return _ratingoverload; }
        }

        public double ChurnFlow
        {
            get { return _churnflow; }
        }

        public double NominalFlow
        {
            get { return _nominalflow; }
        }

        public double OverloadFlow
        {
            get { return _overloadflow; }
        }

        // Métodos

        public void CalculatePerformUNE()
        {
            // The UNE and NFPA/FM runs differ only in the overload thresholds and the overload
            // flow multiple; churn and nominal are graded the same way in both.
            EvaluateChurnZero();
            EvaluateNominal();
            EvaluateOverloadUNE();
            _nominalflow = this._nominalmanufflow;
        }

        public void CalculatePerformNFPAFM()
        {
            EvaluateChurnZero();
            EvaluateNominal();
            EvaluateOverloadNFPAFM();
            _nominalflow = this._nominalmanufflow;
        }

        private void EvaluateChurnZero()
        {
            // Churn has only two outcomes: a ratio of at least 1.0 gives A and anything lower
            // gives C, with no B band.
            if ((this._churnpressure / _nominalmanufpressure) >= _excelchurncoef)
                _ratingchurn = _excel;
            else
                _ratingchurn = _poor;
        }

        private void EvaluateNominal()
        {
            // Example with manufacturer pressure 100: nominal pressure 100 gives A, 96 gives B
            // (0.96 ≥ 0.95) and 94 gives C.
            if ((this._nominalpressure / _nominalmanufpressure) >= _excelnominalcoef)
                _ratingnominal = _excel;
            else
            {
                if ((this._nominalpressure / _nominalmanufpressure) >= _goodnominalcoef)
                    _ratingnominal = _good;
                else
                    _ratingnominal = _poor;
            }
        }

        private void EvaluateOverloadUNE()
        {
            // With manufacturer pressure 100, an overload pressure of 72 gives B here (below 0.85,
            // at least 0.7). A pressure of 66 gives C here but B under the NFPA/FM bands of 0.8
            // and 0.65.
            if ((this._overloadpressure / _nominalmanufpressure) >= _exceloverloadunecoef)
                _ratingoverload = _excel;
            else
            {
                if ((this._overloadpressure / _nominalmanufpressure) >= _goodoverloadunecoef)
                    _ratingoverload = _good;
                else
                    _ratingoverload = _poor;
            }
            // Expected flows: churn at zero, nominal at the manufacturer flow, and overload at 1.4
            // times it, so 100 gives 140.
            _churnflow = 0.0;
            _nominalflow = _nominalmanufflow;
            _overloadflow = _nominalmanufflow * 1.4;
        }

        private void EvaluateOverloadNFPAFM()
        {
            if ((this._overloadpressure / _nominalmanufpressure) >= _exceloverloadnfpafmcoef)
                _ratingoverload = _excel;
            else
            {
                if ((this._overloadpressure / _nominalmanufpressure) >= _goodoverloadnfpafmcoef)
                    _ratingoverload = _good;
                else
                    _ratingoverload = _poor;
            }
            _churnflow = 0.0;
            _nominalflow = _nominalmanufflow;
            // The NFPA/FM overload point is 1.5 times the manufacturer nominal flow, so 100 gives
            // 150.
            _overloadflow = _nominalmanufflow * 1.5;
        }
    }
}
