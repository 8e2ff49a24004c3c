using System;
using System.IO;

namespace ACL.Sys
{
    /// <summary>
    /// Small helpers for messages and for paths relative to the application.
    /// </summary>
    public static class Tools
    {
        public const string NullText = "<null>";

        /// <summary>
        /// Placeholder for the application's base directory in configured paths.
        /// </summary>
        public const string FilesBasePath = "%FILES_BASE_PATH%";

        /// <summary>
        /// Null-safe text of an object for logs and messages: "&lt;null&gt;" for null.
        /// </summary>
        public static string ObjString(this object obj)
        {
            if (obj == null)
                return NullText;
            return obj.ToString() ?? NullText;
        }

        /// <summary>
        /// The full type name of an object, "&lt;null&gt;" for null.
        /// </summary>
        public static string ObjType(object obj)
        {
            return obj == null ? NullText : obj.GetType().FullName;
        }

        /// <summary>
        /// Resolves a file or directory name against the application's base directory. A rooted
        /// name is returned unchanged; an empty name gives the base directory itself.
        /// </summary>
        public static string FindFullPath(string name)
        {
            string baseDir = AppContext.BaseDirectory;
            if (string.IsNullOrEmpty(name))
                return baseDir;
            if (Path.IsPathRooted(name))
                return name;
            return Path.GetFullPath(Path.Combine(baseDir, name));
        }

        /// <summary>
        /// Expands <see cref="FilesBasePath"/> and environment variables in a configured path and
        /// makes it absolute against the base directory. With createDirectory the directory of the
        /// path is created when it does not exist.
        /// </summary>
        public static string GetFullBasePath(string path, bool createDirectory)
        {
            if (string.IsNullOrEmpty(path))
                return FindFullPath(path);
            string expanded = path.Replace(FilesBasePath, FindFullPath(string.Empty), StringComparison.OrdinalIgnoreCase);
            expanded = FindFullPath(Environment.ExpandEnvironmentVariables(expanded));
            if (createDirectory)
            {
                string dir = Path.GetDirectoryName(expanded);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
            }
            return expanded;
        }
    }
}
