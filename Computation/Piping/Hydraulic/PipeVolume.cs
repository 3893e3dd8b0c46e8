/*
 * Stores two InternalCircle.CalculateVolume results from diameter and thickness: one at length
 * 1.0, one at the pipe's full length.
 */
using GALVADOR.Common.Maths;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class PipeVolume : Pipe
	{
		internal void CalculatePipeVolume()
		{
			_volumelenght = InternalCircle.CalculateVolume(_externaldiam, _thickness, 1.0);
			_volume = InternalCircle.CalculateVolume(_externaldiam, _thickness, _lenght);
		}
	}
}
