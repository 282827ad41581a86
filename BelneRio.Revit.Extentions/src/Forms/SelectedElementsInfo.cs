/*
 * Holds placement data for one Revit element: its id, insertion point, host element, facing and
 * hand orientation vectors, and a rotation value. Each value sits in a private field that its
 * property reads and replaces directly, with no checks or derived values.
 */
using Autodesk.Revit.DB;

namespace BelneRio.Revit.Extentions.Forms;

public class SelectedElementsInfo
{
    private ElementId? _id;
    private XYZ? _insertionPoint;
    private Element? _host;
    private XYZ? _facingOrientation;
    private XYZ? _handOrientation;
    private double _rotation;

    /// <summary>
    /// May return null when the object came from the three-argument constructor and no value has
    /// been set since.
    /// </summary>
    public XYZ HandOrientation
    {
        get => _handOrientation;
        set => _handOrientation = value;
    }

    public XYZ FacingOrientation
    {
        get => _facingOrientation;
        set => _facingOrientation = value;
    }

    public double Rotation
    {
        get => _rotation;
        set => _rotation = value;
    }

    public Element Host
    {
        get => _host;
        set => _host = value;
    }

    /// <summary>
    /// Leaves both orientations null and rotation at 0, so readers of those properties must allow
    /// for the unset case.
    /// </summary>
    public SelectedElementsInfo(ElementId id, XYZ? insertionPoint, Element? host)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
    }

    public SelectedElementsInfo(ElementId id, XYZ? insertionPoint, Element? host, XYZ? facing, double rotation, XYZ? handOrientation)
    {
        _id = id;
        _insertionPoint = insertionPoint;
        _host = host;
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    public XYZ? InsertionPoint
    {
        get => _insertionPoint;
        set => _insertionPoint = value;
    }

    public ElementId Id
    {
        get => _id;
        set => _id = value;
    }
}
