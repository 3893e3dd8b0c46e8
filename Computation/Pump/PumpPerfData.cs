/*
 * Adds no members to PumpData; it inherits everything unchanged.
 */
namespace GALVADOR.Computation.Pump
{
    public class PumpPerfData : PumpData
    {

    }
}
