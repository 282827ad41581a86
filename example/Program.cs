/*
 * Plays the host from a console: it fills the app-domain settings and the global frame type and
 * material, prints the visible nodes of the steel floor configuration tree, shows a CNC nailing
 * tab's images before and after a hover, and renames a view to a taken name in an in-memory
 * document, printing the outcome and every logged message.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BelneRio.Revit.FramingExtensions4D;
using BelneRio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using BelneRio.Revit.FramingExtensions4D.Classes.WorkShop;
using BelneRio.Revit.FramingExtensions4D.Forms;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BelneRio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BelneRio.Utilities.AppDomainUtils;
using BelneRio.WorkshopDrawings.Assembly.Log;

namespace BelneRio.Example
{
    /// <summary>
    /// Plays the host's part: sets the add-in's settings, opens a floor framed in steel, and renames a
    /// view in a stand-in Revit document.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            ConfigAppDomain.InitAppDomain("en", "BelneRioExample", "Tools", "");
            GLOBAL_STATE.FRAME_HOST_TYPE = HostObjAttributes.FRAME_HOST_TYPES.FLOOR;
            GLOBAL_STATE.STRUCTURAL_MATERIAL_TYPE = StructuralMaterialType.Steel;

            Console.WriteLine("Configuration tree of a steel floor:");
            var tree = new TreeNodesInfoVM(FrameHostType.FloorFrame, StructuralMaterialType.Steel);
            // Reflection picks every public property of type TreeNodeInfoVM, so a node added as
            // such a property is listed with no change here.
            foreach (var node in typeof(TreeNodesInfoVM).GetProperties().Where(p => p.PropertyType == typeof(TreeNodeInfoVM))
                         .Select(p => (TreeNodeInfoVM)p.GetValue(tree)).Where(n => n.IsVisible))
            {
                // 5 is the length of Tree\, so only the path after that folder is printed; if the
                // marker is missing, IndexOf gives -1 and the text from index 4 is printed.
                Console.WriteLine($"  {node.DisplayName} | {node.ResourceImage.Substring(node.ResourceImage.IndexOf("Tree\\") + 5)} | {node.PreviewResourceImage}");
            }

            var tab = new CncNailingTab();
            Console.WriteLine($"Tab '{tab.DisplayName}': {tab.TabInnerImage} / {tab.TabOutterImage}");
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "Nails", DisplayImageSecondary = "Nails" });
            Console.WriteLine($"Hovering 'Nails': {tab.TabInnerImage} / {tab.TabOutterImage}");

            var document = new Document();
            // The first view takes Section 1, so the rename below meets a taken name and, with its
            // last argument true, reports another name.
            document.Add(new View()).Name = "Section 1";
            var view = document.Add(new View());
            view.Name = "Plan";
            var named = new ViewConfigItem().SetViewName(view, "Section 1", "", true);
            Console.WriteLine($"Renaming 'Plan' to 'Section 1': got '{view.Name}' ({(named ? "as asked" : "another name")})");
            foreach (var item in AssemblyErrorLoger.Items)
                Console.WriteLine($"  {item.Type}: {item.Message}");
        }
    }
}
