/*
 * Holds a pair of integer database version numbers, one for the client database and one for the
 * directory database.
 */
namespace ZentaNia
{
    public class DBVersions
    {
        public int ClientDBVersion { get; set; }
        public int DirectoryDBVersion { get; set; }

        public DBVersions(int clientDBVersion, int directoryDBVersion)
        {
            ClientDBVersion = clientDBVersion;
            DirectoryDBVersion = directoryDBVersion;
        }
    }
}
