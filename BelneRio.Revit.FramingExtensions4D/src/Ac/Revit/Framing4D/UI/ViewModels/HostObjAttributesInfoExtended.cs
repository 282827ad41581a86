/*
 * Extends host type info with a cached preview image of the Revit host type and with a flag for
 * curtain wall centerline placement. It also exposes a visibility value so that the curtain wall
 * setting is shown only for curtain wall types. The Revit type, the image and the visibility are
 * excluded from XML, so only the flag and the base data are saved.
 */
using System.Windows;
using System.Windows.Media.Imaging;
using BelneRio.ElementUtils.ElementTypeUtils;
using BelneRio.Revit.FramingExtensions4D.FrameHost.HostObjAttributes;
using Autodesk.Revit.DB;
using BelneRio.BimCore.BimPartInfo;
using System.Xml.Serialization;

namespace Ac.Revit.Framing4D.UI.ViewModels
{
    public class HostObjAttributesInfoExtended : HostObjAttributesInfoBase
    {
        BitmapSource _previewImage;

        public HostObjAttributesInfoExtended()
        {

        }

        [XmlIgnore]
        public BitmapSource PreviewImage
        {
            get
            {
                // The preview is built on first read and then cached. While FrameHostType is null,
                // or while the result is not a BitmapSource, it stays null and is retried on the
                // next read. Assigning a new FrameHostType later does not reset a preview that was
                // already built.
                if (_previewImage == null && FrameHostType != null)
                {
                    _previewImage = ElementTypeUtils.GetPreviewImage(FrameHostType, new System.Drawing.Size(256, 256), new System.Drawing.Size(32, 32)) as BitmapSource;
                }

                return _previewImage;
            }
            set
            {
                _previewImage = value;
            }
        }

        [XmlIgnore]
        public HostObjAttributes FrameHostType { get; set; }
        [XmlIgnore]
        public Visibility IsCurtainWallSettingsVisible
        {
            get
            {
                // A null type, any non-wall type and walls of other kinds all yield Collapsed.
                if (FrameHostType is WallType ft && ft.Kind == WallKind.Curtain)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public bool CurtainWallCenterlineIsInCoreLayer { get; set; }

        public HostObjAttributesInfoExtended(HostObjAttributes frameHostType, bool curtainWallCenterlineIsInCoreLayer)
            : base(frameHostType)
        {
            CurtainWallCenterlineIsInCoreLayer = curtainWallCenterlineIsInCoreLayer;
            // The Revit type goes to the base constructor and is also kept here, because the
            // preview and the visibility read it from this property.
            FrameHostType = frameHostType;
        }

    }
}
