/*
 * Wraps the K-coefficient computation so callers can work in metric or imperial units. Write-only
 * setters store each input in a unit converter, reading it as litres per minute, bar or metres
 * when the imperial flag is false, and as US gallons per minute, psi or feet when it is true.
 * Calculate moves the metric readings into the computation object, runs it, and copies back the
 * coefficient, elevation and static pressure. The getters then report these in the unit chosen by
 * the flag at the moment they are read.
 */
namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

public class CoefKEquivalentIe
{
   /// <summary>
   /// Checked on every set and get, so changing it after inputs are set does not reconvert them; it
   /// only changes how later inputs are read and outputs reported.
   /// </summary>
   internal bool  _imperial;
   internal GALVADOR.UnitConv.Flow _flow = new();
   internal GALVADOR.UnitConv.Pressure _demandpressure = new();
   internal GALVADOR.UnitConv.Lenght _initheight = new();
   internal GALVADOR.UnitConv.Lenght _enheight = new();
   internal GALVADOR.UnitConv.Lenght _elevation = new();
   internal GALVADOR.UnitConv.Pressure _staticpressure = new();

   internal double _equivalentKcoefvalue;
   internal double _initialheight;
   internal double _endheight;

   internal GALVADOR.Computation.Piping.Hydraulic.CoefKEquivalent _coefkequivalent = new();

   public bool ImperialUnit 
   {
      get { return _imperial; }
      set { _imperial = value; }
   }

   public double Flow 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _flow.LiterMinute = value;
            _flow.ConvFromLiterMinute();
         }
         else
         {
            _flow.UsGalonMinute = value;
            _flow.ConvFromUsGalonMinute();
         }
      }
   }

   public double PressureDemand 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _demandpressure.Bar = value;
            _demandpressure.ConvFromBar();
         }
         else
         {
            _demandpressure.PoundForcSqInch = value;
            _demandpressure.ConvFromPoundForcSqInch();
         }
      }
   }

   /// <summary>
   /// The value set here is not passed to the computation, and each Calculate overwrites it with
   /// the computed elevation.
   /// </summary>
   public double Elevation 
   {
      get 
      { 
         if ( _imperial == false )
            return _elevation.Meter;
         else
            return _elevation.Foot;   
      }
      set 
      {
         if ( _imperial == false )
         {  
            _elevation.Meter = value;
            _elevation.ConvFromMeter();
         }
         else
         {
            _elevation.Foot = value;
            _elevation.ConvFromFoot();
         }
      }
   }

   public double StaticPressure 
   {
      get 
      { 
         if ( _imperial == false )
            return _staticpressure.Bar;
         else
            return _staticpressure.PoundForcSqInch;
      }
   }

   public double InitialHeight 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _initheight.Meter = value;
            _initheight.ConvFromMeter();
         }
         else
         {
            _initheight.Foot = value;
            _initheight.ConvFromFoot();
         }
      }
   }

   public double EndHeight 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _enheight.Meter = value;
            _enheight.ConvFromMeter();
         }
         else
         {
            _enheight.Foot = value;
            _enheight.ConvFromFoot();
         }
      }
   }

   public double CoefKEquivalentValue { get { return _equivalentKcoefvalue; } }

   /// <summary>
   /// Starts in metric units for both input and output.
   /// </summary>
   public CoefKEquivalentIe()
   { 
      _imperial = false; 
   }

   public CoefKEquivalentIe( bool ImperialUnit )
   { 
      _imperial = ImperialUnit; 
   }


   /// <summary>
   /// Reads only the metric field of each converter, so it depends on every setter having called
   /// its ConvFrom method after writing the chosen unit.
   /// </summary>
   private void ConvertInputData()
   {
      _coefkequivalent.Flow = _flow.LiterMinute;
      _coefkequivalent.DemandPressure = _demandpressure.Bar;
      _coefkequivalent.InitialHeight = _initheight.Meter;
      _coefkequivalent.EndHeight = _enheight.Meter;
   }

   /// <summary>
   /// The order matters: the computation reads the inputs moved in first, and the output step reads
   /// the computation's results; getters read before any Calculate do not reflect the inputs.
   /// </summary>
   public void Calculate() 
   {
      ConvertInputData();
      _coefkequivalent.Calculate();
      ConvertOutputData();
   }

   /// <summary>
   /// The coefficient is copied unconverted; elevation arrives in metres and static pressure in
   /// bar, and each is converted so both unit views are ready for the getters.
   /// </summary>
   private void ConvertOutputData()
   {
      _equivalentKcoefvalue = _coefkequivalent.EquivalentKCoef;

      _elevation.Meter = _coefkequivalent.Elevation;
      _elevation.ConvFromMeter();
      _staticpressure.Bar = _coefkequivalent.StaticPressure;
      _staticpressure.ConvFromBar();
   }
}
