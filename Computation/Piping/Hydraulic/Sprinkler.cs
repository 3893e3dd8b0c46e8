/*
 * Holds one sprinkler's K factor, flow, pressure and coverage, linked by flow = K × √pressure;
 * each of the first three Calculate methods solves one of them from the other two. Coverage is
 * either set directly or computed from four distances A to D by five layouts that differ in which
 * distances are doubled or halved. The setters reject non-positive values, but the Calculate
 * methods write the fields directly, so their results bypass that check.
 */
using GALVADOR.Common.ExceptionMng;
using System;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class Sprinkler
	{
		private double _kfactor;

		private double _flow;

		private double _pressure;

		private double _coverage;

		private double _lenghtA;

		private double _lenghtB;

		private double _lenghtC;

		private double _lenghtD;

		public double Kfactor
		{
			get
			{
				return _kfactor;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_kfactor = value;
			}
		}

		public double Flow
		{
			get
			{
				return _flow;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_flow = value;
			}
		}

		public double Pressure
		{
			get
			{
				return _pressure;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_pressure = value;
			}
		}

		public double LenghtA
		{
			get
			{
				return _lenghtA;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_lenghtA = value;
			}
		}

		public double LenghtB
		{
			get
			{
				return _lenghtB;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_lenghtB = value;
			}
		}

		public double LenghtC
		{
			get
			{
				return _lenghtC;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_lenghtC = value;
			}
		}

		public double LenghtD
		{
			get
			{
				return _lenghtD;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_lenghtD = value;
			}
		}

		public double Coverage
		{
			get
			{
				return _coverage;
			}
			set
			{
				if (value <= 0.0)
				{
					throw new ValLessEqualZeroException(value);
				}
				_coverage = value;
			}
		}

		public void CalculateKFactor()
		{
			// Example: flow 160 at pressure 4 gives K = 160 / 2 = 80.
			_kfactor = _flow / Math.Sqrt(_pressure);
		}

		public void CalculateFlow()
		{
			// Example: K 80 at pressure 4 gives flow 160.
			_flow = _kfactor * Math.Sqrt(_pressure);
		}

		public void CalculatePressure()
		{
			// Example: flow 160 with K 80 gives (2)² = 4.
			_pressure = Math.Pow(_flow / _kfactor, 2.0);
		}

		public void CalculateSprinklerSpkArea()
		{
			// Half of each opposite pair: A = C = 3, B = D = 4 gives 6 × 8 / 4 = 12.
			_coverage = (_lenghtA + _lenghtC) * (_lenghtB + _lenghtD) / 4.0;
		}

		public void CalculateSprinklerWallArea()
		{
			// B counts twice: with the same distances, 6 × 12 / 4 = 18.
			_coverage = (_lenghtA + _lenghtC) * (2.0 * _lenghtB + _lenghtD) / 4.0;
		}

		public void CalculateSprinklerCornerArea()
		{
			// A and B both count twice: 10 × 12 / 4 = 30.
			_coverage = (2.0 * _lenghtA + _lenghtC) * (2.0 * _lenghtB + _lenghtD) / 4.0;
		}

		public void CalculateSprinklerCorridorArea()
		{
			// Only A and C are halved: 3 × 8 = 24.
			_coverage = (_lenghtA + _lenghtC) / 2.0 * (_lenghtB + _lenghtD);
		}

		public void CalculateSprinklerEndCorridorArea()
		{
			// Only C is halved: (3 + 1.5) × 8 = 36.
			_coverage = (_lenghtA + _lenghtC / 2.0) * (_lenghtB + _lenghtD);
		}
	}
}
