// Stand-in for the FileData class of the "fast directory enumerator" published on CodeProject
// (namespace CodeProject), which is not served as a package: one file found in a folder. Only
// what the case list reads (path and time of last change) and a way to make one from a path.
using System;
using System.IO;

namespace CodeProject
{
    /// <summary>
    /// One file of a folder listing: name, full path, size and times.
    /// </summary>
    public sealed class FileData
    {
        public FileData(string path)
        {
            FileInfo info = new FileInfo(path);
            Path = info.FullName;
            Name = info.Name;
            LastWriteTime = info.LastWriteTime;
        }

        /// <summary>
        /// The full path of the file.
        /// </summary>
        public string Path { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Local time of the last change.
        /// </summary>
        public DateTime LastWriteTime { get; private set; }
    }
}
