// Stand-in for CookComputing.XmlRpc (XML-RPC.NET), which no registry serves: only the members the
// Trac importer calls. XmlRpcProxyGen.Create<T>() builds a proxy for T at run time (DispatchProxy);
// each method carrying XmlRpcMethodAttribute is POSTed to Url as an XML-RPC methodCall and its
// answer read back. Not the real library.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace CookComputing.XmlRpc
{
    /// <summary>The settings every generated proxy carries.</summary>
    public interface IXmlRpcProxy
    {
        IWebProxy Proxy { get; set; }
        string Url { get; set; }
        ICredentials Credentials { get; set; }
    }

    /// <summary>Names the remote method an interface method calls.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class XmlRpcMethodAttribute : Attribute
    {
        public XmlRpcMethodAttribute(string method)
        {
            Method = method;
        }

        public string Method { get; private set; }
    }

    /// <summary>A failed call: the HTTP status text (e.g. "Unauthorized") or the server's fault string.</summary>
    public class XmlRpcException : Exception
    {
        public XmlRpcException(string message) : base(message) { }
    }

    /// <summary>An XML-RPC struct: member names to values.</summary>
    public class XmlRpcStruct : Hashtable { }

    public static class XmlRpcProxyGen
    {
        public static T Create<T>()
        {
            return DispatchProxy.Create<T, XmlRpcClientProxy>();
        }
    }

    /// <summary>The run-time proxy: keeps the IXmlRpcProxy settings and turns every other call into a request.</summary>
    public class XmlRpcClientProxy : DispatchProxy
    {
        private IWebProxy _proxy;
        private string _url;
        private ICredentials _credentials;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            switch (method.Name)
            {
                case "get_Proxy": return _proxy;
                case "set_Proxy": _proxy = (IWebProxy)args[0]; return null;
                case "get_Url": return _url;
                case "set_Url": _url = (string)args[0]; return null;
                case "get_Credentials": return _credentials;
                case "set_Credentials": _credentials = (ICredentials)args[0]; return null;
            }
            var attribute = method.GetCustomAttribute<XmlRpcMethodAttribute>();
            return XmlRpcValue.ToType(Call(attribute != null ? attribute.Method : method.Name, args), method.ReturnType);
        }

        private object Call(string methodName, object[] args)
        {
            var call = new XElement("methodCall", new XElement("methodName", methodName),
                new XElement("params", args.Select(a => new XElement("param", XmlRpcValue.Write(a)))));
            var body = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>" + call.ToString(SaveOptions.DisableFormatting));

            var request = (HttpWebRequest)WebRequest.Create(_url);
            request.Method = "POST";
            request.ContentType = "text/xml";
            request.ContentLength = body.Length;
            request.Credentials = _credentials;
            if (_proxy != null)
            {
                request.Proxy = _proxy;
            }
            XElement answer;
            try
            {
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }
                using (var response = request.GetResponse())
                using (var stream = response.GetResponseStream())
                {
                    answer = XElement.Load(stream);
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                var response = (HttpWebResponse)e.Response;
                // HTTP errors become a plain XmlRpcException holding the status text; XML-RPC.NET
                // throws XmlRpcServerException for these.
                throw new XmlRpcException(string.IsNullOrEmpty(response.StatusDescription) ? response.StatusCode.ToString() : response.StatusDescription);
            }

            var fault = answer.Element("fault");
            if (fault != null)
            {
                var faultStruct = (XmlRpcStruct)XmlRpcValue.Read(fault.Element("value"));
                // A fault keeps only its faultString; XML-RPC.NET throws XmlRpcFaultException,
                // which carries the faultCode as well.
                throw new XmlRpcException(faultStruct["faultString"] as string);
            }
            return XmlRpcValue.Read(answer.Element("params").Element("param").Element("value"));
        }
    }

    /// <summary>XML-RPC values: int, string, boolean, double, dateTime.iso8601, array and struct.</summary>
    internal static class XmlRpcValue
    {
        private const string DateFormat = "yyyyMMdd'T'HH':'mm':'ss";

        public static XElement Write(object value)
        {
            return new XElement("value", Typed(value));
        }

        private static XElement Typed(object value)
        {
            switch (value)
            {
                case null:
                    throw new ArgumentNullException("value", "XML-RPC has no null value");
                case string s:
                    return new XElement("string", s);
                case int i:
                    return new XElement("int", i);
                case bool b:
                    return new XElement("boolean", b ? 1 : 0);
                case double d:
                    return new XElement("double", d.ToString("R", CultureInfo.InvariantCulture));
                case DateTime t:
                    return new XElement("dateTime.iso8601", t.ToString(DateFormat, CultureInfo.InvariantCulture));
                case IDictionary map:
                    return new XElement("struct", map.Keys.Cast<object>().Select(k => Member(k.ToString(), map[k])));
                case IEnumerable list:
                    return new XElement("array", new XElement("data", list.Cast<object>().Select(Write)));
                default:
                    // Any other object or .NET struct is sent as a struct of its public fields.
                    return new XElement("struct", value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                        .Select(f => Member(f.Name, f.GetValue(value))));
            }
        }

        private static XElement Member(string name, object value)
        {
            return value == null ? null : new XElement("member", new XElement("name", name), Write(value));
        }

        public static object Read(XElement value)
        {
            var typed = value.Elements().FirstOrDefault();
            if (typed == null)
            {
                return value.Value; // a value without a type is a string
            }
            var text = typed.Value;
            switch (typed.Name.LocalName)
            {
                case "int":
                case "i4":
                    return int.Parse(text.Trim(), CultureInfo.InvariantCulture);
                case "string":
                    return text;
                case "boolean":
                    return text.Trim() == "1";
                case "double":
                    return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
                case "dateTime.iso8601":
                    return DateTime.ParseExact(text.Trim(), DateFormat, CultureInfo.InvariantCulture);
                case "array":
                    return typed.Element("data").Elements("value").Select(Read).ToArray();
                case "struct":
                    var result = new XmlRpcStruct();
                    foreach (var member in typed.Elements("member"))
                    {
                        result[member.Element("name").Value] = Read(member.Element("value"));
                    }
                    return result;
                default:
                    // base64 and any other type outside this list is refused, while XML-RPC.NET
                    // also reads base64 into a byte array.
                    throw new XmlRpcException("Unsupported XML-RPC type " + typed.Name.LocalName);
            }
        }

        /// <summary>Fits a value read to the method's return type; arrays are converted item by item.</summary>
        public static object ToType(object value, Type type)
        {
            if (value == null || type == typeof(void) || type.IsInstanceOfType(value))
            {
                return value;
            }
            var items = value as object[];
            if (type.IsArray && items != null)
            {
                var array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(ToType(items[i], type.GetElementType()), i);
                }
                return array;
            }
            // A struct reaches the caller only as XmlRpcStruct; XML-RPC.NET can also fill a .NET
            // struct or class return type from it, which fails here.
            throw new XmlRpcException("The answer holds " + value.GetType().Name + " where " + type.Name + " is expected");
        }
    }
}
