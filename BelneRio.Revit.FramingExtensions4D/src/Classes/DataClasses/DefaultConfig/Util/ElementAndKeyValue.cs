/*
 * Holds a Revit element together with a KeyValue in one object; the constructor stores both
 * references as given, with no null checks, and both public fields remain reassignable.
 */
using BelneRio.ElementExtentions.StorageClasses;
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Element Element;
        public KeyValue KeyValue;


        public ElementAndKeyValue(Element element, KeyValue keyValue)
        {
            this.Element = element;
            this.KeyValue = keyValue;
        }

    }
}
