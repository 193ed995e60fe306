using System;
using System.Text;

namespace ZentaNia.Core
{
    public static class ExceptionsExt
    {
        /// <summary>The messages of the exception and its inner exceptions, one a line.</summary>
        public static string AllMessages(this Exception x)
        {
            return Collect(x, false);
        }

        /// <summary>As AllMessages, each message followed by its exception's type and stack trace.</summary>
        public static string AllMessagesAndStack(this Exception x)
        {
            return Collect(x, true);
        }

        private static string Collect(Exception x, bool withStack)
        {
            var sb = new StringBuilder();
            for (; x != null; x = x.InnerException)
            {
                sb.AppendLine(x.Message);
                if (withStack)
                {
                    sb.AppendLine(x.GetType().FullName);
                    if (x.StackTrace != null)
                        sb.AppendLine(x.StackTrace);
                }
            }
            return sb.ToString().TrimEnd();
        }
    }
}
