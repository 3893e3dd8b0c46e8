/*
 * Abstract base for pipe calculations that keeps geometry, elevations, flow and hydraulic results
 * in internal fields, so derived classes in the same assembly read and write them directly.
 * Setters check inputs as they arrive. The internal Calculate helpers turn external diameter and
 * thickness into internal diameter and water velocity, and turn the two elevations into a static
 * pressure. Each result property is a plain read of its field and returns whatever was last stored
 * there.
 */
using GALVADOR.Computation.Piping.Hydraulic;
using GALVADOR.UnitConv;
using GALVADOR.Common.Maths;
using GALVADOR.Common.ExceptionMng;


namespace GALVADOR.Computation.Piping
{
    public abstract class Pipe
    {
        internal double _externaldiam;
        internal double _thickness;
        internal double _lenght;
        internal double _flow;
        internal double _initialheight;
        internal double _endheight;
        internal double _internaldiameter;
        internal double _pipewatervelocity;
        internal double _staticpressure;
        internal double _fittingequivlenght;
        internal double _totalequivlenght;
        internal double _frictionloss;
        internal double _totalfrictionloss;
        internal double _endpressure;
        internal double _volumelenght;
        internal double _volume;
        /// <summary>
        /// Holds static pressure in its unit-conversion form; the StaticPressure property reads its
        /// Pascal value, not the _staticpressure copy.
        /// </summary>
        internal UnitConv.Pressure StaticPressurePipe = new UnitConv.Pressure();

        public Pipe()
        { }

        public double InternalDiameter
        {
            get { return this._internaldiameter; }
        }

        public double VolumeLenght
        {
            get { return this._volumelenght; }
        }

        public double Volume
        {
            get { return this._volume; }
        }

        public double PipeWaterVelocity
        {
            get { return this._pipewatervelocity; }
        }

        public double StaticPressure
        {
            get { return this.StaticPressurePipe.Pascal; }
        }

        /// <summary>
        /// Write-only and not range-checked, unlike Thickness.
        /// </summary>
        public double ExternalDiam
        {
            set
            {
                this._externaldiam = value;
            }
        }

        public double Thickness
        {
            set
            {
                // Only negative values throw; a thickness of zero is accepted.
                if (value < 0)
                    throw new ValLessEqualZeroException(value);
                this._thickness = value;
            }
        }

        public double FrictionLoss
        {
            get { return this._frictionloss; }
        }

        public double TotalFrictionLoss
        {
            get { return this._totalfrictionloss; }
        }

        public double EndPressure
        {
            get { return this._endpressure; }
        }

        // Metros
        public double Lenght
        {
            get { return this._lenght; }
            set
            {
                if (value < 0)
                    throw new ValLessEqualZeroException(value);
                _lenght = value;
            }
        }

        public double FittingEquivLenght
        {
            get { return this._fittingequivlenght; }
            set
            {
                if (value < 0)
                    throw new ValLessEqualZeroException(value);
                this._fittingequivlenght = value;
            }
        }

        public double TotalEquivLenght
        {
            get { return this._totalequivlenght; }
            // The setter only stores the value; this class does not derive it from Lenght and
            // FittingEquivLenght.
            set
            {
                if (value < 0)
                    throw new ValLessZeroException(value);
                this._totalequivlenght = value;
            }
        }

        public double InitialHeight
        {
            get { return this._initialheight; }
            set { this._initialheight = value; }
        }

        public double EndHeight
        {
            get { return this._endheight; }
            set { this._endheight = value; }
        }

        public double Flow
        {
            get { return this._flow; }
            set
            {
                // Zero flow is rejected along with negative flow, whereas the length setters
                // accept zero.
                if (value <= 0)
                    throw new ValLessEqualZeroException(value);
                this._flow = value;
            }
        }

        internal void CalculateInternalDiameter()
        {
            _internaldiameter = InternalCircle.CalculateInternalDiameter(this._externaldiam, this._thickness);
        }

        internal void CalculatePipeVelocity()
        {
            // Recomputes the internal diameter from external diameter and thickness rather than
            // reading _internaldiameter, so it does not depend on CalculateInternalDiameter having
            // run first.
            _pipewatervelocity = WaterVelocity.CalculateWaterVelocity(InternalCircle.CalculateInternalDiameter(this._externaldiam, this._thickness), this._flow);
        }

        internal void CalculateStaticPressure()
        {
            // The elevation result is stored as MCA, and ConvFromMCA has to follow the assignment
            // so that the Pascal value read next reflects the new heights.
            StaticPressurePipe.MCA = ElevationHeight.Calculate(this._initialheight, this._endheight);
            StaticPressurePipe.ConvFromMCA();

            // Copies the converted value into the field for code that reads _staticpressure
            // directly.
            _staticpressure = StaticPressurePipe.Pascal;
        }
    }
}
