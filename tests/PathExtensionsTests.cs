/*
 * Checks that CreateTimestampedPath creates a missing directory and names a file inside it with
 * the given prefix and extension, and that it steps around an existing file.
 */
using Xunit;

public class PathExtensionsTests
{
    [Fact]
    public void TimestampedPathMakesItsDirectoryAndLeavesNoFileBehind()
    {
        // A random root under the temp folder keeps separate runs apart.
        string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
        string directory = System.IO.Path.Combine(root, "shots");
        try
        {
            string path = directory.CreateTimestampedPath("cap", "png");
            Assert.True(System.IO.Directory.Exists(directory));
            Assert.Equal(directory, System.IO.Path.GetDirectoryName(path));
            Assert.StartsWith("cap", System.IO.Path.GetFileName(path));
            Assert.EndsWith("png", path);
            System.IO.File.WriteAllText(path, "x");
            // Once a file occupies the first path, a second call must return a path with no file
            // on it.
            Assert.False(System.IO.File.Exists(directory.CreateTimestampedPath("cap", "png")));
        }
        finally
        {
            System.IO.Directory.Delete(root, true);
        }
    }
}
