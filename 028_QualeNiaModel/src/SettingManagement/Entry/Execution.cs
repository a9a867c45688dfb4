using System;
using System.ComponentModel;
using System.Diagnostics;

namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を持つ。
    /// </summary>
    public class Execution : IEntry
    {
        /// <summary>
        /// Entryインスタンスを生成する。
        /// </summary>
        /// <param name="id">Entryを特定するためのID</param>
        /// <param name="path">Entryを実行するためのパス</param>
        /// <param name="arguments">Entryを起動する際に与える引数</param>
        public Execution(string id, string path, string arguments)
        {
            this.ID = id;
            this.Path = path;
            this.Arguments = arguments;
        }

        #region IEntry メンバ
        #region プロパティ

        /// <summary>
        /// Entryを一意に特定する情報としてのID
        /// </summary>
        public string ID { get; }

        /// <summary>
        ///  Entryを起動するためのパス
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// Entryを起動する際に与える引数
        /// </summary>
        public string Arguments { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// Entryインスタンスを起動する
        /// </summary>
        /// <returns>起動操作結果</returns>
        public RunResult Run()
        {
            Process process = null;

            try
            {
                // Path and Arguments go straight to Process.Start, so Path may be a program or a
                // document opened through its associated application.
                process = Process.Start(this.Path, this.Arguments);
                // Success means only that the start call returned. The launched program is not
                // waited on.
                return new RunResult(true);
            }
            catch (Win32Exception ex) when (ex.NativeErrorCode != 2 && ex.NativeErrorCode != 3)
            {
                // マニュアルPDFを開いたまま起動すると起動に失敗する
                return new RunResult(true);
            }
            catch (Exception ex)
            {
                // A missing file or folder (Win32 errors 2 and 3) and any other failure are
                // reported as a failure and carry the exception back to the caller.
                return new RunResult(false, ex);
            }
            finally
            {
                // Close frees only this process handle and leaves the started program running. The
                // process is null when Start failed or reused an existing process.
                process?.Close();
            }
        }

        #endregion
        #endregion
    }
}
