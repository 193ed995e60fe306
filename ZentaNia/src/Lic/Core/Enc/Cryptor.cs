/*
 * Turns bytes into a big integer and raises it to an exponent modulo a modulus, both parsed from
 * the key, then turns the result back into bytes. Encrypt tags the input with its length and
 * writes the result as bare bytes. Decrypt reads bare bytes and strips the tag afterwards.
 */
using System;
using System.Text;
using Oyster.Math;

namespace Lic.Core.Enc
{
    internal static class Cryptor
    {
        private static void ParseKey(byte[] Key, out IntX E, out IntX N)
        {
            string keyString = Encoding.ASCII.GetString(Key);
            // The key is ASCII text of two base-36 numbers joined by '+' or '-', with the exponent
            // first and the modulus second.
            string[] parts = keyString.Split(new char[] { '+', '-' });
            E = IntXHelper.Parse(parts[0]);
            N = IntXHelper.Parse(parts[1]);
        }

        public static byte[] Encrypt(byte[] data, byte[] Key)
        {
            IntX source = IntXHelper.BytesToIntX(data);
            IntX result = crypt(Key, source);
            byte[] bytes = IntXHelper.IntXToRawBytes(result);
            return bytes;
        }

        public static byte[] Decrypt(byte[] data, byte[] Key)
        {
            IntX source = IntXHelper.IntXFromRawBytes(data);
            IntX result = crypt(Key, source);
            return IntXHelper.IntXToBytes(result);
        }

        private static IntX crypt(byte[] Key, IntX src)
        {
            IntX exponent, modulus;
            ParseKey(Key, out exponent, out modulus);
            // A value greater than the modulus is rejected with an ArgumentException instead of
            // being reduced.
            if (src > modulus)
                throw new ArgumentException("Недостаточный размер ключа");
            IntX result = IntXHelper.FastPowMod(src, exponent, modulus);
            return result;
        }

        public static byte[] Decrypt(string p, string key)
        {
            return Decrypt(coding.decode(p), coding.decode(key));
        }
    }
}
