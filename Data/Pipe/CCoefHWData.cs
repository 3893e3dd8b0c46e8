/*
 * Holds a fixed table of fourteen pipe materials and a generated list of twenty-one
 * user-selectable coefficients, all read by index through getters. Rows 0 to 13 are shared by
 * three parallel arrays: a description in two languages, a coefficient value and an
 * equivalent-length factor, so one index picks the same material in each. Everything is filled in
 * the constructor and no method here writes to it afterwards, so the getters can be called in any
 * order. Indexes outside the arrays are not checked here and raise IndexOutOfRangeException.
 */
namespace GALVADOR.Data.Pipe {
    public class CCoefHWData {

        private readonly int _dataupperlimit;
        /// <summary>
        /// Highest valid row index of the material tables, 13 for the fourteen rows, so loops
        /// should run up to and including it.
        /// </summary>
        public int DataUpperLimit { get { return _dataupperlimit; } }

        private readonly int _dataupperlimituserdefinedcoefhw;
        /// <summary>
        /// Highest valid index of the user-defined list, 20, inclusive like DataUpperLimit.
        /// </summary>
        public int DataUpperLimitUserDefinedCoefHW { get { return _dataupperlimituserdefinedcoefhw; } }

        /// <summary>
        /// Column 0 holds the Spanish text and column 1 the English one, so languageindex must be 0
        /// or 1.
        /// </summary>
        private readonly string[,] _pipedescription = new string[14, 2];
        private readonly int[] _coefhwuserdefined = new int[21];

        private readonly int[] _coefhw = new int[14];
        private readonly double[] _coefequivlenght = new double[14];

        public CCoefHWData () {
            _pipedescription[0, 0] = "Fundición Nueva";
            _pipedescription[0, 1] = "Cast iron new";
            _pipedescription[1, 0] = "Fundición hasta 10 años";
            _pipedescription[1, 1] = "Cast iron 10 years old";
            _pipedescription[2, 0] = "Fundición hasta 15 años";
            _pipedescription[2, 1] = "Cast iron 15 years old";
            _pipedescription[3, 0] = "Fundición hasta 20 años";
            _pipedescription[3, 1] = "Cast iron 20 years old";
            _pipedescription[4, 0] = "Fundición hasta 30 años";
            _pipedescription[4, 1] = "Cast iron 30 years old";
            _pipedescription[5, 0] = "Fundición hasta 50 años";
            _pipedescription[5, 1] = "Cast iron 50 years old";
            _pipedescription[6, 0] = "Fundición recubierta cemento";
            _pipedescription[6, 1] = "Cemented cast iron";
            _pipedescription[7, 0] = "Fundición recubierta bituminoso";
            _pipedescription[7, 1] = "Asphalted cast iron";
            _pipedescription[8, 0] = "Fibrocemento";
            _pipedescription[8, 1] = "Astestos cement";
            _pipedescription[9, 0] = "Fibra reforzada";
            _pipedescription[9, 1] = "Reinforced fiber";
            _pipedescription[10, 0] = "PVC";
            _pipedescription[10, 1] = "PVC";
            _pipedescription[11, 0] = "Plástico - Uniones metálicas";
            _pipedescription[11, 1] = "Plastics - Metalic connections";
            _pipedescription[12, 0] = "Acero. Sist.Húmedo";
            _pipedescription[12, 1] = "Steel. Wet system";
            _pipedescription[13, 0] = "Acero. Sist. Seco";
            _pipedescription[13, 1] = "Steel. Dry system";

            // Rows 0 to 5 step down from 120 to 50 for the same material as its age grows.
            _coefhw[0] = 120;
            _coefhw[1] = 90;
            _coefhw[2] = 75;
            _coefhw[3] = 65;
            _coefhw[4] = 55;
            _coefhw[5] = 50;
            _coefhw[6] = 140;
            _coefhw[7] = 140;
            _coefhw[8] = 140;
            _coefhw[9] = 160;
            _coefhw[10] = 150;
            _coefhw[11] = 145;
            _coefhw[12] = 120;
            _coefhw[13] = 100;

            // Factors are relative to 1.000, which is used for C=120 (rows 0 and 12).
            _coefequivlenght[0] = 1.000;
            _coefequivlenght[1] = 0.587;
            _coefequivlenght[2] = 0.472;
            _coefequivlenght[3] = 0.369;
            _coefequivlenght[4] = 0.277;
            _coefequivlenght[5] = 0.198;
            _coefequivlenght[6] = 1.33;
            _coefequivlenght[7] = 1.33;
            _coefequivlenght[8] = 1.33;
            _coefequivlenght[9] = 1.51;
            _coefequivlenght[10] = 1.51;
            _coefequivlenght[11] = 1.51;
            _coefequivlenght[12] = 1.000;
            _coefequivlenght[13] = 0.713;

            _dataupperlimit = _coefhw.GetUpperBound(0);

            // Fills the 21 entries in steps of 5 from 50: v = 0 gives 50, v = 6 gives 80 and v =
            // 20 gives 150.
            for (int v = 0; v <= 20; v++) { 
                _coefhwuserdefined[v] = 50 + 5 * v;
            }

            _dataupperlimituserdefinedcoefhw = _coefhwuserdefined.GetUpperBound(0);
        }

        public string GetCCoefHWDescription (int ccoefindex, int languageindex) {
            return _pipedescription[ccoefindex, languageindex];
        }

        public int GetCoefHWValue (int ccoefindex) {
            return _coefhw[ccoefindex];
        }

        public int GetUserDefinedCoefHWValue(int ccoefindex) {
            return _coefhwuserdefined[ccoefindex];
        }

        /// <summary>
        /// Same lookup as GetUserDefinedCoefHWValue, returned as text; index 4 gives "70".
        /// </summary>
        public string GetUserDefinedCoefHWStringValue(int ccoefindex ) {
            return _coefhwuserdefined[ccoefindex].ToString();
        }

        /// <summary>
        /// Uses the same row index as GetCoefHWValue; row 1 (C = 90) gives 0.587, and the factor
        /// falls as C falls across rows 0 to 5.
        /// </summary>
        public double GetCoefHWEquivLenghtFactor (int coefhweindex) {
            return _coefequivlenght[coefhweindex];
        }
    }
}
