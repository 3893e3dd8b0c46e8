/*
 * Checks the unit converters. A value is set in one unit, and the matching ConvFrom method fills
 * the others from it. Setters reject negative input with an exception whose message carries the
 * value.
 */
using GALVADOR.Common.ExceptionMng;
using GALVADOR.UnitConv;

public class UnitConvTests
{
    [Fact]
    public void ConvertersScaleThroughTheirHubUnit()
    {
        Lenght lenght = new() { Foot = 10 };
        // 10 ft becomes 3.048 m and 120 in.
        lenght.ConvFromFoot();
        Assert.Equal(3.048, lenght.Meter, 4);
        Assert.Equal(120.0, lenght.Inch, 3);

        Pressure pressure = new() { PoundForcSqInch = 100 };
        pressure.ConvFromPoundForcSqInch();
        Assert.Equal(6.8947, pressure.Bar, 4);
        Assert.Equal(70.31, pressure.MCA, 2);

        Flow flow = new() { UsGalonMinute = 1000 };
        flow.ConvFromUsGalonMinute();
        Assert.Equal(3785.0, flow.LiterMinute, 1); // the class takes 15852.06 gpm per m³/s
        Assert.Equal(227.10, flow.CubMeterHour, 2);

        Temperature temperature = new() { FahrenheitDegree = 212 };
        temperature.ConvFromFahrenheitDegree();
        // 212 °F becomes 100 °C and then 373.15 K.
        Assert.Equal(100.0, temperature.CelsiusDegree, 9);
        Assert.Equal(373.15, temperature.KelvinDegree, 9);
    }

    [Fact]
    public void SettersRejectNegativeValuesAndSayWhich()
    {
        var rejected = Assert.Throws<ValLessZeroException>(() => new Flow { LiterMinute = -2.5 });
        // The message must show the rejected value as written, -2.5.
        Assert.Contains("-2.5", rejected.Message);
        Assert.Throws<ValLessZeroException>(() => new Lenght { Milimeter = -1 });
        Assert.Throws<ValLessZeroException>(() => new Temperature { KelvinDegree = -1 });
    }
}
