/*
 * Returns flow divided by the bore area π·(d/2)², in the inputs' units.
 */
using System;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class WaterVelocity
	{
		public static double CalculateWaterVelocity(double internaldiam, double flow)
		{
			return flow / (Math.PI * Math.Pow(internaldiam / 2.0, 2.0));
		}
	}
}
