/*
 * Visitor with one Visit overload per protocol entry kind, returning an object.
 */
namespace ZentaNia.Elements
{
  public interface IProtocolEntryVisitor {
    object Visit(ComplexProtocolEntry complexProtocolEntry);
    object Visit(ProtocolEntry protocolEntry);
  }
}
