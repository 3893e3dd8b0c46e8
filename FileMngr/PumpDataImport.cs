/*
 * Reads a pump record from a binary file laid out as a leading 32-bit integer, nine
 * length-prefixed UTF-8 strings, three 32-bit integers, then two integer counts followed by pairs
 * of doubles. Each method opens the file again and reads forward from the start, so each must skip
 * the earlier fields before reaching its own. Any change to the layout has to be mirrored in all
 * three readers.
 */
using System.Text;

namespace GALVADOR.FileMngr
{
    public static class PumpDataImport
    {
        // Import Pump specification from stb file
        public static string[] ImportPumpTechStringData (string PathFile)
        {
            using FileStream stmpumpdata = new (PathFile, FileMode.Open, FileAccess.Read);
            using BinaryReader readerpumpdata = new (stmpumpdata, Encoding.UTF8);
            // Indexes 0 to 8 hold the strings as read, and 9 to 11 hold the integers as decimal
            // text.
            string[] pumptechdata = new string[12];
            // The leading integer is read only to move past it, and its value is discarded.
            readerpumpdata.ReadInt32();

            for (int i = 0; i <= 11; i++)
            {
                if (i <= 8)
                {

                    pumptechdata[i] = readerpumpdata.ReadString();
                }
                else
                {
                    pumptechdata[i] = (readerpumpdata.ReadInt32()).ToString();
                }

            }
            
            stmpumpdata.Close();
            readerpumpdata.Close();
            return pumptechdata;
        }

        // Import Pump Test Date from stb file
        public static string ImportPumpDataTestDate(string PathFile)
        {
            string TestDate;

            using FileStream stmpumpdata = new(PathFile, FileMode.Open, FileAccess.Read);
            using BinaryReader readerpumpdata = new(stmpumpdata, Encoding.UTF8);
           
                readerpumpdata.ReadInt32();
                // This is the first of the nine strings, the same value ImportPumpTechStringData
                // returns at index 0.
                TestDate = readerpumpdata.ReadString();

                // Close Streams 
                stmpumpdata.Close();
                readerpumpdata.Close();
                return TestDate;
        }

        // Import Pump Test Data from stb file
        public static double[,] ImportPumpDataTest(string PathFile)
        {
            int datatestAmount;
            int datatestTeethAmount;

            using FileStream stmpumpdata = new(PathFile, FileMode.Open, FileAccess.Read);
            using BinaryReader readerpumpdata = new(stmpumpdata, Encoding.UTF8);
            readerpumpdata.ReadInt32();
          
            // Reading pump technical data to match beginning of test data 
            for (int i = 0; i <= 11; i++)
            {
                if (i <= 8)
                {

                    readerpumpdata.ReadString();
                }
                else
                {
                    readerpumpdata.ReadInt32();
                }

                
            }
            datatestAmount = readerpumpdata.ReadInt32();
                datatestTeethAmount = readerpumpdata.ReadInt32();
                // Row 0 carries the two counts and each later row holds one pair of doubles. With
                // a second count of 3 the array is 4 by 2 and six doubles are read, and with 0
                // only the count row exists.
                double[,] datatest = new double[datatestTeethAmount + 1, 2];

                datatest[0, 0] = datatestTeethAmount;
                datatest[0, 1] = datatestAmount;

                // read test data
                for (int i = 0; i <= datatestTeethAmount - 1; i++)
                {
                    datatest[i + 1, 0] = readerpumpdata.ReadDouble();
                    datatest[i + 1, 1] = readerpumpdata.ReadDouble();
                }

                // Close Streams 
                stmpumpdata.Close();
                readerpumpdata.Close();
            return datatest;
        }
    }
}
