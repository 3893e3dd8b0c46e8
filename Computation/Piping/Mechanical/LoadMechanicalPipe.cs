using GALVADOR.Common.ExceptionMng;
using GALVADOR.Common.Maths;
using GALVADOR.Common.Constant;
using GALVADOR.UnitConv;

namespace GALVADOR.Computation.Piping.Mechanical
{
    /// <summary>
    /// Straight pipe whose loads are computed from the inherited diameter, thickness and length;
    /// every load output is zero until one of the Calculate methods runs.
    /// </summary>
    public class LoadMechanicalPipe : Pipe
    {
        private double _safetyfactor;
        private double _load;
        private double _loadfm;
        private double _loadnfpa;
        private double _steelload;
        private double _waterload;
        private double _steelwaterloadlenght;
        private double _waterloadlenght;
        private double _steelloadlenght;
        /// <summary>
        /// Fixed added load expressed as a force by multiplying by gravitational acceleration, so
        /// it adds directly to the Newton loads.
        /// </summary>
        private double _adloadFM = 113 * GravAceler.Value;
        private double _adloadNFPA = 114 * GravAceler.Value;
        private bool _additloadFM;

        //Load of a Straight Pipe in Newtons
        public double Load
        {
            get
            {
                return _load;
            }
        }


        public double SteelLoad
        {
            get
            {
                return _steelload;
            }
        }

        //Load of the Water filling a Straight Pipe in Newtons
        public double WaterLoad
        {
            get
            {
                return _waterload;
            }
        }

        //Load of a Straight Pipe in Newtons per meter of Lenght
        public double SteelWaterLoadLenght
        {
            get
            {
                return _steelwaterloadlenght;
            }
        }

        //Load of Steel in Newtons per meter of Lenght
        public double SteelLoadLenght
        {
            get
            {
                return _steelloadlenght;
            }
        }

        //Load of Water in Newtons per meter of Lenght
        public double WaterLoadLenght
        {
            get
            {
                return _waterloadlenght;
            }
        }

        //Load of a Straight Pipe in Newtons per FM Safety Factor
        public double LoadFM
        {
            get
            {
                return _loadfm;
            }
        }

        public double LoadNFPA
        {
            get
            {
                return _loadnfpa;
            }
        }

        //Added Load over a Straight Pipe in Newtons
        public double AddedLoadNFPA
        {
            get
            {
                return _adloadNFPA;
            }
        }

        public double AddedLoadFM
        {
            get
            {
                return _adloadFM;
            }
        }

        /// <summary>
        /// Write-only switch read by CalculatePipeLoadFM; when false the FM added load is left out
        /// of LoadFM.
        /// </summary>
        public bool AddLoadFM
        {
            set
            {
                _additloadFM = value;
            }
        }

        //SafetyFactor of a Straight Pipe
        public double SafetyFactor
        {
            set
            {
                // Zero is rejected as well as negatives, because a zero factor would make LoadFM
                // zero.
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _safetyfactor = value;
                }
            }

            get
            {
                return _safetyfactor;
            }
        }



        //Calculates Straight Pipe Load in Newtons Considering FM Safety factor
        public void CalculatePipeLoadFM()
        {
            //Load of straight pipe considering factory mutual safety factor
            Force loadfm = new();

            //calls CalculatePipeLoad
            CalculatePipeLoad();

            // CalculatePipeLoad must run first so that _steelload and _waterload match the current
            // dimensions.
            if (_additloadFM)
            {
                // The added load is multiplied by the safety factor together with the pipe loads.
                loadfm.Newton = (_steelload + _waterload + _adloadFM) * _safetyfactor;
            }
            else
            {
                loadfm.Newton = (_steelload + _waterload) * _safetyfactor;
            }

            loadfm.ConvFromNewton();
            _loadfm = loadfm.Newton;
        }

        //Calculates Straight Pipe Load in Newtons Considering NFPA Criteria
        public void CalculatePipeLoadNFPA()
        {
            //Load of straight pipe considering NFPA criteria
            Force loadnfpa = new();

            //calls CalculatePipeLoad
            CalculatePipeLoad();

            // Unlike the FM path, the NFPA rule multiplies only the pipe loads by a fixed 5 and
            // adds its load afterwards without a factor; SafetyFactor is not used here.
            loadnfpa.Newton = (_steelload + _waterload) * 5 + _adloadNFPA;

            loadnfpa.ConvFromNewton();
            _loadnfpa = loadnfpa.Newton;
        }

        //Calculates total load in Kilogram Force and convert to Newton based on Lenght
        internal void CalculatePipeLoad()
        {
            Force totalload = new();
            Force steelload = new();
            Force waterload = new();

            // Self-weight is density times the steel annulus volume for the full length, taken as
            // kilogram-force and then converted.
            steelload.KilogrForce = SteelDensity.Value * CircleCrown.CalculateVolume(_externaldiam, _thickness, _lenght);
            steelload.ConvFromKilogforce();

            // Water load uses the bore volume, so the pipe is treated as full of water.
            waterload.KilogrForce = WaterDensity.Value * InternalCircle.CalculateVolume(_externaldiam, _thickness, _lenght);
            waterload.ConvFromKilogforce();

            // The total is summed in kilogram-force and converted once, so Load equals SteelLoad
            // plus the water load in Newtons.
            totalload.KilogrForce = steelload.KilogrForce + waterload.KilogrForce;
            totalload.ConvFromKilogforce();

            _steelload = steelload.Newton;
            _waterload = waterload.Newton;
            _load = totalload.Newton;
        }

        //Calculates total load in Kilogram Force and convert to Newton per meter of Lenght
        public void CalculatePipeLoadLenght()
        {
            Force totalload = new();
            Force steelload = new();
            Force waterload = new();

            // Same as CalculatePipeLoad but for a length of 1, which gives loads per metre
            // independent of the set length.
            steelload.KilogrForce = SteelDensity.Value * CircleCrown.CalculateVolume(_externaldiam, _thickness, 1);
            steelload.ConvFromKilogforce();

            waterload.KilogrForce = WaterDensity.Value * InternalCircle.CalculateVolume(_externaldiam, _thickness, 1);
            waterload.ConvFromKilogforce();

            totalload.KilogrForce = steelload.KilogrForce + waterload.KilogrForce;
            totalload.ConvFromKilogforce();

            _steelloadlenght = steelload.Newton;
            _waterloadlenght = waterload.Newton;
            _steelwaterloadlenght = totalload.Newton;
        }

    }
}
