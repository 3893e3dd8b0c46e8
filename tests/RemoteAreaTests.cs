/*
 * Checks how the remote-area calculators size a sprinkler design area and split it into branch
 * lines. The area is worked either from a density and surface or from a sprinkler pressure and
 * count, under UNE, NFPA, FM, tree and ESFR variants. Each case sets spacing, K factor and area
 * coefficient and calls one method. It then compares coverage, flow, pressure, area, side length
 * and the counts per line.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

public class RemoteAreaTests
{
    [Fact]
    public void DensityAreaLaysOutBranchLines()
    {
        // 3 x 4 m spacing, 5 L/min/m² over 140 m², K 80: 60 L/min a sprinkler at (60/80)² bar,
        // 12 sprinklers; side 1.2 * sqrt(140) = 14.2 m, 5 a line, 2 lines and 2 on the next.
        RemoteAreaDensAreaIe metric = new()
        {
            DistSpk = 3, DistBchline = 4, RemAreaDensity = 5, RemAreaSurface = 140, SpkFactorK = 80, RemAreaCoef = 1.2
        };
        // The count is 140/12 = 11.67, rounded up to 12. The 14.2 m side over 3 m spacing is 4.73,
        // rounded up to 5 a line. 12/5 = 2.4 gives 2 full lines and 12 − 10 = 2 on the adjacent
        // line.
        metric.CalculateDensAreaDimension();
        Assert.Equal(12, metric.SpkCoverage, 9);
        Assert.Equal(60, metric.SpkFlow, 9);
        Assert.Equal(0.5625, metric.SpkPressure, 9);
        Assert.Equal(12, metric.RemAreaNumSpk);
        Assert.Equal(1.2 * Math.Sqrt(140), metric.RemAreaLenght, 9);
        Assert.Equal(5, metric.RemAreaNumSpkBchlin);
        Assert.Equal(2, metric.RemAreaNumBchlin);
        Assert.Equal(2, metric.RemAreaNumSpkAdjBchlin);

        // 10 x 12 ft, 0.15 gpm/ft² (6 L/min/m² by the class's rounded factor) over 1500 ft², K 5.6.
        RemoteAreaDensAreaIe imperial = new()
        {
            ImperialUnit = true, DistSpk = 10, DistBchline = 12, RemAreaDensity = 0.15, RemAreaSurface = 1500,
            SpkFactorK = 5.6, RemAreaCoef = 1.2
        };
        // Coverage is 10 × 12 = 120. 1500/120 = 12.5 rounds up to 13, and the side is 1.2 × √1500
        // = 46.476 with no unit change.
        imperial.CalculateDensAreaDimension();
        Assert.Equal(120, imperial.SpkCoverage, 3);
        Assert.Equal(17.672, imperial.SpkFlow, 3);
        Assert.Equal(9.966, imperial.SpkPressure, 3);
        Assert.Equal(13, imperial.RemAreaNumSpk);
        Assert.Equal(46.476, imperial.RemAreaLenght, 3);
    }

    [Fact]
    public void DensityAreaDropsALineWhenRoundingLeavesTooFew()
    {
        // 160 m² needs 14 sprinklers, 5 a line: 2.8 rounds to 3 lines, one too many, so 2 and 4.
        RemoteAreaDensAreaIe area = new()
        {
            DistSpk = 3, DistBchline = 4, RemAreaDensity = 5, RemAreaSurface = 160, SpkFactorK = 80, RemAreaCoef = 1.2
        };
        area.CalculateDensAreaDimension();
        // 160/12 = 13.33 rounds up to 14.
        Assert.Equal(14, area.RemAreaNumSpk);
        Assert.Equal(2, area.RemAreaNumBchlin);
        Assert.Equal(4, area.RemAreaNumSpkAdjBchlin);

        // Tree layout: 3 + 3 a line, 14 sprinklers give 2 full lines and 2 left over.
        area.NumSpkBchlineA = 3;
        area.NumSpkBchlineB = 3;
        // The tree method on the same object takes NumSpkBchlineA + NumSpkBchlineB as the line
        // size instead of one worked from the spacing.
        area.CalculateDensAreaDimensionUneTree();
        Assert.Equal(6, area.RemAreaNumSpkBchlin);
        Assert.Equal(2, area.RemAreaNumBchlin);
        Assert.Equal(2, area.RemAreaNumSpkAdjBchlin);
    }

    [Fact]
    public void SprinklerPressureSizesTheAreaByStandard()
    {
        // UNE: 12 sprinklers, K 80 at 1 bar, 3 x 4 m: 80 L/min each, 144 m², 6.67 L/min/m².
        RemoteAreaSpkPressureIe une = new()
        {
            DistSpk = 3, DistBchline = 4, SpkFactorK = 80, SpkPressure = 1, RemAreaNumSpk = 12, RemAreaCoef = 1.2,
            MaxStandardSpkCoverage = 9
        };
        // Flow is K√P = 80 and the surface is 12 sprinklers × 12 m². The 14.4 m side over 3 m is
        // 4.8, rounded up to 5 a line, and 12/5 gives 2 lines.
        une.CalculateNumSpkPressureDimenUNE();
        Assert.Equal(80, une.SpkFlow, 9);
        Assert.Equal(144, une.RemAreaSurface, 9);
        Assert.Equal(80 / 12.0, une.RemAreaDensity, 9);
        Assert.Equal(14.4, une.RemAreaLenght, 9);
        Assert.Equal(5, une.RemAreaNumSpkBchlin);
        Assert.Equal(2, une.RemAreaNumBchlin);

        // NFPA: the standard's 9 m² per sprinkler sets the area, 108 m², and the density.
        une.CalculateNumSpkPressureDimenNFPA();
        // The side becomes 1.2 × √108 = 12.47 m, which over 3 m is 4.16. That gives 4 a line and
        // 12/4 = 3 lines, while SpkCoverage keeps the 12 m² spacing value.
        Assert.Equal(108, une.RemAreaSurface, 9);
        Assert.Equal(80 / 9.0, une.RemAreaDensity, 9);
        Assert.Equal(4, une.RemAreaNumSpkBchlin);
        Assert.Equal(3, une.RemAreaNumBchlin);
        Assert.Equal(12, une.SpkCoverage, 9);

        une.NumSpkBchlineA = 2;
        une.NumSpkBchlineB = 2;
        // With 2 + 2 a line, 12/4 is exactly 3 lines, so nothing goes on the adjacent line.
        une.CalculateNumSpkPressureDimensionUneTree();
        Assert.Equal(4, une.RemAreaNumSpkBchlin);
        Assert.Equal(3, une.RemAreaNumBchlin);
        Assert.Equal(0, une.RemAreaNumSpkAdjBchlin);

        // Imperial: 10 x 12 ft, K 5.6 at 16 psi; flow in gpm, density in gpm/ft².
        RemoteAreaSpkPressureIe imperial = new()
        {
            ImperialUnit = true, DistSpk = 10, DistBchline = 12, SpkFactorK = 5.6, SpkPressure = 16, RemAreaNumSpk = 12, RemAreaCoef = 1.2
        };
        imperial.CalculateNumSpkPressureDimenUNE();
        Assert.Equal(22.39, imperial.SpkFlow, 2); // 5.6 x sqrt(16) = 22.4 by exact factors
        // The surface is 12 sprinklers × 120 with no unit change.
        Assert.Equal(1440, imperial.RemAreaSurface, 2);
    }

    [Fact]
    public void FmUsesTheSpacingCoverageFromTheFirstRun()
    {
        RemoteAreaSpkPressureIe fm = new()
        {
            DistSpk = 3, DistBchline = 4, SpkFactorK = 80, SpkPressure = 1, RemAreaNumSpk = 12, RemAreaCoef = 1.2,
            MaxStandardSpkCoverage = 9
        };
        // The density uses the 12 m² spacing coverage and the surface the 9 m² standard coverage.
        // The repeated call must give the same density, so a second run must not pick up values
        // left by the first.
        fm.CalculateNumSpkPressureDimenFM();
        Assert.Equal(80 / 12.0, fm.RemAreaDensity, 9);
        Assert.Equal(108, fm.RemAreaSurface, 9);
        fm.CalculateNumSpkPressureDimenFM();
        Assert.Equal(80 / 12.0, fm.RemAreaDensity, 9);
    }

    [Fact]
    public void EsfrTakesTwelveSprinklersOnThreeLines()
    {
        RemoteAreaSpkPressureIe esfr = new()
        {
            ESFRSpkCalculation = true, DistSpk = 3, DistBchline = 3.5, SpkFactorK = 202, SpkPressure = 3.5, RemAreaNumSpk = 12,
            RemAreaCoef = 1.2
        };
        esfr.CalculateNumSpkPressureDimenUNE();
        Assert.Equal(3, esfr.RemAreaNumBchlin);
        Assert.Equal(4, esfr.RemAreaNumSpkBchlin);
        Assert.Equal(0, esfr.RemAreaNumSpkAdjBchlin);
        // A length of 12 matches 4 sprinklers at 3 m, not the 1.2 × √(12 × 10.5) = 13.47 side used
        // elsewhere.
        Assert.Equal(12, esfr.RemAreaLenght, 9);
    }

    [Fact]
    public void UnsetSpacingIsRejected()
    {
        RemoteAreaSpkPressureIe noSpacing = new() { SpkFactorK = 80, SpkPressure = 1, RemAreaNumSpk = 12, RemAreaCoef = 1.2 };
        // With DistSpk and DistBchline left unset, the FM run throws ValLessEqualZeroException.
        Assert.Throws<ValLessEqualZeroException>(() => noSpacing.CalculateNumSpkPressureDimenFM());
    }
}
