/*
 * Converts a three-row, five-column table of numbers held as strings between US gallons per minute
 * and psi on one side and litres per minute and bar on the other. Columns 0 and 4 are copied
 * unchanged, column 1 is treated as flow, and columns 2 and 3 as pressure. Each value is converted
 * by setting an input property on a shared static converter, calling the matching ConvFrom method,
 * then reading the other unit's property.
 */
using GALVADOR.UnitConv;

namespace GALVADOR.FileMngr
{
    public static class PumpDataTestConvertUnit
    {
        // Conversion Classes
        internal static Flow _flow = new Flow();
        /// <summary>
        /// Both converters are single static instances, so every call to ConvertDataTestUnit reuses
        /// and overwrites the same objects.
        /// </summary>
        internal static Pressure _pressure = new Pressure();
       

        // Convert Test Data to Metric or Imperial Units 
        public static string[,] ConvertDataTestUnit(string[,] testdata, bool imperial)
        {
            // Only the first three rows and five columns of the input are read. A smaller input
            // array throws IndexOutOfRangeException, and any extra rows or columns are dropped.
            string[,] convtestdata = new string[3, 5];

            // convert to imperial and save it to test data 

            if (imperial == true)
            {
                // When imperial is true the input is read as gallons and psi and written out as
                // litres and bar, and the else branch does the reverse.
                for (int i = 0; i < 3; i++)
                {
                    convtestdata[i, 0] = testdata[i, 0];
                }

                for (int i = 0; i < 3; i++)
                {
                    // double.Parse uses the current culture and throws on text that is not a
                    // number, such as an empty cell.
                    _flow.UsGalonMinute = double.Parse(testdata[i, 1]);
                    _flow.ConvFromUsGalonMinute();
                    // Rounding to six decimals turns 2.3456789 into 2.345679 before it is
                    // formatted back to text with the current culture.
                    convtestdata[i, 1] = (Math.Round(_flow.LiterMinute, 6)).ToString();
                }

                for (int i = 0; i < 3; i++)
                {              
                    _pressure.PoundForcSqInch = double.Parse (testdata[i, 2]);
                    _pressure.ConvFromPoundForcSqInch();
                    convtestdata[i, 2] = (Math.Round(_pressure.Bar, 6)).ToString();
                }

                for (int i = 0; i < 3; i++)
                {
                    _pressure.PoundForcSqInch = double.Parse(testdata[i, 3]);
                    _pressure.ConvFromPoundForcSqInch();
                    convtestdata[i, 3] = (Math.Round(_pressure.Bar, 6)).ToString();
                }

                // Testtemperature
                for (int i = 0; i < 3; i++)
                {
                    // Temperature is passed through as the same string, with no unit change in
                    // either direction.
                    convtestdata[i, 4] = testdata[i, 4];
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    convtestdata[i, 0] = testdata[i, 0];
                }

                for (int i = 0; i < 3; i++)
                {
                    _flow.LiterMinute = double.Parse(testdata[i, 1]); 
                    _flow.ConvFromLiterMinute();
                    convtestdata[i, 1] = (Math.Round(_flow.UsGalonMinute, 6)).ToString();
                }

                for (int i = 0; i < 3; i++)
                {
                    _pressure.Bar = double.Parse(testdata[i, 2]);
                    _pressure.ConvFromBar();
                    convtestdata[i, 2] = (Math.Round(_pressure.PoundForcSqInch, 6)).ToString();
                }

                for (int i = 0; i < 3; i++)
                {
                    _pressure.Bar = double.Parse(testdata[i, 3]);
                    _pressure.ConvFromBar();
                    convtestdata[i, 3] = (Math.Round(_pressure.PoundForcSqInch, 6)).ToString();
                }

                // Testtemperature

                for (int i = 0;i < 3;i++)
                {
                    convtestdata[i, 4] = testdata[i, 4];
                }
            }

            return convtestdata;
        }
    }
}
