/*
 * Adds friction loss from fluid density, dynamic viscosity and absolute roughness to the inherited
 * pipe interface, with each value set in metric or imperial units. Calculate passes every input to
 * the computation object in SI base units and reads its results back. Dimensionless results are
 * stored as they are. Lengths, velocity and pressures are converted from metres, metres per second
 * and pascals so the inherited getters can report either unit system.
 */
namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

public class DWFrictionLossIe : PipeFrictionLossIe
{
   private GALVADOR.UnitConv.Density _fluiddensity = new();
   private GALVADOR.UnitConv.DynamicViscosity _dynviscosity = new();
   private GALVADOR.UnitConv.Lenght _absrugosity = new();

   private double _frictionfactor;
   private double _relrugosity;
   private double _reynoldsnumber;
   private double _frictionfactorprecision;

   private GALVADOR.Computation.Piping.Hydraulic.DWHydraulicPipe _dwpipe = new();

   public double FluidDensity
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _fluiddensity.DensityKilogramCubmeter = value;
            _fluiddensity.ConvFromyKilogramCubmeter();
         }
         else
         {
            _fluiddensity.DensityPoundCubicfoot = value;
            _fluiddensity.ConvFromPoundCubicFoot();
         }
      }
   }

   public double DynamicViscosity
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _dynviscosity.DyVisPascalSecond = value;
            _dynviscosity.ConvertFromPascalSecond();
         }
         else
         {
            _dynviscosity.DyVisPoundSecond = value;
            _dynviscosity.ConvertFromDyVisPoundSecond();
         }
      }
   }

   /// <summary>
   /// Roughness is entered in millimetres or inches but handed to the computation in metres.
   /// </summary>
   public double AbsRugosity
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _absrugosity.Milimeter = value;
            _absrugosity.ConvFromMilimeter();
         }
         else
         {
            _absrugosity.Inch = value;
            _absrugosity.ConvFromInch();
         }
      }
   }

   /// <summary>
   /// These four results are dimensionless, so they read the same in both unit systems; as plain
   /// double fields they stay zero until Calculate runs.
   /// </summary>
   public double RelativeRugosity { get { return _relrugosity; } }
   public double ReynoldsNumber { get { return _reynoldsnumber; } }
   public double FrictionFactor { get { return _frictionfactor; } }
   public double FrictionFactorPrecision { get { return _frictionfactorprecision; } }

   public DWFrictionLossIe()
   { 
      _imperial = false; 
   }

   public DWFrictionLossIe( bool ImperialUnit )
   { 
      _imperial = ImperialUnit; 
   }

   /// <summary>
   /// Every value goes over in SI base units: metres for lengths and roughness, cubic metres per
   /// second for flow, kilograms per cubic metre and pascal-seconds, so reading a different
   /// converter property here would change the scale of the results.
   /// </summary>
   private void TransferInputData()
   {
      //Change to native from meters
      _dwpipe.ExternalDiam = _extdiameter.Meter;
      _dwpipe.Thickness = _thickness.Meter;
      _dwpipe.InitialHeight = _initialheight.Meter;
      _dwpipe.EndHeight = _endheight.Meter;
      _dwpipe.Flow = _flow.CubMeterSecond;
      _dwpipe.Lenght = _pipelenght.Meter;
      _dwpipe.FittingEquivLenght = _fittingequivlenght.Meter;
      _dwpipe.FluidDensity = _fluiddensity.DensityKilogramCubmeter;
      _dwpipe.DynamicViscosity = _dynviscosity.DyVisPascalSecond;
      _dwpipe.AbsRugosity = _absrugosity.Meter;
   }

   /// <summary>
   /// The dimensionless values are copied straight after the computation; ConvertOutputData then
   /// handles the quantities that carry units.
   /// </summary>
   public void Calculate() 
   {
      TransferInputData();
      _dwpipe.CalculateFrictionLoss();
      _reynoldsnumber = _dwpipe.ReynoldsNumber;
      _relrugosity = _dwpipe.RelRugosity;
      _frictionfactor = _dwpipe.FrictionFactor;
      _frictionfactorprecision = _dwpipe.FfPrecision;
      ConvertOutputData();
   }

   /// <summary>
   /// Each result is written into its converter in metres, metres per second or pascals and then
   /// converted, so the other unit system is filled for the getters.
   /// </summary>
   private void ConvertOutputData()
   {
      _totalequivlenght.Meter = _dwpipe.TotalEquivLenght;
      _totalequivlenght.ConvFromMeter();

      _pipewatervelocity.VelMeterSec = _dwpipe.PipeWaterVelocity;
      _pipewatervelocity.ConvFromMeterSec();

      _staticpressure.Pascal = _dwpipe.StaticPressure;
      _staticpressure.ConvFromPascal();

      _frictionloss.Pascal = _dwpipe.FrictionLoss;
      _frictionloss.ConvFromPascal();

      _totalfrictionloss.Pascal = _dwpipe.TotalFrictionLoss;
      _totalfrictionloss.ConvFromPascal();

      _endpressure.Pascal = _dwpipe.EndPressure;
      _endpressure.ConvFromPascal();
   }
}
