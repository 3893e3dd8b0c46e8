/*
 * Collects reference and test readings at the churn, nominal and overload points, each flow or
 * pressure held in its own Flow or Pressure holder, plus two speeds that go straight to the core.
 * Calculate then copies the readings into the core in litres per minute and bar, runs it, and
 * copies seven results back into holders. The getters read those holders in the unit chosen by the
 * flag at the moment of reading. The calls must run in this order: set the flag, set the inputs,
 * call Calculate, then read the results.
 */
using GALVADOR.UnitConv;
using CalcPump = GALVADOR.Computation.Pump;


namespace GALVADOR.InterfUnitAppComp.Pump
{
    /// <summary>
    /// Corrects pump test readings against reference readings at churn, nominal and overload
    /// points. Flows are in litres per minute or US gallons per minute, and pressures in bar or
    /// psi, selected by the imperial flag.
    /// </summary>
    public class PumpPerformanceIe
    {
        /// <summary>
        /// This single flag steers both directions. Setters use it when a value is stored, and
        /// getters use it when a result is read, so one instance can mix units if the flag changes
        /// between those steps.
        /// </summary>
        private bool _imperial;

        /// <summary>
        /// The flag is read at the moment each setter runs. Switching it after entering values
        /// leaves those values as they were entered. Switching it before reading results only
        /// changes the output unit.
        /// </summary>
        public bool ImperialUnit
            {
            get { return _imperial; }
            set { _imperial = value; }
            }
        /// <summary>
        /// Every flow setter stores the value in the unit chosen by the flag and then converts it
        /// to all other units. This keeps the litres-per-minute field valid for the core, whichever
        /// unit was entered.
        /// </summary>
        public double ReferenceChurnFlow
            {
            set
                {
                // The branch decides which holder field receives the raw number. With the flag
                // true, 500 goes into UsGalonMinute, never into LiterMinute directly.
                if (!_imperial)
                    {
                    _referencechurnflow.LiterMinute = value;
                    // Without this call the LiterMinute field, which TransferInputData reads,
                    // would keep the default of a new holder or an earlier value.
                    _referencechurnflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _referencechurnflow.UsGalonMinute = value;
                    _referencechurnflow.ConvFromUsGalonMinute();
                    }
                }
            }
        /// <summary>
        /// Pressure setters follow the same rule, so the Bar field is always filled before the
        /// transfer to the core.
        /// </summary>
        public double ReferenceChurnPressure
            {
            // Same choice as the flow setters: Bar for metric, PoundForcSqInch for imperial.
            set
                {
                if (!_imperial)
                    {
                    _referencechurnpressure.Bar = value;
                    _referencechurnpressure.ConvFromBar();
                    }
                else
                    {
                    _referencechurnpressure.PoundForcSqInch = value;
                    // This conversion is what fills Bar when the input was given in psi. Removing
                    // it would send a stale Bar value to the core.
                    _referencechurnpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        /// <summary>
        /// Nominal-point reference flow. It follows the same store-then-convert pattern as the
        /// churn point.
        /// </summary>
        public double ReferenceNominalFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _referencenominalflow.LiterMinute = value;
                    _referencenominalflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _referencenominalflow.UsGalonMinute = value;
                    _referencenominalflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double ReferenceNominalPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _referencenominalpressure.Bar = value;
                    _referencenominalpressure.ConvFromBar();
                    }
                else
                    {
                    _referencenominalpressure.PoundForcSqInch = value;
                    _referencenominalpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        /// <summary>
        /// Overload-point reference flow. A holder that is never set still reaches the core at
        /// Calculate, carrying its default value.
        /// </summary>
        public double ReferenceOverloadFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _referenceoverloadflow.LiterMinute = value;
                    _referenceoverloadflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _referenceoverloadflow.UsGalonMinute = value;
                    _referenceoverloadflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double ReferenceOverloadPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _referenceoverloadpressure.Bar = value;
                    _referenceoverloadpressure.ConvFromBar();
                    }
                else
                    {
                    _referenceoverloadpressure.PoundForcSqInch = value;
                    _referenceoverloadpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        /// <summary>
        /// Speeds have no unit conversion and go straight to the core object.
        /// </summary>
        public double ReferenceRPM
            {
            set
                {
                // Unlike flows and pressures, the speed is written into the core at once rather
                // than during Calculate. The unit flag plays no part here, and the latest value
                // set is the one any later Calculate uses.
                _pumpperformance.ReferenceRPM = value;
                }
            }
        /// <summary>
        /// Test readings mirror the reference readings one for one. They are paired with them by
        /// point in TransferInputData.
        /// </summary>
        public double TestChurnFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _testchurnflow.LiterMinute = value;
                    _testchurnflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _testchurnflow.UsGalonMinute = value;
                    _testchurnflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double TestChurnPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _testchurnpressure.Bar = value;
                    _testchurnpressure.ConvFromBar();
                    }
                else
                    {
                    _testchurnpressure.PoundForcSqInch = value;
                    _testchurnpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        public double TestNominalFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _testnominalflow.LiterMinute = value;
                    _testnominalflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _testnominalflow.UsGalonMinute = value;
                    _testnominalflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double TestNominalPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _testnominalpressure.Bar = value;
                    _testnominalpressure.ConvFromBar();
                    }
                else
                    {
                    _testnominalpressure.PoundForcSqInch = value;
                    _testnominalpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        /// <summary>
        /// This setter feeds the core's TestOverLoadFlow and is read from _testoverloadflow, the
        /// holder it fills.
        /// </summary>
        public double TestOverLoadFlow
            {
            set
                {
                if (!_imperial)
                    {
                    _testoverloadflow.LiterMinute = value;
                    _testoverloadflow.ConvFromLiterMinute();
                    }
                else
                    {
                    _testoverloadflow.UsGalonMinute = value;
                    _testoverloadflow.ConvFromUsGalonMinute();
                    }
                }
            }
        public double TestOverloadPressure
            {
            set
                {
                if (!_imperial)
                    {
                    _testoverloadpressure.Bar = value;
                    _testoverloadpressure.ConvFromBar();
                    }
                else
                    {
                    _testoverloadpressure.PoundForcSqInch = value;
                    _testoverloadpressure.ConvFromPoundForcSqInch();
                    }
                }
            }
        public double TestRPM
            {
            set
                {
                // Like ReferenceRPM, this is written straight to the core and is not part of
                // TransferInputData.
                _pumpperformance.TestRPM = value;
                }
            }
        /// <summary>
        /// Adjusted values are only filled after Calculate. Before that they return the default of
        /// a newly created holder.
        /// </summary>
        public double AdjustedTestChurnFlow
            {
            get
                {
                // The flag is checked at read time. After one Calculate, switching ImperialUnit
                // and reading again gives the same result in the other unit without recalculating.
                if (!_imperial)
                    return _adjustedtestchurnflow.LiterMinute;
                return _adjustedtestchurnflow.UsGalonMinute;
                }
            }
        public double AdjustedTestChurnPressure
            {
            get
                {
                if (!_imperial)
                    return _adjustedtestchurnpressure.Bar;
                return _adjustedtestchurnpressure.PoundForcSqInch;
                }
            }
        public double AdjustedTestNominalFlow
            {
            get
                {
                if (!_imperial)
                    return _adjustedtestnominalflow.LiterMinute;
                return _adjustedtestnominalflow.UsGalonMinute;
                }
            }
        public double AdjustedTestNominalPressure
            {
            get
                {
                if (!_imperial)
                    return _adjustedtestnominalpressure.Bar;
                return _adjustedtestnominalpressure.PoundForcSqInch;
                }
            }
        public double AdjustedTestOverloadFlow
            {
            get
                {
                if (!_imperial)
                    return _adjustedtestoverloadflow.LiterMinute;
                return _adjustedtestoverloadflow.UsGalonMinute;
                }
            }
        public double AdjustedTestOverloadPressure
            {
            get
                {
                if (!_imperial)
                    return _adjustedtestoverloadpressure.Bar;
                return _adjustedtestoverloadpressure.PoundForcSqInch;
                }
            }
        /// <summary>
        /// This is the one result with no pressure counterpart. It is reported in the same flow
        /// units as the other flow outputs.
        /// </summary>
        public double NominalAdjustedPerformanceFlow
            {
            get
                {
                if (!_imperial)
                    return _nominaladjustedperformanceflow.LiterMinute;
                return _nominaladjustedperformanceflow.UsGalonMinute;
                }
            }
        /// <summary>
        /// Read directly from the core, so it carries no unit conversion.
        /// </summary>
        public double PerformanceValue
            {
            get
                {
                // Whatever unit the core uses for this value is returned as is, regardless of the
                // flag.
                return _pumpperformance.PerformaceValue;
                }
            }
        /// <summary>
        /// There are ten flow holders. Six hold inputs: three reference and three test. Four hold
        /// results: three adjusted test flows and one nominal adjusted performance flow.
        /// </summary>
        internal Flow _referencechurnflow = new();
        internal Flow _referencenominalflow = new();
        internal Flow _referenceoverloadflow = new();
        internal Flow _testchurnflow = new();
        internal Flow _testnominalflow = new();
        internal Flow _testoverloadflow = new();
        internal Flow _adjustedtestchurnflow = new();
        internal Flow _adjustedtestnominalflow = new();
        internal Flow _adjustedtestoverloadflow = new();
        internal Flow _nominaladjustedperformanceflow = new();
        /// <summary>
        /// There are nine pressure holders: three reference inputs, three test inputs and three
        /// adjusted results.
        /// </summary>
        internal Pressure _referencechurnpressure = new();
        internal Pressure _referencenominalpressure = new();
        internal Pressure _referenceoverloadpressure = new();
        internal Pressure _testchurnpressure = new();
        internal Pressure _testnominalpressure = new();
        internal Pressure _testoverloadpressure = new();
        internal Pressure _adjustedtestchurnpressure = new();
        internal Pressure _adjustedtestnominalpressure = new();
        internal Pressure _adjustedtestoverloadpressure = new();
        /// <summary>
        /// One core object lives for the whole wrapper. Values transferred or set in an earlier
        /// Calculate stay in it until they are overwritten.
        /// </summary>
        internal CalcPump.PumpPerformance _pumpperformance = new();
        /// <summary>
        /// Metric is the default, so values are read in litres per minute and bar unless a flag is
        /// set.
        /// </summary>
        public PumpPerformanceIe()
            {
            _imperial = false;
            }
        /// <summary>
        /// Sets the unit system before any setter runs, which avoids having to assign ImperialUnit
        /// separately first.
        /// </summary>
        public PumpPerformanceIe(bool ImperialUnit)
            {
            _imperial = ImperialUnit;
            }
        /// <summary>
        /// The core expects litres per minute and bar. The setters have already converted every
        /// input into those fields, whichever unit was entered.
        /// </summary>
        private void TransferInputData()
            {
            // Only the LiterMinute and Bar fields are sent. The fields filled for the entered unit
            // matter only through the conversion the setter already ran.
            _pumpperformance.ReferenceChurnFlow = _referencechurnflow.LiterMinute;
            _pumpperformance.ReferenceChurnPressure = _referencechurnpressure.Bar;
            _pumpperformance.ReferenceNominalFlow = _referencenominalflow.LiterMinute;
            _pumpperformance.ReferenceNominalPressure = _referencenominalpressure.Bar;
            _pumpperformance.ReferenceOverloadFlow = _referenceoverloadflow.LiterMinute;
            _pumpperformance.ReferenceOverloadPressure = _referenceoverloadpressure.Bar;
            _pumpperformance.TestChurnFlow = _testchurnflow.LiterMinute;
            _pumpperformance.TestChurnPressure = _testchurnpressure.Bar;
            _pumpperformance.TestNominalFlow = _testnominalflow.LiterMinute;
            _pumpperformance.TestNominalPressure = _testnominalpressure.Bar;
            _pumpperformance.TestOverLoadFlow = _testoverloadflow.LiterMinute;
            // The two speeds are not copied here, because their setters have already placed them
            // in the core.
            _pumpperformance.TestOverLoadPressure = _testoverloadpressure.Bar;
            }
        /// <summary>
        /// The order matters. Inputs must be transferred before the core runs, and outputs are
        /// converted only after it has produced them.
        /// </summary>
        public void Calculate()
            {
            TransferInputData();
            // Results stay inside the core after this call. The wrapper's getters cannot see them
            // until ConvertOutputData copies them into the holders.
            _pumpperformance.Calculate();
            ConvertOutputData();
            }
        /// <summary>
        /// Each result comes back in litres per minute or bar. It is converted into all units so
        /// that either unit system can be read.
        /// </summary>
        private void ConvertOutputData()
            {
            // Each result is assigned to the holder's metric field and then converted. In imperial
            // mode the getters read UsGalonMinute or PoundForcSqInch, which only the conversion
            // call fills.
            _adjustedtestchurnflow.LiterMinute = _pumpperformance.AdjustedTestChurnFlow;
            _adjustedtestchurnflow.ConvFromLiterMinute();
            _adjustedtestchurnpressure.Bar = _pumpperformance.AdjustedTestChurnPressure;
            // If this conversion were skipped, AdjustedTestChurnPressure would return the correct
            // value in bar but a stale value in psi.
            _adjustedtestchurnpressure.ConvFromBar();
            _adjustedtestnominalflow.LiterMinute = _pumpperformance.AdjustedTestNominalFlow;
            _adjustedtestnominalflow.ConvFromLiterMinute();
            _adjustedtestnominalpressure.Bar = _pumpperformance.AdjustedTestNominalPressure;
            _adjustedtestnominalpressure.ConvFromBar();
            _adjustedtestoverloadflow.LiterMinute = _pumpperformance.AdjustedTestOverloadFlow;
            _adjustedtestoverloadflow.ConvFromLiterMinute();
            _adjustedtestoverloadpressure.Bar = _pumpperformance.AdjustedTestOverloadPressure;
            _adjustedtestoverloadpressure.ConvFromBar();
            // This is the last of the seven results. It is converted like the adjusted flows, so
            // NominalAdjustedPerformanceFlow follows the same unit flag.
            _nominaladjustedperformanceflow.LiterMinute = _pumpperformance.NominalAdjustedPerformanceFlow;
            _nominaladjustedperformanceflow.ConvFromLiterMinute();
            }
        }
    }
