/*
 * Sizes a remote area from a design density: coverage is the product of the two spacings, flow is
 * density times coverage, the count is the surface over coverage rounded up, and pressure follows
 * from flow and the K factor, which must be set first. If a spacing or the density is still zero,
 * the Sprinkler setters throw.
 */
using System;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class RemoteAreaDensArea : RemoteArea
	{
		internal void CalculateAreaParam()
		{
			_sprinklerremar.Coverage = _distspk * _distbchline;
			_sprinklerremar.Flow = _remareadensity * _sprinklerremar.Coverage;
			// Example: surface 100, coverage 9 gives 11.1, rounded up to 12.
			_remareanumspk = Math.Ceiling(_remareasurface / _sprinklerremar.Coverage);
			_sprinklerremar.CalculatePressure();
		}

		public void CalculateDensAreaDimen()
		{
			CalculateAreaParam();
			CalculateRemoteArea();
		}

		public void CalculateDensAreaDimenUneTree()
		{
			CalculateAreaParam();
			_remareanumspkbchlin = _numspkbchlinea + _numspkbchlineb;
			// Truncated, so 14 sprinklers on 4 + 2 = 6 per line gives 2 lines and 2 left over.
			_remareanumbchlin = Math.Truncate(_remareanumspk / _remareanumspkbchlin);
			_remareanumspkadjbchlin = _remareanumspk - _remareanumbchlin * _remareanumspkbchlin;
		}
	}
}
