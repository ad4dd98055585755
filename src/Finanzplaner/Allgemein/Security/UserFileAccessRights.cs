using System;
using System.IO;

namespace Finanzplaner.Allgemein.Security
{
    /// <summary>
    /// Whether the current user may read and write a file or folder. Tried out rather than read
    /// from the access rules: a file is opened (not changed), in a folder a temporary file is
    /// created and deleted again.
    /// </summary>
    public sealed class UserFileAccessRights
    {
        private readonly string _path;

        public UserFileAccessRights(string path)
        {
            _path = path;
        }

        public bool canRead()
        {
            try
            {
                if (Directory.Exists(_path))
                {
                    Directory.GetFileSystemEntries(_path);
                    return true;
                }
                using (new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool canWrite()
        {
            try
            {
                if (Directory.Exists(_path))
                {
                    string probe = Path.Combine(_path, "~fp_" + Guid.NewGuid().ToString("N") + ".tmp");
                    using (new FileStream(probe, FileMode.CreateNew, FileAccess.Write, FileShare.None, 1, FileOptions.DeleteOnClose))
                    {
                    }
                    return true;
                }
                using (new FileStream(_path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
