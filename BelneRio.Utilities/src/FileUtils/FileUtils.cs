/*
 * Thin static wrappers that pass folder checks and creation, file deletion and copying, and file
 * time stamps straight to System.IO, plus a builder for a temporary name beside a file; nothing is
 * caught, so System.IO exceptions reach the caller.
 */
using System;
using System.IO;

namespace BelneRio.Utilities.FileUtils
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public static void DeleteFile(string path) => File.Delete(path);

        /// <summary>
        /// The true argument overwrites an existing destination instead of throwing.
        /// </summary>
        public static void CopyFile(string source, string destination) => File.Copy(source, destination, true);
    }

    public static class FileNameUtils
    {
        /// <summary>
        /// A free name beside the given file, for writing a copy of it.
        /// </summary>
        public static string GetFileTempName(string path)
        {
            // The name stays in the file's folder, so C:\data\a.xml gives C:\data\a.xml.<32 hex
            // digits>.tmp; a root path has no directory, which leaves a bare, relative name.
            return Path.Combine(Path.GetDirectoryName(path) ?? "", Path.GetFileName(path) + "." + Guid.NewGuid().ToString("N") + ".tmp");
        }
    }

    public static class FileInfoUtils
    {
        public static DateTime GetCreationTime(string path) => File.GetCreationTime(path);

        public static void SetCreationTime(string path, DateTime time) => File.SetCreationTime(path, time);

        public static DateTime GetLastWriteTime(string path) => File.GetLastWriteTime(path);

        public static void SetLastWriteTime(string path, DateTime time) => File.SetLastWriteTime(path, time);
    }
}
