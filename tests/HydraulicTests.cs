using GALVADOR.Common.ExceptionMng;
using GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

public class HydraulicTests
{
    [Fact]
    public void DarcyWeisbachSolvesColebrookAndReportsLossPerLength()
    {
        // 60.3 x 3.91 mm steel, 400 L/min of water, 25 m + 3 m, outlet 4 m higher.
        DWFrictionLossIe metric = new(false)
        {
            ExtDiameter = 60.3, Thickness = 3.91, PipeLenght = 25, FittingEquivLenght = 3,
            InitialHeight = 0, EndHeight = 4, Flow = 400,
            FluidDensity = 1000, DynamicViscosity = 0.001, AbsRugosity = 0.045
        };
        metric.Calculate();
        // Colebrook solved by hand: v 3.0820 m/s, Re 161743, e/D 0.000857, f 0.020771.
        Assert.Equal(3.0820, metric.Velocity, 4);
        // Re = 1000 × 3.082 × 0.05248 / 0.001 = 161743. e/D = 0.045 / 52.48 = 0.000857.
        Assert.Equal(161743, metric.ReynoldsNumber, 0);
        Assert.Equal(0.020771, metric.FrictionFactor, 1e-5);
        // f/D × ρv²/2 = 0.020771 / 0.05248 × 4749 Pa, which is about 0.01879 bar per metre.
        Assert.Equal(0.018792, metric.FrictionLoss, 1e-5);
        // The total is the per-metre loss times 28 m.
        Assert.Equal(0.52617, metric.TotalFrictionLoss, 1e-4);
        // 4 m / 0.00010197 m per Pa = 39227 Pa = 0.39227 bar.
        Assert.Equal(0.39227, metric.StaticPressure, 5);
        // With the outlet higher, EndPressure adds the static head to the friction loss.
        Assert.Equal(0.52617 + 0.39227, metric.EndPressure, 1e-4);

        DWFrictionLossIe imperial = new(true)
        {
            ExtDiameter = 2.375, Thickness = 0.154, PipeLenght = 82, FittingEquivLenght = 10,
            InitialHeight = 0, EndHeight = 0, Flow = 105.7,
            FluidDensity = 62.5, DynamicViscosity = 0.000021, AbsRugosity = 0.0018
        };
        imperial.Calculate();
        // In imperial units the equivalent length is 82 + 10 ft, and FrictionLoss is the total
        // divided by it, per foot.
        Assert.Equal(92, imperial.TotalEquivLenght, 9);
        Assert.Equal(imperial.TotalFrictionLoss / 92, imperial.FrictionLoss, 9);
    }

    [Fact]
    public void HazenWilliamsLossMatchesTheFormulaInBothUnits()
    {
        HWFrictionLossIe metric = new(false)
        {
            ExtDiameter = 60.3, Thickness = 3.91, PipeLenght = 25, FittingEquivLenght = 3,
            InitialHeight = 0, EndHeight = 4, Flow = 400, HWCoef = 120
        };
        metric.Calculate();
        // 0.00010197 metres of water per pascal; 1e-5 turns pascals into bar.
        double staticBar = 4 / 0.00010197 * 1e-5;
        // With Q in L/min and the bore in mm (60.3 - 2 × 3.91 = 52.48), the 6.05e5 form gives bar
        // per metre.
        double perMetre = 6.05e5 * Math.Pow(400, 1.85) / (Math.Pow(120, 1.85) * Math.Pow(52.48, 4.87));
        Assert.Equal(perMetre, metric.FrictionLoss, 9);
        Assert.Equal(28 * perMetre, metric.TotalFrictionLoss, 9);
        Assert.Equal(staticBar, metric.StaticPressure, 9);
        Assert.Equal(28 * perMetre + staticBar, metric.EndPressure, 9);
        Assert.Equal(28, metric.TotalEquivLenght, 9);

        // 2.375 x 0.154 in, 150 gpm, C 120: 4.52 Q^1.85 / (C^1.85 d^4.87) = 0.1989 psi/ft.
        HWFrictionLossIe imperial = new(true)
        {
            ExtDiameter = 2.375, Thickness = 0.154, PipeLenght = 100, FittingEquivLenght = 0,
            InitialHeight = 0, EndHeight = 0, Flow = 150, HWCoef = 120
        };
        imperial.Calculate();
        // The imperial bore is 2.375 - 0.308 = 2.067 in, and the result is in psi per foot.
        Assert.Equal(0.1989, imperial.FrictionLoss, 4);
        Assert.Equal(19.89, imperial.TotalFrictionLoss, 2);
    }

    [Fact]
    public void FittingsAdjustmentsOffAndImperialViews()
    {
        // 2" Sch 40 (size 3, standard 3): 2 threaded elbows and a custom fitting of 1.2 m.
        FittingEquivLenghtIE fittings = new()
        {
            PipeDiameterIndex = 3, PipeStandardIndex = 3, NumbThrElbow = 2,
            NumbCustomFitting = 1, FrictLossCustomFitting = 1.2,
            HWCFactorIndex = 9, HWCAdjust = false, NfpaAdjust = false
        };
        fittings.Calculate();
        // Two threaded elbows at 1.5 m plus the 1.2 m custom fitting make 4.2 m. With both
        // adjustments off, the adjusted length equals it.
        Assert.Equal(4.2, fittings.FittingEquivLenghtMetric, 9);
        Assert.Equal(4.2, fittings.FittingEquivLenghtAdjustedMetric, 9);
        Assert.Equal(4.2 * 3.28084, fittings.FittingEquivLenghtImperial, 6);
        // The Sch 40 bore 52.48 mm is 2.066 in.
        Assert.Equal(2.066, fittings.InternalDiamSch40Imperial, 3);

        fittings.HWCAdjust = true;
        fittings.Calculate();
        // With only HWCAdjust on, index 9 applies a factor of 1.51 and the NFPA ratio stays out.
        Assert.Equal(4.2 * 1.51, fittings.FittingEquivLenghtAdjustedMetric, 9);
        Assert.Equal(4.2 * 1.51 * 3.28084, fittings.FittingEquivLenghtAdjustedImperial, 6);
    }

    [Fact]
    public void EquivalentKTakesOffTheStaticHead()
    {
        CoefKEquivalentIe metric = new(false) { Flow = 100, PressureDemand = 3, InitialHeight = 0, EndHeight = 10 };
        metric.Calculate();
        double staticBar = 10 / 0.00010197 * 1e-5;
        Assert.Equal(10, metric.Elevation, 9);
        Assert.Equal(staticBar, metric.StaticPressure, 9);
        // K = Q / (P - static)^0.54. The outlet 10 m up takes 0.98 bar off the 3 bar demand.
        Assert.Equal(100 / Math.Pow(3 - staticBar, 0.54), metric.CoefKEquivalentValue, 9);

        // 32.8084 ft is 10 m; 50 psi is 3.4474 bar; K stays in the engine's L/min and bar.
        CoefKEquivalentIe imperial = new(true) { Flow = 100, PressureDemand = 50, InitialHeight = 32.8084, EndHeight = 0 };
        imperial.Calculate();
        // Elevation is end minus initial, so an outlet lower than the inlet gives a negative
        // static pressure that adds to the demand.
        Assert.Equal(-32.8084, imperial.Elevation, 6);
        Assert.Equal(-14.2236, imperial.StaticPressure, 4);
        // 100 gpm is 378.5 L/min, and the 0.98 bar static drop turns into a gain here.
        Assert.Equal(378.5 / Math.Pow(3.4474 + staticBar, 0.54), imperial.CoefKEquivalentValue, 1);
    }

    [Fact]
    public void OpenOrificeSolvesEachUnknownFromTheOtherTwo()
    {
        // Q = Cd A sqrt(2 g h): 20 mm, Cd 0.62, 1 bar = 10.197 m of water.
        OpenOrificeDischargeIe metric = new(false) { DischargeCoefficient = 0.62, Diameter = 20, Pressure = 1 };
        metric.CalculateFlow();
        // The area is π/4 × 0.02² = π × 0.0001 m². The factor 60000 turns m³/s into L/min.
        double flow = 0.62 * Math.PI * 0.0001 * Math.Sqrt(2 * 9.81 * 10.197) * 60000;
        Assert.Equal(flow, metric.Flow, 6);
        metric.Pressure = 2;
        metric.CalculateDiameter();
        // Q grows with d²√P, so doubling P at the same flow scales d by 2^(-1/4).
        Assert.Equal(20 / Math.Pow(2, 0.25), metric.Diameter, 6);
        metric.CalculatePressure();
        // The three Calculate methods invert each other, so solving for pressure returns the 2 bar
        // set before.
        Assert.Equal(2, metric.Pressure, 9);

        OpenOrificeDischargeIe imperial = new(true) { DischargeCoefficient = 0.62, Diameter = 1, Pressure = 10 };
        imperial.CalculateFlow();
        double imperialFlow = 0.62 * Math.PI / 4 * 0.0254 * 0.0254 * Math.Sqrt(2 * 9.81 * 10 / 0.000145038 * 0.00010197) * 15852.056;
        Assert.Equal(imperialFlow, imperial.Flow, 2);
        imperial.CalculatePressure();
        Assert.Equal(10, imperial.Pressure, 9);
    }

    [Fact]
    public void OrificePlateWorksInLitresBarAndMillimetres()
    {
        OrificePlateIe metric = new(false) { Diameter = 10, IncPressure = 4 };
        metric.CalculateFlow();
        // Q = d²√P / 2.4223, with d in mm and P in bar: 100 × 2 / 2.4223.
        Assert.Equal(200 / 2.422338233858647, metric.Flow, 9);
        metric.IncPressure = 1;
        metric.CalculateOrificeDiam();
        // At the same flow, dropping P from 4 to 1 bar needs d² doubled, so d grows by √2.
        Assert.Equal(10 * Math.Sqrt(2), metric.Diameter, 9);
        metric.CalculateIncPressure();
        Assert.Equal(1, metric.IncPressure, 9);

        // 100 gpm = 378.5 L/min, 1 in = 25.4 mm: P = (2.4223 * 378.5 / 25.4²)² bar, in psi.
        OrificePlateIe imperial = new(true) { Flow = 100, Diameter = 1 };
        imperial.CalculateIncPressure();
        Assert.Equal(Math.Pow(2.422338 * 378.4998 / 645.16, 2) * 14.5038, imperial.IncPressure, 3);
    }

    [Fact]
    public void PipeVolumeAddsTheIncludedRunsTimesTheFactor()
    {
        PipeVolumeIe metric = new(false)
        {
            PipeAExtDiam = 60.3, PipeAThickness = 3.91, PipeALenght = 10,
            PipeBExtDiam = 33.7, PipeBThickness = 3.38, PipeBLenght = 5, PipeBIncalc = false,
            VolumeFactor = 1.1
        };
        metric.Calculate();
        // Bore A is 60.3 - 7.82 = 52.48 mm, giving m³ per metre.
        double boreA = Math.PI / 4 * 0.05248 * 0.05248;
        Assert.Equal(boreA, metric.PipeAVolumeLenght, 12);
        Assert.Equal(10 * boreA, metric.PipeAVolume, 12);
        // Pipe B's volume is still computed although PipeBIncalc keeps it out of the total.
        Assert.Equal(5 * Math.PI / 4 * 0.02694 * 0.02694, metric.PipeBVolume, 12);
        Assert.Equal(0, metric.PipeCVolume);
        // Only pipe A counts, times the 1.1 factor.
        Assert.Equal(1.1 * 10 * boreA, metric.TotalPipeVolume, 12);

        // 2.375 x 0.154 in, 100 ft: pi/4 * 2.067² in² * 100 ft = 2.3303 ft³.
        PipeVolumeIe imperial = new(true) { PipeAExtDiam = 2.375, PipeAThickness = 0.154, PipeALenght = 100, VolumeFactor = 1 };
        imperial.Calculate();
        // π/4 × 2.067² in² is 0.023303 ft², and over 100 ft that is 2.3303 ft³.
        Assert.Equal(2.3303, imperial.PipeAVolume, 4);
        Assert.Equal(2.3303, imperial.TotalPipeVolume, 4);
    }

    [Fact]
    public void SprinklerFlowPressureKAndCoverageAreas()
    {
        SprinklerIe sprinkler = new() { Kfactor = 80, Pressure = 1 };
        sprinkler.CalculateFlow();
        // Q = K√P, so at 1 bar the flow equals K.
        Assert.Equal(80, sprinkler.Flow, 9);
        sprinkler.Flow = 115;
        sprinkler.CalculatePressure();
        Assert.Equal(Math.Pow(115 / 80.0, 2), sprinkler.Pressure, 9);
        sprinkler.Pressure = 4;
        sprinkler.CalculateKFactor();
        // K = Q / √P = 115 / 2.
        Assert.Equal(57.5, sprinkler.Kfactor, 9);

        sprinkler.LenghtA = 3; sprinkler.LenghtB = 4; sprinkler.LenghtC = 3; sprinkler.LenghtD = 4;
        sprinkler.CalculateSprinklerSpkArea();
        // Each layout gives its own area from the same four lengths: 12, 18, 27, 24 and 36 m².
        Assert.Equal(12, sprinkler.Coverage, 9);
        sprinkler.CalculateSprinklerWallArea();
        Assert.Equal(18, sprinkler.Coverage, 9);
        sprinkler.CalculateSprinklerCornerArea();
        Assert.Equal(27, sprinkler.Coverage, 9);
        sprinkler.CalculateSprinklerCorridorArea();
        Assert.Equal(24, sprinkler.Coverage, 9);
        sprinkler.CalculateSprinklerEndCorridorArea();
        Assert.Equal(36, sprinkler.Coverage, 9);

        SprinklerIe imperial = new() { ImperialUnit = true, LenghtA = 10, LenghtB = 12, LenghtC = 10, LenghtD = 12 };
        imperial.CalculateSprinklerSpkArea();
        // Coverage stays in the input unit, 10 × 12 ft = 120 ft².
        Assert.Equal(120, imperial.Coverage, 3);
    }

    [Fact]
    public void ZeroOrNegativeInputsAreRejected()
    {
        HWFrictionLossIe noC = new() { ExtDiameter = 60.3, Thickness = 3.91, PipeLenght = 10, Flow = 400 };
        // HWCoef left at its default 0 is rejected when Calculate runs.
        Assert.Throws<ValLessEqualZeroException>(() => noC.Calculate());

        HWFrictionLossIe noFlow = new() { ExtDiameter = 60.3, Thickness = 3.91, PipeLenght = 10, HWCoef = 120 };
        Assert.Throws<ValLessEqualZeroException>(() => noFlow.Calculate());

        // AbsRugosity left at 0 is rejected for Darcy-Weisbach.
        DWFrictionLossIe smooth = new() { ExtDiameter = 60.3, Thickness = 3.91, Flow = 400, FluidDensity = 1000, DynamicViscosity = 0.001 };
        Assert.Throws<ValLessEqualZeroException>(() => smooth.Calculate());

        // A zero K is rejected by the setter itself, before any Calculate.
        Assert.Throws<ValLessEqualZeroException>(() => new SprinklerIe { Kfactor = 0 });

        OrificePlateIe noPressure = new() { Diameter = 10 };
        // IncPressure left at 0 makes CalculateFlow throw.
        Assert.Throws<ValLessEqualZeroException>(() => noPressure.CalculateFlow());
    }
}
