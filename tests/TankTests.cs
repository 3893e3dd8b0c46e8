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
        cylinder.CalculateDiameter();
        Assert.Equal(Math.Sqrt(2), cylinder.Diameter, 9);

        cylinder.CalculateHeight();
        Assert.Equal(6, cylinder.Height, 9);
    }
}
