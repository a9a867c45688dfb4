/*
 * Starts the target held in Path with Process.Start and wraps the result in a RunResult; the
 * constructor sets only the ID and the path.
 */
using System;
using System.Diagnostics;

namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を持つ。
    /// </summary>
    public class WebLink : IEntry
    {
        /// <summary>
        /// Entryインスタンスを生成する。
        /// </summary>
        /// <param name="id">Entryを特定するためのID</param>
        /// <param name="path">Entryを実行するためのパス</param>
        public WebLink(string id, string path)
        {
            this.ID = id;
            // No arguments are accepted, so Arguments remains null and is ignored by Run.
            this.Path = path;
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
                process = Process.Start(this.Path);
                // Success means only that Process.Start did not throw; the returned process,
                // possibly null, is not inspected.
                return new RunResult(true);
            }
            catch (Exception ex)
            {
                return new RunResult(false, ex);
            }
            finally
            {
                // Closing releases this object's handle to the started process; it does not stop
                // the program that was opened.
                process?.Close();
            }
        }

        #endregion
        #endregion
    }
}
