// Stand-in for the program's hidden string table, which is not decoded: Lookup returns the id's
// own number as invariant text, so each lookup gives a fixed code of its own and never null.
public static class ResourceStrings
{
    public static string Lookup(int id)
    {
        return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
