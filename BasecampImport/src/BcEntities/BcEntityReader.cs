/*
 * Turns XML elements into entities lazily: each element goes to BcEntityFactory only when the
 * caller enumerates that item.
 */
namespace BasecampImport.BcEntities {
    using System.Collections.Generic;
    using System.Xml.Linq;

    static class BcEntityReader {
        public static IEnumerable<T> ReadList<T>(IEnumerable<XElement> elements) where T : IFactoryMethod<T>, new() {
            foreach (var element in elements) {
                yield return BcEntityFactory<T>.Create(element);
            }
        }
    }//BcEntityReader
}//nmspc
