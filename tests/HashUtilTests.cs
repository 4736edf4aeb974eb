/*
 * Checks HashUtil's short and full hashes against known results, the code each method returns for
 * null or empty input, how the pair methods join their parts, RandomString's use of its alphabet,
 * and ToHex's slicing and letter case.
 */
using Xunit;

public class HashUtilTests
{
    [Fact]
    public void TextHashesGiveTheStandardVectors()
    {
        string sha256 = "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD";
        // ShortMd5 keeps the first 13 hex digits of the MD5 of "abc" in uppercase, while ShortSha1
        // keeps the first 32 digits of the SHA-1 in lowercase.
        Assert.Equal("900150983CD24", HashUtil.ShortMd5("abc"));
        Assert.Equal("a9993e364706816aba3e25717850c26c", HashUtil.ShortSha1("abc"));
        Assert.Equal(sha256, HashUtil.Sha256("abc"));
        Assert.Equal(sha256, HashUtil.Sha256Fallback("abc"));
    }

    [Fact]
    public void EmptyOrNullInputGivesEachMethodsOwnLookedUpCode()
    {
        foreach (string value in new string[] { null, "" })
        {
            Assert.Equal(ResourceStrings.Lookup(979306196), HashUtil.ShortMd5(value));
            Assert.Equal(ResourceStrings.Lookup(979306232), HashUtil.ShortSha1(value));
            Assert.Equal(ResourceStrings.Lookup(979306131), HashUtil.Sha256(value));
            Assert.Equal(ResourceStrings.Lookup(979306346), HashUtil.Sha256Fallback(value));
            // Sha256Pair is checked here with an empty second part and Sha256PairShort with an
            // empty first part.
            Assert.Equal(ResourceStrings.Lookup(979306285), HashUtil.Sha256Pair("a", value));
            Assert.Equal(ResourceStrings.Lookup(979306468), HashUtil.Sha256PairShort(value, "a"));
        }
    }

    [Fact]
    public void PairsJoinTheirPartsWithNoSeparator()
    {
        string hash = HashUtil.Sha256("abc");
        Assert.Equal(hash, HashUtil.Sha256Pair("ab", "c"));
        // Sha256PairShort keeps the first 40 hex digits of the full 64-digit hash.
        Assert.Equal(hash.Substring(0, 40), HashUtil.Sha256PairShort("a", "bc"));
    }

    [Fact]
    public void RandomStringTakesItsLengthFromTheAlphabet()
    {
        string value = HashUtil.RandomString(50, "xyz");
        Assert.Equal(50, value.Length);
        Assert.All(value, c => Assert.Contains(c, "xyz"));
        // An empty alphabet ends in DivideByZeroException rather than in an empty result.
        Assert.Throws<System.DivideByZeroException>(() => HashUtil.RandomString(1, ""));
    }

    [Fact]
    public void ToHexHonoursOffsetCountAndLetterCase()
    {
        byte[] bytes = { 0x00, 0x3F, 0xA5, 0xFF };
        // Offset 1 and count 2 select only 0x3F and 0xA5, giving four digits.
        Assert.Equal("3FA5", HashUtil.ToHex(bytes, 1, 2, 'A'));
        Assert.Equal("3fa5", HashUtil.ToHex(bytes, 1, 2, 'a'));
    }
}
