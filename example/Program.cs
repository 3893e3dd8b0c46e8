using GALVADOR.InterfUnitAppComp.Piping.Hydraulic;
using GALVADOR.InterfUnitAppComp.Tank;

// Hazen-Williams friction loss in a 60.3 x 3.91 mm steel pipe, metric units.
HWFrictionLossIe pipe = new HWFrictionLossIe(false)
{
    ExtDiameter = 60.3,
    Thickness = 3.91,
    PipeLenght = 25,
    FittingEquivLenght = 3,
    InitialHeight = 0,
    EndHeight = 4,
    Flow = 400,
    HWCoef = 120
};
// The false flag makes every input metric: millimetres for the pipe section, metres for lengths
// and heights, and L/min for flow.
pipe.Calculate();
Console.WriteLine("Hazen-Williams, 400 L/min through 25 m + 3 m of fittings:");
// FrictionLoss is the loss per metre of equivalent length (here 25 + 3 = 28 m). TotalFrictionLoss
// is that loss times the 28 m.
Console.WriteLine($"  velocity {pipe.Velocity:F2} m/s, loss {pipe.FrictionLoss:F4} bar/m");
Console.WriteLine($"  total loss {pipe.TotalFrictionLoss:F3} bar, static {pipe.StaticPressure:F3} bar, end {pipe.EndPressure:F3} bar");

// Cylindrical tank, 6 m inside diameter, 8 m high, 6 mm steel.
TankCylinderIe tank = new TankCylinderIe(false)
{
    InternalDiameter = 6,
    TotalHeight = 8,
    LeewayHeight = 0.5,
    SuctionHeight = 0.3,
    SteelThickness = 6,
    SafetyLoadCoef = 1.2
};
// Heights are in metres and SteelThickness in millimetres. The results are read only after
// Calculate.
tank.Calculate();
Console.WriteLine("Cylindrical tank, 6 m x 8 m:");
Console.WriteLine($"  footprint {tank.TotalArea:F3} m², total {tank.TotalVolume:F2} m³, water {tank.WaterVolume:F2} m³, available {tank.AvailableWaterVolume:F2} m³");
Console.WriteLine($"  load on the ground {tank.TankLoadPressure:F2} kPa");
