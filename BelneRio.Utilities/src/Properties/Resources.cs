namespace BelneRio.Utilities.Properties
{
    /// <summary>
    /// Default product and sub-product folder names, used when no other is stored.
    /// </summary>
    internal static class Resources
    {
        internal static string ApplicationData_ProductH59 => "BelneRio";
        internal static string ApplicationData_SubProductH59 => "Tools";
    }
}
