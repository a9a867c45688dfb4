namespace QualeNia.Model.SettingManagement.Entry
{
    /// <summary>
    /// EntryのインスタンスをRunつまり起動する機能を示す。
    /// </summary>
    public interface IEntry
    {
        #region プロパティ

        /// <summary>
        /// Entryを一意に特定する情報としてのID
        /// </summary>
        string ID { get; }

        /// <summary>
        ///  Entryを起動するためのパス
        /// </summary>
        string Path { get; }

        /// <summary>
        /// Entryを起動する際に与える引数
        /// </summary>
        string Arguments { get; }

        #endregion

        #region メソッド

        /// <summary>
        /// Entryインスタンスを起動する
        /// </summary>
        /// <returns>起動操作結果</returns>
        RunResult Run();

        #endregion
    }
}
