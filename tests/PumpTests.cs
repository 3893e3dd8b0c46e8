/*
 * Checks the pump calculators by setting inputs through object initialisers, calling each class's
 * calculate method and comparing the outputs with hand-worked values, most to nine decimals. The
 * cases cover the theoretical curve, affinity scaling, three-phase power, available NPSH, rating a
 * tested pump, pressure grades and start pressures. The private Performance helper builds each
 * PumpPerformanceIe case with the same 2900 rpm reference and 2850 rpm test speed. Because of
 * that, the curve tests differ only in their pressures.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.Data.Pump;
using GALVADOR.InterfUnitAppComp.Pump;

// One class, so the front ends' static unit flags are never set by two tests at once.
public class PumpTests
{
    [Fact]
    public void TheoreticalCurveFromTheNominalPoint()
    {
        // An input nominal flow of 36 comes out as 600, which is 36 × 1000 / 60. Churn is taken at
        // zero flow and the nominal pressure of 8. The NFPA overload point is 150 % of flow at 65
        // % of pressure, giving 900 and 5.2.
        PumpTheorDataIe nfpa = new() { ImperialUnit = false, UneCalculation = false, InputNominalFlow = 36, InputNominalPressure = 8 };
        nfpa.Calculate();
        Assert.Equal("NFPA-20 / FM Global", nfpa.CalculationStandardText);
        Assert.Equal(600, nfpa.NominalFlow, 9);
        Assert.Equal(0, nfpa.ChurnFlow);
        Assert.Equal(8, nfpa.ChurnPressure, 9);
        Assert.Equal(900, nfpa.OverloadFlow, 9);
        Assert.Equal(5.2, nfpa.OverloadPressure, 9);

        // Turning UneCalculation on for the same object and recalculating moves the overload point
        // to 140 % of flow at 70 % of pressure, giving 840 and 5.6.
        nfpa.UneCalculation = true;
        nfpa.Calculate();
        Assert.Equal("UNE 23500", nfpa.CalculationStandardText);
        Assert.Equal(840, nfpa.OverloadFlow, 9);
        Assert.Equal(5.6, nfpa.OverloadPressure, 9);

        // In imperial units there is no × 1000 / 60 step, so 500 gives an overload flow of 750 and
        // 100 gives an overload pressure of 65.
        PumpTheorDataIe imperial = new() { ImperialUnit = true, UneCalculation = false, InputNominalFlow = 500, InputNominalPressure = 100 };
        imperial.Calculate();
        Assert.Equal(750, imperial.OverloadFlow, 9);
        Assert.Equal(65, imperial.OverloadPressure, 9);
        // The flag is put back to metric so that code run later in this class starts from metric.
        imperial.ImperialUnit = false;
    }

    [Fact]
    public void AffinityLawsRescaleToAnotherSpeed()
    {
        // The speed doubles from 1450 to 2900 rpm. Flow scales by 2, pressure by 2² and absorbed
        // power by 2³, giving 200, 40 and 160.
        PumpDataAdjustIe pump = new() { PumpFlow = 100, PumpPressure = 10, PumpAbsPower = 20, PumpRPM = 1450, PumpRPMAdjusted = 2900 };
        pump.Calculate();
        Assert.Equal(200, pump.PumpFlowAdjusted, 9);
        Assert.Equal(40, pump.PumpPressureAdjusted, 9);
        Assert.Equal(160, pump.PumpAbsPowerAdjusted, 9);
    }

    [Fact]
    public void ElectricalPowerSolvesEachTerm()
    {
        // sqrt(3) * 400 V * 10 A * 0.85 * 0.9 = 5300.08 W
        PumpElectricalPowerIe metric = new(false) { Voltage = 400, Intensity = 10, CosPhi = 0.85, Efficiency = 0.9 };
        // Power comes out in kilowatts, so the 5300.08 W is asserted as 5.30008.
        metric.CalculatePower();
        Assert.Equal(5.30008, metric.Power, 5);
        // Each later call solves one term from the current values of the other four. Power stays
        // 5.30008, so doubling the current halves the voltage to 200.
        metric.Intensity = 20;
        metric.CalculateVoltage();
        Assert.Equal(200, metric.Voltage, 9);
        // Recomputing intensity and then cos φ from the values just solved returns the inputs, 20
        // and 0.85, and sets no cos φ warning.
        metric.CalculateIntensity();
        Assert.Equal(20, metric.Intensity, 9);
        metric.CalculateCosPhi();
        Assert.Equal(0.85, metric.CosPhi, 9);
        Assert.False(metric.CosphiWarning);
        // Halving the voltage again forces an efficiency of 1.8, which is above one. The class
        // sets EfficiencyWarning rather than throwing.
        metric.Voltage = 100;
        metric.CalculateEfficiency();
        Assert.Equal(1.8, metric.Efficiency, 9);
        Assert.True(metric.EfficiencyWarning);

        // With the imperial constructor, Power is divided by 0.00135962 before the three-phase
        // product. CalculatePower reverses the same factor, so the round trip returns 10.
        PumpElectricalPowerIe imperial = new(true) { Power = 10, Voltage = 400, CosPhi = 0.85, Efficiency = 0.9 };
        imperial.CalculateIntensity();
        Assert.Equal(10 / 0.00135962 / (400 * 0.85 * 0.9 * Math.Sqrt(3)), imperial.Intensity, 9);
        imperial.CalculatePower();
        Assert.Equal(10, imperial.Power, 9);
    }

    [Fact]
    public void AvailableNpshWithTheTemperatureTable()
    {
        // 10 m - 0.43 (30 °C) - 1.5 m suction lift - 0.2 bar friction (2.04 m) - 400 m / 800.
        double at30 = new NPSHTempAdj().GetTemperatureAdjustVal(2);
        // The single value read from the temperature table feeds both the metric and the imperial
        // case.
        NpshAvailableIe metric = new(false)
        {
            PumpAxisElev = 2, WaterMinLevel = 0.5, SuctionFrictionLoss = 0.2, OnSeaLevelAltit = 400, WaterTempAdjust = at30
        };
        // SuctionHeight is the axis elevation less the minimum water level, 2 − 0.5.
        // ElevationAdjust is the altitude over 800, which is 0.5. The 0.2 bar of friction becomes
        // 2.0394 m.
        metric.Calculate();
        Assert.Equal(1.5, metric.SuctionHeight, 9);
        Assert.Equal(0.5, metric.ElevationAdjust, 9);
        Assert.Equal(2.0394, metric.SuctionFrictionLossLenghtUnit, 9);
        Assert.Equal(5.5306, metric.AvailableNPSH, 9);

        // The imperial inputs restate the metric ones in the other units. The result is therefore
        // the metric 5.5306 carried through the two shown factors, and it is checked only to four
        // decimals.
        NpshAvailableIe imperial = new(true)
        {
            PumpAxisElev = 6.56168, WaterMinLevel = 1.64042, SuctionFrictionLoss = 2.90076, OnSeaLevelAltit = 1312.336, WaterTempAdjust = at30
        };
        imperial.Calculate();
        Assert.Equal(4.92126, imperial.SuctionHeight, 4);
        Assert.Equal(5.5306 / 0.00010197 * 0.000145038, imperial.AvailableNPSH, 4);
    }

    [Fact]
    public void TestedPumpRatedAtTheReferenceNominalPressure()
    {
        // Test at 2850 rpm rescaled to 2900: nominal 1017.5 L/min at 7.869 bar, churn 9.836 bar.
        // The reference 8 bar lies between them: 1017.5 * (8 - 9.836) / (7.869 - 9.836) = 949.79.
        PumpPerformanceIe metric = Performance(false, 10, 8, 5.2, 0, 1000, 1500, 9.5, 7.6, 5.0);
        // Test points are rescaled by the speed ratio 2900/2850. Flows take the ratio: 1000
        // becomes 1017.544 and 1500 becomes 1526.316. Pressures take its square: 7.6 becomes
        // 7.869, 9.5 becomes 9.836 and 5.0 becomes 5.177.
        metric.Calculate();
        Assert.Equal(1017.544, metric.AdjustedTestNominalFlow, 3);
        Assert.Equal(7.8690, metric.AdjustedTestNominalPressure, 4);
        Assert.Equal(9.8363, metric.AdjustedTestChurnPressure, 4);
        Assert.Equal(5.1770, metric.AdjustedTestOverloadPressure, 4);
        Assert.Equal(1526.316, metric.AdjustedTestOverloadFlow, 3);
        Assert.Equal(949.79, metric.NominalAdjustedPerformanceFlow, 2);
        // PerformanceValue is the rated flow as a percentage of the 1000 reference nominal flow:
        // 949.79 / 1000 × 100 = 94.98.
        Assert.Equal(94.98, metric.PerformanceValue, 2);

        PumpPerformanceIe imperial = Performance(true, 145, 116, 75, 0, 264, 396, 138, 110, 72);
        imperial.Calculate();
        // 268.63 gpm at 113.89 psi, churn 142.88 psi: 268.63 * (116 - 142.88) / (113.89 - 142.88).
        Assert.Equal(264 * 2900 / 2850.0, imperial.AdjustedTestNominalFlow, 6);
        // The same interpolation is done in the imperial units; 249.11 against the 264 reference
        // is 94.36 %.
        Assert.Equal(249.11, imperial.NominalAdjustedPerformanceFlow, 2);
        Assert.Equal(94.36, imperial.PerformanceValue, 2);

        // Same speed and the reference 8 bar met exactly: the rating is the test's nominal flow.
        PumpPerformanceIe exact = Performance(false, 10, 8, 5.2, 0, 1000, 1500, 9.5, 8, 5.0);
        // Setting TestRPM equal to the reference speed makes the ratio 1, so the test pressures
        // are compared unscaled.
        exact.TestRPM = 2900;
        exact.Calculate();
        Assert.Equal(1000, exact.NominalAdjustedPerformanceFlow, 9);

        // A weak pump, churn 7 bar below the reference 8 bar, gives no flow there.
        exact.TestChurnPressure = 7;
        exact.TestNominalPressure = 6;
        exact.Calculate();
        // The expected zero is compared with no tolerance, so the class has to give exactly 0
        // here.
        Assert.Equal(0, exact.PerformanceValue);
    }

    [Fact]
    public void ReferencePressureBelowTheTestGoesOnTheOverloadSide()
    {
        // Reference nominal 7 bar below the adjusted 7.869: 1017.5 + |(1017.5 - 1526.3)(7 - 7.869) / (7.869 - 5.177)|.
        PumpPerformanceIe pump = Performance(false, 10, 7, 5.2, 0, 1000, 1500, 9.5, 7.6, 5.0);
        pump.Calculate();
        // With the reference pressure below the adjusted nominal, the extra flow follows the
        // nominal-to-overload slope. 1181.78 against the 1000 reference rates the pump at 118.18
        // %.
        Assert.Equal(1181.78, pump.NominalAdjustedPerformanceFlow, 2);
        Assert.Equal(118.18, pump.PerformanceValue, 2);
    }

    /// <summary>
    /// Builds a case with the test flows copied from the reference flows, so only the test
    /// pressures differ. The three pressures come before the three flows in the argument list.
    /// </summary>
    private static PumpPerformanceIe Performance(bool imperial, double refChurnP, double refNomP, double refOverP,
        double refChurnQ, double refNomQ, double refOverQ, double testChurnP, double testNomP, double testOverP)
    {
        return new PumpPerformanceIe(imperial)
        {
            ReferenceChurnFlow = refChurnQ, ReferenceChurnPressure = refChurnP, ReferenceNominalFlow = refNomQ,
            ReferenceNominalPressure = refNomP, ReferenceOverloadFlow = refOverQ, ReferenceOverloadPressure = refOverP,
            ReferenceRPM = 2900, TestRPM = 2850,
            TestChurnFlow = refChurnQ, TestChurnPressure = testChurnP, TestNominalFlow = refNomQ,
            TestNominalPressure = testNomP, TestOverLoadFlow = refOverQ, TestOverloadPressure = testOverP
        };
    }

    [Fact]
    public void PressureGradesByStandard()
    {
        // Ratios to 8 bar: churn 1.125 (A), nominal 0.975 (B), overload 0.825 (B by UNE, A by NFPA/FM).
        PumpPerformEvalIe eval = new() { NominalManufacturerFlow = 1000, NominalManufacturerPressure = 8, ChurnPressure = 9, NominalPressure = 7.8, OverLoadPressure = 6.6 };
        eval.CalculatePerformUNE();
        Assert.Equal("A", eval.RatingChurnZero);
        Assert.Equal("B", eval.RatingNominal);
        Assert.Equal("B", eval.RatingOverload);
        Assert.Equal(0.825, eval.RatingValueOverloadPressure, 9);
        Assert.Equal(1000, eval.NominalFlow);
        Assert.Equal(1400, eval.OverloadFlow, 9);

        // NFPA/FM on the same inputs places the overload flow at 150 %, which is 1500.
        eval.CalculatePerformNFPAFM();
        Assert.Equal("A", eval.RatingOverload);
        Assert.Equal(1500, eval.OverloadFlow, 9);

        // The ratios become 0.9875, 0.9375 and 0.625, and NFPA/FM grades all three C.
        eval.ChurnPressure = 7.9;
        eval.NominalPressure = 7.5;
        eval.OverLoadPressure = 5;
        eval.CalculatePerformNFPAFM();
        Assert.Equal("C", eval.RatingChurnZero);
        Assert.Equal("C", eval.RatingNominal);
        Assert.Equal("C", eval.RatingOverload);
    }

    [Fact]
    public void StartPressuresByStandard()
    {
        // The jockey stop is churn plus minimum suction, 10 + 2 = 12. Its start sits 0.689 below
        // at 11.311. The first main pump is 0.3445 below that, and each further main pump another
        // 0.689 lower.
        PumpStartPressureNfpaIe nfpa = new() { ImperialUnit = false, PumpsConfig = 3, ChurmPressure = 10, MinSuctionStaticPressure = 2 };
        nfpa.Calculate();
        Assert.Equal(11.311, nfpa.JockeyStartPress, 9);
        Assert.Equal(12, nfpa.JockeyStopPress, 9);
        Assert.Equal(11.311 - 0.3445, nfpa.MainPumpOneSPress, 9);
        Assert.Equal(11.311 - 0.3445 - 0.689, nfpa.MainPumpTwoSPress, 9);
        Assert.Equal(11.311 - 0.3445 - 1.378, nfpa.MainPumpThreeSPress, 9);
        // With one main pump, 145 + 30 = 175. The jockey starts 10 below at 165 and the main pump
        // 5 below that at 160. The unused second pump stays at zero.
        nfpa.ImperialUnit = true;
        nfpa.PumpsConfig = 1;
        nfpa.ChurmPressure = 145;
        nfpa.MinSuctionStaticPressure = 30;
        nfpa.Calculate();
        Assert.Equal(165, nfpa.JockeyStartPress, 9);
        Assert.Equal(160, nfpa.MainPumpOneSPress, 9);
        Assert.Equal(0, nfpa.MainPumpTwoSPress);
        nfpa.ImperialUnit = false;

        // FM puts the jockey stop at 10 + 2 + 0.69 = 12.69 and its start 0.345 below at 12.345.
        // The first main pump is DecremMainStart below that at 11.845, and the second another 0.69
        // lower. With two pumps the third stays zero.
        PumpStartPressureFmdsIe fmds = new() { PumpsConfig = 2, ChurmPressure = 10, MinSuctionStaticPressure = 2, DecremMainStart = 0.5 };
        fmds.Calculate();
        Assert.Equal(12.345, fmds.JockeyStartPress, 9);
        Assert.Equal(12.69, fmds.JockeyStopPress, 9);
        Assert.Equal(11.845, fmds.MainPumpOneSPress, 9);
        Assert.Equal(11.155, fmds.MainPumpTwoSPress, 9);
        Assert.Equal(0, fmds.MainPumpThreeSPress);
        // In the other units the second main pump lands at 163, which is the 180 jockey start less
        // the 7 decrement and a further 10.
        fmds.ImperialUnit = true;
        fmds.ChurmPressure = 145;
        fmds.MinSuctionStaticPressure = 30;
        fmds.DecremMainStart = 7;
        fmds.Calculate();
        Assert.Equal(180, fmds.JockeyStartPress, 9);
        Assert.Equal(163, fmds.MainPumpTwoSPress, 9);

        // With churn 10 and a step of 1, the jockey stops at 10 and starts one step below at 9.
        // The main pumps follow one step apart at 8, 7 and 6.
        PumpStartPressureUneIe une = new() { ImperialUnit = false, PumpsConfig = 3, ChurmPressure = 10, IncrJockeyStop = 1 };
        une.Calculate();
        Assert.Equal(9, une.JockeyStartPress, 9);
        Assert.Equal(10, une.JockeyStopPress, 9);
        Assert.Equal(8, une.MainPumpOneSPress, 9);
        Assert.Equal(7, une.MainPumpTwoSPress, 9);
        Assert.Equal(6, une.MainPumpThreeSPress, 9);
        une.ImperialUnit = true;
        une.ChurmPressure = 145;
        une.IncrJockeyStop = 15;
        une.Calculate();
        Assert.Equal(145.5, une.JockeyStopPress, 9);
        une.ImperialUnit = false;
    }

    [Fact]
    public void StartPressureInputsOutOfRangeAreRejected()
    {
        // PumpsConfig is checked in its setter, so the object initialiser itself throws for 4
        // pumps.
        Assert.Throws<ValOutOfRangeException>(() => new PumpStartPressureNfpaIe { PumpsConfig = 4 });

        // These two objects are built without error; their decrement and increment are rejected
        // only when Calculate runs.
        PumpStartPressureFmdsIe fmds = new() { PumpsConfig = 1, ChurmPressure = 10, MinSuctionStaticPressure = 2, DecremMainStart = 0.2 };
        Assert.Throws<ValOutOfRangeException>(() => fmds.Calculate());

        PumpStartPressureUneIe une = new() { ImperialUnit = false, PumpsConfig = 1, ChurmPressure = 10, IncrJockeyStop = 2 };
        Assert.Throws<ValOutOfRangeException>(() => une.Calculate());
    }
}
