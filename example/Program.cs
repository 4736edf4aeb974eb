// Usage: dotnet run --project example -- TEXT OTHER DIRECTORY
System.Console.WriteLine("ShortMd5: " + HashUtil.ShortMd5(args[0]));
System.Console.WriteLine("ShortSha1: " + HashUtil.ShortSha1(args[0]));
System.Console.WriteLine("Sha256: " + HashUtil.Sha256(args[0]));
System.Console.WriteLine("Sha256Fallback: " + HashUtil.Sha256Fallback(args[0]));
// Both pair methods hash the two arguments joined with no separator, so "ab" and "c" hash like
// "abc".
System.Console.WriteLine("Sha256Pair: " + HashUtil.Sha256Pair(args[0], args[1]));
System.Console.WriteLine("Sha256PairShort: " + HashUtil.Sha256PairShort(args[0], args[1]));
byte[] bytes = System.Text.Encoding.UTF8.GetBytes(args[1]);
// Offset 0 and the full length cover every byte, and 'a' asks for lowercase hex digits.
System.Console.WriteLine("ToHex: " + HashUtil.ToHex(bytes, 0, bytes.Length, 'a'));
System.Console.WriteLine("RandomString: " + HashUtil.RandomString(16, "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789"));
// The directory is created if it is missing, and the returned name starts with "example" and ends
// with "txt".
System.Console.WriteLine("CreateTimestampedPath: " + args[2].CreateTimestampedPath("example", "txt"));
