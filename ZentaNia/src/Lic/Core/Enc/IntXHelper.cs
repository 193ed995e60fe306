/*
 * Conversions and arithmetic for the IntX big integers used by Cryptor. It covers base-36 text for
 * keys, modular exponentiation, and two byte encodings: one bare, and one carrying the data length
 * in its lowest byte.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Oyster.Math;

namespace Lic.Core.Enc
{
    internal static class IntXHelper
    {
        private static string _alphabet;

        private static string alphabet
        {
            // Built once on first use from the ten digits followed by 'A' to 'Z', which makes 36
            // characters; that count is also the base used by Parse and ToString.
            get { return _alphabet ?? (_alphabet = new string(buildA().ToArray())); }
        }

        private static IEnumerable<char> buildA()
        {
            for (int i = 0; i < 10; i++)
                yield return i.ToString()[0];
            for (char y = 'A'; y <= 'Z'; y++)
                yield return y;
        }

        public static IntX Parse(string sVal)
        {
            return IntX.Parse(sVal, (uint)alphabet.Length, alphabet);
        }

        public static string ToString(IntX val)
        {
            return val.ToString((uint)alphabet.Length, alphabet);
        }

        public static IntX FastPowMod(IntX X, IntX E, IntX N)
        {
            // The binary digits of E are reversed, so bits[i] is the bit of weight 2^i.
            bool[] bits = E.ToString(2u).ToCharArray().Select(x => x == '1').Reverse().ToArray();
            IntX power = X;
            IntX result = new IntX(1);
            if (bits.Length == 0)
                return result;
            if (bits[0])
                result = X;
            // Square-and-multiply: for E = 5 (binary 101), result starts as X and power becomes
            // X^2, then X^4. The last step gives X * X^4 = X^5 mod N.
            for (int i = 1; i < bits.Length; i++)
            {
                power = power * power % N;
                if (bits[i])
                    result = result * power % N;
            }
            return result;
        }

        public static byte[] IntXToRawBytes(IntX number)
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            // Least significant byte first; zero yields an empty array.
            while (number > 0)
            {
                IntX remainder;
                number = IntX.DivideModulo(number, 256, out remainder);
                writer.Write(byte.Parse(remainder.ToString()));
            }
            writer.Flush();
            return stream.ToArray();
        }

        public static IntX IntXFromRawBytes(byte[] data)
        {
            IntX result = new IntX(0);
            for (int i = data.Length - 1; i >= 0; i--)
                result = (result << 8) + new IntX(data[i]);
            return result;
        }

        public static byte[] IntXToBytes(IntX number)
        {
            IntX remainder;
            number = IntX.DivideModulo(number, 256, out remainder);
            // The lowest byte holds the original length, so the array keeps trailing zero bytes
            // that the number itself dropped. For example, {1, 2} encodes as 0x020102, which
            // decodes to length 2, then bytes 1 and 2.
            byte[] bytes = new byte[byte.Parse(remainder.ToString())];
            int index = 0;
            while (number > 0)
            {
                number = IntX.DivideModulo(number, 256, out remainder);
                bytes[index++] = byte.Parse(remainder.ToString());
            }
            return bytes;
        }

        public static IntX BytesToIntX(byte[] data)
        {
            IntX result = IntXFromRawBytes(data);
            result = (result << 8) + new IntX(data.Length);
            return result;
        }
    }
}
