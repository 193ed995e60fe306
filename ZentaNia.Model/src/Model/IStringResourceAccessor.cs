using System.Linq;

namespace ZentaNia.Model
{
    /// <summary>
    /// Resolves localised strings either by enum value or by its name.
    /// </summary>
    public interface IStringResourceAccessor
    {

        string GetString(StringResource val);

        /// <summary>
        /// Designed for accessing resource strings from external sources.
        /// StringResource [Auto generated] enshures that resource has corresponding name
        /// </summary>
        /// <param name="stringID"></param>
        /// <returns></returns>
        string GetStringByID(string stringID);
    }
}
