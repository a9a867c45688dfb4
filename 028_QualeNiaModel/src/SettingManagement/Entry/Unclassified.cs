/*
 * Opens a stored path with Process.Start, without arguments, and turns the outcome into a
 * RunResult so callers never see an exception.
 */
using System;
using System.Diagnostics;

namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を持つ。
    /// </summary>
    public class Unclassified : IEntry
    {
        /// <summary>
        /// Entryインスタンスを生成する。
        /// </summary>
        /// <param name="id">Entryを特定するためのID</param>
        /// <param name="path">Entryを実行するためのパス</param>
        public Unclassified(string id, string path)
        {
            this.ID = id;
            // Arguments is never assigned, so it stays null for this entry type and Run does not
            // use it.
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

                return new RunResult(true);
            }
            catch(Exception ex)
            {
                // Whatever Process.Start throws is caught and returned with Succeed set to false.
                return new RunResult(false, ex);
            }
            finally
            {
                // The null-conditional call covers both a start that threw and a start that
                // returned no process.
                process?.Close();
            }
        }

        #endregion
        #endregion
    }
}
