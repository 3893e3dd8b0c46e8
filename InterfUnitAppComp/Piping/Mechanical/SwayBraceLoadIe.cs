/*
 * Holds unit-aware inputs and outputs for a sway brace load on up to five pipes, labelled A to E,
 * that share one brace angle. Each pipe takes an external diameter and wall thickness in
 * millimetres or inches, a length in metres or feet, and an include flag. Setters store each value
 * in a unit converter chosen by the imperial flag. The class is abstract and computes nothing
 * itself: a derived class such as SwayBraceLoadNFPAIe reads the converters in metres, runs its
 * computation, and writes per-pipe loads, per-length loads and the total load back as newtons. The
 * getters then report these in newtons or pound-force.
 */
using GALVADOR.Common.Constant;

namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

public abstract class SwayBraceLoadIe
{
   /// <summary>
   /// Internal so derived classes in the same assembly can set it from their constructors; it is
   /// checked on every set and get, so switching it later does not reconvert values already stored.
   /// </summary>
   internal bool _imperial;

   public bool ImperialUnit 
   {
      get { return _imperial; }
      set { _imperial = value; }
   }

   /// <summary>
   /// Write-only; the derived class reads this converter back in metres, so the millimetre or inch
   /// choice only affects how the value is entered.
   /// </summary>
   public double PipeAExtDiam 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _pipeAextdiam.Milimeter = value;
            _pipeAextdiam.ConvFromMilimeter();
         }
         else
         {
            _pipeAextdiam.Inch = value;
            _pipeAextdiam.ConvFromInch();
         }
      }
   }

   /// <summary>
   /// Thickness is entered in the same units as the diameter, not in the length units.
   /// </summary>
   public double PipeAThickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _pipeAthickness.Milimeter = value;
            _pipeAthickness.ConvFromMilimeter(); 
         }
         else
         {
            _pipeAthickness.Inch = value;
            _pipeAthickness.ConvFromInch();
         }
      }
   }

   /// <summary>
   /// Pipe length is entered in metres or feet, unlike diameter and thickness, which use
   /// millimetres or inches.
   /// </summary>
   public double PipeALenght 
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _pipeAlenght.Meter = value;
            _pipeAlenght.ConvFromMeter();
         }
         else
         {
            _pipeAlenght.Foot = value;
            _pipeAlenght.ConvFromFoot();
         }
      }
   }

   /// <summary>
   /// Write-only; the backing field starts as true, so the pipe stays included unless the caller
   /// sets this to false.
   /// </summary>
   public bool PipeAIncalc 
   { 
      set {_pipeAincalc = value;} 
   }

   /// <summary>
   /// Load per length from CalculateForceLength, read in newtons per metre or pound-force per foot.
   /// It stays zero until that method has run.
   /// </summary>
   public double PipeALoadLenght 
   {
      // The converter holds a load per metre, so the imperial branch divides the pound-force
      // reading by the metre-to-foot constant from Common.Constant to give a value per foot
      // instead of per metre.
      get 
      { 
         if ( _imperial == false )
            return _pipeAforcelenght.Newton;
         else
            return _pipeAforcelenght.PoundForce / MetertoFeet.ConstLenghtMeterFoot;
      }
   }

   /// <summary>
   /// Filled by the derived Calculate and not by CalculateForceLength; this is a total load, so the
   /// imperial branch returns pound-force with no length division.
   /// </summary>
   public double PipeALoad  
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeAforce.Newton;
         else
            return _pipeAforce.PoundForce;
      }
   }

   /// <summary>
   /// Pipes B to E repeat the pipe A pattern with their own converters, so a change to how one
   /// pipe's units are read should be made for all five.
   /// </summary>
   public double PipeBExtDiam 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _pipeBextdiam.Milimeter = value;
            _pipeBextdiam.ConvFromMilimeter();
         }
         else
         {
            _pipeBextdiam.Inch = value;
            _pipeBextdiam.ConvFromInch();
         }
      }
   }

   public double PipeBThickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _pipeBthickness.Milimeter = value;
            _pipeBthickness.ConvFromMilimeter(); 
         }
         else
         {
            _pipeBthickness.Inch = value;
            _pipeBthickness.ConvFromInch();
         }
      }
   }

   public double PipeBLenght 
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _pipeBlenght.Meter = value;
            _pipeBlenght.ConvFromMeter();
         }
         else
         {
            _pipeBlenght.Foot = value;
            _pipeBlenght.ConvFromFoot();
         }
      }
   }

   public bool PipeBIncalc 
   { 
      set {_pipeBincalc = value;} 
   }

   /// <summary>
   /// As for pipe A, the pound-force reading is divided by the metre-to-foot constant because the
   /// stored value is per metre.
   /// </summary>
   public double PipeBLoadLenght 
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeBforcelenght.Newton;
         else
            return _pipeBforcelenght.PoundForce / MetertoFeet.ConstLenghtMeterFoot;
      }
   }

   /// <summary>
   /// Reports the pipe B total from the last derived Calculate, in newtons or pound-force.
   /// </summary>
   public double PipeBLoad  
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeBforce.Newton;
         else
            return _pipeBforce.PoundForce;
      }
   }

   public double PipeCExtDiam 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _pipeCextdiam.Milimeter = value;
            _pipeCextdiam.ConvFromMilimeter();
         }
         else
         {
            _pipeCextdiam.Inch = value;
            _pipeCextdiam.ConvFromInch();
         }
      }
   }

   public double PipeCThickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _pipeCthickness.Milimeter = value;
            _pipeCthickness.ConvFromMilimeter(); 
         }
         else
         {
            _pipeCthickness.Inch = value;
            _pipeCthickness.ConvFromInch();
         }
      }
   }

   public double PipeCLenght 
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _pipeClenght.Meter = value;
            _pipeClenght.ConvFromMeter();
         }
         else
         {
            _pipeClenght.Foot = value;
            _pipeClenght.ConvFromFoot();
         }
      }
   }

   public bool PipeCIncalc 
   { 
      set {_pipeCincalc = value;} 
   }

   public double PipeCLoadLenght 
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeCforcelenght.Newton;
         else
            return _pipeCforcelenght.PoundForce / MetertoFeet.ConstLenghtMeterFoot;
      }
   }

   public double PipeCLoad  
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeCforce.Newton;
         else
            return _pipeCforce.PoundForce;
      }
   }

   public double PipeDExtDiam 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _pipeDextdiam.Milimeter = value;
            _pipeDextdiam.ConvFromMilimeter();
         }
         else
         {
            _pipeDextdiam.Inch = value;
            _pipeDextdiam.ConvFromInch();
         }
      }
   }

   public double PipeDThickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _pipeDthickness.Milimeter = value;
            _pipeDthickness.ConvFromMilimeter(); 
         }
         else
         {
            _pipeDthickness.Inch = value;
            _pipeDthickness.ConvFromInch();
         }
      }
   }

   public double PipeDLenght
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _pipeDlenght.Meter = value;
            _pipeDlenght.ConvFromMeter();
         }
         else
         {
            _pipeDlenght.Foot = value;
            _pipeDlenght.ConvFromFoot();
         }
      }
   }

   public bool PipeDIncalc 
   { 
      set {_pipeDincalc = value;} 
   }

   public double PipeDLoadLenght 
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeDforcelenght.Newton;
         else
            return _pipeDforcelenght.PoundForce / MetertoFeet.ConstLenghtMeterFoot;
      }
   }

   public double PipeDLoad  
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeDforce.Newton;
         else
            return _pipeDforce.PoundForce;
      }
   }

   public double PipeEExtDiam 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _pipeEextdiam.Milimeter = value;
            _pipeEextdiam.ConvFromMilimeter();
         }
         else
         {
            _pipeEextdiam.Inch = value;
            _pipeEextdiam.ConvFromInch();
         }
      }
   }

   public double PipeEThickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _pipeEthickness.Milimeter = value;
            _pipeEthickness.ConvFromMilimeter(); 
         }
         else
         {
            _pipeEthickness.Inch = value;
            _pipeEthickness.ConvFromInch();
         }
      }
   }

   public double PipeELenght 
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _pipeElenght.Meter = value;
            _pipeElenght.ConvFromMeter();
         }
         else
         {
            _pipeElenght.Foot = value;
            _pipeElenght.ConvFromFoot();
         }
      }
   }

   public bool PipeEIncalc 
   { 
      set {_pipeEincalc = value;} 
   }

   public double PipeELoadLenght 
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeEforcelenght.Newton;
         else
            return _pipeEforcelenght.PoundForce / MetertoFeet.ConstLenghtMeterFoot;
      }
   }

   public double PipeELoad  
   {
      get 
      { 
         if ( _imperial == false )
            return _pipeEforce.Newton;
         else
            return _pipeEforce.PoundForce;
      }
   }

   /// <summary>
   /// The angle is always entered in degrees, whatever the imperial flag; the derived class reads
   /// it back in radians.
   /// </summary>
   public double BraceAngle 
   {                     
      set 
      {
         _braceangle.Degree = value;
         _braceangle.ConvFromDegree();
      }
   }

   /// <summary>
   /// Reports the converter filled by the derived Calculate; testing for true here splits the cases
   /// the same way as the other getters' test for false.
   /// </summary>
   public double TotalBraceLoad 
   { 
      get 
      {
         if ( _imperial == true )
            return _swaypipetotalload.PoundForce;
         else
            return _swaypipetotalload.Newton;
      } 
   }

   /// <summary>
   /// Each pipe has three length converters for its inputs and two force converters for its
   /// results: one for the load per metre and one for the total load.
   /// </summary>
   internal GALVADOR.UnitConv.Lenght _pipeAextdiam = new();
   internal GALVADOR.UnitConv.Lenght _pipeAthickness = new();
   internal GALVADOR.UnitConv.Lenght _pipeAlenght = new();
   internal GALVADOR.UnitConv.Force _pipeAforcelenght = new();
   internal GALVADOR.UnitConv.Force _pipeAforce = new();

   internal GALVADOR.UnitConv.Lenght _pipeBextdiam = new();
   internal GALVADOR.UnitConv.Lenght _pipeBthickness = new();
   internal GALVADOR.UnitConv.Lenght _pipeBlenght = new();
   internal GALVADOR.UnitConv.Force _pipeBforcelenght = new();
   internal GALVADOR.UnitConv.Force _pipeBforce = new();

   internal GALVADOR.UnitConv.Lenght _pipeCextdiam = new();
   internal GALVADOR.UnitConv.Lenght _pipeCthickness = new();
   internal GALVADOR.UnitConv.Lenght _pipeClenght = new();
   internal GALVADOR.UnitConv.Force _pipeCforcelenght = new();
   internal GALVADOR.UnitConv.Force _pipeCforce = new();

   internal GALVADOR.UnitConv.Lenght _pipeDextdiam = new();
   internal GALVADOR.UnitConv.Lenght _pipeDthickness = new();
   internal GALVADOR.UnitConv.Lenght _pipeDlenght = new();
   internal GALVADOR.UnitConv.Force _pipeDforcelenght = new();
   internal GALVADOR.UnitConv.Force _pipeDforce = new();

   internal GALVADOR.UnitConv.Lenght _pipeEextdiam = new();
   internal GALVADOR.UnitConv.Lenght _pipeEthickness = new();
   internal GALVADOR.UnitConv.Lenght _pipeElenght = new();
   internal GALVADOR.UnitConv.Force _pipeEforcelenght = new();
   internal GALVADOR.UnitConv.Force _pipeEforce = new();

   /// <summary>
   /// Written by the derived class from its computation's total sway pipe load, and read by
   /// TotalBraceLoad.
   /// </summary>
   internal GALVADOR.UnitConv.Force _swaypipetotalload = new();
   internal GALVADOR.UnitConv.Angle _braceangle = new();

   /// <summary>
   /// All five pipes start included; the derived class passes these flags to its computation
   /// unchanged.
   /// </summary>
   internal bool _pipeAincalc = true;
   internal bool _pipeBincalc = true;
   internal bool _pipeCincalc = true;
   internal bool _pipeDincalc = true;
   internal bool _pipeEincalc = true;

   /// <summary>
   /// Starts in metric units.
   /// </summary>
   public SwayBraceLoadIe()
   { 
      _imperial = false; 
   }

   /// <summary>
   /// Sets the unit system up front, so values set afterwards are read in that system.
   /// </summary>
   public SwayBraceLoadIe( bool ImperialUnit )
   { 
      _imperial = ImperialUnit; 
   }
}
