using System.Collections.Generic;

namespace Ac.Products
{
    /// <summary>
    /// A product component and its named settings.
    /// </summary>
    public class Component
    {
        public List<ComponentParameter> Parameters { get; set; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
