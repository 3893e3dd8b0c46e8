/*
 * Completes the sway brace interface with the NFPA computation by adding a seismic factor and a
 * safety factor. Every stored input is transferred to the computation in metres and radians, and
 * the results are converted from newtons. There are two separate entry points. Calculate fills the
 * per-pipe loads, the total load and the horizontal brace load, while CalculateForceLength fills
 * only the per-length loads. Each one transfers the inputs again before computing, so either can
 * be called after inputs change.
 */
namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

public class SwayBraceLoadNFPAIe : SwayBraceLoadIe
{
   /// <summary>
   /// Both factors are plain numbers passed on without conversion; if never set, they stay at the
   /// double default of zero.
   /// </summary>
   private double _seismicfactornfpa;
   private double _safefactor;

   internal GALVADOR.UnitConv.Force _swaypipetotalhorizontalloadNFPA = new();
   internal GALVADOR.Computation.Piping.Mechanical.SwayBraceLoadNFPA _swaybraceloadNFPA = new();

   public double SeismicFactorNFPA 
   {                     
      set { _seismicfactornfpa = value; }   
   }

   public double SafeFactorNFPA 
   {                     
      set { _safefactor = value; } 
   }

   /// <summary>
   /// Holds the horizontal load from the last Calculate; CalculateForceLength does not update it.
   /// </summary>
   public double TotalBraceHorizontalLoadNfpa 
   { 
      get 
      {
         if ( _imperial == true )
            return _swaypipetotalhorizontalloadNFPA.PoundForce;
         else
            return _swaypipetotalhorizontalloadNFPA.Newton;
      } 
   }

   public SwayBraceLoadNFPAIe()
   { 
      _imperial = false; 
   }

   public SwayBraceLoadNFPAIe( bool ImperialUnit )
   { 
      _imperial = ImperialUnit; 
   }

   /// <summary>
   /// All lengths, including diameter and thickness entered in millimetres or inches, are sent in
   /// metres, and the brace angle goes in radians although it is entered in degrees.
   /// </summary>
   private void TransferInputData()
   {
      //Change to native from meters
      
      //Pipe A
      _swaybraceloadNFPA.PipeAExternalDiameter = _pipeAextdiam.Meter;
      _swaybraceloadNFPA.PipeAThickness = _pipeAthickness.Meter;
      _swaybraceloadNFPA.PipeALenght = _pipeAlenght.Meter;
      _swaybraceloadNFPA.PipeAIncalc = _pipeAincalc;

      //Pipe B
      _swaybraceloadNFPA.PipeBExternalDiameter = _pipeBextdiam.Meter;
      _swaybraceloadNFPA.PipeBThickness = _pipeBthickness.Meter;
      _swaybraceloadNFPA.PipeBLenght = _pipeBlenght.Meter;
      _swaybraceloadNFPA.PipeBIncalc = _pipeBincalc;

      //Pipe C
      _swaybraceloadNFPA.PipeCExternalDiameter = _pipeCextdiam.Meter;
      _swaybraceloadNFPA.PipeCThickness = _pipeCthickness.Meter;
      _swaybraceloadNFPA.PipeCLenght = _pipeClenght.Meter;
      _swaybraceloadNFPA.PipeCIncalc = _pipeCincalc;

      //Pipe D
      _swaybraceloadNFPA.PipeDExternalDiameter = _pipeDextdiam.Meter;
      _swaybraceloadNFPA.PipeDThickness = _pipeDthickness.Meter;
      _swaybraceloadNFPA.PipeDLenght = _pipeDlenght.Meter;
      _swaybraceloadNFPA.PipeDIncalc = _pipeDincalc;

      //Pipe E
      _swaybraceloadNFPA.PipeEExternalDiameter = _pipeEextdiam.Meter;
      _swaybraceloadNFPA.PipeEThickness = _pipeEthickness.Meter;
      _swaybraceloadNFPA.PipeELenght = _pipeElenght.Meter;
      _swaybraceloadNFPA.PipeEIncalc = _pipeEincalc;

      _swaybraceloadNFPA.BraceAngle = _braceangle.Radian;

      _swaybraceloadNFPA.SeismicFactorNFPA = _seismicfactornfpa;
      _swaybraceloadNFPA.SafeFactor = _safefactor;
   }


   /// <summary>
   /// Transfers the inputs, runs the brace load computation, then converts the per-pipe, total and
   /// horizontal loads; the per-length converters are left as they were.
   /// </summary>
   public void Calculate() 
   {
      TransferInputData();
      _swaybraceloadNFPA.CalculateSwayBraceLoad();
      ConvertOutputData();
   }

   /// <summary>
   /// Runs only the per-length computation and converts its newton-per-metre results; the per-pipe
   /// loads and totals keep whatever the last Calculate left in them.
   /// </summary>
   public void CalculateForceLength() 
   {
      TransferInputData();
      _swaybraceloadNFPA.CalculateSwayPipeLoadLenght();
      
      _pipeAforcelenght.Newton = _swaybraceloadNFPA.PipeALoadLenght;
      _pipeAforcelenght.ConvFromNewton();

      _pipeBforcelenght.Newton = _swaybraceloadNFPA.PipeBLoadLenght;
      _pipeBforcelenght.ConvFromNewton();

      _pipeCforcelenght.Newton = _swaybraceloadNFPA.PipeCLoadLenght;
      _pipeCforcelenght.ConvFromNewton();

      _pipeDforcelenght.Newton = _swaybraceloadNFPA.PipeDLoadLenght;
      _pipeDforcelenght.ConvFromNewton();

      _pipeEforcelenght.Newton = _swaybraceloadNFPA.PipeELoadLenght;
      _pipeEforcelenght.ConvFromNewton();
   }

   /// <summary>
   /// Every computed force arrives in newtons and is converted so the base getters can report
   /// pound-force when the imperial flag is set.
   /// </summary>
   private void ConvertOutputData()
   {
      _pipeAforce.Newton = _swaybraceloadNFPA.PipeALoad;
      _pipeAforce.ConvFromNewton();

      _pipeBforce.Newton = _swaybraceloadNFPA.PipeBLoad;
      _pipeBforce.ConvFromNewton();

      _pipeCforce.Newton = _swaybraceloadNFPA.PipeCLoad;
      _pipeCforce.ConvFromNewton();

      _pipeDforce.Newton = _swaybraceloadNFPA.PipeDLoad;
      _pipeDforce.ConvFromNewton();

      _pipeEforce.Newton = _swaybraceloadNFPA.PipeELoad;
      _pipeEforce.ConvFromNewton();

      _swaypipetotalload.Newton = _swaybraceloadNFPA.SwayPipeTotalLoad;
      _swaypipetotalload.ConvFromNewton();

      _swaypipetotalhorizontalloadNFPA.Newton = _swaybraceloadNFPA.TotalBraceHorizontalLoadNfpa;
      _swaypipetotalhorizontalloadNFPA.ConvFromNewton();
   }
}
