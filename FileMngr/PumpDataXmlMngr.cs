/*
 * Reads and writes a pump record kept as one XML file. The file has a root holding a tag element
 * that identifies the file, one pumpspecs block of twenty text fields, and any number of test
 * blocks, each with an Id, a date, a note and three five-value readings. Every public method loads
 * the whole file from the given path, works on the element tree in memory, and, for edits, saves
 * the whole file back. The only state kept between calls is the unit flag and the shared unit
 * converters. Four pumpspecs fields are stored in metric: GetPumpTechData converts them out when
 * the imperial flag is set, and SavePumpTechData converts them back. Test values are read and
 * written exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GALVADOR.UnitConv;

namespace GALVADOR.FileMngr
{
    /// <summary>
    /// Being static, the flag set through ImperialUnit applies to every later call in the process
    /// until it is set again. The flag starts false, which means metric values pass through
    /// unchanged.
    /// </summary>
    public static class PumpDataXMLMngr
    {
        //---pump data---------------
        //---------------------------

        //VARIABLES
        internal static bool _imperial = false;
        /// <summary>
        /// Text that CreatePumpDataFile writes into xmlfiletag and that ValidatePumpTechDataFile
        /// compares with an ordinal, case-sensitive check. Changing it makes files created earlier
        /// fail validation.
        /// </summary>
        internal static string _filetag = "EFPpumpdatafileAAB";
        /// <summary>
        /// These converter instances are shared by GetPumpTechData and SavePumpTechData. Each
        /// conversion sets one unit property, calls the matching ConvFrom method, then reads the
        /// other unit property, so those three steps must stay in that order.
        /// </summary>
        internal static Flow _flowdata = new Flow();
        internal static Pressure _pressuredata = new Pressure();
        internal static Power _powerdata = new Power();
        internal static Volume _volumedata = new Volume();

        //PROPERTIES
        public static bool ImperialUnit
        { set { _imperial = value; } }

        //METHODS
        public static void CreatePumpDataFile(string PathFile)
        {
            // Builds a new file with every pumpspecs field present: text fields are empty, numeric
            // ones are "0", and both dates are today's short date. It also adds one starter test
            // with Id "0" whose three readings are all "0". Save replaces any file already at the
            // path. The element names here must match the names read and written by
            // GetPumpTechData, SavePumpTechData and the test methods.
            XDocument PumpTechData = new XDocument(
                new XElement("pumpdata",
                    new XElement("fileattribute",
                        new XElement("xmlfiletag", _filetag)),
                    new XElement("pumpspecs",
                        new XElement("pumpinstallationdate", TodayDateString()),
                        new XElement("pumpidentifier", ""),
                        new XElement("pumpmanufacturer", ""),
                        new XElement("pumpmodel", ""),
                        new XElement("pumpserialnumber", ""),
                        new XElement("pumplocation", ""),
                        new XElement("pumptype", "0"),
                        new XElement("pumpnominflow", "0"),
                        new XElement("pumpnominpressure", "0"),
                        new XElement("pumpnote", ""),
                        new XElement("enginetype", "0"),
                        new XElement("enginemanufacturer", ""),
                        new XElement("enginemodel", ""),
                        new XElement("engineserialnumber", ""),
                        new XElement("enginerpm", "0"),
                        new XElement("enginepower", "0"),
                        new XElement("enginefuelcapacity", "0"),
                        new XElement("enginerefrigeration", "0"),
                        new XElement("enginenote", ""),
                        new XElement("testunits", "")),
                    new XElement("test",
                        new XElement("Id", "0"),
                        new XElement("date", TodayDateString()),
                        new XElement("testnote", ""),
                        new XElement("churmdata",
                            new XElement("nomflowpercent", "0"),
                            new XElement("flow", "0"),
                            new XElement("suctionpressure", "0"),
                            new XElement("dischargepressure", "0"),
                            new XElement("rpm", "0")),
                        new XElement("nominaldata",
                            new XElement("nomflowpercent", "0"),
                            new XElement("flow", "0"),
                            new XElement("suctionpressure", "0"),
                            new XElement("dischargepressure", "0"),
                            new XElement("rpm", "0")),
                        new XElement("overloaddata",
                            new XElement("nomflowpercent", "0"),
                            new XElement("flow", "0"),
                            new XElement("suctionpressure", "0"),
                            new XElement("dischargepressure", "0"),
                            new XElement("rpm", "0"))
                        )));
            PumpTechData.Save(PathFile);

        }

        /// <summary>
        /// Returns true only when the file loads as XML and its xmlfiletag text equals the file
        /// tag. If several fileattribute blocks exist, only the last one's tag is compared.
        /// </summary>
        public static bool ValidatePumpTechDataFile(string PathFile)
        {
            string xmlfiletag = "";
            // Any failure while loading or reading is turned into false instead of reaching the
            // caller. That covers a missing file, malformed XML, or a fileattribute block without
            // xmlfiletag, where .Value throws.
            try
            {
                IEnumerable<XElement> PumpValue = XElement.Load(PathFile).Elements("fileattribute");
                foreach (var item in PumpValue)
                { xmlfiletag = item.Element("xmlfiletag").Value; }
            }
            catch (Exception)
            {
                return false;
            }

            // With no fileattribute block the tag stays empty, so the comparison gives false.
            if (xmlfiletag == _filetag) { return true; } else { return false; }
        }

        /// <summary>
        /// Returns the text of one named child of pumpspecs, with no unit conversion even in
        /// imperial mode. With no pumpspecs block the result is the empty string. If pumpspecs
        /// exists but lacks the named child, .Value throws NullReferenceException to the caller; a
        /// missing or malformed file also throws, from Load.
        /// </summary>
        public static string GetPumpTechDataValue(string PathFile, string ElementName)
        {
            string temp = "";
            IEnumerable<XElement> PumpValue = XElement.Load(PathFile).Elements("pumpspecs");
            foreach (var item in PumpValue)
            { temp = item.Element(ElementName).Value; }

            if (temp == null) { temp = "void"; }
            return temp;
        }

        /// <summary>
        /// Returns the twenty pumpspecs fields in a fixed index order: 0 installation date, 1
        /// identifier, 2 manufacturer, 3 model, 4 serial number, 5 location, 6 pump type, 7 nominal
        /// flow, 8 nominal pressure, 9 pump note, 10 engine type, 11 to 13 engine manufacturer,
        /// model and serial, 14 engine rpm, 15 engine power, 16 fuel capacity, 17 refrigeration, 18
        /// engine note, 19 test units. SavePumpTechData expects exactly this order.
        /// </summary>
        public static string[] GetPumpTechData(string PathFile)
        {
            string[] Data = new string[20];
            // The query is lazy, so each loop below walks the loaded tree again. With several
            // pumpspecs blocks the last one supplies every slot; with none, all slots stay null. A
            // block that lacks one of the names makes .Value throw NullReferenceException.
            IEnumerable<XElement> PumpValue = XElement.Load(PathFile).Elements("pumpspecs");
            foreach (var item in PumpValue)
            { Data[0] = item.Element("pumpinstallationdate").Value; }
            foreach (var item in PumpValue)
            { Data[1] = item.Element("pumpidentifier").Value; }
            foreach (var item in PumpValue)
            { Data[2] = item.Element("pumpmanufacturer").Value; }
            foreach (var item in PumpValue)
            { Data[3] = item.Element("pumpmodel").Value; }
            foreach (var item in PumpValue)
            { Data[4] = item.Element("pumpserialnumber").Value; }
            foreach (var item in PumpValue)
            { Data[5] = item.Element("pumplocation").Value; }
            foreach (var item in PumpValue)
            { Data[6] = item.Element("pumptype").Value; }
            foreach (var item in PumpValue)
            { Data[7] = item.Element("pumpnominflow").Value; }
            foreach (var item in PumpValue)
            { Data[8] = item.Element("pumpnominpressure").Value; }
            foreach (var item in PumpValue)
            { Data[9] = item.Element("pumpnote").Value; }
            foreach (var item in PumpValue)
            { Data[10] = item.Element("enginetype").Value; }
            foreach (var item in PumpValue)
            { Data[11] = item.Element("enginemanufacturer").Value; }
            foreach (var item in PumpValue)
            { Data[12] = item.Element("enginemodel").Value; }
            foreach (var item in PumpValue)
            { Data[13] = item.Element("engineserialnumber").Value; }
            foreach (var item in PumpValue)
            { Data[14] = item.Element("enginerpm").Value; }
            foreach (var item in PumpValue)
            { Data[15] = item.Element("enginepower").Value; }
            foreach (var item in PumpValue)
            { Data[16] = item.Element("enginefuelcapacity").Value; }
            foreach (var item in PumpValue)
            { Data[17] = item.Element("enginerefrigeration").Value; }
            foreach (var item in PumpValue)
            { Data[18] = item.Element("enginenote").Value; }
            foreach (var item in PumpValue)
            { Data[19] = item.Element("testunits").Value; }

            //if imperial unit, convert from metric!
            if (_imperial)
            {
                _flowdata.CubMeterHour = Convert.ToDouble(Data[7]);
                _flowdata.ConvFromCubMetHour();
                Data[7] = Convert.ToString(_flowdata.UsGalonMinute);
                _pressuredata.Bar = Convert.ToDouble(Data[8]);
                _pressuredata.ConvFromBar();
                Data[8] = Convert.ToString(_pressuredata.PoundForcSqInch);
                _powerdata.Kilowatt = Convert.ToDouble(Data[15]);
                _powerdata.ConvFromKilowatt();
                Data[15] = Convert.ToString(_powerdata.Horsepower);
                _volumedata.CbDecimeter = Convert.ToDouble(Data[16]);
                _volumedata.ConvFromCubDecim();
                Data[16] = Convert.ToString(_volumedata.CbGallon);
            }
            return Data;
        }

        /// <summary>
        /// Writes twenty values back into pumpspecs, using the index order of GetPumpTechData.
        /// PumpData needs at least twenty entries, or IndexOutOfRangeException is thrown. Each
        /// existing field's text is replaced; a field missing from the file is skipped, not
        /// created. All edits stay in memory until the final Save, so an exception partway through,
        /// such as a failed number parse, leaves the file as it was.
        /// </summary>
        public static void SavePumpTechData(string PathFile, string[] PumpData)
        {

            XElement Pump = XElement.Load(PathFile);
            List<XElement> PumpElement;
            PumpElement = Pump.Elements("pumpspecs").Elements("pumpinstallationdate").ToList();
            foreach (XElement element in PumpElement)
            {
                // ReplaceNodes first removes the old content. A null entry therefore leaves the
                // element empty, because adding null adds nothing.
                element.ReplaceNodes(PumpData[0]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumpidentifier").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[1]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumpmanufacturer").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[2]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumpmodel").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[3]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumpserialnumber").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[4]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumplocation").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[5]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("pumptype").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[6]);
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("pumpnominflow").ToList();
            // In imperial mode, index 7 is read as UsGalonMinute and converted to CubMeterHour
            // before it is stored. This reverses the conversion GetPumpTechData applies, so the
            // file holds the metric value in either mode.
            if (_imperial)
            {
                _flowdata.UsGalonMinute = Convert.ToDouble(PumpData[7]);
                _flowdata.ConvFromUsGalonMinute();
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(Convert.ToString(_flowdata.CubMeterHour)); //convert from userinput/local/imperial to metric [always store in metric]
                }
            }
            else
            {
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(PumpData[7]);
                }
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("pumpnominpressure").ToList();
            // Same pattern for nominal pressure: the value comes in as PoundForcSqInch and is
            // stored as Bar.
            if (_imperial)
            {
                _pressuredata.PoundForcSqInch = Convert.ToDouble(PumpData[8]);
                _pressuredata.ConvFromPoundForcSqInch();
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(Convert.ToString(_pressuredata.Bar)); //convert from userinput/local/imperial to metric [always store in metric]
                }
            }
            else
            {
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(PumpData[8]);
                }
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("pumpnote").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[9]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("enginetype").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[10]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("enginemanufacturer").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[11]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("enginemodel").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[12]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("engineserialnumber").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[13]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("enginerpm").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[14]);
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("enginepower").ToList();
            // Same pattern for engine power: the value comes in as Horsepower and is stored as
            // Kilowatt.
            if (_imperial)
            {
                _powerdata.Horsepower = Convert.ToDouble(PumpData[15]);
                _powerdata.ConvFromHorsepower();
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(Convert.ToString(_powerdata.Kilowatt)); //convert from userinput/local/imperial to metric [always store in metric]
                }
            }
            else
            {
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(PumpData[15]);
                }
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("enginefuelcapacity").ToList();
            // Same pattern for fuel capacity: the value comes in as CbGallon and is stored as
            // CbDecimeter. The other sixteen fields are stored as given in either mode.
            if (_imperial)
            {
                _volumedata.CbGallon = Convert.ToDouble(PumpData[16]);
                _volumedata.ConvFromCubGallon();
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(Convert.ToString(_volumedata.CbDecimeter)); //convert from userinput/local/imperial to metric [always store in metric]
                }
            }
            else
            {
                foreach (XElement element in PumpElement)
                {
                    element.ReplaceNodes(PumpData[16]);
                }
            }

            PumpElement = Pump.Elements("pumpspecs").Elements("enginerefrigeration").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[17]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("enginenote").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[18]);
            }
            PumpElement = Pump.Elements("pumpspecs").Elements("testunits").ToList();
            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(PumpData[19]);
            }
            // Rewrites the whole file from the loaded tree, so the test blocks are saved back
            // untouched alongside the edited pumpspecs.
            Pump.Save(PathFile);

        }

        /// <summary>
        /// Returns the date text of the test whose Id text equals IdTest, or null if none matches.
        /// The match is an ordinal string comparison, so "01" does not match "1", and a test
        /// without an Id never matches. If several tests share the Id, the last match's date is
        /// returned.
        /// </summary>
        public static string GetPumpDateTestbyId(string PathFile, string IdTest)
        {
            //Get Date Test element
            string TestDate = null;
            foreach (var item in XElement.Load(PathFile).Elements("test").Where(test => (string)test.Element("Id") == IdTest).Elements("date"))
            {
                TestDate = (string)(item);
            }
            return TestDate;
        }

        /// <summary>
        /// Same lookup as GetPumpDateTestbyId, but returns the testnote text.
        /// </summary>
        public static string GetPumpTestNotebyId(string PathFile, string IdTest)
        {
            //Get Test Note element
            string TestNote = null;
            foreach (var item in XElement.Load(PathFile).Elements("test").Where(test => (string)test.Element("Id") == IdTest).Elements("testnote"))
            {
                TestNote = (string)(item);
            }
            return TestNote;
        }

        /// <summary>
        /// Returns a 3-by-5 grid for one test. Rows 0 to 2 are churmdata, nominaldata and
        /// overloaddata. Columns 0 to 4 are nomflowpercent, flow, suctionpressure,
        /// dischargepressure and rpm. AddPumpTestDatabyId and EditPumpTestDatabyId take the same
        /// layout.
        /// </summary>
        public static string[,] GetPumpDataTestbyId(string PathFile, string IdTest)
        {
            //Get Pump test data elements
            XElement pump = XElement.Load(PathFile);
            string[,] PumpTestData = new string[3, 5];
            // PumpTestElement is never reset between cells. A reading missing from the file
            // therefore leaves its cell holding the previous cell's text. With no matching test,
            // every cell is the empty string.
            string PumpTestElement = "";
            string PumpTestTag = "";

            // result is a deferred query, so each loop below runs the Id filter again. Descendants
            // finds each reading block at any depth inside the matched test, and with duplicate
            // Ids the last match's value ends up in each cell.
            var result = from test in pump.Elements("test") where (string)test.Element("Id") == IdTest select test;
            
            PumpTestTag = "churmdata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { PumpTestElement = (string)(item); }
            PumpTestData[0, 0] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { PumpTestElement = (string)(item); }
            PumpTestData[0, 1] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[0, 2] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[0, 3] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { PumpTestElement = (string)(item); }
            PumpTestData[0, 4] = PumpTestElement;

            PumpTestTag = "nominaldata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { PumpTestElement = (string)(item); }
            PumpTestData[1, 0] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { PumpTestElement = (string)(item); }
            PumpTestData[1, 1] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[1, 2] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[1, 3] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { PumpTestElement = (string)(item); }
            PumpTestData[1, 4] = PumpTestElement;

            PumpTestTag = "overloaddata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { PumpTestElement = (string)(item); }
            PumpTestData[2, 0] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { PumpTestElement = (string)(item); }
            PumpTestData[2, 1] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[2, 2] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { PumpTestElement = (string)(item); }
            PumpTestData[2, 3] = PumpTestElement;
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { PumpTestElement = (string)(item); }
            PumpTestData[2, 4] = PumpTestElement;
            return PumpTestData;
        }

        /// <summary>
        /// Replaces the date, note and fifteen reading values of every test whose Id equals IdTest,
        /// so tests sharing an Id are all edited alike. PumpTestData must be at least 3 by 5, in
        /// the GetPumpDataTestbyId layout. Readings missing from the file are not added, and no
        /// unit conversion is applied. With no match nothing changes, but the file is still saved.
        /// </summary>
        public static void EditPumpTestDatabyId(string PathFile, string IdTest, string Date, string TestNote, string[,] PumpTestData)
        {
            //Edit test elements
            XElement pump = XElement.Load(PathFile);
            // Each loop below runs this deferred query again. The edits only touch date, note and
            // reading text, never Id, so every loop sees the same tests.
            var result = from test in pump.Elements("test") where (string)test.Element("Id") == IdTest select test;
            string PumpTestTag;

            //edit test date
            foreach (var item in result.Descendants("date"))
            { item.ReplaceNodes(Date); }
            //edit test notes
            foreach (var item in result.Descendants("testnote"))
            { item.ReplaceNodes(TestNote); }

            //edit churm data
            PumpTestTag = "churmdata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { item.ReplaceNodes(PumpTestData[0, 0]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { item.ReplaceNodes(PumpTestData[0, 1]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { item.ReplaceNodes(PumpTestData[0, 2]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { item.ReplaceNodes(PumpTestData[0, 3]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { item.ReplaceNodes(PumpTestData[0, 4]); }

            PumpTestTag = "nominaldata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { item.ReplaceNodes(PumpTestData[1, 0]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { item.ReplaceNodes(PumpTestData[1, 1]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { item.ReplaceNodes(PumpTestData[1, 2]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { item.ReplaceNodes(PumpTestData[1, 3]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { item.ReplaceNodes(PumpTestData[1, 4]); }

            PumpTestTag = "overloaddata";
            foreach (var item in result.Descendants(PumpTestTag).Elements("nomflowpercent"))
            { item.ReplaceNodes(PumpTestData[2, 0]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("flow"))
            { item.ReplaceNodes(PumpTestData[2, 1]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("suctionpressure"))
            { item.ReplaceNodes(PumpTestData[2, 2]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("dischargepressure"))
            { item.ReplaceNodes(PumpTestData[2, 3]); }
            foreach (var item in result.Descendants(PumpTestTag).Elements("rpm"))
            { item.ReplaceNodes(PumpTestData[2, 4]); }

            pump.Save(PathFile);
        }

        /// <summary>
        /// Removes only the first test with the given Id, searching at any depth. If none matches,
        /// First throws InvalidOperationException before Save runs, so the file is left unchanged.
        /// </summary>
        public static void DeletePumpTestDatabyId(string PathFile, string IdTest)
        {
            //Delete Test element
            XElement pump = XElement.Load(PathFile);
            pump.Descendants("test").Where(test => (string)test.Element("Id") == IdTest).First().Remove();
            pump.Save(PathFile);
        }

        /// <summary>
        /// Appends a new test after the existing children of the root, filled from a 3-by-5 grid in
        /// GetPumpDataTestbyId's layout. IdTest is not checked against existing Ids. A duplicate Id
        /// is accepted, and later Id lookups then match both tests.
        /// </summary>
        public static void AddPumpTestDatabyId(string PathFile, string IdTest, string Date, string TestNote, string[,] PumpTestData)
        {
            //Add new Test element
            XElement pump = XElement.Load(PathFile);
            pump.Add(new XElement("test",
                            new XElement("Id", IdTest),
                            new XElement("date", Date),
                            new XElement("testnote", TestNote),
                            new XElement("churmdata",
                                new XElement("nomflowpercent", PumpTestData[0, 0]),
                                new XElement("flow", PumpTestData[0, 1]),
                                new XElement("suctionpressure", PumpTestData[0, 2]),
                                new XElement("dischargepressure", PumpTestData[0, 3]),
                                new XElement("rpm", PumpTestData[0, 4])),
                            new XElement("nominaldata",
                                new XElement("nomflowpercent", PumpTestData[1, 0]),
                                new XElement("flow", PumpTestData[1, 1]),
                                new XElement("suctionpressure", PumpTestData[1, 2]),
                                new XElement("dischargepressure", PumpTestData[1, 3]),
                                new XElement("rpm", PumpTestData[1, 4])),
                            new XElement("overloaddata",
                                new XElement("nomflowpercent", PumpTestData[2, 0]),
                                new XElement("flow", PumpTestData[2, 1]),
                                new XElement("suctionpressure", PumpTestData[2, 2]),
                                new XElement("dischargepressure", PumpTestData[2, 3]),
                                new XElement("rpm", PumpTestData[2, 4]))
                                ));
            pump.Save(PathFile);
        }

        /// <summary>
        /// Counts the test blocks directly under the root. A new file from CreatePumpDataFile gives
        /// 1.
        /// </summary>
        public static int GetNumbTestPump(string PathFile)
        {
            //Get number of pump test
            XElement pump = XElement.Load(PathFile);
            List<XElement> Test = pump.Elements("test").ToList();
            return Test.Count;
        }

        /// <summary>
        /// Builds one row per test, with the Id text in column 0 and the date text in column 1. Row
        /// n-1 is filled by taking the first n Id elements in document order and keeping the last,
        /// which is the nth. For example, tests with Ids 0, 3 and 5 give rows {0, d0}, {3, d3}, {5,
        /// d5}. Ids and dates are paired by position across the whole document. This requires every
        /// test to have exactly one Id and one date, and no other elements with those names.
        /// </summary>
        public static string[,] GetpumpTestIdDateList(string PathFile)
        {
            //Get a list of Test Id with corresponding date
            XElement pump = XElement.Load(PathFile);
            List<XElement> Test = pump.Elements("test").ToList();
            string[,] list = new string[Test.Count, 2];
            int n;
            //get Id s
            for (n = 1; n <= Test.Count; n++)
            {
                foreach (var item in pump.Descendants("Id").Take(n))
                { list[n - 1, 0] = (string)(item); }

                //get corresponding dates
                foreach (var item in pump.Descendants("date").Take(n))
                { list[n - 1, 1] = (string)(item); }
            }
            return list;
        }

        /// <summary>
        /// Returns the Id of the test at 1-based position TestNumber, using the same
        /// take-and-keep-last walk as GetpumpTestIdDateList. For example, with Ids 0, 3 and 5,
        /// TestNumber 2 gives 3, TestNumber 9 gives 5, and 0 or less gives 0. The int cast throws
        /// FormatException if the Id text is not an integer.
        /// </summary>
        public static int GetTestId(string PathFile, int TestNumber)
        {
            //Get Test[] id
            int TestId = 0;
            foreach (var item in XElement.Load(PathFile).Descendants("Id").Take(TestNumber))
            { TestId = (int)(item); }
            return TestId;
        }

        /// <summary>
        /// Keeps the date of a date and time text, in the current culture's short date format.
        /// </summary>
        public static string ConvertDateString(string dateString)
        { return DateTime.Parse(dateString).ToShortDateString(); }

        /// <summary>
        /// Formats the current time with the current culture, parses it back with that same
        /// culture, and keeps the short date. CreatePumpDataFile uses it for both of its default
        /// dates.
        /// </summary>
        public static string TodayDateString()
        { return ConvertDateString(DateTime.Now.ToString()); }

        /// <summary>
        /// Replaces the text of every pumpspecs child named ElementName with Value, with no unit
        /// conversion whatever the ImperialUnit setting. If no child has that name nothing changes,
        /// though the file is still rewritten.
        /// </summary>
        public static void EditPumpTechDataValue(string PathFile, string ElementName, string Value)
        {
            XElement pump = XElement.Load(PathFile);
            List<XElement> PumpElement;
            PumpElement = pump.Elements("pumpspecs").Elements(ElementName).ToList();

            foreach (XElement element in PumpElement)
            {
                element.ReplaceNodes(Value);
            }
            pump.Save(PathFile);
        }


    }
}
