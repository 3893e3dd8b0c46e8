/*
 * Computes horizontal sway bracing loads from up to five straight pipes. The abstract base
 * forwards each pipe's dimensions to its own LoadMechanicalPipe. It computes every pipe's load
 * through CalculatePipeLoad and sums only the pipes still flagged as included. SwayBraceLoadFM
 * multiplies that sum by a horizontal acceleration factor and can then derive an uplift force from
 * the brace angle. SwayBraceLoadNFPA multiplies it by a seismic factor and a safety factor.
 * Dimensions, flags and factors must be set before CalculateSwayBraceLoad, and the FM uplift needs
 * CalculateSwayBraceLoad to have run first.
 */
using System;
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Piping.Mechanical
{
    //Main calculation engine for Sway Bracing Forces
    public abstract class SwayBraceLoad
    {
        //Pipes characteristics and Total Load
        internal LoadMechanicalPipe SwayPipeA = new();
        /// <summary>
        /// Pipes B to E follow the same pattern as pipe A, each owning its own load results.
        /// </summary>
        internal LoadMechanicalPipe SwayPipeB = new();
        internal LoadMechanicalPipe SwayPipeC = new();
        internal LoadMechanicalPipe SwayPipeD = new();
        internal LoadMechanicalPipe SwayPipeE = new();
        /// <summary>
        /// Sum over the included pipes, reset and rebuilt on every CalculateSwayPipeLoad; zero
        /// before the first call.
        /// </summary>
        internal double _swaypipetotalload;
        /// <summary>
        /// Slots 0 to 4 hold the loads of pipes A to E and are filled for every pipe regardless of
        /// its flag.
        /// </summary>
        internal double[] _pipeloads = new double[5];
        /// <summary>
        /// All pipes count by default; a caller excludes one by setting the matching Incalc
        /// property to false.
        /// </summary>
        internal bool _pipeAincalc = true;
        internal bool _pipeBincalc = true;
        internal bool _pipeCincalc = true;
        internal bool _pipeDincalc = true;
        internal bool _pipeEincalc = true;
        /// <summary>
        /// Copied from the five flags at the start of each CalculateSwayPipeLoad, so flag changes
        /// take effect on the next calculation.
        /// </summary>
        internal bool[] _pipeincalc = new bool[5];
        /// <summary>
        /// Read only by CalculateUpliftForceFM, which passes it to Math.Tan, so it is in radians.
        /// </summary>
        internal double _braceangle;


        //PipeA characteristics
        public double PipeAExternalDiameter
        {
            set
            {
                // Negative values throw and zero passes; the same check guards every pipe
                // dimension setter for pipes A to E.
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeA.ExternalDiam = value;
                }
            }
        }

        public double PipeAThickness
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeA.Thickness = value;
                }
            }
        }

        public double PipeALenght
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeA.Lenght = value;
                }
            }
        }

        /// <summary>
        /// Write-only; false leaves pipe A out of the total, but its load is still computed and
        /// readable through PipeALoad.
        /// </summary>
        public bool PipeAIncalc
        {
            set
            {
                _pipeAincalc = value;
            }
        }

        /// <summary>
        /// Filled only by CalculateSwayPipeLoadLenght; CalculateSwayBraceLoad does not update it.
        /// </summary>
        public double PipeALoadLenght
        {
            get
            {
                return SwayPipeA.SteelWaterLoadLenght;
            }
        }

        /// <summary>
        /// Filled by CalculateSwayPipeLoad, which runs inside CalculateSwayBraceLoad.
        /// </summary>
        public double PipeALoad
        {
            get
            {
                return SwayPipeA.Load;
            }
        }


        //PipeB characteristics
        public double PipeBExternalDiameter
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeB.ExternalDiam = value;
                }
            }
        }

        public double PipeBThickness
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeB.Thickness = value;
                }
            }
        }

        public double PipeBLenght
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeB.Lenght = value;
                }
            }
        }

        public bool PipeBIncalc
        {
            set
            {
                _pipeBincalc = value;
            }
        }

        public double PipeBLoadLenght
        {
            get
            {
                return SwayPipeB.SteelWaterLoadLenght;
            }
        }

        public double PipeBLoad
        {
            get
            {
                return SwayPipeB.Load;
            }
        }


        //PipeC characteristics
        public double PipeCExternalDiameter
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeC.ExternalDiam = value;
                }
            }
        }

        public double PipeCThickness
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeC.Thickness = value;
                }
            }
        }

        public double PipeCLenght
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeC.Lenght = value;
                }
            }
        }

        public bool PipeCIncalc
        {
            set
            {
                _pipeCincalc = value;
            }
        }

        public double PipeCLoadLenght
        {
            get
            {
                return SwayPipeC.SteelWaterLoadLenght;
            }
        }

        public double PipeCLoad
        {
            get
            {
                return SwayPipeC.Load;
            }
        }


        //PipeD characteristics
        public double PipeDExternalDiameter
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeD.ExternalDiam = value;
                }
            }
        }

        public double PipeDThickness
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeD.Thickness = value;
                }
            }
        }

        public double PipeDLenght
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeD.Lenght = value;
                }
            }
        }

        public bool PipeDIncalc
        {
            set
            {
                _pipeDincalc = value;
            }
        }

        public double PipeDLoadLenght
        {
            get
            {
                return SwayPipeD.SteelWaterLoadLenght;
            }
        }

        public double PipeDLoad
        {
            get
            {
                return SwayPipeD.Load;
            }
        }


        //PipeE characteristics
        public double PipeEExternalDiameter
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeE.ExternalDiam = value;
                }
            }
        }

        public double PipeEThickness
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeE.Thickness = value;
                }
            }
        }

        public double PipeELenght
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    SwayPipeE.Lenght = value;
                }
            }
        }

        public bool PipeEIncalc
        {
            set
            {
                _pipeEincalc = value;
            }
        }

        public double PipeELoadLenght
        {
            get
            {
                return SwayPipeE.SteelWaterLoadLenght;
            }
        }

        public double PipeELoad
        {
            get
            {
                return SwayPipeE.Load;
            }
        }

        /// <summary>
        /// Zero until CalculateSwayPipeLoad has run; the derived CalculateSwayBraceLoad methods
        /// call it first.
        /// </summary>
        public double SwayPipeTotalLoad
        {
            get
            {
                return _swaypipetotalload;
            }
        }

        /// <summary>
        /// Write-only and in radians for Math.Tan. Zero passes the check, but it makes the tangent
        /// zero, and the FM uplift then divides by it. Example: 45 degrees is about 0.785.
        /// </summary>
        public double BraceAngle
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    _braceangle = value;
                }
            }
        }


        //calculates the total Load in Sway Pipes
        internal void CalculateSwayPipeLoad()
        {
            // The flags are copied into an array so that the sum below can walk pipes A to E by
            // index.
            _pipeincalc[0] = _pipeAincalc;
            _pipeincalc[1] = _pipeBincalc;
            _pipeincalc[2] = _pipeCincalc;
            _pipeincalc[3] = _pipeDincalc;
            _pipeincalc[4] = _pipeEincalc;

            // Each pipe's load is computed even when it is excluded, so PipeALoad through
            // PipeELoad always reflect the current dimensions.
            SwayPipeA.CalculatePipeLoad();
            _pipeloads[0] = SwayPipeA.Load;

            SwayPipeB.CalculatePipeLoad();
            _pipeloads[1] = SwayPipeB.Load;

            SwayPipeC.CalculatePipeLoad();
            _pipeloads[2] = SwayPipeC.Load;

            SwayPipeD.CalculatePipeLoad();
            _pipeloads[3] = SwayPipeD.Load;

            SwayPipeE.CalculatePipeLoad();
            _pipeloads[4] = SwayPipeE.Load;

            // Reset so that repeated calls do not accumulate. Example: loads of 100, 200 and 50 N
            // for A, B and C, with B excluded and D and E at 0, give 150 N.
            _swaypipetotalload = 0;
            for (int i = 0; i <= 4; i++)
            {
                if (_pipeincalc[i])
                {
                    _swaypipetotalload += _pipeloads[i];
                }
            }
        }

        /// <summary>
        /// Computes per-metre loads for all five pipes, independent of the inclusion flags and of
        /// the total; the results are read through the LoadLenght properties.
        /// </summary>
        public void CalculateSwayPipeLoadLenght()
        {
            SwayPipeA.CalculatePipeLoadLenght();
            SwayPipeB.CalculatePipeLoadLenght();
            SwayPipeC.CalculatePipeLoadLenght();
            SwayPipeD.CalculatePipeLoadLenght();
            SwayPipeE.CalculatePipeLoadLenght();
        }

    }


    //Sway bracing Load FM calculations class
    public class SwayBraceLoadFM : SwayBraceLoad
    {
        /// <summary>
        /// Set only by CalculateUpliftForceFM; zero before that call.
        /// </summary>
        private double _upliftforce;
        private double _horizacelerationfactorfm;
        private double _totalbraceloadfm;

        /// <summary>
        /// Zero is accepted, and it is also the default when the factor is never set, which makes
        /// the brace load zero.
        /// </summary>
        public double HorizAcelerationFactorFM
        {
            set
            {
                if (value < 0)
                {
                    throw new ValLessZeroException(value);
                }
                else
                {
                    _horizacelerationfactorfm = value;
                }
            }
        }

        public double TotalBraceHorizontalLoadFM
        {
            get
            {
                return _totalbraceloadfm;
            }
        }

        public double UpLiftForce
        {
            get
            {
                return _upliftforce;
            }
        }

        public void CalculateSwayBraceLoad()
        {
            CalculateSwayPipeLoad();
            // Example: a 150 N pipe total with a factor of 0.5 gives 75 N.
            _totalbraceloadfm = _swaypipetotalload * _horizacelerationfactorfm;
        }

        /// <summary>
        /// Reads the stored brace load and pipe total, so it gives stale or zero results unless
        /// CalculateSwayBraceLoad ran after the last input change.
        /// </summary>
        public void CalculateUpliftForceFM()
        {
            // Example: 75 N at 0.785 rad (tan ≈ 1) with a 150 N total gives 75 / 1 − 75 = 0;
            // steeper angles raise the tangent and lower the first term.
            _upliftforce = _totalbraceloadfm / Math.Tan(_braceangle) - 0.5 * _swaypipetotalload;
        }
    }


    //Sway bracing Load NFPA calculations class
    public class SwayBraceLoadNFPA : SwayBraceLoad
    {
        private double _seismicfactornfpa;
        private double _totalbraceloadnfpa;
        /// <summary>
        /// Defaults to 0 when never set, which makes the NFPA brace load 0, since the setter is the
        /// only way to assign it.
        /// </summary>
        private double _safefactor;

        /// <summary>
        /// Rejects zero and negatives, a stricter check than the FM acceleration factor gets.
        /// </summary>
        public double SeismicFactorNFPA
        {
            set
            {
                if (value <= 0)
                {
                    throw new ValLessEqualZeroException(value);
                }
                else
                {
                    _seismicfactornfpa = value;
                }
            }
        }

        /// <summary>
        /// Values below 1 throw, so a factor that has been set can only keep or raise the load.
        /// </summary>
        public double SafeFactor
        {
            set
            {
                if (value < 1)
                {
                    throw new ValLessOneException(value);
                }
                else
                {
                    _safefactor = value;
                }
            }
        }

        public double TotalBraceHorizontalLoadNfpa
        {
            get
            {
                return _totalbraceloadnfpa;
            }
        }

        public void CalculateSwayBraceLoad()
        {
            CalculateSwayPipeLoad();
            // Example: 150 N × seismic factor 0.5 × safety factor 1.5 gives 112.5 N.
            _totalbraceloadnfpa = _swaypipetotalload * _seismicfactornfpa * _safefactor;
        }
    }

}
