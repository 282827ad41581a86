namespace BelneRio.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A setting stored on an element: its key and value.
    /// </summary>
    public class KeyValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
