/*
 * Base view model for configuration tabs whose two pictures, a 2D inner image and a 3D outer
 * image, follow the mouse. Subclasses set BaseImagePath and BaseImageName and then call
 * SetDefaultImages. Hovering a UiGroupCaption through MouseEnterCommand swaps in that caption's
 * picture suffixes, and MouseLeaveCommand restores the defaults. Every path is rebuilt through
 * GetBaseImagePath at the moment of the call. That method reads GLOBAL_STATE to redirect the
 * folder to the ImagesM, ImagesFloorMetal or ImagesFloorWood sets, so the pictures follow the host
 * type and tool in force at that time.
 */
using System;
using System.Windows.Input;
using BelneRio.CommonControls.UI.TreeConfiguration.Classes;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BelneRio.Wpf.Extensions.EventsHandlers.WeakAction;
// ReSharper disable InconsistentNaming

namespace BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
{
    public int SelectedTypeTabIndex { get; set; }
    private ICommand _mouseEnterCommand;

    private ICommand _mouseLeaveCommand;

    /// <summary>
    /// A folder URI that must end in a backslash, because file names are appended to it with no
    /// separator.
    /// </summary>
    public string BaseImagePath = "";
    public string BaseImageName = "";

    /// <summary>
    /// Passes null add and remove actions to the base; every subclass shown calls this constructor.
    /// </summary>
    public MouseMoveChangeImageTabBase() : base(null, null)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
        : base(addTabAction, removeTabAction)
    {
    }

    public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
    }

    /// <summary>
    /// The empty parameters select the plain names. For example, BaseImageName CNC_Mark_Tab gives
    /// CNC_Mark_Tab_3D.png and CNC_Mark_Tab_2D.png.
    /// </summary>
    public void SetDefaultImages()
    {
        SetSecondaryImage("");
        SetPrimaryImage("");
    }

    private void SetSecondaryImage(string parameter)
    {
        // A suffix such as "Left" turns CNC_Mark_Tab into CNC_Mark_Tab_3D_Left.png. A
        // whitespace-only suffix counts as none.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
        }
        else
        {
            TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
        }
    }


    //Zgradio sam ovu funkciju zato što u slučaju očvršćea za Nonsheating part bilo previse toga trebalo editovati.
    //  Putanje do slika delovale su poptuno ualudno i nepregledno. 
    private string GetBaseImagePath()
    {
        string nonSheathingImagesPathPart = @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";

        // Non-sheathing paths: a non-wall host maps to ImagesFloorMetal or ImagesFloorWood, and a
        // wall host with IsSteelTool true maps to ImagesM. A wall host without it falls through to
        // the unchanged path.
        if (BaseImagePath.Contains("NonSheathingParts"))
        {
            if (GLOBAL_STATE.FRAME_HOST_TYPE != HostObjAttributes.FRAME_HOST_TYPES.WALL)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {

                    // Replace changes nothing unless BaseImagePath holds the exact
                    // nonSheathingImagesPathPart text, backslashes included; any other spelling
                    // keeps the original folder.
                    return BaseImagePath.Replace(nonSheathingImagesPathPart, @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                }
                else
                {

                    return BaseImagePath.Replace(nonSheathingImagesPathPart, @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");

                }
            }
            else if (GLOBAL_STATE.IsSteelTool())
            {

                return BaseImagePath.Replace(nonSheathingImagesPathPart, @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");

            }
         

        }
        else if (GLOBAL_STATE.FRAME_HOST_TYPE != HostObjAttributes.FRAME_HOST_TYPES.WALL)
        {
          // Paths under Resources\Images on a non-wall host: for example,
          // ...\Resources\Images\Tabs\CNC\ becomes ...\Resources\ImagesFloorMetal\Tabs\CNC\ when
          // IsSteelTool is true.
          if(GLOBAL_STATE.IsSteelTool())
            {

                return BaseImagePath.Replace(@"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images", @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
            }
            else
            {
                return BaseImagePath.Replace(@"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images", @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");

            }
        }
        else if (GLOBAL_STATE.IsSteelTool())
        {

            return BaseImagePath.Replace(@"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images", @"pack://application:,,,/BelneRio.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");

        }
  
        
        // Reached for a wall host with IsSteelTool false, for either kind of path.
        return BaseImagePath;
    }


    private void SetPrimaryImage(string parameter)
    {

        // Same rule as the secondary image, but with _2D, for example CNC_Mark_Tab_2D_Left.png;
        // the result goes to TabInnerImage.
        if (!string.IsNullOrWhiteSpace(parameter))
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
        }
        else
        {
            TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
        }
    }



    /// <summary>
    /// Excluded from XML serialization, as MouseLeaveCommand is, so saved configurations carry no
    /// commands.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public ICommand MouseEnterCommand
    {
        get
        {
            // Created on first read and reused afterwards. A command assigned through the setter
            // replaces it and is returned as is.
            if (_mouseEnterCommand == null)
            {
                _mouseEnterCommand = new Wpf.Extensions.Base.RelayCommandWithRS(param =>
                {
                    MouseEnter(param);
                });
            }
            return _mouseEnterCommand;
        }
        set
        {
            _mouseEnterCommand = value;
        }
    }

    [System.Xml.Serialization.XmlIgnore]
    public ICommand MouseLeaveCommand
    {
        get
        {
            if (_mouseLeaveCommand == null)
            {
                _mouseLeaveCommand = new Wpf.Extensions.Base.RelayCommandWithRS(param =>
                {
                    MouseLeave(param);
                });
            }
            return _mouseLeaveCommand;
        }
        set
        {
            _mouseLeaveCommand = value;
        }
    }

    private void MouseEnter(object param)
    {
        // Any exception is swallowed, so a failed hover leaves the images as far as they had been
        // set.
        try
        {
            // A null parameter, or one that is not a UiGroupCaption, leaves both images untouched.
            if (param != null)
            {
                var uiGrpCaption = param as UiGroupCaption;
                if (uiGrpCaption != null)
                {
                    // Primary and secondary are handled independently, so a caption with only
                    // DisplayImageSecondary shows the default 2D image next to a custom 3D one.
                    if (!string.IsNullOrWhiteSpace(uiGrpCaption.DisplayImage))
                    {
                       
                        SetPrimaryImage(uiGrpCaption.DisplayImage);
                    }
                    else
                    {
                        SetPrimaryImage("");
                    }
                    if (!string.IsNullOrWhiteSpace(uiGrpCaption.DisplayImageSecondary))
                    {
                        SetSecondaryImage(uiGrpCaption.DisplayImageSecondary);
                    }
                    else
                    {
                        SetSecondaryImage("");
                    }
                }
            }
        }
        catch { }
    }

    /// <summary>
    /// Ignores its parameter and restores both default images.
    /// </summary>
    private void MouseLeave(object param)
    {
        SetDefaultImages();
    }



}
