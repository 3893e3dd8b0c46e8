/*
 * Computes the weight of a pipe from its external diameter, wall thickness and length, given in
 * millimetres and metres or in inches and feet depending on the imperial flag. Calculate sends all
 * three values to the computation object in metres, then converts the returned kilograms so Weight
 * can report kilograms or pounds.
 */
namespace GALVADOR.InterfUnitAppComp.Piping.Mechanical;

public class WeightMechanicalPipeIe
{
   /// <summary>
   /// Checked when each setter runs and when Weight is read, so the unit system can differ between
   /// entering inputs and reading the result.
   /// </summary>
   private bool _imperial;

   public bool ImperialUnit 
   {
      get { return _imperial; }
      set { _imperial = value; }
   }

   public double ExternalDiameter 
   {                     
      set 
      {
         if ( _imperial == false )
         {  
            _externaldiameter.Milimeter = value;
            _externaldiameter.ConvFromMilimeter();
         }
         else
         {
            _externaldiameter.Inch = value;
            _externaldiameter.ConvFromInch();
         }
      }
   }

   public double Thickness 
   {                     
      set 
      {
         if ( _imperial == false )
         { 
            _thickness.Milimeter = value;
            _thickness.ConvFromMilimeter(); 
         }
         else
         {
            _thickness.Inch = value;
            _thickness.ConvFromInch();
         }
      }
   }

   public double Lenght 
   {                     
      set 
      {
         if ( _imperial == false )
         {
            _lenght.Meter = value;
            _lenght.ConvFromMeter();
         }
         else
         {
            _lenght.Foot = value;
            _lenght.ConvFromFoot();
         }
      }
   }

   /// <summary>
   /// Reports the result of the last Calculate; changing an input has no effect here until
   /// Calculate runs again.
   /// </summary>
   public double Weight 
   {
      get 
      { 
         if ( _imperial == false )
            return _weight.Kilogram;
         else
            return _weight.Pound;
      }
   }

   internal GALVADOR.UnitConv.Lenght _externaldiameter = new();
   internal GALVADOR.UnitConv.Lenght _thickness = new();
   internal GALVADOR.UnitConv.Lenght _lenght = new();
   internal GALVADOR.UnitConv.Mass _weight = new();

   internal GALVADOR.Computation.Piping.Mechanical.MechanicalWeightPipe _mechanicalweightpipe = new();

   public WeightMechanicalPipeIe()
   { 
      _imperial = false; 
   }

   public WeightMechanicalPipeIe( bool ImperialUnit )
   { 
      _imperial = ImperialUnit; 
   }

   /// <summary>
   /// Diameter and thickness, entered in millimetres or inches, are sent in metres, like the
   /// length.
   /// </summary>
   private void TransferInputData()
   {
      //Change to native from meters
      _mechanicalweightpipe.ExternalDiam = _externaldiameter.Meter;
      _mechanicalweightpipe.Thickness = _thickness.Meter;
      _mechanicalweightpipe.Lenght = _lenght.Meter;
   }


   public void Calculate() 
   {
      TransferInputData();
      _mechanicalweightpipe.CalculatePipeWeight();
      ConvertOutputData();
   }

   /// <summary>
   /// The computation's weight is taken as kilograms and converted, so the pound view is filled as
   /// well.
   /// </summary>
   private void ConvertOutputData()
   {
      _weight.Kilogram = _mechanicalweightpipe.Weight;
      _weight.ConvertFromKilogram();
   }
}
