using System.Globalization;
using System.Text;
using GALVADOR.FileMngr;

// One class, so PumpDataXMLMngr's static unit flag is never set by two tests at once.
public class FileMngrTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own temporary folder.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("galvador").FullName;

    public void Dispose()
    {
        // The flag is static. Resetting it here keeps a failed assert from leaving the next test
        // in imperial units.
        PumpDataXMLMngr.ImperialUnit = false;
        Directory.Delete(_folder, true);
    }

    private string NewPumpFile()
    {
        string path = Path.Combine(_folder, "pump.xml");
        // A fresh file starts with today's date at index 0 and flow "0" at index 7. The first test
        // relies on both.
        PumpDataXMLMngr.CreatePumpDataFile(path);
        return path;
    }

    [Fact]
    public void PumpSpecificationsAreStoredMetricAndReadInEitherUnit()
    {
        string path = NewPumpFile();
        Assert.True(PumpDataXMLMngr.ValidatePumpTechDataFile(path));
        string[] specs = PumpDataXMLMngr.GetPumpTechData(path);
        Assert.Equal(PumpDataXMLMngr.TodayDateString(), specs[0]);
        Assert.Equal("0", specs[7]);

        specs[2] = "Maker";
        specs[7] = "120";
        specs[8] = "8";
        specs[15] = "75";
        specs[16] = "200";
        // ImperialUnit is false, so these values are stored as given, in metric.
        PumpDataXMLMngr.SavePumpTechData(path, specs);
        Assert.Equal("Maker", PumpDataXMLMngr.GetPumpTechDataValue(path, "pumpmanufacturer"));
        Assert.Equal("120", PumpDataXMLMngr.GetPumpTechDataValue(path, "pumpnominflow"));

        // 120 m³/h = 528.40 gpm (the class takes 15852.06 gpm per m³/s), 8 bar = 116.03 psi, 75 kW = 101.97 hp, 200 L = 52.83 gal.
        PumpDataXMLMngr.ImperialUnit = true;
        string[] imperial = PumpDataXMLMngr.GetPumpTechData(path);
        // 120 m³/h is 0.03333 m³/s, and 0.03333 × 15852.06 = 528.40 gpm.
        Assert.Equal(528.40, double.Parse(imperial[7]), 2);
        Assert.Equal(116.03, double.Parse(imperial[8]), 2);
        Assert.Equal(101.97, double.Parse(imperial[15]), 2);
        Assert.Equal(52.83, double.Parse(imperial[16]), 2);

        imperial[7] = "500";
        // Saving while ImperialUnit is true converts back to metric: 500 / 15852.06 × 3600 =
        // 113.55 m³/h.
        PumpDataXMLMngr.SavePumpTechData(path, imperial);
        PumpDataXMLMngr.ImperialUnit = false;
        Assert.Equal(113.55, double.Parse(PumpDataXMLMngr.GetPumpTechDataValue(path, "pumpnominflow")), 2);
        // Pressure went out as psi and came back unchanged, yet must read 8 to nine decimals. The
        // imperial strings therefore must not be rounded.
        Assert.Equal(8, double.Parse(PumpDataXMLMngr.GetPumpTechDataValue(path, "pumpnominpressure")), 9);

        PumpDataXMLMngr.EditPumpTechDataValue(path, "pumpmodel", "X-100");
        Assert.Equal("X-100", PumpDataXMLMngr.GetPumpTechData(path)[3]);

        // A culture whose short dates can be under 10 characters keeps the date alone.
        CultureInfo before = CultureInfo.CurrentCulture, culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        culture.DateTimeFormat.ShortDatePattern = "d/M/yyyy";
        CultureInfo.CurrentCulture = culture;
        try
        {
            // ToString here gives "5/1/2026 14:30:00". Only the date part, eight characters long,
            // may survive.
            Assert.Equal("5/1/2026", PumpDataXMLMngr.ConvertDateString(new DateTime(2026, 1, 5, 14, 30, 0).ToString()));
        }
        finally
        {
            // Restored in finally so the changed culture cannot leak into later tests on this
            // thread.
            CultureInfo.CurrentCulture = before;
        }
    }

    [Fact]
    public void PumpTestsAreAddedReadEditedListedAndDeleted()
    {
        string path = NewPumpFile();
        string[,] data = { { "0", "0", "1", "10", "2950" }, { "100", "1000", "0.8", "8", "2920" }, { "150", "1500", "0.6", "5.5", "2900" } };
        PumpDataXMLMngr.AddPumpTestDatabyId(path, "7", "01/02/2026", "first run", data);
        // A new file already holds one test, with id "0", so adding one makes two.
        Assert.Equal(2, PumpDataXMLMngr.GetNumbTestPump(path));
        Assert.Equal("01/02/2026", PumpDataXMLMngr.GetPumpDateTestbyId(path, "7"));
        Assert.Equal("first run", PumpDataXMLMngr.GetPumpTestNotebyId(path, "7"));
        Assert.Equal(data, PumpDataXMLMngr.GetPumpDataTestbyId(path, "7"));
        // An unknown id yields null rather than an exception.
        Assert.Null(PumpDataXMLMngr.GetPumpDateTestbyId(path, "8"));

        data[1, 3] = "8.2";
        PumpDataXMLMngr.EditPumpTestDatabyId(path, "7", "03/02/2026", "second run", data);
        Assert.Equal("8.2", PumpDataXMLMngr.GetPumpDataTestbyId(path, "7")[1, 3]);
        Assert.Equal("second run", PumpDataXMLMngr.GetPumpTestNotebyId(path, "7"));

        string[,] list = PumpDataXMLMngr.GetpumpTestIdDateList(path);
        Assert.Equal("0", list[0, 0]);
        Assert.Equal("7", list[1, 0]);
        Assert.Equal("03/02/2026", list[1, 1]);
        // GetTestId counts from one while the list counts from zero: row 1 and position 2 both
        // name test 7.
        Assert.Equal(7, PumpDataXMLMngr.GetTestId(path, 2));

        PumpDataXMLMngr.DeletePumpTestDatabyId(path, "7");
        Assert.Equal(1, PumpDataXMLMngr.GetNumbTestPump(path));
        // Deleting an id that is gone throws instead of being ignored.
        Assert.Throws<InvalidOperationException>(() => PumpDataXMLMngr.DeletePumpTestDatabyId(path, "7"));
    }

    [Fact]
    public void ValidationRefusesAFileWithAnotherTagOrNoXml()
    {
        string path = Path.Combine(_folder, "other.xml");
        File.WriteAllText(path, "<pumpdata><fileattribute><xmlfiletag>otherfiletag</xmlfiletag></fileattribute></pumpdata>");
        Assert.False(PumpDataXMLMngr.ValidatePumpTechDataFile(path));
        File.WriteAllText(path, "not xml");
        // Text that is not XML gives false rather than an exception.
        Assert.False(PumpDataXMLMngr.ValidatePumpTechDataFile(path));
    }

    [Fact]
    public void StbImportReadsSpecificationsDateAndTestPairs()
    {
        string path = Path.Combine(_folder, "pump.stb");
        // BinaryWriter writes length-prefixed UTF-8 strings. The writes must follow the importer's
        // reading order: count, nine strings, three ints, then the test block.
        using (BinaryWriter writer = new(File.Create(path), Encoding.UTF8))
        {
            // 12 is the number of specification fields returned; nine strings plus three ints.
            writer.Write(12);
            string[] texts = { "14/12/2026", "P-1", "Maker", "Model", "SN-9", "Room 2", "Note", "Engine", "E-SN" };
            foreach (string text in texts)
                writer.Write(text);
            writer.Write(1000);
            writer.Write(8);
            writer.Write(2900);
            writer.Write(3);
            writer.Write(2);
            writer.Write(0.0);
            writer.Write(10.0);
            writer.Write(1000.0);
            writer.Write(8.0);
        }

        string[] specs = PumpDataImport.ImportPumpTechStringData(path);
        Assert.Equal(12, specs.Length);
        Assert.Equal("Maker", specs[2]);
        Assert.Equal("E-SN", specs[8]);
        Assert.Equal("2900", specs[11]);
        Assert.Equal("14/12/2026", PumpDataImport.ImportPumpDataTestDate(path));
        // The ints 3 and 2 come back as the first row {2, 3}, ahead of the (flow, pressure) pairs.
        Assert.Equal(new double[,] { { 2, 3 }, { 0, 10 }, { 1000, 8 } }, PumpDataImport.ImportPumpDataTest(path));
    }

    [Fact]
    public void TestTableConvertsFlowAndBothPressures()
    {
        // Columns 1 to 3 are converted (264 gpm to 999.24 L/min, 4 and 116 psi to bar). Columns 0
        // and 4 pass through as text.
        string[,] imperial = { { "0", "0", "5", "145", "68" }, { "100", "264", "4", "116", "68" }, { "150", "396", "3", "75", "68" } };
        string[,] metric = PumpDataTestConvertUnit.ConvertDataTestUnit(imperial, true);
        Assert.Equal("100", metric[1, 0]);
        Assert.Equal(999.24, double.Parse(metric[1, 1]), 2);
        Assert.Equal(0.2758, double.Parse(metric[1, 2]), 4);
        Assert.Equal(7.998, double.Parse(metric[1, 3]), 3);
        Assert.Equal("68", metric[2, 4]);

        // false converts metric back to imperial; the round trip holds to four decimals.
        string[,] back = PumpDataTestConvertUnit.ConvertDataTestUnit(metric, false);
        Assert.Equal(264, double.Parse(back[1, 1]), 4);
        Assert.Equal(116, double.Parse(back[1, 3]), 4);
    }
}
