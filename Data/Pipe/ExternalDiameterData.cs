/*
 * Stores standard steel outside diameters in millimetres and returns them by index, either as
 * stored or converted to inches. Derived diameter tables reuse the getters by putting their own
 * array into the protected field after this constructor has run.
 */
namespace GALVADOR.Data.Pipe {
    public class ExternalDiameterData {

        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        /// <summary>
        /// Steel outside diameters. This array is what the getters read, unless a derived table
        /// puts its own in its place, and what sets DataUpperLimit.
        /// </summary>
        protected double[] _pipeexternaldiameter = new double[14];
        /// <summary>
        /// Fills a second table with the same fourteen entries that DuctilCastIronDiameterData sets
        /// in its own array.
        /// </summary>
        private readonly double[] _pipeductilcastiron = new double[14];

        public ExternalDiameterData() {
            _pipeexternaldiameter[0] = 33.7;
            _pipeexternaldiameter[1] = 42.4;
            _pipeexternaldiameter[2] = 48.3;
            _pipeexternaldiameter[3] = 60.3;
            _pipeexternaldiameter[4] = 76.1;
            _pipeexternaldiameter[5] = 88.9;
            _pipeexternaldiameter[6] = 114.3;
            _pipeexternaldiameter[7] = 139.7;
            _pipeexternaldiameter[8] = 168.3;
            _pipeexternaldiameter[9] = 219.1;
            _pipeexternaldiameter[10] = 273.0;
            _pipeexternaldiameter[11] = 323.9;
            _pipeexternaldiameter[12] = 355.6;
            _pipeexternaldiameter[13] = 406.4;

            _pipeductilcastiron[0] = 0.0;
            _pipeductilcastiron[1] = 0.0;
            _pipeductilcastiron[2] = 0.0;
            _pipeductilcastiron[3] = 0.0;
            _pipeductilcastiron[4] = 76.9;
            _pipeductilcastiron[5] = 97.8;
            _pipeductilcastiron[6] = 117.8;
            _pipeductilcastiron[7] = 143.7;
            _pipeductilcastiron[8] = 169.7;
            _pipeductilcastiron[9] = 221.6;
            _pipeductilcastiron[10] = 273.0;
            _pipeductilcastiron[11] = 324.9;
            _pipeductilcastiron[12] = 376.8;
            _pipeductilcastiron[13] = 427.7;

            // 13, taken from this class's own array; derived tables keep their own limit instead.
            _dataupperlimit = _pipeexternaldiameter.GetUpperBound(0);
        }

        /// <summary>
        /// No conversion: the value is returned in millimetres, e.g. 114.3 for index 6.
        /// </summary>
        public double GetPipeExternalDiameterMet (int externaldiamindex) {
            return _pipeexternaldiameter[externaldiamindex];
        }

        /// <summary>
        /// Builds a new converter on every call, seeded with the millimetre value, and reads Inch
        /// after ConvFromMilimeter; index 10 starts from 273.0.
        /// </summary>
        public double GetPipeExternalDiameterImp (int externaldiamindex) {
            UnitConv.Lenght TheDiameter = new UnitConv.Lenght() {
                Milimeter = _pipeexternaldiameter[externaldiamindex]
            };
            TheDiameter.ConvFromMilimeter();
            return TheDiameter.Inch;
        }
    }
}
