/*
 * Holds a plane as a Revit XYZ normal and origin point, set in the constructor and replaceable
 * later; neither value is checked or normalized here.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update
{
  public class PlannarFaceData
  {
    Transform _t;
    XYZ _normal;
    XYZ _origin;
    public XYZ Normal 
    { 
      get => _normal;
      set => _normal = value;
    }
    public XYZ Origin
    {
      get => _origin;
      set => _origin = value;
    }
    public PlannarFaceData(XYZ normal, XYZ origin)
    {
      _normal = normal;
      _origin = origin;
    }
  }
}
