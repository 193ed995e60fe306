/*
 * Hands out IPpmSession instances for callers to work with.
 */
namespace PPM.NH.Persistence.NHEngine
{
    public interface IPpmSessionFactory
    {
        IPpmSession GetSession();
    }
}
