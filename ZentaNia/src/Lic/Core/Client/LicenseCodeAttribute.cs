/*
 * Attribute that stores four strings given at construction and hands each back unchanged through
 * the method of the same name; Days stays a string and is not parsed.
 */
namespace Lic.Core.Client
{
  internal class LicenseCodeAttribute : global::System.Attribute
  {
    private string _code;
    private string _product;
    private string _days;
    private string _url;

    public LicenseCodeAttribute(string code, string product, string days, string url)
    {
      _code = code;
      _product = product;
      _days = days;
      _url = url;
    }

    public string Code()
    {
      return _code;
    }

    public string Product()
    {
      return _product;
    }

    public string Days()
    {
      return _days;
    }

    public string Url()
    {
      return _url;
    }
  }
}
