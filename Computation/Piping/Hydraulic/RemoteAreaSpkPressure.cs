/*
 * Sizes a remote area from a given sprinkler count, K factor and pressure: it fixes coverage,
 * derives surface, flow and density, computes a maximum surface by the selected rule, then runs
 * CalculateRemoteArea. UNE uses the current coverage for the maximum surface, while NFPA and FM
 * always use the maximum standard coverage.
 */
using System;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class RemoteAreaSpkPressure : RemoteArea
	{
		/// <summary>
		/// With the flag set, coverage comes from the unchecked maximum standard value, and the
		/// Coverage setter throws if it is not positive.
		/// </summary>
		internal void CalculateSpkCoverage()
		{
			if (!_maxstandspkcoveragecalculation)
			{
				_sprinklerremar.Coverage = _distspk * _distbchline;
			}
			else
			{
				_sprinklerremar.Coverage = _maxstandardarspkcoverage;
			}
		}

		internal void CalculateUNERemoteAreaSurface()
		{
			_remareamaxsurface = _remareanumspk * _sprinklerremar.Coverage;
		}

		internal void CalculateNFPARemoteAreaSurface()
		{
			_remareamaxsurface = _remareanumspk * _maxstandardarspkcoverage;
		}

		internal void CalculateFMRemoteAreaSurface()
		{
			_remareamaxsurface = _remareanumspk * _maxstandardarspkcoverage;
		}

		internal void CalculateAreaParam()
		{
			if (!_maxstandspkcoveragecalculation)
			{
				_remareasurface = _remareanumspk * _sprinklerremar.Coverage;
			}
			else
			{
				_remareasurface = _remareanumspk * _maxstandardarspkcoverage;
			}
			_sprinklerremar.CalculateFlow();
			// Example: flow 60 over coverage 12 gives density 5; in the FM run coverage here is
			// always the spacing product.
			_remareadensity = _sprinklerremar.Flow / _sprinklerremar.Coverage;
		}

		public void CalculateNumSpkPressureDimenUNE()
		{
			CalculateSpkCoverage();
			CalculateAreaParam();
			CalculateUNERemoteAreaSurface();
			CalculateRemoteArea();
		}

		public void CalculateNumSpkPressureDimenUneTree()
		{
			CalculateSpkCoverage();
			CalculateAreaParam();
			_remareanumspkbchlin = _numspkbchlinea + _numspkbchlineb;
			// Expects A + B greater than zero; 14 sprinklers with 6 per line give 2 lines and 2
			// leftover.
			_remareanumbchlin = Math.Truncate(_remareanumspk / _remareanumspkbchlin);
			_remareanumspkadjbchlin = _remareanumspk - _remareanumbchlin * _remareanumspkbchlin;
		}

		public void CalculateNumSpkPressureDimenNFPA()
		{
			CalculateSpkCoverage();
			CalculateAreaParam();
			CalculateNFPARemoteAreaSurface();
			CalculateRemoteArea();
			// Puts the spacing coverage back, so SpkCoverage no longer shows the maximum standard
			// value used during the run.
			_sprinklerremar.Coverage = _distspk * _distbchline;
		}

		public void CalculateNumSpkPressureDimenFM()
		{
			// The spacing coverage, the same one that is set back after the run.
			_sprinklerremar.Coverage = _distspk * _distbchline;
			CalculateAreaParam();
			CalculateFMRemoteAreaSurface();
			CalculateRemoteArea();
			_sprinklerremar.Coverage = _distspk * _distbchline;
		}
	}
}
