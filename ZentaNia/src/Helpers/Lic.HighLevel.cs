/*
 * Links the licensing base class to this application. PPLApp keeps license data in the application
 * settings and gets an unlock key from an activation server over HTTP. RequestKey builds the
 * request from the order number and a machine value from GetSysInfo, then reads the XML reply. It
 * either returns the key or throws with text chosen by MessageFromCode. Creating a PPLApp also
 * makes it LicApp.Current through the base constructor.
 */
namespace ZentaNia.Helpers
{
    using System.Xml.Linq;
    using System;

    using Lic.Core;
    using Lic.Core.Client;
    using System.Linq;
    using System.Runtime.InteropServices;
    using ZentaNia.Properties;
    using System.Net;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Xml;

    [LicenseCode(
        "35LYYD-YY2R4W-8X86FS-0NVKDJ-YSYIZY-JAV114-721AUT",
        "ZentaNia",
        "2MDZO-47JZH-YASYH-MFKXI-KLFHF",
        "9PLWQ-LJHAB-26U50-2FZNS-Q71V5-CZQCO-D491M-V42SY-CH4RW-EN5S2-GNQ9B")]
    class PPLApp : LicApp
    {
        /// <summary>
        /// Reload runs first so the value comes from the stored settings and not from a copy cached
        /// earlier in this process.
        /// </summary>
        internal override string ReadLicInfo()
        {
            Settings.Default.Reload();
            return Settings.Default.local;
        }

        /// <summary>
        /// Save stores the value so that a later ReadLicInfo, which reloads, sees it.
        /// </summary>
        internal override void WriteLicInfo(string p)
        {
            Settings.Default.local = p;
            Settings.Default.Save();
        }
        

        // Import the function from kernel32.dll
        [DllImport("Kernel32.dll")]
        private static extern int GetVolumeInformation(
             string RootPathName,
             StringBuilder sbVolName,
             int bufVNSize,
             out int VolumeSerialNumber,
             out int lpMaximumComponentLength,
             out int lpFileSystemFlags,
             StringBuilder sbFileSystem,
             int bufFSSize);

        internal override void DbgBox(string messageText)
        {
        }
        
        // rqURL encripted
        private const  string rqURL = "3JRTIE-41JBVV-6DWJOG-NC0ALG-UUL85R-R65ZR7-CS7BR1-Y971KN-ZUDP5J-7BDCHI-KRDMHH-KRPVSJ-DVCDLY";

        /// <summary>
        /// Uses the volume that holds the running assembly. Its serial number and maximum file-name
        /// component length each become 4 bytes, and those 8 bytes go to the encoder. The name
        /// buffers are passed as null with size 0 because only the numbers are needed.
        /// </summary>
        private static string GetSysInfo()
        {
            int VsNo, pMCL, pFSF;
            // Get the volume serial number
            GetVolumeInformation(Path.GetPathRoot(Assembly.GetExecutingAssembly().Location), null, 0, out VsNo, out pMCL, out pFSF, null, 0);
            return Lic.Core.Enc.coding.encode(BitConverter.GetBytes(VsNo).Concat(BitConverter.GetBytes(pMCL)).ToArray());
        }       

        enum AvtivationRequestResult
        {
            Success = 0,
            InsecureConnection = 1,
            OrderNotFound = 2,
            ActivationOverlimit = 3,
            AddActivationFailed = 4,
            OrderInBlackList = 5
        }

        internal override string RequestKey(string orderNo, string activationUrl)
        {
            // The decrypted format string is filled with the trimmed order number and GetSysInfo's
            // value, then appended to activationUrl.
            var url = activationUrl + string.Format(LicClient.SymmetricDecript(rqURL), orderNo.Trim(), GetSysInfo());
            var request = WebRequest.Create(url) as HttpWebRequest;
            request.Method = "get";
            request.ServicePoint.Expect100Continue = false;
            var response = request.GetResponse();
            string resp;
            using (var stream = response.GetResponseStream())
            using (var reader = new StreamReader(stream))
            {
                resp = reader.ReadToEnd();
                reader.Close();
            }

            var t = XDocument.Load(new StringReader(resp));
            // The error element is read as an integer and cast. A number the enum lacks still
            // casts and gets the general failure message.
            AvtivationRequestResult result = (AvtivationRequestResult)XmlConvert.ToInt32(t.Root.Element("error").Value);
            if (result == AvtivationRequestResult.Success)
                return t.Root.Element("unlock_key").Value.Trim();

            else throw new ApplicationException(MessageFromCode(result));
        }

        /// <summary>
        /// Error 3 gives the over-limit text, 2 and 5 give the invalid-order text, and 1, 4 or any
        /// other value give the general failure text.
        /// </summary>
        private static string MessageFromCode(AvtivationRequestResult result)
        {
            switch (result)
            {
                case AvtivationRequestResult.ActivationOverlimit:
                    return LicMessages.ActivationOverlimit();

                case AvtivationRequestResult.OrderNotFound:
                case AvtivationRequestResult.OrderInBlackList:
                    return LicMessages.InvalidOrderNumber();
                    
                default:
                    return LicMessages.ActivationFailed();
            }
        }
    }
}
