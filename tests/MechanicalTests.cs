using GALVADOR.InterfUnitAppComp.Piping.Mechanical;

public class MechanicalTests
{
    [Fact]
    public void PipeWeightIsTheSteelRingTimesLength()
    {
        // pi/4 * (114.3² - 102.26²) mm² * 6 m * 7850 kg/m³
        WeightMechanicalPipeIe metric = new(false) { ExternalDiameter = 114.3, Thickness = 6.02, Lenght = 6 };
        metric.Calculate();
        Assert.Equal(96.453, metric.Weight, 3);

        // 4.5 x 0.237 in, 20 ft: 0.4408 ft³ of steel at 7850 kg/m³ (490.06 lb/ft³)
        WeightMechanicalPipeIe imperial = new(true) { ExternalDiameter = 4.5, Thickness = 0.237, Lenght = 20 };
        imperial.Calculate();
        Assert.Equal(216.04, imperial.Weight, 2);
    }
}
