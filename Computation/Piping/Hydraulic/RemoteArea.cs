/*
 * Holds the inputs and results for laying out a remote sprinkler area: sprinkler count, spacings,
 * surfaces, density, a length coefficient and a Sprinkler whose K factor, flow, pressure and
 * coverage are reached through forwarding properties. Most setters throw on zero or negative
 * values; the two per-line counts A and B accept zero, and the flags and maximum standard coverage
 * are not checked. Derived classes fill these fields from one starting quantity and then call
 * CalculateRemoteArea. It turns them into the area length, sprinklers per branch line, number of
 * branch lines and leftover sprinklers, which are read back through the read-only properties.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class RemoteArea
	{
		internal double _remareanumspk;

		internal double _remspkpressure;

		internal double _remareasurface;

		internal double _remareamaxsurface;

		internal double _maxstandardarspkcoverage;

		internal double _remareadensity;

		internal double _distbchline;

		internal double _distspk;

		internal double _remareacoef;

		internal double _numspkbchlinea;

		internal double _numspkbchlineb;

		/// <summary>
		/// When true, CalculateRemoteArea ignores surface and coefficient and uses a fixed layout
		/// of 3 lines of 4 sprinklers.
		/// </summary>
		internal bool _esfrspkcalculation;

		internal bool _maxstandspkcoveragecalculation;

		internal double _remareanumspkbchlin;

		internal double _remareanumbchlin;

		internal double _remareanumspkadjbchlin;

		internal double _remarealenght;

		public bool ESFRSpkCalculation
		{
			get
			{
				return _esfrspkcalculation;
			}
			set
			{
				_esfrspkcalculation = value;
			}
		}

		public bool MaxStandSpkCoverageCalculation
		{
			get
			{
				return _maxstandspkcoveragecalculation;
			}
			set
			{
				_maxstandspkcoveragecalculation = value;
			}
		}

		public double RemAreaNumSpk
		{
			get
			{
				return _remareanumspk;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_remareanumspk = value;
			}
		}

		public double NumSpkBchlineA
		{
			get
			{
				return _numspkbchlinea;
			}
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				_numspkbchlinea = value;
			}
		}

		public double NumSpkBchlineB
		{
			get
			{
				return _numspkbchlineb;
			}
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				_numspkbchlineb = value;
			}
		}

		public double RemAreaSurface
		{
			get
			{
				return _remareasurface;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_remareasurface = value;
			}
		}

		public double RemAreaMaxSurface
		{
			get
			{
				return _remareamaxsurface;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_remareamaxsurface = value;
			}
		}

		/// <summary>
		/// Write-only and unchecked; the pressure-based calculations use it in place of the spacing
		/// product for coverage and maximum surface.
		/// </summary>
		public double MaxStandardrSpkCoverage
		{
			set
			{
				_maxstandardarspkcoverage = value;
			}
		}

		public double RemAreaDensity
		{
			get
			{
				return _remareadensity;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_remareadensity = value;
			}
		}

		public double DistSpk
		{
			get
			{
				return _distspk;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_distspk = value;
			}
		}

		public double DistBchline
		{
			get
			{
				return _distbchline;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_distbchline = value;
			}
		}

		/// <summary>
		/// The Sprinkler setter behind this also rejects non-positive values, and the derived
		/// calculations overwrite flow, pressure and coverage on this same object.
		/// </summary>
		public double SpkFactorK
		{
			get
			{
				return _sprinklerremar.Kfactor;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_sprinklerremar.Kfactor = value;
			}
		}

		public double SpkFlow
		{
			get
			{
				return _sprinklerremar.Flow;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_sprinklerremar.Flow = value;
			}
		}

		public double SpkPressure
		{
			get
			{
				return _sprinklerremar.Pressure;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_sprinklerremar.Pressure = value;
			}
		}

		public double SpkCoverage
		{
			get
			{
				return _sprinklerremar.Coverage;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_sprinklerremar.Coverage = value;
			}
		}

		public double RemAreaCoef
		{
			get
			{
				return _remareacoef;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_remareacoef = value;
			}
		}

		/// <summary>
		/// These four results stay 0 until CalculateRemoteArea or a tree calculation has run.
		/// </summary>
		public double RemAreaNumSpkBchlin => _remareanumspkbchlin;

		public double RemAreaLenght => _remarealenght;

		public double RemAreaNumBchlin => _remareanumbchlin;

		public double RemAreaNumSpkAdjBchlin => _remareanumspkadjbchlin;

		internal Sprinkler _sprinklerremar = new Sprinkler();

		/// <summary>
		/// Needs the sprinkler count, surface, coefficient and sprinkler spacing already set, since
		/// each step divides by the previous result.
		/// </summary>
		internal void CalculateRemoteArea()
		{
			if (!_esfrspkcalculation)
			{
				// Example: coefficient 1.2, surface 100 and spacing 3 give length 12 and round(12
				// / 3) = 4 sprinklers per line.
				_remarealenght = _remareacoef * Math.Sqrt(_remareasurface);
				_remareanumspkbchlin = Math.Round(_remareacoef * Math.Sqrt(_remareasurface) / _distspk);
				// Math.Round rounds halves to even, so 14 sprinklers over 4 per line gives
				// round(3.5) = 4 lines.
				_remareanumbchlin = Math.Round(_remareanumspk / _remareanumspkbchlin);
				_remareanumbchlin = Math.Abs(_remareanumbchlin);
				_remareanumspkadjbchlin = _remareanumspk - _remareanumspkbchlin * _remareanumbchlin;
				// If rounding up overshoots by a whole sprinkler or more, one line is dropped; in
				// the example 14 − 16 = −2, so lines become 3 and the leftover becomes 14 − 12 =
				// 2.
				if (_remareanumspkadjbchlin <= -1.0)
				{
					_remareanumbchlin -= 1.0;
					_remareanumspkadjbchlin = _remareanumspk - _remareanumbchlin * _remareanumspkbchlin;
				}
			}
			else
			{
				// Fixed layout: 12 sprinklers, no partial line, and the length follows the spacing
				// alone, e.g. spacing 3 gives length 12.
				_remareanumbchlin = 3.0;
				_remareanumspkbchlin = 4.0;
				_remareanumspkadjbchlin = 0.0;
				_remarealenght = _distspk * _remareanumspkbchlin;
			}
		}
	}
}
