using GALVADOR.Data.Pipe;
using GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

public class DataTablesTests
{
    [Fact]
    public void FittingsReadDiameterThicknessLengthAndCTables()
    {
        // 60.3 mm pipe (size 3), UNE-EN-10216-1 (standard 1, 2.9 mm wall) against Sch 40 (3.91 mm).
        FittingEquivLenghtIE fittings = new()
        {
            PipeDiameterIndex = 3,
            PipeStandardIndex = 1,
            NumbThrElbow = 2,
            NumbStanTee = 1,
            HWCFactorIndex = 6,
            HWCAdjust = true,
            NfpaAdjust = true
        };
        fittings.Calculate();

        // The UNE bore is 60.3 - 5.8 = 54.5 mm and the Sch 40 bore is 60.3 - 7.82 = 52.48 mm. The
        // thinner wall gives an NFPA ratio above 1.
        double bore = 60.3 - 2 * 2.9, sch40bore = 60.3 - 2 * 3.91;
        double nfpa = Math.Pow(bore / sch40bore, 4.87);
        // The base length is two threaded elbows at 1.5 m each plus one standard tee at 3.0 m, so
        // 6.0 m.
        Assert.Equal(2 * 1.5 + 3.0, fittings.FittingEquivLenghtMetric, 9);
        Assert.Equal(1.33, fittings.HWCoefFactor, 9);
        Assert.Equal(sch40bore, fittings.InternalDiamSch40Metric, 9);
        Assert.Equal(nfpa, fittings.NfpaAdjustVal, 9);
        // With both adjustments on, the base length is multiplied by the C factor and by the NFPA
        // bore ratio.
        Assert.Equal(6.0 * 1.33 * nfpa, fittings.FittingEquivLenghtAdjustedMetric, 9);

        // Dry-system steel, C = 100.
        fittings.HWCFactorIndex = 13;
        fittings.Calculate();
        // Only the C factor depends on HWCFactorIndex, so a second Calculate picks up the new
        // index.
        Assert.Equal(0.713, fittings.HWCoefFactor, 9);
    }

    [Fact]
    public void DiameterTablesReadTheirOwnMaterial()
    {
        // Each material reads its own table, so the same kind of index gives a different diameter
        // per material.
        Assert.Equal(76.9, new DuctilCastIronDiameterData().GetPipeExternalDiameterMet(4));
        Assert.Equal(355.0, new PEADExternalDiameterData().GetPipeExternalDiameterMet(14));
    }
}
