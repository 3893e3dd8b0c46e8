/*
 * Checks the tank calculators: a plain cylinder solved for volume, diameter or height, and
 * cylindrical and rectangular tanks. The tanks derive outer footprint, gross, water and usable
 * volumes, then a ground load from the water plus the steel. Metric expectations are recomputed
 * inline with the same formulas, and imperial ones are hand-worked figures.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.InterfUnitAppComp.Tank;

public class TankTests
{
    [Fact]
    public void CylinderSolvesVolumeHeightAndDiameter()
    {
        CylinderIe cylinder = new() { Diameter = 2, Height = 3 };
        cylinder.CalculateVolume();
        Assert.Equal(3 * Math.PI, cylinder.Volume, 9);

        cylinder.Height = 6;
        // Volume is still 3π from the previous call, so doubling the height gives d² = 4V/(πh) =
        // 2, which is √2. CalculateHeight then returns 6 from that diameter.
        cylinder.CalculateDiameter();
        Assert.Equal(Math.Sqrt(2), cylinder.Diameter, 9);

        cylinder.CalculateHeight();
        Assert.Equal(6, cylinder.Height, 9);
    }

    [Fact]
    public void CylindricalTankVolumesAndGroundLoad()
    {
        // 6 m inside, 8 m high, 6 mm steel: ring 0.1132 m² x 8 m plus a 6 mm cover.
        TankCylinderIe metric = new(false)
        {
            InternalDiameter = 6, TotalHeight = 8, LeewayHeight = 0.5, SuctionHeight = 0.3, SteelThickness = 6, SafetyLoadCoef = 1.2
        };
        metric.Calculate();
        // The 6 mm wall is added twice to the 6 m inner diameter, giving 6.012. The water volume
        // removes the 0.5 m leeway from 8 m, and the usable volume also removes the 0.3 m suction
        // height, leaving 7.2 m.
        double area = Math.PI / 4 * 6.012 * 6.012, inner = Math.PI / 4 * 36;
        double steel = (area - inner) * 8 + 0.006 * area;
        Assert.Equal(area, metric.TotalArea, 9);
        Assert.Equal(inner * 8, metric.TotalVolume, 9);
        Assert.Equal(inner * 7.5, metric.WaterVolume, 9);
        Assert.Equal(inner * 7.2, metric.AvailableWaterVolume, 9);
        // The load adds water volume × 1000 and steel volume × 7850, multiplies by the safety
        // coefficient, and divides by 0.101972, the outer area and 1000.
        Assert.Equal(1.2 * (inner * 7.5 * 1000 + steel * 7850) / 0.101972 / area / 1000, metric.TankLoadPressure, 6);

        TankCylinderIe imperial = new(true)
        {
            InternalDiameter = 20, TotalHeight = 25, LeewayHeight = 1, SuctionHeight = 0.5, SteelThickness = 0.25, SafetyLoadCoef = 1.1
        };
        imperial.Calculate();
        // The wall is divided by 12 before being added: π/4 × (20 + 2 × 0.25/12)² = 315.469.
        Assert.Equal(315.469, imperial.TotalArea, 3);
        Assert.Equal(7853.99, imperial.TotalVolume, 2);
        Assert.Equal(7382.75, imperial.AvailableWaterVolume, 2);
        Assert.Equal(11.864, imperial.TankLoadPressure, 3);
    }

    [Fact]
    public void RectangularTankTakesTheSteelInMillimetres()
    {
        // 4 x 3 m with 10 mm steel: 4.02 x 3.02 = 12.1404 m² outside, 0.5426 m³ of steel.
        TankRectangularIe metric = new(false)
        {
            InternalLenght = 4, InternalWidht = 3, TotalHeight = 3, LeewayHeight = 0.3, SuctionHeight = 0.2, SteelThickness = 10, SafetyLoadCoef = 1
        };
        metric.Calculate();
        // The outer footprint is 4.02 × 3.02. The steel is (12.1404 − 12) × 3 plus 0.01 × 12.1404,
        // which is 0.542604. Water is 4 × 3 × 2.7 and usable water is 4 × 3 × 2.5.
        Assert.Equal(12.1404, metric.TotalArea, 9);
        Assert.Equal(36, metric.TotalVolume, 9);
        Assert.Equal(32.4, metric.WaterVolume, 9);
        Assert.Equal(30, metric.AvailableWaterVolume, 9);
        Assert.Equal((32400 + 0.542604 * 7850) / 0.101972 / 12.1404 / 1000, metric.TankLoadPressure, 6);

        TankRectangularIe imperial = new(true)
        {
            InternalLenght = 13, InternalWidht = 10, TotalHeight = 10, LeewayHeight = 1, SuctionHeight = 0.5, SteelThickness = 0.375, SafetyLoadCoef = 1
        };
        imperial.Calculate();
        // The wall is again divided by 12: 13.0625 × 10.0625 = 131.441. Water is 13 × 10 × 9 =
        // 1170.
        Assert.Equal(131.441, imperial.TotalArea, 3);
        Assert.Equal(1170.00, imperial.WaterVolume, 2);
        Assert.Equal(4.3385, imperial.TankLoadPressure, 4);
    }

    [Fact]
    public void TankRejectsASafetyCoefficientBelowOne()
    {
        TankCylinderIe tank = new() { InternalDiameter = 6, TotalHeight = 8, LeewayHeight = 0.5, SuctionHeight = 0.3, SteelThickness = 6, SafetyLoadCoef = 0.9 };
        // A SafetyLoadCoef of 0.9 is accepted when set and rejected only when Calculate runs.
        Assert.Throws<ValLessOneException>(() => tank.Calculate());
    }
}
