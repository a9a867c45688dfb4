/*
 * Starts the configured program with its arguments as a new process and reports the outcome as a
 * RunResult instead of throwing; ID, Path and Arguments are fixed at construction.
 */
using System.Diagnostics;

namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を持つ。
    /// </summary>
    public class ScannerAndCamera : IEntry
    {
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
        /// Entryインスタンスを生成するクラスのコンストラクタ
        /// </summary>
        /// <param name="id">Entryを特定するためのID</param>
        /// <param name="path">Entryを実行するためのパス</param>
        /// <param name="arguments">Entryを起動する際の引数</param>
        public ScannerAndCamera(string id, string path, string arguments)
        {
            this.ID = id;
            this.Path = path;
            this.Arguments = arguments;
        }

        /// <summary>
        /// Entryインスタンスを起動する
        /// </summary>
        /// <returns>起動結果を格納して返却する</returns>
        public RunResult Run()
        {
            Process process = null;

            try
            {
                // The Wow64Redirection object is disposed as soon as Process.Start returns, so it
                // covers only the start call, not the running program.
                using (Wow64Redirection ex = new Wow64Redirection())
                {
                    process = Process.Start(this.Path, this.Arguments);
                }

                return new RunResult(true);
            }
            catch (System.Exception ex)
            {
                // Any exception, including one raised while creating the Wow64Redirection, becomes
                // a failed result carrying that exception.
                return new RunResult(false, ex);
            }
            finally
            {
                // Process.Start can return null when no new process is created; the launch still
                // counts as a success, and Close only frees the handle without ending the program.
                if (process != null)
                {
                    process.Close();
                }
            }
        }
        #endregion
        #endregion
    }
}
