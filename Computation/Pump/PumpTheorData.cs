/*
 * Derives a theoretical three-point pump curve from the nominal flow and pressure inherited from
 * PumpData. Churn flow is zero and churn pressure equals nominal pressure. Overload flow and
 * pressure are nominal values times a pair of factors chosen by CalculationStandard.
 * CalculationStandardText stays empty until Calculate runs.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Pump
{
    public class PumpTheorData : PumpData
    {
        public readonly string[] _standardtext = { new string(' ', 25), new string(' ', 15) };
        /// <summary>
        /// Row 0 pairs with the first standard text and row 1 with the second; column 0 multiplies
        /// flow and column 1 multiplies pressure.
        /// </summary>
        public readonly double[,] _theordatafactor = new double[2, 2];
        private bool _calculationstandard;
        private string _calculationstandardtext;

        public PumpTheorData()
        {
            this._standardtext[0] = "NFPA-20 / FM Global";
            this._standardtext[1] = "UNE 23500";

            this._theordatafactor[0, 0] = 1.5;
            this._theordatafactor[0, 1] = 0.65;

            this._theordatafactor[1, 0] = 1.4;
            this._theordatafactor[1, 1] = 0.7;

            _calculationstandardtext = "";
        }

        public bool CalculationStandard
        {
            set { _calculationstandard = value; }
        }

        public string CalculationStandardText
        {
            get { return _calculationstandardtext; }
        }

        public void Calculate()
        {
            _churnflow = 0.0;
            _churnpressure = this._nominalpressure;

            if (!_calculationstandard)
            {
                this._calculationstandardtext = this._standardtext[0];
                // False selects row 0: nominal flow 100 and pressure 80 give an overload of 150 at
                // 52, while true gives 140 at 56.
                this._overloadflow = _nominalflow * this._theordatafactor[0, 0];
                this._overloadpressure = _nominalpressure * this._theordatafactor[0, 1];
            }
            else
            {
                this._calculationstandardtext = this._standardtext[1];
                this._overloadflow = _nominalflow * this._theordatafactor[1, 0];
                this._overloadpressure = _nominalpressure * this._theordatafactor[1, 1];
            }
        }
    }
}
