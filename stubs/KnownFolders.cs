/*
 * Stand-in for Syroot.Windows.IO.KnownFolders, which no package source here serves: only the
 * user's Downloads folder, the one member the updater calls. The folder is made when it is missing,
 * as Windows always has it.
 */
namespace Syroot.Windows.IO
{
    public class KnownFolder
    {
        private readonly string path;

        public KnownFolder(string folderPath)
        {
            path = folderPath;
        }

        public string Path => Directory.CreateDirectory(path).FullName;
    }

    public static class KnownFolders
    {
        public static KnownFolder Downloads { get; } =
            new KnownFolder(System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads"));
    }
}
