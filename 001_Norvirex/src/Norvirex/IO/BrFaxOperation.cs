/*
 * Puts file and directory access behind interfaces. A directory can create files and folders, list
 * its files or get one by name, each as an IBrFileInfo. Each file is opened as a System.IO.Stream
 * using a BrFileMode.
 */
using static Norvirex.Common.BrDeviceMasterData;
using System;
using Norvirex.Common;
using Norvirex.Common.DeviceControl;
using Norvirex.DataControl;
using System.Collections.Generic;

namespace Norvirex.IO
{
    public interface IBrFileInfo
    {
        System.IO.Stream Open(BrFileMode mode);
        System.IO.Stream OpenRead();
        void Delete();
        bool Exists();
        long Length();
        string GetFileName();
        string GetAbsolutePath();
    }

    public interface IBrDirectoryInfo
    {
        void Create();
        bool Exists();
        void Delete();
        IBrFileInfo CreateNewFile(String newFileName);
        IBrDirectoryInfo CreateNewFolder(String newFolderName);
        List<IBrFileInfo> GetFiles();
        IBrFileInfo GetFile(String fileName);
    }
}
