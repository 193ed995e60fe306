/*
 * An object that carries a dictionary of string properties keyed by string.
 */
using System.Collections.Generic;
namespace PPMObjects
{
    public interface IHasProperties
    {
        IDictionary<string, string> Properties { get; }
    }
}
