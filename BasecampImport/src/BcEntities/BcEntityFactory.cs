namespace BasecampImport.BcEntities {
  using System.Xml.Linq;

  /// <summary>
  /// Create an IBcEntity POCO per Factory pattern
  /// </summary>
  static class BcEntityFactory<T> where T:IFactoryMethod<T>, new() {
    /// <summary>
    /// The throwaway instance exists only because the generic constraint can require a
    /// parameterless constructor but not a static factory.
    /// </summary>
    public static T Create(XElement element) {
      T instance = new T();
      return instance.Create(element);
    }//Create
  }//BcEntityFactory
}//nmspc
