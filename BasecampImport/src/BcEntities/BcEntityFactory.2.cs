/*
 * Builds an entity of type T from XML by calling Create on a fresh default instance.
 */
using System.Xml.Linq;

namespace BasecampImport.BcEntities
{
    internal static class BcEntityFactory<T> where T : IFactoryMethod<T>, new()
    {
        public static T Create(XElement e)
        {
            return new T().Create(e);
        }
    }
}
