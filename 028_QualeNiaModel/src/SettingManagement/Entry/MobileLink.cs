namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を持つ。
    /// </summary>
    public class MobileLink : IEntry
    {
        /// <summary>
        /// Entryインスタンスを生成する。
        /// </summary>
        /// <param name="id">Entryを特定するためのID</param>
        /// <param name="path">Entryを実行するためのパス</param>
        /// <param name="arguments">Entryを起動する際に与える引数</param>
        public MobileLink(string id, string path, string arguments)
        {
            // The values are only stored. Run never reads them, so any path or argument string is
            // accepted.
            this.ID = id;
            this.Path = path;
            this.Arguments = arguments;
        }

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

        /// <summary>
        /// Entryインスタンスを起動する
        /// </summary>
        /// <returns>起動結果を格納して返却する</returns>
        public RunResult Run()
        {
            // Nothing is started here. The result is always success, and Path and Arguments are
            // not used.
            return new RunResult(true);
        }
    }
}
