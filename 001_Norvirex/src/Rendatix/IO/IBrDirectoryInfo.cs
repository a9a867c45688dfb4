using System;
using System.Collections.Generic;

namespace Rendatix.IO
{
    /// <summary>
    /// Interface of directory information
    /// </summary>
    public interface IBrDirectoryInfo
    {
        /// <summary>
        /// Creates the directory.
        /// </summary>
        void Create();

        /// <summary>
        /// Checks the directory exists.
        /// </summary>
        /// <returns>True if the directory exist. False otherwise.</returns>
        bool Exists();

        /// <summary>
        /// Deletes the directory.
        /// </summary>
        void Delete();

        /// <summary>
        /// Creates the new file.
        /// </summary>
        /// <param name="newFileName">New file name.</param>
        /// <returns>File information.</returns>
        IBrFileInfo CreateNewFile(string newFileName);

        /// <summary>
        /// Creates the new folder.
        /// </summary>
        /// <param name="newFolderName">New folder name.</param>
        /// <returns>Folder information.</returns>
        IBrDirectoryInfo CreateNewFolder(string newFolderName);

        /// <summary>
        /// Gets the list of the files placed under the directory.
        /// </summary>
        /// <returns>List of the Files.</returns>
        List<IBrFileInfo> GetFiles();

        /// <summary>
        /// Gets the file specified by ths file name.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>File information.</returns>
        IBrFileInfo GetFile(String fileName);
    }
}
