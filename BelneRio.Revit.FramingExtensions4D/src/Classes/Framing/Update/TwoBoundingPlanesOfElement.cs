/*
 * Pairs two planes, each a normal and an origin, as Side1 and Side2; the constructor assigns them
 * in argument order and accepts either one without a null check.
 */
namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
  public class TwoBoundingPlanesOfElement
  {
    PlannarFaceData _side1;
    PlannarFaceData _side2;

    public PlannarFaceData Side1
    {
      get => _side1;
      set => _side1 = value;
    }
    public PlannarFaceData Side2
    {
      get => _side2;
      set => _side2 = value;
    }

    public TwoBoundingPlanesOfElement(PlannarFaceData pfd1, PlannarFaceData pfd2)
    {
      Side1 = pfd1;
      Side2 = pfd2;
    }
  }

}
