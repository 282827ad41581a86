using System.Windows;

namespace BelneRio.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window before it is shown, such as giving it an owner.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}

namespace BelneRio.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>
    /// Leaves the window as it is.
    /// </summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(Window view)
        {
        }
    }
}
