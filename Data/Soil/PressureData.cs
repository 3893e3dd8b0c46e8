/*
 * Maps seven soil classes, named in Spanish and English, to a pressure stored in kilopascals,
 * returned as stored or converted to pounds per square inch.
 */
namespace GALVADOR.Data.Soil {
    public class PressureData {

        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        private readonly string[,] _soilclass = new string[7, 2];
        private readonly double[] _soilpressure = new double[7];

        public PressureData () {
            _soilclass[0, 0] = "Arcilla suave";
            _soilclass[0, 1] = "Soft clay";
            _soilclass[1, 0] = "Sedimento";
            _soilclass[1, 1] = "Silt";
            _soilclass[2, 0] = "Sedimento arenoso";
            _soilclass[2, 1] = "Sandy silt";
            _soilclass[3, 0] = "Arena";
            _soilclass[3, 1] = "Sand";
            _soilclass[4, 0] = "Arcilla arenosa";
            _soilclass[4, 1] = "Sand clay";
            _soilclass[5, 0] = "Arcilla dura";
            _soilclass[5, 1] = "Hard clay";
            _soilclass[6, 0] = "Definido usuario";
            _soilclass[6, 1] = "User defined";

            _soilpressure[0] = 47.9;
            _soilpressure[1] = 71.8;
            _soilpressure[2] = 143.6;
            _soilpressure[3] = 191.5;
            _soilpressure[4] = 287.3;
            _soilpressure[5] = 430.9;
            // The user-defined row carries 0.0, so both pressure getters return zero for index 6.
            _soilpressure[6] = 0.0;

            // 6, covering all seven rows including the user-defined one.
            _dataupperlimit = _soilpressure.GetUpperBound(0);
        }

        /// <summary>
        /// languageindex 0 picks the Spanish name and 1 the English name.
        /// </summary>
        public string GetSoilDescription (int soildescrindex, int languageindex) {
            return _soilclass[soildescrindex, languageindex];
        }

        public double GetSoilPressureMet (int soilpressindex) {
            return _soilpressure[soilpressindex];
        }

        /// <summary>
        /// Builds a fresh converter per call with KiloPascal set, then reads PoundForcSqInch after
        /// ConvFromKiloPascal; index 3 starts from 191.5 kPa.
        /// </summary>
        public double GetSoilPressureImp (int soilpressureindex) {
            UnitConv.Pressure TheSoilPress = new() {
                KiloPascal = _soilpressure[soilpressureindex]
            };
            TheSoilPress.ConvFromKiloPascal();
            return TheSoilPress.PoundForcSqInch;
        }
    }
}
