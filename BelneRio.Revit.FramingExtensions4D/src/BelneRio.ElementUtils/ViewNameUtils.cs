using Autodesk.Revit.DB;

namespace BelneRio.ElementUtils
{
    public static class ViewNameUtils
    {
        /// <summary>
        /// Gives the view the name; a name Revit refuses, such as one another view holds, leaves the
        /// view's name as it was.
        /// </summary>
        public static void SetViewName(this View view, string name)
        {
            try
            {
                view.Name = name;
            }
            catch (Autodesk.Revit.Exceptions.ArgumentException)
            {
            }
        }

        public static string GetViewName(this View view)
        {
            return view.Name;
        }
    }
}
