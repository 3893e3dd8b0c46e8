/*
 * Sums the volumes of five pipes A to E, each a PipeVolume filled through write-only diameter,
 * thickness and length setters that here reject only negative values. Each pipe has an inclusion
 * flag, true by default. CalculateTotalPipeVolume computes every pipe regardless of its flag,
 * copies the volumes into an array, adds up the included ones and scales the sum by the volume
 * factor. The per-pipe volume properties read that array, so they show 0 until the first run and
 * keep showing excluded pipes' volumes afterwards.
 */
using GALVADOR.Common.ExceptionMng;

namespace GALVADOR.Computation.Piping.Hydraulic
{
	public class TotalPipeVolume
	{
		internal double _totalvolume;

		/// <summary>
		/// Defaults to 0, so the total stays 0 until VolumeFactor is set.
		/// </summary>
		internal double _volumefactor;

		/// <summary>
		/// True by default so every pipe counts unless excluded through its PipeXIncalc setter.
		/// </summary>
		internal bool _pipeAincalc = true;

		internal bool _pipeBincalc = true;

		internal bool _pipeCincalc = true;

		internal bool _pipeDincalc = true;

		internal bool _pipeEincalc = true;

		/// <summary>
		/// Index 0 to 4 matches pipes A to E; refreshed from the five flags at the start of every
		/// run.
		/// </summary>
		internal bool[] _pipeincalc = new bool[5];

		/// <summary>
		/// Same A to E order; filled for all five pipes on every run, included or not.
		/// </summary>
		internal double[] _pipevolume = new double[5];

		internal PipeVolume VolumePipeA = new PipeVolume();

		internal PipeVolume VolumePipeB = new PipeVolume();

		internal PipeVolume VolumePipeC = new PipeVolume();

		internal PipeVolume VolumePipeD = new PipeVolume();

		internal PipeVolume VolumePipeE = new PipeVolume();

		public double TotalVolume => _totalvolume;

		public double PipeAExternalDiameter
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeA.ExternalDiam = value;
			}
		}

		public double PipeAThickness
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeA.Thickness = value;
			}
		}

		public double PipeALenght
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeA.Lenght = value;
			}
		}

		public bool PipeAIncalc
		{
			set
			{
				_pipeAincalc = value;
			}
		}

		public double PipeAVolumeLenght => VolumePipeA.VolumeLenght;

		public double PipeAVolume => _pipevolume[0];

		public double PipeBExternalDiameter
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeB.ExternalDiam = value;
			}
		}

		public double PipeBThickness
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeB.Thickness = value;
			}
		}

		public double PipeBLenght
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeB.Lenght = value;
			}
		}

		public bool PipeBIncalc
		{
			set
			{
				_pipeBincalc = value;
			}
		}

		public double PipeBVolumeLenght => VolumePipeB.VolumeLenght;

		public double PipeBVolume => _pipevolume[1];

		public double PipeCExternalDiameter
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeC.ExternalDiam = value;
			}
		}

		public double PipeCThickness
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeC.Thickness = value;
			}
		}

		public double PipeCLenght
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeC.Lenght = value;
			}
		}

		public bool PipeCIncalc
		{
			set
			{
				_pipeCincalc = value;
			}
		}

		public double PipeCVolumeLenght => VolumePipeC.VolumeLenght;

		public double PipeCVolume => _pipevolume[2];

		public double PipeDExternalDiameter
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeD.ExternalDiam = value;
			}
		}

		public double PipeDThickness
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeD.Thickness = value;
			}
		}

		public double PipeDLenght
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeD.Lenght = value;
			}
		}

		public bool PipeDIncalc
		{
			set
			{
				_pipeDincalc = value;
			}
		}

		public double PipeDVolumeLenght => VolumePipeD.VolumeLenght;

		public double PipeDVolume => _pipevolume[3];

		public double PipeEExternalDiameter
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeE.ExternalDiam = value;
			}
		}

		public double PipeEThickness
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeE.Thickness = value;
			}
		}

		public double PipeELenght
		{
			set
			{
				if (value < 0.0)
				{
					throw new ValLessZeroException(value);
				}
				VolumePipeE.Lenght = value;
			}
		}

		public bool PipeEIncalc
		{
			set
			{
				_pipeEincalc = value;
			}
		}

		public double PipeEVolumeLenght => VolumePipeE.VolumeLenght;

		public double PipeEVolume => _pipevolume[4];

		public double VolumeFactor
		{
			set
			{
				_volumefactor = value;
			}
		}

		/// <summary>
		/// Flags are copied first so changes made after the last run take effect. Example: volumes
		/// 2, 3, 1, 0, 0 with C excluded and factor 1.1 give (2 + 3) × 1.1 = 5.5.
		/// </summary>
		public void CalculateTotalPipeVolume()
		{
			_pipeincalc[0] = _pipeAincalc;
			_pipeincalc[1] = _pipeBincalc;
			_pipeincalc[2] = _pipeCincalc;
			_pipeincalc[3] = _pipeDincalc;
			_pipeincalc[4] = _pipeEincalc;
			VolumePipeA.CalculatePipeVolume();
			_pipevolume[0] = VolumePipeA.Volume;
			VolumePipeB.CalculatePipeVolume();
			_pipevolume[1] = VolumePipeB.Volume;
			VolumePipeC.CalculatePipeVolume();
			_pipevolume[2] = VolumePipeC.Volume;
			VolumePipeD.CalculatePipeVolume();
			_pipevolume[3] = VolumePipeD.Volume;
			VolumePipeE.CalculatePipeVolume();
			_pipevolume[4] = VolumePipeE.Volume;
			// Reset so repeated runs don't add onto the previous total.
			_totalvolume = 0.0;
			for (int i = 0; i <= 4; i++)
			{
				if (_pipeincalc[i])
				{
					_totalvolume += _pipevolume[i];
				}
			}
			// The factor scales the sum only, not the per-pipe values.
			_totalvolume *= _volumefactor;
		}
	}
}
