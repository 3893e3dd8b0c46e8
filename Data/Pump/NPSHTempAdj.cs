/*
 * Pairs five temperatures, labelled in Celsius and Fahrenheit, with one adjustment value each,
 * read by a shared row index.
 */
namespace GALVADOR.Data.Pump {
    public class NPSHTempAdj {

        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        /// <summary>
        /// Column 0 holds the Celsius label and column 1 the Fahrenheit label, so unitindex must be
        /// 0 or 1.
        /// </summary>
        private readonly string[,] _temptext = new string[5, 2];
        private readonly double[] _tempadjust = new double[5];

        public NPSHTempAdj () {
            _temptext[0, 0] = "20ºC";
            _temptext[0, 1] = "68ºF";
            _tempadjust[0] = -0.24;

            _temptext[1, 0] = "25ºC";
            _temptext[1, 1] = "77ºF";
            _tempadjust[1] = -0.32;

            _temptext[2, 0] = "30ºC";
            _temptext[2, 1] = "86ºF";
            _tempadjust[2] = -0.43;

            _temptext[3, 0] = "35ºC";
            _temptext[3, 1] = "95ºF";
            _tempadjust[3] = -0.57;

            _temptext[4, 0] = "40ºC";
            _temptext[4, 1] = "104ºF";
            _tempadjust[4] = -0.75;

            // GetUpperBound(0) counts rows only, giving 4 for both arrays.
            _dataupperlimit = _temptext.GetUpperBound(0);
        }

        public string GetTemperatureText(int temperatureindex, int unitindex)
        {
            return _temptext[temperatureindex, unitindex];
        }

        /// <summary>
        /// Values are negative and grow in size with temperature, from -0.24 at 20ºC to -0.75 at
        /// 40ºC.
        /// </summary>
        public double GetTemperatureAdjustVal(int temperatureindex)
        {
            return _tempadjust[temperatureindex];
        }
    }
}
