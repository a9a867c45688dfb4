/*
 * Adapts FileInfo and DirectoryInfo to the IBrFileInfo and IBrDirectoryInfo interfaces.
 * BrFileSystem is the factory, and its internal constructor means only this assembly creates one.
 * Each wrapper holds a single framework object and forwards calls to it. The directory wrapper
 * builds child paths by hand with a backslash and hands out new file wrappers for the files it
 * creates, lists or finds.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Norvirex.IO
{
    public class BrFileSystem
    {
        internal BrFileSystem()
        {
        }

        public IBrFileInfo CreateBrFileInfo(string path)
        {
            return new BrFileInfo(new FileInfo(path));
        }

        public IBrDirectoryInfo CreateBrDirectoryInfo(string path)
        {
            return new BrDirectoryInfo(new DirectoryInfo(path));
        }

        public IBrFileInfo CreateBrFileInfo(FileInfo info)
        {
            return new BrFileInfo(info);
        }

        public IBrDirectoryInfo CreateBrDirectoryInfo(DirectoryInfo info)
        {
            return new BrDirectoryInfo(info);
        }
    }

    class BrFileInfo : IBrFileInfo
    {
        /// <summary>
        /// Exists and Length read this object's cached state, which FileInfo fills on first access
        /// and does not refresh by itself.
        /// </summary>
        private FileInfo _fileInfo;

        internal BrFileInfo(FileInfo fileInfo)
        {
            _fileInfo = fileInfo;
        }

        private static FileMode GetFileMode(BrFileMode mode)
        {
            switch (mode)
            {
                case BrFileMode.CreateNew:
                    return FileMode.CreateNew;
                case BrFileMode.Create:
                    return FileMode.Create;
                case BrFileMode.Open:
                    return FileMode.Open;
                case BrFileMode.OpenOrCreate:
                    return FileMode.OpenOrCreate;
                case BrFileMode.Truncate:
                    return FileMode.Truncate;
                case BrFileMode.Append:
                    return FileMode.Append;
                default:
                    // Reached only for values outside the six modes mapped above, for example an
                    // integer cast to BrFileMode.
                    throw new NotImplementedException("Unknown file mode");
            }
        }

        public Stream Open(BrFileMode mode)
        {
            // Append only works with write-only access, and File.Open given just a mode picks
            // write access for Append, so this mode goes through the path instead of
            // FileInfo.Open.
            if (mode == BrFileMode.Append)
                return File.Open(_fileInfo.FullName, FileMode.Append);

            return _fileInfo.Open(GetFileMode(mode));
        }
        public Stream OpenRead()
        {
            return _fileInfo.OpenRead();
        }

        public void Delete()
        {
            _fileInfo.Delete();
        }

        public bool Exists()
        {
            return _fileInfo.Exists;
        }

        public long Length()
        {
            return _fileInfo.Length;
        }

        public string GetFileName()
        {
            return _fileInfo.Name;
        }

        public string GetAbsolutePath()
        {
            return _fileInfo.FullName;
        }
    }

    class BrDirectoryInfo : IBrDirectoryInfo
    {
        private const string Separator = "\\";
        private DirectoryInfo _directoryInfo;

        public BrDirectoryInfo(DirectoryInfo info)
        {
            _directoryInfo = info;
        }

        public void Create()
        {
            _directoryInfo.Create();
        }

        public bool Exists()
        {
            return _directoryInfo.Exists;
        }

        public void Delete()
        {
            // Without a recursive flag, DirectoryInfo.Delete throws IOException when the directory
            // still holds files or subfolders.
            _directoryInfo.Delete();
        }

        public IBrFileInfo CreateNewFile(string newFileName)
        {
            string directoryPath = _directoryInfo.FullName;
            // The separator is added only when missing: a root such as C:\ plus a.txt gives
            // C:\a.txt, while C:\data plus a.txt gives C:\data\a.txt.
            string filePath = directoryPath.EndsWith(Separator) ? directoryPath + newFileName : directoryPath + Separator + newFileName;
            FileInfo info = new FileInfo(filePath);
            // Create opens a stream and truncates any existing file of that name; disposing it at
            // once releases the handle so the returned wrapper can open the file again.
            info.Create().Dispose();
            return new BrFileInfo(info);
        }

        public IBrDirectoryInfo CreateNewFolder(string newFolderName)
        {
            return new BrDirectoryInfo(_directoryInfo.CreateSubdirectory(newFolderName));
        }

        public List<IBrFileInfo> GetFiles()
        {
            var fileInfos = _directoryInfo.GetFiles();
            var result = new List<IBrFileInfo>();
            foreach (var info in fileInfos)
            {
                result.Add(new BrFileInfo(info));
            }
            return result;
        }

        public IBrFileInfo GetFile(string fileName)
        {
            string directoryPath = _directoryInfo.FullName;
            string filePath = directoryPath.EndsWith(Separator) ? directoryPath + fileName : directoryPath + Separator + fileName;
            FileInfo info = new FileInfo(filePath);
            // A missing file gives null rather than a wrapper, so callers must check the result.
            if (!info.Exists)
                return null;
            return new BrFileInfo(info);
        }
    }
}
