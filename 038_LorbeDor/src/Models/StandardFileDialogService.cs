/*
 * Supplies shared helpers and a file-dialog service. Enum members are mapped to text through a
 * StringValue attribute, and Result carries a success flag with its value. The dialog service
 * shows open, save or folder-picker dialogs and returns the chosen path, or null when the user
 * cancels. The file filter is built from ExtType members through GetString.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Shell;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using Binding = System.Windows.Data.Binding;

namespace LorbeDor.Models
{
    public static class EnumExtensions
    {
        public static string GetString(this Enum value)
        {
            // Uses reflection to find the enum field named by the value and read its StringValue
            // attributes. It returns the first attribute's text, or null when the member has none.
            var val = value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(StringValue), false) as StringValue[];
            return val?.Length > 0 ? val[0].Value : null;
        }

        public static string GetStringToLower(this Enum value)
        {
            // A null from GetString passes through as null instead of being lowercased.
            return value.GetString()?.ToLower();
        }
    }

    /// <summary>
    /// 文字列で値を取得できるオリジナルのEnum
    /// </summary>
    public class StringValue : Attribute
    {
        public string Value { get; }

        public StringValue(string value)
        {
            Value = value;
        }
    }

    #region Result Class

    /// <summary>
    /// Pairs a success flag with a value; a failed result holds default(T), which is null for
    /// reference types.
    /// </summary>
    public class Result<T>
    {
        public bool IsSuccess { get; }
        public T Value { get; }

        public static Result<T> CreateSuccess(T t)
        {
            return new Result<T>(true, t);
        }

        public static Result<T> CreateFail()
        {
            return new Result<T>(false, default(T));
        }

        /// <summary>
        /// The constructor is private, so callers must use CreateSuccess or CreateFail.
        /// </summary>
        private Result(bool isSuccess, T t)
        {
            IsSuccess = isSuccess;
            Value = t;
        }
    }

    #endregion Result Class

    //!!!参照設定の追加でMicrosoft.WindowsAPICodePack.Shellの追加を求められるので追加する!!!
    //!!!ここから!!!///

    public class StandardFileDialogService
    {
        /// <summary>
        /// Returns the selected path, or null when the dialog is cancelled.
        /// </summary>
        public string OpenFile(IEnumerable<ExtType> filterExtTypes, string filterName,  string initialDirectoryPath = null)
        {
            var dialog = new OpenFileDialog();
            return OpenDialog(dialog,filterExtTypes, filterName, initialDirectoryPath);
        }

        public string SaveFile(IEnumerable<ExtType> filterExtTypes, string filterName, string initialDirectoryPath = null)
        {
            var dialog = new SaveFileDialog();
            return OpenDialog(dialog, filterExtTypes, filterName, initialDirectoryPath);
        }

        public string OpenDirectory(string initialDirectoryPath = null)
        {
            // The folder picker is disposed by the using block after ShowDialog returns.
            using (var dialog = new CommonOpenFileDialog() {
                IsFolderPicker = true,
                EnsureReadOnly = false,
                AllowNonFileSystemItems = false,
            })
            {
                // Directory.Exists returns false for null or a missing path, so the dialog then
                // opens at its own default. Unlike OpenDialog, this method does not fall back to
                // the Personal folder.
                if (Directory.Exists(initialDirectoryPath))
                {
                    dialog.DefaultDirectory = initialDirectoryPath;
                    dialog.InitialDirectory = initialDirectoryPath;
                }

                return dialog.ShowDialog() == CommonFileDialogResult.Ok ? dialog.FileName : null;
            }
        }

        private string OpenDialog(FileDialog dialog, IEnumerable<ExtType> filterExtTypes, string filterName, string initialDirectoryPath)
        {
            // A null or missing starting directory is replaced with the user's Personal folder.
            initialDirectoryPath = Directory.Exists(initialDirectoryPath) ? initialDirectoryPath : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.Filter = CreateFilterString(filterExtTypes, filterName);
            dialog.InitialDirectory = initialDirectoryPath;
            var openDialogResult = dialog.ShowDialog();
            // ShowDialog returns bool?, and only true yields the file name.
            return openDialogResult == true ? dialog.FileName : null;
        }

        //!!!ここまで!!!///
        internal string CreateFilterString(IEnumerable<ExtType> extTypes, string filterName) 
        {
			// With members whose StringValue texts are "csv" and "txt" and the filter name "Data",
			// the result is "Data|*.csv;*.txt".
			var extList = extTypes.Select(e => "*." + e.GetString());
	        return filterName + "|" + string.Join(";", extList);
        }
    }
}
