using NHibernate.Driver;

namespace PPM.NH.Persistence.NHEngine
{
    /// <summary>
    /// Драйвер NH для SqlCompact.
    /// </summary>
    public class NHCompactDriver : SqlServerCeDriver
    {
    }
}
