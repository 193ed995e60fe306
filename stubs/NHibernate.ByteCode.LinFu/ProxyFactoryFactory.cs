// Stand-in for NHibernate.ByteCode.LinFu (the LinFu proxy generator of NHibernate 2.x, not served
// for NHibernate 5): the class that the proxyfactory.factory_class setting names, handing on to
// NHibernate's own proxy factory.
using NHibernate.Bytecode;
using NHibernate.Proxy;

namespace NHibernate.ByteCode.LinFu
{
    public class ProxyFactoryFactory : IProxyFactoryFactory
    {
        private readonly IProxyFactoryFactory _own = new StaticProxyFactoryFactory();

        public IProxyFactory BuildProxyFactory()
        {
            return _own.BuildProxyFactory();
        }

        public IProxyValidator ProxyValidator
        {
            get { return _own.ProxyValidator; }
        }

        public bool IsInstrumented(System.Type entityClass)
        {
            return _own.IsInstrumented(entityClass);
        }

        public bool IsProxy(object entity)
        {
            return _own.IsProxy(entity);
        }
    }
}
