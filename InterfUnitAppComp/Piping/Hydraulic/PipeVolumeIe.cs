/*
 * Computes the water volume of up to five pipes, labelled A to E, and their total, with metric or
 * imperial inputs and outputs. For each pipe the caller sets external diameter, thickness and
 * length, which are held in unit objects, plus an inclusion flag that goes straight to the
 * TotalPipeVolume computation object. Calculate copies every dimension in metres, with the volume
 * factor, into that object, runs CalculateTotalPipeVolume, and converts each per-length volume,
 * each pipe volume and the total from cubic metres. The getters then return cubic metres or cubic
 * feet.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;

namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic
{
    public class PipeVolumeIe
    {

        /// <summary>
        /// Passed to the computation with no unit conversion, and stays 0 if VolumeFactor is never
        /// set.
        /// </summary>
        internal double _volumefactor;
        /// <summary>
        /// Read at every set and get: a dimension is taken in the unit system in force when it is
        /// set, and a result is returned in the one in force when it is read, so changing this
        /// between those calls mixes systems.
        /// </summary>
        internal bool _imperial;

        public bool ImperialUnit
        {
            get => _imperial;
            set => _imperial = value;
        }

        /// <summary>
        /// Millimetres, or inches in imperial mode; TransferInputData later reads the Meter side.
        /// </summary>
        public double PipeAExtDiam
        {
            set
            {
                if (!_imperial)
                {
                    _pipeAextdiam.Milimeter = value;
                    _pipeAextdiam.ConvFromMilimeter();
                }
                else
                {
                    _pipeAextdiam.Inch = value;
                    _pipeAextdiam.ConvFromInch();
                }
            }
        }

        public double PipeAThickness
        {
            set
            {
                if (!_imperial)
                {
                    _pipeAthickness.Milimeter = value;
                    _pipeAthickness.ConvFromMilimeter();
                }
                else
                {
                    _pipeAthickness.Inch = value;
                    _pipeAthickness.ConvFromInch();
                }
            }
        }

        /// <summary>
        /// Metres, or feet in imperial mode, a larger unit than the one used for diameter and
        /// thickness.
        /// </summary>
        public double PipeALenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipeAlenght.Meter = value;
                    _pipeAlenght.ConvFromMeter();
                }
                else
                {
                    _pipeAlenght.Foot = value;
                    _pipeAlenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Unlike the dimensions, this flag is written to TotPipeVol at once instead of in
        /// TransferInputData, so it takes effect whether set before or after the other pipe A
        /// values, and it keeps its value over later Calculate calls until set again.
        /// </summary>
        public bool PipeAIncalc
        { set => TotPipeVol.PipeAIncalc = value; }

        /// <summary>
        /// Reads the value stored by the last Calculate: cubic metres, or the CbFoot side of the
        /// same object in imperial mode.
        /// </summary>
        public double PipeAVolumeLenght
        {
            get
            {
                if (!_imperial)
                    return _pipeAvolumelenght.CbMeter;
                else
                    return _pipeAvolumelenght.CbFoot;
            }
        }

        /// <summary>
        /// Pipe A's volume from the last Calculate, in cubic metres or cubic feet; it is the
        /// computation object's figure, not derived here from the per-length value.
        /// </summary>
        public double PipeAVolume
        {
            get
            {
                if (!_imperial)
                    return _pipeAvol.CbMeter;
                else
                    return _pipeAvol.CbFoot;
            }
        }

        /// <summary>
        /// Pipe B follows pipe A's pattern: diameter and thickness in millimetres or inches, length
        /// in metres or feet, a flag sent straight to TotPipeVol, and volume getters filled only by
        /// Calculate.
        /// </summary>
        public double PipeBExtDiam
        {
            set
            {
                if (!_imperial)
                {
                    _pipeBextdiam.Milimeter = value;
                    _pipeBextdiam.ConvFromMilimeter();
                }
                else
                {
                    _pipeBextdiam.Inch = value;
                    _pipeBextdiam.ConvFromInch();
                }
            }
        }

        public double PipeBThickness
        {
            set
            {
                if (!_imperial)
                {
                    _pipeBthickness.Milimeter = value;
                    _pipeBthickness.ConvFromMilimeter();
                }
                else
                {
                    _pipeBthickness.Inch = value;
                    _pipeBthickness.ConvFromInch();
                }
            }
        }

        public double PipeBLenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipeBlenght.Meter = value;
                    _pipeBlenght.ConvFromMeter();
                }
                else
                {
                    _pipeBlenght.Foot = value;
                    _pipeBlenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Written to TotPipeVol at once, like the pipe A flag.
        /// </summary>
        public bool PipeBIncalc
        { set => TotPipeVol.PipeBIncalc = value; }

        public double PipeBVolumeLenght
        {
            get
            {
                if (!_imperial)
                    return _pipeBvolumelenght.CbMeter;
                else
                    return _pipeBvolumelenght.CbFoot;
            }
        }

        public double PipeBVolume
        {
            get
            {
                if (!_imperial)
                    return _pipeBvol.CbMeter;
                else
                    return _pipeBvol.CbFoot;
            }
        }

        /// <summary>
        /// Pipe C uses the same pattern as pipes A and B.
        /// </summary>
        public double PipeCExtDiam
        {
            set
            {
                if (!_imperial)
                {
                    _pipeCextdiam.Milimeter = value;
                    _pipeCextdiam.ConvFromMilimeter();
                }
                else
                {
                    _pipeCextdiam.Inch = value;
                    _pipeCextdiam.ConvFromInch();
                }
            }
        }

        public double PipeCThickness
        {
            set
            {
                if (!_imperial)
                {
                    _pipeCthickness.Milimeter = value;
                    _pipeCthickness.ConvFromMilimeter();
                }
                else
                {
                    _pipeCthickness.Inch = value;
                    _pipeCthickness.ConvFromInch();
                }
            }
        }


        public double PipeCLenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipeClenght.Meter = value;
                    _pipeClenght.ConvFromMeter();
                }
                else
                {
                    _pipeClenght.Foot = value;
                    _pipeClenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Sent to TotPipeVol on assignment and kept there across calculations.
        /// </summary>
        public bool PipeCIncalc
        { set => TotPipeVol.PipeCIncalc = value; }

        public double PipeCVolumeLenght
        {
            get
            {
                if (!_imperial)
                    return _pipeCvolumelenght.CbMeter;
                else
                    return _pipeCvolumelenght.CbFoot;
            }
        }

        public double PipeCVolume
        {
            get
            {
                if (!_imperial)
                    return _pipeCvol.CbMeter;
                else
                    return _pipeCvol.CbFoot;
            }
        }

        /// <summary>
        /// Pipe D uses the same pattern as the pipes above.
        /// </summary>
        public double PipeDExtDiam
        {
            set
            {
                if (!_imperial)
                {
                    _pipeDextdiam.Milimeter = value;
                    _pipeDextdiam.ConvFromMilimeter();
                }
                else
                {
                    _pipeDextdiam.Inch = value;
                    _pipeDextdiam.ConvFromInch();
                }
            }
        }

        public double PipeDThickness
        {
            set
            {
                if (!_imperial)
                {
                    _pipeDthickness.Milimeter = value;
                    _pipeDthickness.ConvFromMilimeter();
                }
                else
                {
                    _pipeDthickness.Inch = value;
                    _pipeDthickness.ConvFromInch();
                }
            }
        }


        public double PipeDLenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipeDlenght.Meter = value;
                    _pipeDlenght.ConvFromMeter();
                }
                else
                {
                    _pipeDlenght.Foot = value;
                    _pipeDlenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Sent to TotPipeVol on assignment, like the other flags.
        /// </summary>
        public bool PipeDIncalc
        { set => TotPipeVol.PipeDIncalc = value; }

        public double PipeDVolumeLenght
        {
            get
            {
                if (!_imperial)
                    return _pipeDvolumelenght.CbMeter;
                else
                    return _pipeDvolumelenght.CbFoot;
            }
        }

        public double PipeDVolume
        {
            get
            {
                if (!_imperial)
                    return _pipeDvol.CbMeter;
                else
                    return _pipeDvol.CbFoot;
            }
        }

        /// <summary>
        /// Pipe E uses the same pattern as the pipes above.
        /// </summary>
        public double PipeEExtDiam
        {
            set
            {
                if (!_imperial)
                {
                    _pipeEextdiam.Milimeter = value;
                    _pipeEextdiam.ConvFromMilimeter();
                }
                else
                {
                    _pipeEextdiam.Inch = value;
                    _pipeEextdiam.ConvFromInch();
                }
            }
        }

        public double PipeEThickness
        {
            set
            {
                if (!_imperial)
                {
                    _pipeEthickness.Milimeter = value;
                    _pipeEthickness.ConvFromMilimeter();
                }
                else
                {
                    _pipeEthickness.Inch = value;
                    _pipeEthickness.ConvFromInch();
                }
            }
        }


        public double PipeELenght
        {
            set
            {
                if (!_imperial)
                {
                    _pipeElenght.Meter = value;
                    _pipeElenght.ConvFromMeter();
                }
                else
                {
                    _pipeElenght.Foot = value;
                    _pipeElenght.ConvFromFoot();
                }
            }
        }

        /// <summary>
        /// Sent to TotPipeVol on assignment, like the other flags.
        /// </summary>
        public bool PipeEIncalc
        { set => TotPipeVol.PipeEIncalc = value; }

        public double PipeEVolumeLenght
        {
            get
            {
                if (!_imperial)
                    return _pipeEvolumelenght.CbMeter;
                else
                    return _pipeEvolumelenght.CbFoot;
            }
        }

        public double PipeEVolume
        {
            get
            {
                if (!_imperial)
                    return _pipeEvol.CbMeter;
                else
                    return _pipeEvol.CbFoot;
            }
        }

        /// <summary>
        /// Write-only; TransferInputData copies the raw number into TotPipeVol.VolumeFactor.
        /// </summary>
        public double VolumeFactor
        {
            set => _volumefactor = value;
        }

        /// <summary>
        /// Comes from TotPipeVol.TotalVolume after Calculate; this class does not add the pipe
        /// volumes itself, it only converts that figure.
        /// </summary>
        public double TotalPipeVolume
        {
            get
            {
                if (!_imperial)
                    return _totalpipevol.CbMeter;
                else
                    return _totalpipevol.CbFoot;
            }
        }


        /// <summary>
        /// Five blocks of matching fields, one per pipe, each with three Lenght inputs and two
        /// Volume results.
        /// </summary>
        internal Lenght _pipeAextdiam = new Lenght();
        internal Lenght _pipeAthickness = new Lenght();
        internal Lenght _pipeAlenght = new Lenght();
        internal Volume _pipeAvolumelenght = new Volume();
        internal Volume _pipeAvol = new Volume();

        internal Lenght _pipeBextdiam = new Lenght();
        internal Lenght _pipeBthickness = new Lenght();
        internal Lenght _pipeBlenght = new Lenght();
        internal Volume _pipeBvolumelenght = new Volume();
        internal Volume _pipeBvol = new Volume();

        internal Lenght _pipeCextdiam = new Lenght();
        internal Lenght _pipeCthickness = new Lenght();
        internal Lenght _pipeClenght = new Lenght();
        internal Volume _pipeCvolumelenght = new Volume();
        internal Volume _pipeCvol = new Volume();

        internal Lenght _pipeDextdiam = new Lenght();
        internal Lenght _pipeDthickness = new Lenght();
        internal Lenght _pipeDlenght = new Lenght();
        internal Volume _pipeDvolumelenght = new Volume();
        internal Volume _pipeDvol = new Volume();

        internal Lenght _pipeEextdiam = new Lenght();
        internal Lenght _pipeEthickness = new Lenght();
        internal Lenght _pipeElenght = new Lenght();
        internal Volume _pipeEvolumelenght = new Volume();
        internal Volume _pipeEvol = new Volume();

        /// <summary>
        /// Filled only in ConvertOutputData, from the computation object's total.
        /// </summary>
        internal Volume _totalpipevol = new Volume();
        /// <summary>
        /// Holds the Incalc flags between calls as well as the last results; this class keeps no
        /// copy of the flags.
        /// </summary>
        internal TotalPipeVolume TotPipeVol = new TotalPipeVolume();

        public PipeVolumeIe()
        {
            _imperial = false;
        }

        public PipeVolumeIe(bool ImperialUnit)
        {
            _imperial = ImperialUnit;
        }

        /// <summary>
        /// Sends all five pipes on every call, including any whose dimensions were never set, which
        /// go as whatever their unit objects hold by default; only each Meter side is read.
        /// </summary>
        private void TransferInputData()
        {
            TotPipeVol.PipeAExternalDiameter = _pipeAextdiam.Meter;
            TotPipeVol.PipeAThickness = _pipeAthickness.Meter;
            TotPipeVol.PipeALenght = _pipeAlenght.Meter;

            TotPipeVol.PipeBExternalDiameter = _pipeBextdiam.Meter;
            TotPipeVol.PipeBThickness = _pipeBthickness.Meter;
            TotPipeVol.PipeBLenght = _pipeBlenght.Meter;

            TotPipeVol.PipeCExternalDiameter = _pipeCextdiam.Meter;
            TotPipeVol.PipeCThickness = _pipeCthickness.Meter;
            TotPipeVol.PipeCLenght = _pipeClenght.Meter;

            TotPipeVol.PipeDExternalDiameter = _pipeDextdiam.Meter;
            TotPipeVol.PipeDThickness = _pipeDthickness.Meter;
            TotPipeVol.PipeDLenght = _pipeDlenght.Meter;

            TotPipeVol.PipeEExternalDiameter = _pipeEextdiam.Meter;
            TotPipeVol.PipeEThickness = _pipeEthickness.Meter;
            TotPipeVol.PipeELenght = _pipeElenght.Meter;

            // Sent last, but only CalculateTotalPipeVolume uses it, so its place among these
            // assignments does not matter.
            TotPipeVol.VolumeFactor = _volumefactor;
        }


        /// <summary>
        /// Inputs must reach TotPipeVol before CalculateTotalPipeVolume, and the getters only show
        /// new results once ConvertOutputData has run.
        /// </summary>
        public void Calculate()
        {
            TransferInputData();
            TotPipeVol.CalculateTotalPipeVolume();
            ConvertOutputData();

        }

        private void ConvertOutputData()
        {
            // Every result arrives in cubic metres; each ConvFromCubMeter call derives the side
            // the getters read, including CbFoot in imperial mode.
            _pipeAvolumelenght.CbMeter = TotPipeVol.PipeAVolumeLenght;
            _pipeAvolumelenght.ConvFromCubMeter();

            _pipeBvolumelenght.CbMeter = TotPipeVol.PipeBVolumeLenght;
            _pipeBvolumelenght.ConvFromCubMeter();

            _pipeCvolumelenght.CbMeter = TotPipeVol.PipeCVolumeLenght;
            _pipeCvolumelenght.ConvFromCubMeter();

            _pipeDvolumelenght.CbMeter = TotPipeVol.PipeDVolumeLenght;
            _pipeDvolumelenght.ConvFromCubMeter();

            _pipeEvolumelenght.CbMeter = TotPipeVol.PipeEVolumeLenght;
            _pipeEvolumelenght.ConvFromCubMeter();


            // Whole-pipe volumes are copied separately from the per-length figures above rather
            // than computed from them here.
            _pipeAvol.CbMeter = TotPipeVol.PipeAVolume;
            _pipeAvol.ConvFromCubMeter();

            _pipeBvol.CbMeter = TotPipeVol.PipeBVolume;
            _pipeBvol.ConvFromCubMeter();

            _pipeCvol.CbMeter = TotPipeVol.PipeCVolume;
            _pipeCvol.ConvFromCubMeter();

            _pipeDvol.CbMeter = TotPipeVol.PipeDVolume;
            _pipeDvol.ConvFromCubMeter();

            _pipeEvol.CbMeter = TotPipeVol.PipeEVolume;
            _pipeEvol.ConvFromCubMeter();

            // The total is copied from the computation object, not summed from the five pipe
            // volumes above.
            _totalpipevol.CbMeter = TotPipeVol.TotalVolume;
            _totalpipevol.ConvFromCubMeter();
        }
    }
}
