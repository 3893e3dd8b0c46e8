/*
 * Holds a fitting and valve equivalent-length table in metres, 14 diameter rows by 13 fitting
 * columns, together with Spanish and English fitting descriptions and five notes. The constructor
 * fills every array and then sets the two bounds, so all getters are plain index lookups with no
 * range checks. The imperial getter converts one table cell through UnitConv.Lenght.
 * GetFittingNote turns a fitting index into the text of the notes that fitting's description cites
 * and stores it in _note, the only state that changes after construction. A language index of 0
 * gives Spanish and 1 gives English.
 */
namespace GALVADOR.Data.Pipe {
    /// <summary>
    /// Equivalent pipe length of fittings and valves, indexed by diameter row and fitting column,
    /// with bilingual descriptions and notes.
    /// </summary>
    public class FittingEquivLenghtData {

        /// <summary>
        /// Set once in the constructor from the description array. Valid fitting indices run from 0
        /// to this value inclusive.
        /// </summary>
        private readonly int _dataupperlimit;
        /// <summary>
        /// Set from the notes array bound, so stored note indices run from 0 to this value
        /// inclusive.
        /// </summary>
        private readonly int _notedataupperlimit;
        /// <summary>
        /// Holds the last note built by GetFittingNote. It is overwritten on every call.
        /// </summary>
        private string _note;

        /// <summary>
        /// Use it as an inclusive bound with &lt;=: 0 through 12 covers all 13 fitting columns. No
        /// property exposes the bound of the 14 diameter rows.
        /// </summary>
        public int DataUpperLimit { get { return _dataupperlimit; } }

        /// <summary>
        /// Inclusive bound of 4, so a loop with &lt;= reads all five stored notes.
        /// </summary>
        public int NoteDataUpperLimit { get { return _notedataupperlimit; } }  

        /// <summary>
        /// One row per fitting type. Its index is the column index of _fittingequivfrict.
        /// </summary>
        private readonly string[,] _fittingdescr = new string[13, 2];
        /// <summary>
        /// Notes 1 to 5 are stored at indices 0 to 4. Column 0 is Spanish, column 1 is English.
        /// </summary>
        private readonly string[,] _fittingnote = new string[5, 2];
        /// <summary>
        /// First index is the diameter row (14 rows, matching the 14 diameter table sizes). Second
        /// index is the fitting column (13, matching _fittingdescr).
        /// </summary>
        private readonly double[,] _fittingequivfrict = new double[14, 13];

        /// <summary>
        /// After construction nothing writes to the tables, descriptions or notes. Only _note
        /// changes, and only inside GetFittingNote.
        /// </summary>
        public FittingEquivLenghtData() {
            // The note numbers written in these descriptions must agree with the cases in
            // GetFittingNote. Column 0 cites note 1, column 2 cites notes 2 and 3, column 3 cites
            // notes 2 and 4, column 4 cites note 2, and column 11 cites note 5. If a citation here
            // changes, the switch has to change with it.
            _fittingdescr[0, 0] = "Codo roscado standard o Te reducida (nota 1)";
            _fittingdescr[0, 1] = "Threaded elbow or tee reducing (note 1)";
            _fittingdescr[1, 0] = "Codo 45°";
            _fittingdescr[1, 1] = "Elbow 45°";
            _fittingdescr[2, 0] = "Codo 90° embridado (nota 2) o te reducida 1/4 (nota 3)";
            _fittingdescr[2, 1] = "Flanged elbow 90° (note 2) or tee reducing 1 / 4 (note 3)";
            _fittingdescr[3, 0] = "Te standard o cruz con cambio de flujo de 90° (nota 2 y nota 4)";
            _fittingdescr[3, 1] = "Standard tee or cross with 90° flow change (note 2 and note 4)";
            _fittingdescr[4, 0] = "Codo 90° embridado radio largo (nota 2)";
            _fittingdescr[4, 1] = "Elbow 90° flaged, long radius (note 2)";
            _fittingdescr[5, 0] = "Válvula compuerta 100 % abierta";
            _fittingdescr[5, 1] = "Gate valve 100 % opened";
            _fittingdescr[6, 0] = "Válvula compuerta 75 % abierta";
            _fittingdescr[6, 1] = "Gate valve 75 % opened";
            _fittingdescr[7, 0] = "Válvula compuerta 50 % abierta";
            _fittingdescr[7, 1] = "Gate valve 50 % opened";
            _fittingdescr[8, 0] = "Válvula compuerta 25 % abierta";
            _fittingdescr[8, 1] = "Gate valve 25 % opened";
            _fittingdescr[9, 0] = "Válvula alarma o válvula retención";
            _fittingdescr[9, 1] = "Alarm valve or swing check valve";
            _fittingdescr[10, 0] = "Válvula de globo. Totalmente abierta";
            _fittingdescr[10, 1] = "Globe valve. Fully opened";
            _fittingdescr[11, 0] = "Válvula de mariposa. Totalmente abierta (nota 5)";
            _fittingdescr[11, 1] = "Butterfly valve. Fully opened (note 5)";
            _fittingdescr[12, 0] = "Válvula de ángulo";
            _fittingdescr[12, 1] = "Angle valve";

            // Every note text begins with its own label, such as "Nota 1:" or "Note 1:", so
            // GetFittingNote can return it as stored. The Spanish texts are written first and the
            // English ones after them.
            _fittingnote[0, 0] = "Nota 1: Incluye la reducción a la mitad.";
            _fittingnote[1, 0] = "Nota 2: Solo aplica a las uniones embridadas, enchufe y acerrojadas, uniones mecánicas y enchufe." +
                "Ignorar pérdida de carga en la te del caudal que sigue en recto.";
            _fittingnote[2, 0] = "Nota 3: Incluye la reducción a un cuarto.";
            _fittingnote[3, 0] = "Nota 4: La longitud equivalente también aplica a los codos de tramos rectos.";
            _fittingnote[4, 0] = "Nota 5: Los valores de las válvulas de mariposa de 4\" a 12\" extraidos de la NFPA 15." +
                                 "Los valores mayores de 14\" se han convertido a longitud equivalente para C=120.";
            _fittingnote[0, 1] = "Note 1: Includes half reduction.";
            _fittingnote[1, 1] = "Note 2: The value applies to flanged joints, mechanical joints and bolted joints. Disregard the " +
                "friction loss of the straight flow at the tee.";
            _fittingnote[2, 1] = "Note 3: Includes reduced to a quarter.";
            _fittingnote[3, 1] = "Note 4: The equivalent lenght applies to the elbows at  straight stretch.";
            _fittingnote[4, 1] = "Note 5: The butterfly valves values from 4\" to 12\"  have been obtained from NFPA 15." +
                "For diameters higher than 12\" the values have been converted to the equivalent lenght for a C coefficient equals to 120.";

            // Values are in metres. A 0.0 entry means the table gives no value for that fitting at
            // that size.
            _fittingequivfrict[0, 0] = 0.6;
            _fittingequivfrict[0, 1] = 0.3;
            _fittingequivfrict[0, 2] = 0.0;
            _fittingequivfrict[0, 3] = 1.5;
            _fittingequivfrict[0, 4] = 0.0;
            _fittingequivfrict[0, 5] = 0.0;
            _fittingequivfrict[0, 6] = 0.6;
            _fittingequivfrict[0, 7] = 3.0;
            _fittingequivfrict[0, 8] = 13.7;
            _fittingequivfrict[0, 9] = 2.4;
            _fittingequivfrict[0, 10] = 7.6;
            _fittingequivfrict[0, 11] = 0.0;
            _fittingequivfrict[0, 12] = 2.7;

            // Across rows 0 to 11, column 0 rises with the row: 0.6, 0.9, 1.2, 1.5 and on up to
            // 8.2 m.
            _fittingequivfrict[1, 0] = 0.9;
            _fittingequivfrict[1, 1] = 0.3;
            _fittingequivfrict[1, 2] = 0.0;
            _fittingequivfrict[1, 3] = 1.8;
            _fittingequivfrict[1, 4] = 0.0;
            _fittingequivfrict[1, 5] = 0.0;
            _fittingequivfrict[1, 6] = 0.9;
            _fittingequivfrict[1, 7] = 4.0;
            _fittingequivfrict[1, 8] = 18.3;
            _fittingequivfrict[1, 9] = 3.7;
            _fittingequivfrict[1, 10] = 10.4;
            _fittingequivfrict[1, 11] = 0.0;
            _fittingequivfrict[1, 12] = 3.4;

            // Row 2 is the first row with a value in column 2 (0.9). Columns 4 and 5 only get
            // values from row 3 onward.
            _fittingequivfrict[2, 0] = 1.2;
            _fittingequivfrict[2, 1] = 0.6;
            _fittingequivfrict[2, 2] = 0.9;
            _fittingequivfrict[2, 3] = 2.4;
            _fittingequivfrict[2, 4] = 0.0;
            _fittingequivfrict[2, 5] = 0.0;
            _fittingequivfrict[2, 6] = 0.9;
            _fittingequivfrict[2, 7] = 4.9;
            _fittingequivfrict[2, 8] = 22.9;
            _fittingequivfrict[2, 9] = 4.6;
            _fittingequivfrict[2, 10] = 12.2;
            _fittingequivfrict[2, 11] = 0.0;
            _fittingequivfrict[2, 12] = 4.3;

            // Across columns 5 to 8, the gate valve value grows as the opening shrinks. In this
            // row it goes 0.3, 1.2, 6.1 and then 27.4 m.
            _fittingequivfrict[3, 0] = 1.5;
            _fittingequivfrict[3, 1] = 0.6;
            _fittingequivfrict[3, 2] = 1.2;
            _fittingequivfrict[3, 3] = 3.0;
            _fittingequivfrict[3, 4] = 0.9;
            _fittingequivfrict[3, 5] = 0.3;
            _fittingequivfrict[3, 6] = 1.2;
            _fittingequivfrict[3, 7] = 6.1;
            _fittingequivfrict[3, 8] = 27.4;
            _fittingequivfrict[3, 9] = 5.5;
            _fittingequivfrict[3, 10] = 15.2;
            _fittingequivfrict[3, 11] = 0.0;
            _fittingequivfrict[3, 12] = 5.2;

            _fittingequivfrict[4, 0] = 1.8;
            _fittingequivfrict[4, 1] = 0.9;
            _fittingequivfrict[4, 2] = 1.5;
            _fittingequivfrict[4, 3] = 3.7;
            _fittingequivfrict[4, 4] = 1.2;
            _fittingequivfrict[4, 5] = 0.3;
            _fittingequivfrict[4, 6] = 1.5;
            _fittingequivfrict[4, 7] = 7.6;
            _fittingequivfrict[4, 8] = 30.5;
            _fittingequivfrict[4, 9] = 7.0;
            _fittingequivfrict[4, 10] = 19.8;
            _fittingequivfrict[4, 11] = 0.0;
            _fittingequivfrict[4, 12] = 6.1;

            _fittingequivfrict[5, 0] = 2.1;
            _fittingequivfrict[5, 1] = 0.9;
            _fittingequivfrict[5, 2] = 1.8;
            _fittingequivfrict[5, 3] = 4.6;
            _fittingequivfrict[5, 4] = 1.5;
            _fittingequivfrict[5, 5] = 0.3;
            _fittingequivfrict[5, 6] = 1.8;
            _fittingequivfrict[5, 7] = 9.1;
            _fittingequivfrict[5, 8] = 38.1;
            _fittingequivfrict[5, 9] = 8.5;
            _fittingequivfrict[5, 10] = 24.4;
            _fittingequivfrict[5, 11] = 0.0;
            _fittingequivfrict[5, 12] = 7.6;

            // Row 6 is the first row with a butterfly valve value in column 11 (3.7). Row 7 holds
            // 0.0 there again, and rows 8 to 13 have values.
            _fittingequivfrict[6, 0] = 3.0;
            _fittingequivfrict[6, 1] = 1.2;
            _fittingequivfrict[6, 2] = 2.4;
            _fittingequivfrict[6, 3] = 6.1;
            _fittingequivfrict[6, 4] = 1.8;
            _fittingequivfrict[6, 5] = 0.6;
            _fittingequivfrict[6, 6] = 2.4;
            _fittingequivfrict[6, 7] = 12.2;
            _fittingequivfrict[6, 8] = 48.8;
            _fittingequivfrict[6, 9] = 10.1;
            _fittingequivfrict[6, 10] = 30.5;
            _fittingequivfrict[6, 11] = 3.7;
            _fittingequivfrict[6, 12] = 10.7;

            _fittingequivfrict[7, 0] = 3.7;
            _fittingequivfrict[7, 1] = 1.5;
            _fittingequivfrict[7, 2] = 3.0;
            _fittingequivfrict[7, 3] = 7.6;
            _fittingequivfrict[7, 4] = 2.4;
            _fittingequivfrict[7, 5] = 0.6;
            _fittingequivfrict[7, 6] = 3.0;
            _fittingequivfrict[7, 7] = 13.7;
            _fittingequivfrict[7, 8] = 61.0;
            _fittingequivfrict[7, 9] = 17.7;
            _fittingequivfrict[7, 10] = 40.0;
            _fittingequivfrict[7, 11] = 0.0;
            _fittingequivfrict[7, 12] = 12.2;

            _fittingequivfrict[8, 0] = 4.3;
            _fittingequivfrict[8, 1] = 2.1;
            _fittingequivfrict[8, 2] = 3.7;
            _fittingequivfrict[8, 3] = 9.1;
            _fittingequivfrict[8, 4] = 2.7;
            _fittingequivfrict[8, 5] = 0.9;
            _fittingequivfrict[8, 6] = 3.7;
            _fittingequivfrict[8, 7] = 18.3;
            _fittingequivfrict[8, 8] = 76.0;
            _fittingequivfrict[8, 9] = 20.4;
            _fittingequivfrict[8, 10] = 48.8;
            _fittingequivfrict[8, 11] = 3.0;
            _fittingequivfrict[8, 12] = 15.2;

            // Column 8, the 25 % open gate valve, holds the largest value of every row. Here it is
            // 107.0 m, against 24.4 m at 50 % open.
            _fittingequivfrict[9, 0] = 5.5;
            _fittingequivfrict[9, 1] = 2.7;
            _fittingequivfrict[9, 2] = 4.9;
            _fittingequivfrict[9, 3] = 10.7;
            _fittingequivfrict[9, 4] = 4.0;
            _fittingequivfrict[9, 5] = 1.2;
            _fittingequivfrict[9, 6] = 4.9;
            _fittingequivfrict[9, 7] = 24.4;
            _fittingequivfrict[9, 8] = 107.0;
            _fittingequivfrict[9, 9] = 22.9;
            // From row 9 down, the globe valve column 10 holds 0.0. A lookup of a globe valve at
            // these sizes gives no length.
            _fittingequivfrict[9, 10] = 0.0;
            _fittingequivfrict[9, 11] = 3.7;
            _fittingequivfrict[9, 12] = 19.8;

            _fittingequivfrict[10, 0] = 6.7;
            _fittingequivfrict[10, 1] = 3.4;
            _fittingequivfrict[10, 2] = 5.8;
            _fittingequivfrict[10, 3] = 15.2;
            _fittingequivfrict[10, 4] = 4.9;
            _fittingequivfrict[10, 5] = 1.5;
            _fittingequivfrict[10, 6] = 5.8;
            _fittingequivfrict[10, 7] = 30.5;
            _fittingequivfrict[10, 8] = 122.0;
            _fittingequivfrict[10, 9] = 28.0;
            _fittingequivfrict[10, 10] = 0.0;
            _fittingequivfrict[10, 11] = 5.8;
            _fittingequivfrict[10, 12] = 24.4;

            _fittingequivfrict[11, 0] = 8.2;
            _fittingequivfrict[11, 1] = 4.0;
            _fittingequivfrict[11, 2] = 6.7;
            _fittingequivfrict[11, 3] = 18.3;
            _fittingequivfrict[11, 4] = 5.5;
            _fittingequivfrict[11, 5] = 1.8;
            _fittingequivfrict[11, 6] = 7.0;
            _fittingequivfrict[11, 7] = 36.6;
            _fittingequivfrict[11, 8] = 152.0;
            _fittingequivfrict[11, 9] = 30.1;
            _fittingequivfrict[11, 10] = 0.0;
            _fittingequivfrict[11, 11] = 6.4;
            _fittingequivfrict[11, 12] = 30.5;

            // Column 0 holds 0.0 in rows 12 and 13, so the last two sizes have no threaded elbow
            // length.
            _fittingequivfrict[12, 0] = 0.0;
            _fittingequivfrict[12, 1] = 4.6;
            _fittingequivfrict[12, 2] = 7.9;
            _fittingequivfrict[12, 3] = 20.4;
            _fittingequivfrict[12, 4] = 6.4;
            _fittingequivfrict[12, 5] = 2.1;
            _fittingequivfrict[12, 6] = 8.2;
            _fittingequivfrict[12, 7] = 39.6;
            _fittingequivfrict[12, 8] = 183.0;
            _fittingequivfrict[12, 9] = 38.1;
            _fittingequivfrict[12, 10] = 0.0;
            _fittingequivfrict[12, 11] = 7.3;
            _fittingequivfrict[12, 12] = 36.6;

            _fittingequivfrict[13, 0] = 0.0;
            _fittingequivfrict[13, 1] = 5.2;
            _fittingequivfrict[13, 2] = 9.1;
            _fittingequivfrict[13, 3] = 23.8;
            _fittingequivfrict[13, 4] = 7.3;
            _fittingequivfrict[13, 5] = 2.4;
            _fittingequivfrict[13, 6] = 9.4;
            _fittingequivfrict[13, 7] = 45.7;
            _fittingequivfrict[13, 8] = 213.0;
            _fittingequivfrict[13, 9] = 44.2;
            _fittingequivfrict[13, 10] = 0.0;
            _fittingequivfrict[13, 11] = 7.9;
            _fittingequivfrict[13, 12] = 41.1;

            // DataUpperLimit counts fitting types (12), not diameter rows (13). Loops over
            // diameters need their own bound.
            _dataupperlimit = _fittingdescr.GetUpperBound(0);
            // The switch in GetFittingNote reads note indices 0 to 4 directly rather than through
            // this bound.
            _notedataupperlimit = _fittingnote.GetUpperBound(0);
            // Starts empty so the field is never null before the first GetFittingNote call.
            _note = "";
        }

        /// <summary>
        /// Argument order is diameter first, then fitting, the reverse of how the descriptions are
        /// indexed.
        /// </summary>
        public double GetFittingEquivFrictMet(int diameterindex, int fittingindex) {
            // An index outside its range throws IndexOutOfRangeException: diameters 0..13,
            // fittings 0..12. A 0.0 return marks a gap in the table. A caller that adds up lengths
            // would count nothing for that fitting.
            return _fittingequivfrict[diameterindex, fittingindex];
        }

        /// <summary>
        /// Converts metres to feet, e.g. 0.6 m is about 1.97 ft.
        /// </summary>
        public double GetFittingEquivFrictImp(int diameterindex, int fittingindex) {
            // Each call builds a new Lenght object, so one call cannot leave a conversion behind
            // for the next. For example, cell [0, 7] holds 3.0 m, which gives about 9.84 ft.
            UnitConv.Lenght TheEquivLenght = new UnitConv.Lenght() {
                Meter = _fittingequivfrict[diameterindex, fittingindex]
            };
            // Foot is only filled by this conversion, which is why it is read after this call and
            // not before.
            TheEquivLenght.ConvFromMeter();
            return TheEquivLenght.Foot;
        }

        /// <summary>
        /// The fitting index comes first and the language index second. Any language index other
        /// than 0 or 1 throws.
        /// </summary>
        public string GetFittingDescription(int descriptionindex, int descriptionlangindex) {
            return _fittingdescr[descriptionindex, descriptionlangindex];
        }

        /// <summary>
        /// Maps a fitting index to the notes its description cites. Fittings with no mapped note
        /// return an empty string.
        /// </summary>
        public string GetFittingNote(int fittingindex, int descriptionlangindex) {

            // For example, fitting 3 with language 1 gives "Note 2: ..." and "Note 4: ..." joined
            // by a CRLF. Fittings 1, 5 to 10 and 12 cite no note and fall to the default case.
            switch (fittingindex)
            {
                case 0:
                    _note = _fittingnote[0, descriptionlangindex];
                    break;
                // Only this case uses stored note 2, the quarter-reduction note. It is placed
                // under note 2, which this fitting shares with fittings 3 and 4.
                case 2:
                    _note = _fittingnote[1, descriptionlangindex] + "\r\n" + _fittingnote[2, descriptionlangindex];
                    break;
                case 3:
                    // This fitting cites notes 2 and 4, so both are joined on separate lines with
                    // a CRLF.
                    _note = _fittingnote[1, descriptionlangindex] + "\r\n" + _fittingnote[3, descriptionlangindex];
                    break;
                // This fitting cites only note 2, so no line break is added.
                case 4:
                    _note = _fittingnote[1, descriptionlangindex];
                    break;
                case 11:
                    // Note 5 is stored at index 4.
                    _note = _fittingnote[4, descriptionlangindex];
                    break;
                // The default case never reads the language index. An unmapped fitting such as 13
                // or -1 therefore returns "" even with a bad language index. The mapped cases
                // throw on a language index outside 0..1.
                default:
                    _note = "";
                    break;
            }

            // The result is read from the field. A later call replaces _note but does not change a
            // string that was already returned.
            return _note;
        }
    }
}
