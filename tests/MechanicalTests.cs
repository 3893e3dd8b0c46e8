using GALVADOR.Common.ExceptionMng;
using GALVADOR.InterfUnitAppComp.Piping.Mechanical;

public class MechanicalTests
{
    [Fact]
    public void PipeWeightIsTheSteelRingTimesLength()
    {
        // pi/4 * (114.3² - 102.26²) mm² * 6 m * 7850 kg/m³
        WeightMechanicalPipeIe metric = new(false) { ExternalDiameter = 114.3, Thickness = 6.02, Lenght = 6 };
        metric.Calculate();
        // 2047.8 mm² × 6 m × 7850 kg/m³ = 96.453. Weight is in kg here.
        Assert.Equal(96.453, metric.Weight, 3);

        // 4.5 x 0.237 in, 20 ft: 0.4408 ft³ of steel at 7850 kg/m³ (490.06 lb/ft³)
        WeightMechanicalPipeIe imperial = new(true) { ExternalDiameter = 4.5, Thickness = 0.237, Lenght = 20 };
        imperial.Calculate();
        // 0.4408 ft³ × 490.06 lb/ft³ = 216.04 lb.
        Assert.Equal(216.04, imperial.Weight, 2);
    }

    [Fact]
    public void BurstPressureByBarlowOnTheBore()
    {
        // 2 t S / ((D - 2t) SF) = 2 * 6.02 * 235 MPa / (102.26 * 2)
        BreakPressurePipeIe metric = new(false) { ExternalDiameter = 114.3, Thickness = 6.02, YieldLimit = 235e6, SafetyFactor = 2 };
        metric.Calculate();
        // YieldLimit goes in as pascals and BreakPressure comes out in MPa: 2 × 6.02 × 235 /
        // 204.52 = 13.83.
        Assert.Equal(2 * 6.02 * 235 / (102.26 * 2), metric.BreakPressure, 9);

        BreakPressurePipeIe imperial = new(true) { ExternalDiameter = 4.5, Thickness = 0.237, YieldLimit = 30000, SafetyFactor = 2 };
        imperial.Calculate();
        // Imperial inputs are psi and inches, with a bore of 4.5 - 0.474 = 4.026 in, and the
        // result is in psi.
        Assert.Equal(2 * 0.237 * 30000 / (4.026 * 2), imperial.BreakPressure, 6);
    }

    [Fact]
    public void ThrustAtABendAndItsBlock()
    {
        // 10 bar on a 102.26 mm bore is 8213 N; at 90° Tx = Ty = PA, T = 2 PA sin 45°.
        ChangeDirectionLoadMechanicalPipeIe metric = new(false)
        {
            ExternalDiameter = 114.3, Thickness = 6.02, Pressure = 10, Angle = 90, SoilPressure = 143.6, SafetyFactor = 1.5
        };
        metric.Calculate();
        // π/4 × 0.10226² = 0.0082130 m², and at 1e6 Pa that is 8213 N, reported in kN.
        Assert.Equal(8.2130, metric.ForceTx, 4);
        Assert.Equal(8.2130, metric.ForceTy, 4);
        // T = 2 × 8.2130 × sin 45° = 11.6149 kN.
        Assert.Equal(11.6149, metric.ForceT, 4);
        // The block area uses newtons over pascals: 1.5 × 11614.93 N / 143600 Pa = 0.1213 m².
        Assert.Equal(1.5 * 11614.93 / 143600, metric.ThrustBlockArea, 6);

        // 150 psi on 12.73 in², 45°: T = 2 PA sin 22.5° = 1461.5 lbf; block 1.5 T / 20.8 psi.
        ChangeDirectionLoadMechanicalPipeIe imperial = new(true)
        {
            ExternalDiameter = 4.5, Thickness = 0.237, Pressure = 150, Angle = 45, SoilPressure = 20.8, SafetyFactor = 1.5
        };
        imperial.Calculate();
        // P × A = 150 × 12.73 = 1909.6 lbf, and 2 sin 22.5° = 0.7654.
        Assert.Equal(1461.5, imperial.ForceT, 1);
        // Tx = P × A × (1 - cos 45°) = 1909.6 × 0.2929.
        Assert.Equal(559.29, imperial.ForceTx, 2);
        // Dividing by 144 turns in² into ft².
        Assert.Equal(1.5 * 1461.5 / 20.8 / 144, imperial.ThrustBlockArea, 4);
    }

    [Fact]
    public void LengthBetweenSupports()
    {
        LenghtPipeIe metric = new() { Lenght = 6, LeftLenght = 4, RightLenght = 6 };
        metric.CalculateLenght();
        Assert.Equal(6, metric.CalculationLenght, 9);
        metric.Applyhalfcoef = true;
        metric.CalculateLenghtCoef();
        // Applyhalfcoef halves the length, and clearing it restores the full 6 m.
        Assert.Equal(3, metric.CalculationLenght, 9);
        metric.Applyhalfcoef = false;
        metric.CalculateLenghtCoef();
        Assert.Equal(6, metric.CalculationLenght, 9);
        metric.CalculateLenghtRightLeftLenght();
        // The left and right spans are averaged: (4 + 6) / 2.
        Assert.Equal(5, metric.CalculationLenght, 9);

        LenghtPipeIe imperial = new() { ImperialUnit = true, LeftLenght = 12, RightLenght = 20 };
        imperial.CalculateLenghtRightLeftLenght();
        Assert.Equal(16, imperial.CalculationLenght, 9);
    }

    [Fact]
    public void WaterFilledPipeLoads()
    {
        // 114.3 x 6.02 mm, 6 m: steel 945.88 N, water 483.25 N, 238.19 N per metre.
        LoadMechanicalPipeIe metric = new(false) { ExternalDiameter = 114.3, Thickness = 6.02, Lenght = 6, SafetyFactor = 1.5 };
        metric.CalculateLoadNFPA();
        // 96.453 kg × 9.80665 = 945.88 N, reported in kN.
        Assert.Equal(0.94588, metric.SteelLoad, 5);
        Assert.Equal(0.48325, metric.WaterLoad, 5);
        Assert.Equal(1.42913, metric.Load, 5);
        // Steel plus water is 1.42913 kN over 6 m, which is 0.23819 kN per metre.
        Assert.Equal(0.23819, metric.LoadLenght, 5);
        Assert.Equal(0.15765, metric.SteelLoadLenght, 5);
        // NFPA: 5 times the pipe load plus 114 kg.
        Assert.Equal(8.26397, metric.LoadNfpa, 5);
        Assert.Equal(114 * 9.81 / 1000, metric.AddedLoadNfpa, 9);

        // 4.5 x 0.237 in, 20 ft: 16.32 lbf per foot, 110.38 lbf of water.
        LoadMechanicalPipeIe imperial = new(true) { ExternalDiameter = 4.5, Thickness = 0.237, Lenght = 20, SafetyFactor = 1.5 };
        imperial.CalculateLoadNFPA();
        Assert.Equal(16.3208, imperial.LoadLenght, 4);
        // The imperial per-foot load is steel plus water: 326.415 lbf over 20 ft.
        Assert.Equal(16.3208, imperial.SteelWaterLoadLenght, 4);
        Assert.Equal(110.378, imperial.WaterLoad, 3);
        Assert.Equal(326.415, imperial.Load, 3);
        Assert.Equal(1883.49, imperial.LoadNfpa, 2);
    }

    [Fact]
    public void FmLoadTakesTheAddedLoadOnlyWhenAsked()
    {
        LoadMechanicalPipeIe fm = new(false) { ExternalDiameter = 114.3, Thickness = 6.02, Lenght = 6, SafetyFactor = 1.5 };
        fm.CalculateLoadFM();
        Assert.Equal(1.5 * 1.429127, fm.LoadFM, 5);
        fm.AddLoadFM = true;
        fm.CalculateLoadFM();
        // AddLoadFM adds 113 kg × 9.81 before the safety factor multiplies the sum.
        Assert.Equal(1.5 * (1.429127 + 113 * 9.81 / 1000), fm.LoadFM, 5);
    }

    [Fact]
    public void FmSwayBraceSumsTheIncludedPipes()
    {
        // Pipe A 114.3 x 6.02 mm, 6 m (1429.13 N) counts; pipe B is left out of the total.
        SwayBraceLoadFMIe metric = new(false)
        {
            PipeAExtDiam = 114.3, PipeAThickness = 6.02, PipeALenght = 6,
            PipeBExtDiam = 60.3, PipeBThickness = 3.91, PipeBLenght = 6, PipeBIncalc = false,
            HorizAcelerationFactor = 1, BraceAngle = 45
        };
        metric.Calculate();
        Assert.Equal(1429.127, metric.PipeALoad, 3);
        // Pipe B's load is computed even when it is left out of the sum.
        Assert.True(metric.PipeBLoad > 0);
        Assert.Equal(0, metric.PipeCLoad);
        Assert.Equal(1429.127, metric.TotalBraceLoad, 3);
        // A horizontal factor of 1 leaves the horizontal load equal to the total.
        Assert.Equal(1429.127, metric.TotalBraceHorizontalLoadFM, 3);
        // H / tan 45° - W / 2
        Assert.Equal(714.563, metric.UpLiftForce, 3);
        metric.CalculateForceLength();
        Assert.Equal(238.188, metric.PipeALoadLenght, 3);

        SwayBraceLoadFMIe imperial = new(true) { PipeAExtDiam = 4.5, PipeAThickness = 0.237, PipeALenght = 20, HorizAcelerationFactor = 0.5, BraceAngle = 45 };
        imperial.Calculate();
        Assert.Equal(326.415, imperial.TotalBraceLoad, 3);
        // A factor of 0.5 halves the horizontal load.
        Assert.Equal(326.415 / 2, imperial.TotalBraceHorizontalLoadFM, 3);
        imperial.CalculateForceLength();
        Assert.Equal(16.3208, imperial.PipeALoadLenght, 4);
    }

    [Fact]
    public void NfpaSwayBraceAppliesSeismicAndSafetyFactors()
    {
        SwayBraceLoadNFPAIe metric = new(false)
        {
            PipeAExtDiam = 114.3, PipeAThickness = 6.02, PipeALenght = 6, BraceAngle = 45, SeismicFactorNFPA = 0.5, SafeFactorNFPA = 1.5
        };
        metric.Calculate();
        // The horizontal load is the total times 0.5 seismic and 1.5 safety, that is 0.75.
        Assert.Equal(1429.127 * 0.75, metric.TotalBraceHorizontalLoadNfpa, 3);

        SwayBraceLoadNFPAIe imperial = new(true)
        {
            PipeAExtDiam = 4.5, PipeAThickness = 0.237, PipeALenght = 20, BraceAngle = 45, SeismicFactorNFPA = 0.5, SafeFactorNFPA = 1.5
        };
        imperial.Calculate();
        Assert.Equal(326.415 * 0.75, imperial.TotalBraceHorizontalLoadNfpa, 3);
        imperial.CalculateForceLength();
        Assert.Equal(16.3208, imperial.PipeALoadLenght, 4);
    }

    [Fact]
    public void FactorsBelowOneAndZeroAnglesAreRejected()
    {
        SwayBraceLoadNFPAIe lowFactor = new() { PipeAExtDiam = 114.3, PipeAThickness = 6.02, PipeALenght = 6, SeismicFactorNFPA = 0.5, SafeFactorNFPA = 0.9 };
        // A seismic factor of 0.5 is accepted, while a safety factor of 0.9 fails at Calculate.
        Assert.Throws<ValLessOneException>(() => lowFactor.Calculate());

        BreakPressurePipeIe lowSafety = new() { ExternalDiameter = 114.3, Thickness = 6.02, YieldLimit = 235e6, SafetyFactor = 0.5 };
        Assert.Throws<ValLessOneException>(() => lowSafety.Calculate());

        ChangeDirectionLoadMechanicalPipeIe straight = new() { ExternalDiameter = 114.3, Thickness = 6.02, Pressure = 10, Angle = 0, SoilPressure = 143.6 };
        // An angle of 0 means no bend and is rejected as zero.
        Assert.Throws<ValLessEqualZeroException>(() => straight.Calculate());

        // The setter rejects a safety factor below 1 straight away.
        Assert.Throws<ValLessOneException>(() => new ChangeDirectionLoadMechanicalPipeIe { SafetyFactor = 0.8 });
    }
}
