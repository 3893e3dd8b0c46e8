/*
 * Exposes the tank cylinder computation under this namespace, adding only a parameterless
 * constructor.
 */
using GALVADOR.Computation.Tank;

namespace GALVADOR.InterfUnitAppComp.Tank
{
    public class CylinderIe : Cylinder
    {
        public CylinderIe() : base()
        {
        }
    }
}
