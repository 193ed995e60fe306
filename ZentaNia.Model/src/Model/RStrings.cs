/*
 * Looks up display strings through a settable accessor. When none is set, the enum key's own name
 * or the raw ID is returned, so GetStringByID("Kind_Open") yields "Kind_Open".
 */
using System.Text;
using System.Resources;
using ZentaNia.Elements;
using ZentaNia.Calculation;

namespace ZentaNia.Model
{
    public static class RStrings
    {
        public static IStringResourceAccessor ResourceAccessor
        {
            get;
            set;
        }

        public static string GetString(StringResource resKey)
        {
            if (ResourceAccessor == null) return resKey.ToString();
            return ResourceAccessor.GetString(resKey);
        }

        public static string GetStringByID(string p)
        {
            if (ResourceAccessor == null) return p;
            return ResourceAccessor.GetStringByID(p);
        }
    }
}
