// Stand-in for WindowsAPICodePack-Shell (package not served here): CommonOpenFileDialog with the members
// that 038_LorbeDor's StandardFileDialogService calls. The folder picker is the framework's
// FolderBrowserDialog; other options are kept but have no other effect here.
using System;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
    }

    public class CommonOpenFileDialog : IDisposable
    {
        public bool IsFolderPicker { get; set; }

        public bool EnsureReadOnly { get; set; }

        public bool AllowNonFileSystemItems { get; set; }

        public string DefaultDirectory { get; set; }

        public string InitialDirectory { get; set; }

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = InitialDirectory ?? DefaultDirectory ?? string.Empty })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return CommonFileDialogResult.Cancel;
                }
                FileName = dialog.SelectedPath;
                return CommonFileDialogResult.Ok;
            }
        }

        public void Dispose()
        {
        }
    }
}
