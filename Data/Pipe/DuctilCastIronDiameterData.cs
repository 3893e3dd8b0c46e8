namespace GALVADOR.Data.Pipe {
    /// <summary>
    /// Keeps its own diameter array and its own DataUpperLimit, which hide the base class members
    /// of the same name. The constructor hands the array to the inherited getters.
    /// </summary>
    public class DuctilCastIronDiameterData : ExternalDiameterData {

        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        private readonly double[] _pipeexternaldiameter = new double[14];

        public DuctilCastIronDiameterData () {

            // The four smallest sizes have no ductile iron value and are held as 0.0.
            _pipeexternaldiameter[0] = 0.0;
            _pipeexternaldiameter[1] = 0.0;
            _pipeexternaldiameter[2] = 0.0;
            _pipeexternaldiameter[3] = 0.0;
            _pipeexternaldiameter[4] = 76.9;
            _pipeexternaldiameter[5] = 97.8;
            _pipeexternaldiameter[6] = 117.8;
            _pipeexternaldiameter[7] = 143.7;
            _pipeexternaldiameter[8] = 169.7;
            _pipeexternaldiameter[9] = 221.6;
            _pipeexternaldiameter[10] = 273.0;
            _pipeexternaldiameter[11] = 324.9;
            _pipeexternaldiameter[12] = 376.8;
            _pipeexternaldiameter[13] = 427.7;

            _dataupperlimit = _pipeexternaldiameter.GetUpperBound(0);
            base._pipeexternaldiameter = _pipeexternaldiameter;
        }
    }
}
