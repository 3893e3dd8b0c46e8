using GALVADOR.Common.Maths;
using GALVADOR.Common.Constant;

namespace GALVADOR.Computation.Piping.Mechanical
{
    /// <summary>
    /// Steel weight only, with no water, left in kilogram-force.
    /// </summary>
    public class MechanicalWeightPipe : Pipe
    {
        private double _weight;

        //Weight of a Straight Pipe in kilogram force
        public double Weight
        {
            get
            {
                return _weight;
            }
        }

        //Calculates total weight in Kilogram Force
        public void CalculatePipeWeight()
        {
            // Unlike LoadMechanicalPipe, this weight has no Newton conversion.
            _weight = SteelDensity.Value * CircleCrown.CalculateVolume(_externaldiam, _thickness, _lenght);
        }

    }
}
