using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Services.Miter;

public class EndLengthen
{
    public AdditionalSerializableSettingsBase Settings { get; set; }

    public EndLengthenType LengthenType;

    public readonly Plane Plane;

    public EndLengthen(Plane plane, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        this.Plane = plane;
        LengthenType = lengthenType;
    }

    public EndLengthen(XYZ normal, XYZ origin, EndLengthenType lengthenType = EndLengthenType.AutoCalculatedFromProfile)
    {
        this.Plane = Plane.CreateByNormalAndOrigin(normal, origin);
        LengthenType = lengthenType;
    }

    /// <summary>
    /// Always builds a new record marked as externally lengthened, with the plane moved along the
    /// normal. For example, origin (0,0,0), normal (0,0,1) and distance 2 give (0,0,2). A non-unit
    /// normal scales the offset.
    /// </summary>
    public static EndLengthen CreateOrSetToPoint(EndLengthen endLengthen, XYZ origin, XYZ normal, double distance)
    {
        // Always creat a new one.
        return new EndLengthen(normal, origin.Add(normal.Multiply(distance)), EndLengthenType.ExternallyLengthenedByOtherElements);
    }

    /// <summary>
    /// Set a specific setting for this item for use when a Framing Element making some kind of connection to this element that was extended
    /// <br/>(For use in <see cref="Services.Miter.MiterJoinedFramingHandler"/> and similar handlers)
    /// </summary>
    public void SetSetting<T>(string key, T value)
    {
        // Settings stays null until the first setting is written, so readers must allow for null.
        if (this.Settings is null)
        {
            this.Settings = new AdditionalSerializableSettingsBase();
        }

        this.Settings.SetSerializedSetting<T>(key, value);
    }
}
