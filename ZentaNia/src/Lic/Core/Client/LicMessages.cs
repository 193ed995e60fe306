/*
 * Supplies localized licensing error texts; each method returns the App resource string stored
 * under a key equal to its own name.
 */
using ZentaNia;

namespace Lic.Core.Client
{
    /// <summary>
    /// Overrides Lic Messages with Strings
    /// </summary>
    internal static class LicMessages
    {
        public static string ActivationFailed()
        {
            return App.RString("ActivationFailed");
        }

        internal static string ActivationOverlimit()
        {
            return App.RString("ActivationOverlimit");
        }

        internal static string InvalidOrderNumber()
        {
            return App.RString("InvalidOrderNumber");
        }
    }
}
