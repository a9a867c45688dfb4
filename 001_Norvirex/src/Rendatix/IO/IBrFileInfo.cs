using System;
using System.IO;

namespace Rendatix.IO
{
    /// <summary>
    /// Interface of File information
    /// </summary>
    public interface IBrFileInfo
    {
        /// <summary>
        /// Opens the file with specified file mode.
        /// </summary>
        /// <param name="mode">File mode</param>
        /// <returns>Stream.</returns>
        Stream Open(BrFileMode mode);

        /// <summary>
        /// Opens the specified file as read mode.
        /// </summary>
        /// <returns>Stream.</returns>
        Stream OpenRead();

        /// <summary>
        /// Deletes the file.
        /// </summary>
        void Delete();

        /// <summary>
        /// Checks the file is exist.
        /// </summary>
        /// <returns>True if the file exists. False otherwise.</returns>
        bool Exists();

        /// <summary>
        /// Gets the byte size of the file.
        /// </summary>
        /// <returns>Bytes of the file.</returns>
        Int64 Length();

        /// <summary>
        /// Gets this file's name
        /// </summary>
        /// <returns>file name in String</returns>
        string GetFileName();

        /// <summary>
        /// Gets this file's absolute path
        /// </summary>
        /// <returns>absolute path in String</returns>
        string GetAbsolutePath();
    }
}
