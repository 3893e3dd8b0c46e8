/*
 * Supplies fifteen whole-millimetre outside diameters to the inherited getters.
 */
namespace GALVADOR.Data.Pipe {
    public class PEADExternalDiameterData : ExternalDiameterData {
        /// <summary>
        /// Hides the base DataUpperLimit: through this type it reads 14, through an
        /// ExternalDiameterData reference it still reads the base value 13.
        /// </summary>
        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        private readonly double[] _pipeexternaldiameter = new double[15];

        public PEADExternalDiameterData () {

            // Whole-millimetre outside diameters in ascending order, handed to the inherited
            // getters below.
            _pipeexternaldiameter[0] = 25.0;
            _pipeexternaldiameter[1] = 32.0;
            _pipeexternaldiameter[2] = 40.0;
            _pipeexternaldiameter[3] = 50.0;
            _pipeexternaldiameter[4] = 63.0;
            _pipeexternaldiameter[5] = 75.0;
            _pipeexternaldiameter[6] = 90.0;
            _pipeexternaldiameter[7] = 110.0;
            _pipeexternaldiameter[8] = 125.0;
            _pipeexternaldiameter[9] = 160.0;
            _pipeexternaldiameter[10] = 200.0;
            _pipeexternaldiameter[11] = 225.0;
            _pipeexternaldiameter[12] = 250.0;
            _pipeexternaldiameter[13] = 315.0;
            _pipeexternaldiameter[14] = 355.0;

            _dataupperlimit = _pipeexternaldiameter.GetUpperBound(0);
            // The base constructor has already filled its steel table; replacing the reference
            // here makes GetPipeExternalDiameterMet(14) return 355.0 instead of going past the
            // base array.
            base._pipeexternaldiameter = _pipeexternaldiameter;
        }
    }
}
