/*
 * Keeps a license record for each installation and answers whether the product may run now and how
 * many days remain. The record holds a random token, a first-start day, an order number and a
 * license key. It is binary-serialized, protected through Crypt32 and passed as encoded text to
 * LicApp.Current for storage. Storage creates and saves a fresh record whenever nothing is stored
 * yet. Activate fetches a key for an order number, and Validator decrypts that key with the code
 * from the app's LicenseCodeAttribute, checks its embedded hash against a hash of the order
 * number, and derives the remaining days either from the key or from the trial length in the
 * attribute.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

namespace Lic.Core.Client
{
    /// <summary>Класс взаимодействия продукта с лицензионным ключом</summary>
    static class LicClient
    {
        /// <summary>
        /// The persisted license record; firstStart is a day number from DateTime.ToOADate
        /// truncated to int, so it carries no time of day.
        /// </summary>
        [Serializable]
        private struct data
        {
            internal byte[] token;
            internal Int32 firstStart;
            internal String OrderNo;
            internal String LicKey;
            internal static data FromArray(byte[] decdata)
            {
                var ms = new global::System.IO.MemoryStream(decdata);
                var bf = new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The binder accepts only this struct's full type name, so a stored payload naming
                // any other type fails with SerializationException instead of being materialised.
                bf.Binder = new DataBinder();
                return (data)bf.Deserialize(ms);
            }
            internal byte[] ToArray()
            {
                var ms = new global::System.IO.MemoryStream();
                var bf = new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, this);
                ms.Flush();
                return ms.ToArray();
            }

            /// <summary>
            /// Shows the order number in the debug box but only masks the key as "***" or empty, so
            /// the key text itself is never shown.
            /// </summary>
            internal void Report()
            {
                LicApp.Current.DbgBox("o:" + OrderNo + "k:" + (String.IsNullOrEmpty(LicKey) ? String.Empty : "***"));
            }
        }

        private sealed class DataBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(data).FullName)
                    return typeof(data);
                throw new SerializationException();
            }
        }

        /// <summary>Активировать продукт</summary>
        /// <param name="orderNo">Номер заказа</param>
        public static void Activate(String orderNo)
        {
            // Any failure, including a missing app or an undecryptable stored record, surfaces as
            // ApplicationException with the original as inner exception.
            try
            {
                var d = Storage.Load();
                d.OrderNo = orderNo;
                d.LicKey = Activator.RequestKey(orderNo);
                // Only a key that passes the hash check restarts the day count from today; an
                // invalid key is still stored, after which IsEnabled returns false because keys
                // exist but do not validate.
                if ((new Validator(d)).IsActivated())
                    d.firstStart = (int)DateTime.Today.ToOADate();
                Storage.Save(d);
            }
            catch (Exception e)
            {
                throw new ApplicationException(LicMessages.ActivationFailed(), e);
            }
        }

        public static String OrderNumber() { return Storage.Load().OrderNo; }

        /// <summary>Прооверяет, можно ли использовать продукт сейчас</summary>
        /// <returns>можно/нельзя</returns>
        public static bool IsEnabled()
        {
            return (new Validator()).IsEnabled();
        }

        /// <summary>Число дней, чтобы пользоваться продуктом.</summary>
        /// <returns>Число дней</returns>
        public static int DaysLeft()
        {
            return (new Validator()).DaysLeft();
        }

        /// <summary>Проверяет, есть ли ключи. Не анализирует работоспособность.</summary>
        public static bool IsActivated()
        {
            return (new Validator()).IsActivated();
        }

        /// <summary>
        /// Returns the installation's random token in the same text encoding used for storage;
        /// calling it before anything is stored creates and saves a new record.
        /// </summary>
        public static String Token()
        {
            return Enc.coding.encode(Storage.Load().token);
        }

        /// <summary>
        /// Decrypts caller text with the product code from the attribute and reads the bytes with
        /// the platform default encoding, the same way Url is obtained.
        /// </summary>
        public static string SymmetricDecript(string src)
        {
            var pi = LicInfo.GetProductLicInfo();
            var dec = Enc.coding.decrypt(Enc.coding.decode(src), Enc.coding.decode(pi.Code()));
            return global::System.Text.Encoding.Default.GetString(dec);
        }

        /// <summary>Работа по сохранению данных о работоспособности</summary>
        private static class Storage
        {
            internal static data Load()
            {
                var app = LicApp.Current;
                var lic = String.Empty;
                if (app != null)
                {
                    lic = app.ReadLicInfo();
                }
                // An empty or missing stored value counts as a first start, and the new record is
                // saved at once so the start day stays fixed for later loads; with no current app
                // nothing is written and each load produces a new record.
                if (String.IsNullOrEmpty(lic)) { var d = firstStart(); Save(d); return d; }

                // Reverses Save: decode the text, unprotect through Crypt32, then deserialize.
                var decdata = Lic.Core.System.Crypt32.Decrypt(Enc.coding.decode(lic));
                return data.FromArray(decdata);
            }
            /// <summary>
            /// The token is 8 random bytes from a cryptographic generator, and the trial starts on
            /// today's date.
            /// </summary>
            private static data firstStart()
            {
                var d = new data
                {
                    token = new byte[8],
                    firstStart = (int)DateTime.Today.ToOADate()
                };
                using (var rng = global::System.Security.Cryptography.RandomNumberGenerator.Create())
                    rng.GetBytes(d.token);
                return d;
            }
            /// <summary>
            /// Order is serialize, then protect with Crypt32, then encode as text, which Load
            /// undoes in reverse.
            /// </summary>
            internal static void Save(data x)
            {
                var arr = x.ToArray();
                arr = Lic.Core.System.Crypt32.Encrypt(arr);
                var app = LicApp.Current;
                if (app != null)
                {
                    app.WriteLicInfo(Enc.coding.encode(arr));
                }
            }
        }

        /// <summary>Работа по получению лицензионного ключа</summary>
        private static class Activator
        {
            /// <summary>
            /// The key service address comes from the decrypted attribute URL; with no current app
            /// the request cannot be made and throws.
            /// </summary>
            internal static String RequestKey(String orderNo)
            {
                var app = LicApp.Current;
                if (app != null)
                    return app.RequestKey(orderNo, LicInfo.Url());
                throw new InvalidOperationException();
            }
        }

        /// <summary>Работа с лицензионным кодом</summary>
        private class LicInfo
        {
            internal static LicenseCodeAttribute GetProductLicInfo()
            {
                var app = LicApp.Current;
                if (app == null)
                    throw new InvalidOperationException();
                // Reads the attribute from the app's runtime type, including inherited ones;
                // FirstOrDefault yields null when the type carries none.
                var lics = app.GetType().GetCustomAttributes(typeof(LicenseCodeAttribute), true)
                    .Cast<LicenseCodeAttribute>();

                return lics.FirstOrDefault();
            }

            internal static string Url()
            {
                var pi = GetProductLicInfo();
                var dec = Enc.coding.decrypt(Enc.coding.decode(pi.Url()), Enc.coding.decode(pi.Code()));
                return global::System.Text.Encoding.Default.GetString(dec);
            }
        }

        /// <summary>
        /// The decrypted key layout: the first two bytes are the allowed day count as Int16 in the
        /// machine's byte order, and every remaining byte forms the identity hash.
        /// </summary>
        internal struct licdata
        {
            public Int16 AllowedDays;
            public Byte[] IdentityHash;
            public static licdata FromArray(byte[] src)
            {
                return new licdata
                {
                    AllowedDays = global::System.BitConverter.ToInt16(src, 0),
                    IdentityHash = src.Skip(2).ToArray()
                };
            }
        }

        /// <summary>Работа с проверкой работоспособности продукта</summary>
        private class Validator
        {
            private data d;

            /// <summary>
            /// The trial length is stored encrypted in the attribute; the first four decrypted
            /// bytes are read as an Int32 day count.
            /// </summary>
            private static int GetFreeDays()
            {
                var pi = LicInfo.GetProductLicInfo();
                var fb = global::Lic.Core.Enc.coding.decode(pi.Days());
                var symm = Enc.coding.decode(pi.Code());
                var dec = Enc.Cryptor.Decrypt(fb, symm);
                return BitConverter.ToInt32(dec, 0);
            }

            /// <summary>
            /// Loads the stored record, which may create and save a first-start record, and writes
            /// the masked report.
            /// </summary>
            internal Validator()
            {
                this.d = global::Lic.Core.Client.LicClient.Storage.Load();
                d.Report();
            }

            internal Validator(data x)
            {
                d = x;
            }

            /// <summary>Есть ли правильные ключи</summary>
            internal bool IsActivated()
            {
                return HasKeys() && IsValidKeys();
            }

            /// <summary>Правильный ли у него хэш</summary>
            private bool IsValidKeys()
            {
                // Both hashes are compared as encoded strings, so a key issued for a different
                // order number fails even though it decrypts.
                var lic = Lic();
                var hash = Enc.coding.HashString8(d.OrderNo);

                var s1 = Enc.coding.encode(lic.IdentityHash);
                var s2 = Enc.coding.encode(hash);
                global::Lic.Core.Client.LicApp.Current.DbgBox("origin:" + s1 + "\ntest:" + s2);
                return s1 == s2;
            }

            private licdata Lic()
            {
                var pb = global::Lic.Core.Enc.coding.decode(d.LicKey);
                var pi = global::Lic.Core.Client.LicClient.LicInfo.GetProductLicInfo();
                var symm = global::Lic.Core.Enc.coding.decode(pi.Code());
                pb = global::Lic.Core.Enc.Cryptor.Decrypt(pb, symm);
                var lic = licdata.FromArray(pb);
                return lic;
            }

            /// <summary>Есть ли у него ключи</summary>
            private bool HasKeys()
            {
                // Both the key and the order number must be non-empty for the record to count as
                // having keys.
                return !(String.IsNullOrEmpty(d.LicKey) || String.IsNullOrEmpty(d.OrderNo));
            }

            /// <summary>
            /// Result is the number of whole days from today to firstStart plus the allowed days,
            /// never negative.
            /// </summary>
            internal int DaysLeft()
            {
                var dayCount = GetFreeDays();
                if (this.IsActivated())
                {
                    var days = this.Lic().AllowedDays;
                    // An activated key with 0 or Int16.MaxValue days means unlimited and returns
                    // Int32.MaxValue; otherwise the key's days are capped at 128, for example 365
                    // becomes 128 and 30 stays 30.
                    if (days == Int16.MaxValue||days == 0)
                        return Int32.MaxValue;
                    else
                        dayCount = Math.Min(days, (short)Math.Pow(2, 7));
                }
                // Example: a start 10 days ago with a 30-day allowance gives 20; a start 40 days
                // ago gives -10, clamped to 0.
                var end = DateTime.FromOADate(d.firstStart).AddDays(dayCount);
                return Math.Max((int)(end - DateTime.Today).TotalDays, 0);
            }

            internal bool IsEnabled()
            {
                // Runs when the keys are valid or when there are no keys at all (the trial case),
                // and in both cases only while days remain; keys present but invalid always
                // disable.
                return (this.IsActivated() || !this.HasKeys()) && this.DaysLeft() > 0;
            }
        }
    }
}
