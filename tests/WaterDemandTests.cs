/*
 * Checks the water-demand calculators: ceiling and in-rack sprinkler flows, manual hose flow, and
 * a stored-volume estimate that combines them. The estimate applies a safety factor and a
 * duration. Metric cases are exact products. The imperial ones pass through the classes' own
 * factors, so several are checked to two or three decimals rather than against the plain product.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.InterfUnitAppComp.WaterVolumeReq;

public class WaterDemandTests
{
    [Fact]
    public void CeilingDensityAreaGivesFlowAndSprinklerPressure()
    {
        CeilingSystemDensAreaWaterDemandIe metric = new(false)
        {
            DischargeDensity = 5, RemoteArea = 216, SprinklerCoverage = 12, SprinklerKFactor = 80
        };
        // Flow is density × area, 5 × 216 = 1080. Each sprinkler gets 5 × 12 = 60, so the pressure
        // is (60/80)² = 0.5625.
        metric.Calculate();
        Assert.Equal(1080, metric.Flow, 9);
        Assert.Equal(0.5625, metric.SprinklerPressure, 9);

        CeilingSystemDensAreaWaterDemandIe imperial = new(true)
        {
            DischargeDensity = 0.2, RemoteArea = 1500, SprinklerCoverage = 120, SprinklerKFactor = 5.6
        };
        // The plain products would be 300 and (24/5.6)². The expected values follow the classes'
        // conversion factors instead.
        imperial.Calculate();
        Assert.Equal(294.54, imperial.Flow, 2);
        Assert.Equal(17.717, imperial.SprinklerPressure, 3);
    }

    [Fact]
    public void CeilingSprinklerPressureDemand()
    {
        CeilingSystemSprinkPressWaterDemandIe metric = new(false) { SprinklerNumber = 12, SprinklerKFactor = 80, SprinklerPressure = 4 };
        // 12 × 80 × √4 = 1920.
        metric.Calculate();
        Assert.Equal(1920, metric.Flow, 9);

        // 12 x 5.6 x sqrt(16) = 268.8 gpm, by the classes' K and psi factors 268.71.
        CeilingSystemSprinkPressWaterDemandIe imperial = new(true) { SprinklerNumber = 12, SprinklerKFactor = 5.6, SprinklerPressure = 16 };
        imperial.Calculate();
        Assert.Equal(268.71, imperial.Flow, 2);
    }

    [Fact]
    public void InrackDemands()
    {
        InrackSystemFlowWaterDemandIe flow = new(false) { SprinklerNumber = 8, SprinklerFlow = 60 };
        flow.Calculate();
        // Flow is count × per-sprinkler flow with no factor in either unit, giving 480 and 120.
        Assert.Equal(480, flow.Flow, 9);
        InrackSystemFlowWaterDemandIe flowImperial = new(true) { SprinklerNumber = 8, SprinklerFlow = 15 };
        flowImperial.Calculate();
        Assert.Equal(120, flowImperial.Flow, 9);

        InrackSystemPressureWaterDemandIe pressure = new(false) { SprinklerNumber = 6, SprinklerKFactor = 80, SprinklerPressure = 2.25 };
        pressure.Calculate();
        // 6 × 80 × √2.25 = 720. The imperial 6 × 5.6 × √25 = 168 comes out as 167.94 through the
        // factors.
        Assert.Equal(720, pressure.Flow, 9);
        InrackSystemPressureWaterDemandIe pressureImperial = new(true) { SprinklerNumber = 6, SprinklerKFactor = 5.6, SprinklerPressure = 25 };
        pressureImperial.Calculate();
        Assert.Equal(167.94, pressureImperial.Flow, 2);
    }

    [Fact]
    public void ManualHoseDemandPassesThrough()
    {
        ManualHoseWaterWaterDemandIe metric = new(false) { HoseDemand = 950 };
        metric.Calculate();
        Assert.Equal(950, metric.Flow, 9);
        ManualHoseWaterWaterDemandIe imperial = new(true) { HoseDemand = 250 };
        imperial.Calculate();
        Assert.Equal(250, imperial.Flow, 9);
    }

    [Fact]
    public void StoredVolumeIsFlowTimesFactorTimesDuration()
    {
        WaterReqEstimIe metric = new(false) { CeilingSpkFlow = 1000, InrackSpkFlow = 200, ManualHoseFlow = 400, SafetyFactor = 1.1, Duration = 60 };
        metric.Calculate();
        // Each flow × 1.1 × 60 is divided by 1000, giving 66, 13.2 and 26.4, which sum to 105.6.
        Assert.Equal(66, metric.CeilingSpkWaterVolumeEstim, 9);
        Assert.Equal(13.2, metric.InrackSpkWaterVolumeEstim, 9);
        Assert.Equal(26.4, metric.ManualHosesWaterVolumeEstim, 9);
        Assert.Equal(105.6, metric.WaterVolumeEstim, 9);

        // 750 gpm for 60 min is 45000 gal, about 6015 ft³.
        WaterReqEstimIe imperial = new(true) { CeilingSpkFlow = 500, ManualHoseFlow = 250, SafetyFactor = 1, Duration = 60 };
        imperial.Calculate();
        Assert.Equal(6015.0, imperial.WaterVolumeEstim, 0);
    }

    [Fact]
    public void FactorsBelowOneAndZeroCountsAreRejected()
    {
        WaterReqEstimIe lowFactor = new() { CeilingSpkFlow = 1000, SafetyFactor = 0.9, Duration = 60 };
        // The factor is checked only when Calculate runs. Leaving SprinklerNumber unset fails as
        // ValLessEqualZeroException.
        Assert.Throws<ValLessOneException>(() => lowFactor.Calculate());

        CeilingSystemSprinkPressWaterDemandIe noSprinklers = new() { SprinklerKFactor = 80, SprinklerPressure = 1 };
        Assert.Throws<ValLessEqualZeroException>(() => noSprinklers.Calculate());
    }
}
