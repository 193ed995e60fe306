/*
 * Contracts for entities with an integer Id and for creating instances from XML.
 */
using System.Xml.Linq;

namespace BasecampImport.BcEntities
{
    internal interface IBcEntity
    {
        int Id { get; }
    }

    internal interface IFactoryMethod<T>
    {
        T Create(XElement e);
    }
}
