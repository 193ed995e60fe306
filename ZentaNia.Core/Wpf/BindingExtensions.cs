using System.Windows.Data;

namespace ZentaNia.Core
{
    public static class BindingExtensions
    {
        /// <summary>A binding to the value itself.</summary>
        public static Binding AsBinding(this object value)
        {
            return new Binding { Source = value };
        }

        /// <summary>A binding to the property path of source.</summary>
        public static Binding AsBindingTo(this object source, string path)
        {
            return new Binding(path) { Source = source };
        }
    }
}
