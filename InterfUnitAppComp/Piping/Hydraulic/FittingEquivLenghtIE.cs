namespace GALVADOR.InterfUnitAppComp.Piping.Hydraulic;

/// <summary>
/// Adds imperial views to the fitting engine. The metric getters return the inherited values:
/// lengths in metres, the Sch 40 internal diameter in millimetres.
/// </summary>
public class FittingEquivLenghtIE : GALVADOR.Computation.Piping.Hydraulic.FittingsEquivLenght
{
   private GALVADOR.UnitConv.Lenght EquivLenghtFric = new();
   private GALVADOR.UnitConv.Lenght AdjustedLenghtFric = new();
   private GALVADOR.UnitConv.Lenght IntDiamSchedule40 = new();

   public double FittingEquivLenghtMetric { get { return FittingEquivlenght; } }

   /// <summary>
   /// It converts on every read, so it always reflects the current inherited value. For example,
   /// 3.048 m reads as 10 ft.
   /// </summary>
   public double FittingEquivLenghtImperial 
   {
      get 
      { 
         EquivLenghtFric.Meter = FittingEquivlenght;
         EquivLenghtFric.ConvFromMeter();
         return EquivLenghtFric.Foot; 
      }
   }

   public double FittingEquivLenghtAdjustedMetric { get { return FittingEquivLenghtAdjusted; } }

   public double FittingEquivLenghtAdjustedImperial 
   {
      get 
      { 
         AdjustedLenghtFric.Meter = FittingEquivLenghtAdjusted;
         AdjustedLenghtFric.ConvFromMeter();
         return AdjustedLenghtFric.Foot; 
      }
   }

   public double InternalDiamSch40Metric { get { return InternalDiamSch40; } }
   /// <summary>
   /// The internal diameter in inches, for example 25.4 mm gives 1 in.
   /// </summary>
   public double  InternalDiamSch40Imperial 
   {
      get 
      { 
         IntDiamSchedule40.Milimeter = InternalDiamSch40;
         IntDiamSchedule40.ConvFromMilimeter();
         return IntDiamSchedule40.Inch; 
      }
   }
}
