/// <summary>
/// Builds a path in directory from name, a formatted UTC timestamp and extension, joined by
/// resource strings. It creates the directory if missing and deletes any existing file at that path
/// before returning it.
/// </summary>
public static class PathExtensions
{
    public static string CreateTimestampedPath(this string directory, string name, string extension)
    {
        System.DateTime now = System.DateTime.UtcNow;
        string stamp = string.Format(ResourceStrings.Lookup(979306808), now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, now.Millisecond);
        if (!System.IO.Directory.Exists(directory))
            System.IO.Directory.CreateDirectory(directory);
        string path = System.IO.Path.Combine(directory, name + ResourceStrings.Lookup(979306982) + stamp + ResourceStrings.Lookup(979307006) + extension);
        if (System.IO.File.Exists(path))
            System.IO.File.Delete(path);
        return path;
    }
}
