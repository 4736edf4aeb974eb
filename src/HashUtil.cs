/*
 * Turns strings into hex digests of their UTF-8 bytes using MD5, SHA-1 or SHA-256, and builds
 * random strings from an alphabet. Each public hash method checks its input and calls a private
 * helper that hashes and passes the bytes to ToHex. Some methods then truncate the hex. On empty
 * input or a failed hash they return a resource string looked up by a fixed key. The helpers turn
 * any exception into null, which callers treat like empty input.
 */
using libmpv.Extensions;

public sealed class HashUtil
{
    /// <summary>
    /// Created once and shared by every RandomString call.
    /// </summary>
    private static readonly System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create();
    public static string RandomString(int length, string alphabet)
    {
        char[] chars = new char[length];
        byte[] buffer = new byte[4];
        for (int index = 0; index < chars.Length; index++)
        {
            // Each character draws four fresh bytes and reduces their UInt32 value modulo the
            // alphabet size. An empty alphabet makes this throw DivideByZeroException, and length
            // 0 yields an empty string.
            random.GetBytes(buffer);
            chars[index] = alphabet[(int)(System.BitConverter.ToUInt32(buffer, 0) % (uint)alphabet.Length)];
        }
        return new string(chars);
    }

    public static string ShortMd5(string value)
    {
        if (!StringExtensions.IsNullOrEmpty(value))
        {
            // MD5 gives 16 bytes, so 32 uppercase hex digits, of which only the first 13 are kept.
            string hash = Md5Hex(value, 'A');
            if (hash != null)
            {
                return hash.UnsafeSubstring(0, 13);
            }
        }
        return ResourceStrings.Lookup(979306196);
    }

    public static string ShortSha1(string value)
    {
        if (!StringExtensions.IsNullOrEmpty(value))
        {
            // Unlike the other methods this uses lowercase hex: SHA-1 gives 40 digits, cut to 32.
            string hash = Sha1Hex(value, 'a');
            if (hash != null)
            {
                return hash.UnsafeSubstring(0, 32);
            }
        }
        return ResourceStrings.Lookup(979306232);
    }

    public static string Sha256(string value)
    {
        if (!StringExtensions.IsNullOrEmpty(value))
        {
            string hash = Sha256Hex(value, 'A');
            if (hash != null)
            {
                return hash;
            }
        }
        return ResourceStrings.Lookup(979306131);
    }

    public static string Sha256Fallback(string value)
    {
        if (!StringExtensions.IsNullOrEmpty(value))
        {
            string hash = Sha256Hex(value, 'A');
            if (hash != null)
            {
                return hash;
            }
        }
        // Behaves the same as Sha256 except for the resource key used when no hash is produced.
        return ResourceStrings.Lookup(979306346);
    }

    public static string Sha256Pair(string first, string second)
    {
        if (!StringExtensions.IsNullOrEmpty(first) && !StringExtensions.IsNullOrEmpty(second))
        {
            // The inputs are joined with no separator, so ("ab", "c") and ("a", "bc") produce the
            // same hash.
            string hash = Sha256Hex(first + second, 'A');
            if (hash != null)
            {
                return hash;
            }
        }
        return ResourceStrings.Lookup(979306285);
    }

    public static string Sha256PairShort(string first, string second)
    {
        if (!StringExtensions.IsNullOrEmpty(first) && !StringExtensions.IsNullOrEmpty(second))
        {
            string hash = Sha256Hex(first + second, 'A');
            if (hash != null)
            {
                // Keeps the first 40 of the 64 hex digits SHA-256 yields.
                return hash.UnsafeSubstring(0, 40);
            }
        }
        return ResourceStrings.Lookup(979306468);
    }

    private static string Md5Hex(string value, char letterBase)
    {
        try
        {
            byte[] bytes;
            using (System.Security.Cryptography.MD5 algorithm = System.Security.Cryptography.MD5.Create())
            {
                bytes = algorithm.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value));
            }
            return ToHex(bytes, 0, bytes.Length, letterBase);
        }
        catch
        {
            // Any failure becomes null, so the public callers fall back to their resource string.
            return null;
        }
    }

    private static string Sha1Hex(string value, char letterBase)
    {
        try
        {
            byte[] bytes;
            using (System.Security.Cryptography.SHA1 algorithm = System.Security.Cryptography.SHA1.Create())
            {
                bytes = algorithm.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value));
            }
            return ToHex(bytes, 0, bytes.Length, letterBase);
        }
        catch
        {
            return null;
        }
    }

    private static string Sha256Hex(string value, char letterBase)
    {
        try
        {
            byte[] bytes;
            using (System.Security.Cryptography.SHA256 algorithm = System.Security.Cryptography.SHA256.Create())
            {
                bytes = algorithm.ComputeHash(System.Text.Encoding.UTF8.GetBytes(value));
            }
            return ToHex(bytes, 0, bytes.Length, letterBase);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Writes two digits per byte, high nibble first, reading count bytes from offset with no range
    /// check, so offset plus count must stay within bytes.
    /// </summary>
    public static string ToHex(byte[] bytes, int offset, int count, char letterBase)
    {
        int length = count * 2;
        char[] chars = new char[length];
        int source = offset;
        for (int index = 0; index < length; index += 2)
        {
            byte current = bytes[source++];
            // For byte 60, 60 / 16 = 3 gives '3' and 60 % 16 = 12 gives letterBase + 2, which is
            // 'C' when letterBase is 'A'.
            chars[index] = HexDigit(current / 16, letterBase);
            chars[index + 1] = HexDigit(current % 16, letterBase);
        }
        return new string(chars, 0, chars.Length);
    }

    private static char HexDigit(int value, char letterBase)
    {
        if (value < 10)
        {
            // 48 is the code of '0', so 0 to 9 map to digits and 10 to 15 map to letterBase
            // onward.
            return (char)(value + 48);
        }
        else
            return (char)(value - 10 + letterBase);
    }
}
