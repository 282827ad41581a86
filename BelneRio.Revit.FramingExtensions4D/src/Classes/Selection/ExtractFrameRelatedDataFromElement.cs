using System.IO;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using BelneRio.Revit.FramingExtensions4D.Classes.Framing;
using BelneRio.Revit.FramingExtensions4D.Classes.Utils;

namespace BelneRio.Revit.FramingExtensions4D.Classes.Selection
{
    public static class ExtractFrameRelatedDataFromElement
    {
        /// <summary>
        /// The frame a framing member belongs to: the member's "Framing" parameter holds its host's
        /// UniqueId, and the host holds its frame as XML in its "Frame" parameter. Null when either is
        /// missing. A null document means the member's own.
        /// </summary>
        public static TotalFrame GetFrameFromStud(Element stud, Document document)
        {
            document = document ?? stud.Document;
            var hostUid = FramingParameterUtils.GetParameterValue(stud, "Framing");
            if (document == null || string.IsNullOrEmpty(hostUid))
                return null;

            var frameXml = FramingParameterUtils.GetParameterValue(document.GetElement(hostUid), "Frame");
            if (string.IsNullOrEmpty(frameXml))
                return null;

            using (var reader = new StringReader(frameXml))
            {
                return (TotalFrame)new XmlSerializer(typeof(TotalFrame)).Deserialize(reader);
            }
        }
    }
}
