/*
 * Holds a Revit document in a small wrapper class and defines a WPF user control whose grid shows
 * the stud mark parameters of a mark configuration.
 */
using System.Windows;
using System.Windows.Controls;
using BelneRio.Revit.FramingDimensioning;
using BelneRio.Revit.FramingExtensions4D.Classes.Mark;
using Autodesk.Revit.DB;

namespace BelneRio.Revit.FramingExtensions4D.Forms
{
   public class WPF_DOC_HACk
    {
        /// <summary>
        /// Leaves ProjectDocument null until it is set through the property.
        /// </summary>
        public WPF_DOC_HACk()
        {

        }
        private Document _projectDocument;
        public Document ProjectDocument { get => _projectDocument; set => _projectDocument = value; }

        public WPF_DOC_HACk(Document projectDocument)
        {
            ProjectDocument = projectDocument;
        }

    }


    /// <summary>
    /// Логика взаимодействия для ElementMarkControl.xaml
    /// </summary>
    public partial class ElementMarkControl : UserControl
    {
        public ElementMarkControl()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Chaining to this() runs InitializeComponent first, since dataGrid1 exists only after
        /// that.
        /// </summary>
        public ElementMarkControl(MarkConfig markConf) : this() {
            dataGrid1.ItemsSource = markConf.StudsMarkParameters;
        }
    }
}
