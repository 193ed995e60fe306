/*
 * Turns byte data into a keyed, chained byte stream and into a dashed text code, and back. encrypt
 * prefixes four random bytes and chains each output byte to the previous cipher byte, which
 * decrypt mirrors before dropping the prefix; encode and decode go through an IntXHelper number
 * string. The hash methods fold a string into a 4- or 8-byte value.
 */
using Oyster.Math;
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Lic.Core.Enc
{
    static class coding
    {
        public static byte[] encrypt(byte[] data, byte[] key)
        {
            MemoryStream stream = new MemoryStream(data.Length + 4);
            BinaryWriter writer = new BinaryWriter(stream);
            var beg = new byte[4];
            using (var rand = RandomNumberGenerator.Create())
            { rand.GetBytes(beg); }

            // Each byte is XORed with the next key byte, cycling through the key, and with the
            // previous output byte; e.g. plain 1, key byte 5 and previous cipher 3 give 7. An
            // empty key makes the modulo divide by zero.
            int ki = 0;
            byte prev = 0;
            Func<byte, byte> encrypting = z =>
            {
                var ret = (byte)(z ^ key[ki] ^ prev);
                prev = ret;
                ki = (ki + 1) % key.Length;
                return ret;
            };

            // The random prefix is encrypted first, so the chain starts from it and two calls on
            // the same data and key give different output.
            foreach (var b in beg.Concat(data))
            { writer.Write(encrypting(b)); }

            writer.Flush();

            return stream.ToArray();
        }

        public static byte[] decrypt(byte[] data, byte[] key)
        {
            MemoryStream stream = new MemoryStream(data.Length + 4);
            BinaryWriter writer = new BinaryWriter(stream);

            int ki = 0;
            byte prev = 0;
            Func<byte, byte> encrypting = z =>
            {
                var ret = (byte)(z ^ key[ki] ^ prev);
                // Unlike encrypt, prev here is the incoming cipher byte, which undoes the
                // chaining: 7 ^ 5 ^ 3 gives back 1.
                prev = z;
                ki = (ki + 1) % key.Length;
                return ret;
            };

            foreach (var b in data)
            { writer.Write(encrypting(b)); }

            writer.Flush();

            // The first four decrypted bytes are the random prefix and are dropped; input shorter
            // than four bytes yields an empty array.
            return stream.ToArray().Skip(4).ToArray();
        }

        public static string encode(byte[] data)
        {
            var i = IntXHelper.IntXFromRawBytes(data);
            string s = IntXHelper.ToString(i);

            int[] block_lengths = { 4, 5, 6, 3 };
            // Picks the first of 4, 5, 6 or 3 that divides the length, falling back to 5; a
            // 12-character string comes out as abcd-efgh-ijkl, a 7-character one as abcde-fg.
            int block_length = block_lengths.FirstOrDefault(bl => s.Length % bl == 0);
            if (block_length == 0)
            { block_length = 5; }

            int index = block_length;
            while (index < s.Length)
            {
                // index++ steps past the inserted dash, and the loop test keeps a dash from ever
                // ending the string.
                s = s.Insert(index++, "-");
                index += block_length;
            }

            return s;
        }

        public static byte[] decode(string data)
        {
            var i = IntXHelper.Parse(data.Replace("-", ""));
            return IntXHelper.IntXToRawBytes(i);
        }

        internal static byte[] HashString8(string p)
        {
            // An odd length gives the extra character to the first half, e.g. "abcde" hashes "abc"
            // and "de".
            var half_len = (p.Length + 1) / 2;
            var part1 = p.Substring(0, half_len);
            var part2 = p.Substring(half_len);
            return BitConverter.GetBytes(HashString(part1)).Concat(BitConverter.GetBytes(HashString(part2))).ToArray();
        }

        internal static int HashString(string s)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(s);
            var hash1 = 0x15051505;
            var hash2 = hash1;
            // Each character is two UTF-16 bytes; every pass takes two characters, feeding the
            // first to hash1 and the second to hash2, and an odd character count stops after the
            // last hash1 step.
            for (var i = 0; i < bytes.Length; i += 4)
            {
                int shortword = (bytes[i] << 8) | bytes[i + 1];
                hash1 = ((hash1 << 5) + hash1 + (hash1 >> 27)) ^ shortword;
                if (i + 3 >= bytes.Length) break;
                shortword = (bytes[i + 2] << 8) | bytes[i + 3];
                hash2 = ((hash2 << 5) + hash2 + (hash2 >> 27)) ^ shortword;
            }
            return hash1 + (hash2 * 1566083941);
        }
    }
}
