/*
 * A person's name parts, a free-form contacts dictionary and the inherited Properties.
 */
using System.Collections.Generic;

namespace PPMObjects
{
    public interface IContactInformation : IHasProperties
    {
        string FirstName { get; set; }
        string SecName { get; set; }
        string Patronymic { get; set; }
        IDictionary<string, string> Contacts { get; }
    }
}
