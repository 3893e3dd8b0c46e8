/*
 * Produces one calculation length for a pipe, using whichever of three methods the caller runs
 * last. The choices are the plain length, the length halved when ApplyHalfCoef is set, or the mean
 * of the left and right lengths. Inputs are write-only, and CalculationLenght stays zero until a
 * method runs.
 */
namespace GALVADOR.Computation.Piping.Mechanical
{
    public class LenghtPipe
    {
        private double _leftlenght;
        private double _rightlenght;
        private double _lenght;
        private double _calculationlenght;
        private bool _applyhalfcoef;

        public double LeftLenght
        {
            set { this._leftlenght = value; }
        }

        public double RightLenght
        {
            set { this._rightlenght = value; }
        }

        public double Lenght
        {
            set { this._lenght = value; }
        }

        public double CalculationLenght
        {
            get { return this._calculationlenght; }
        }

        public bool ApplyHalfCoef
        {
            set { this._applyhalfcoef = value; }
        }

        public void CalculateLenght()
        {
            this._calculationlenght = this._lenght;
        }

        public void CalculateLenghtCoef()
        {
            if (_applyhalfcoef)
                this._calculationlenght = this._lenght * 0.5;
            else
                this._calculationlenght = this._lenght * 1.0;
        }

        /// <summary>
        /// Example: left 10 and right 6 give (6+10)×0.5 = 8.
        /// </summary>
        public void CalculateLenghtRightLeftLenght()
        {
            this._calculationlenght = (this._rightlenght + this._leftlenght) * 0.5;
        }
    }
}
