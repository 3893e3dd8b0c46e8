/*
 * Lists five pipe standards with an elastic limit for each, stored in megapascals and returned in
 * MPa, in pascals or in pounds per square inch through a unit converter.
 */
namespace GALVADOR.Data.Pipe {
    public class ElasticLimitData {

        private readonly int _dataupperlimit;
        public int DataUpperLimit { get { return _dataupperlimit; } }

        private readonly string[] _pipestandard = new string[5];
        private readonly int[] _pipeelasticlimit = new int[5];

        /// <summary>
        /// One converter is reused by both converting getters: each call overwrites MegaPascal and
        /// reconverts before reading, so each result comes from its own index.
        /// </summary>
        private UnitConv.Pressure ElasticLimit = new();

        public ElasticLimitData() {
            _pipestandard[0] = "UNE-EN-10255M";
            _pipestandard[1] = "UNE-EN-10216-1";
            _pipestandard[2] = "UNE-EN-10217-1";
            _pipestandard[3] = "ASTM A53 A";
            _pipestandard[4] = "ASTM A53 B";

            _pipeelasticlimit[0] = 195;
            _pipeelasticlimit[1] = 235;
            _pipeelasticlimit[2] = 235;
            _pipeelasticlimit[3] = 205;
            _pipeelasticlimit[4] = 240;

            // 4, the last valid index for both parallel arrays.
            _dataupperlimit = _pipestandard.GetUpperBound(0);
        }

        public string GetPipeElasticLimitPipeStandard(int pipeelasticindex) {
            return _pipestandard[pipeelasticindex];
        }

        public double GetPipeElasticLimitValueMet(int pipeelastvalindex) {
            ElasticLimit.MegaPascal = _pipeelasticlimit[pipeelastvalindex];
            ElasticLimit.ConvFromMegaPascal();
            return ElasticLimit.Pascal;
        }

        /// <summary>
        /// Skips the converter and returns the stored figure, e.g. 235 for index 1.
        /// </summary>
        public double GetPipeElasticLimitValueMetMPa(int pipeelastvalindex) {
            return _pipeelasticlimit[pipeelastvalindex];
        }

        public double GetPipeElasticLimitValueImp(int pipeelastvalindex) {
            ElasticLimit.MegaPascal = _pipeelasticlimit[pipeelastvalindex];
            ElasticLimit.ConvFromMegaPascal();
            return ElasticLimit.PoundForcSqInch;
        }
    }
}
