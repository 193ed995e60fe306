/*
 * Declares the storage, key-request and message hooks a licensing client must supply. Each
 * constructor call sets Current, so the instance built last wins.
 */
namespace Lic.Core.Client
{
    using Lic.Core;

    abstract class LicApp
    {
        public static LicApp Current { get; private set; }
        
        public LicApp()
        {
            Current = this;
        }

        internal abstract string ReadLicInfo();

        internal abstract void WriteLicInfo(string p);

        internal abstract string RequestKey(string keyID, string activationUrl);

        internal abstract void DbgBox(string messageText);
    }
}
