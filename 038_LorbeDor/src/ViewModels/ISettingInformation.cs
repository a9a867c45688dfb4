using LorbeDor.Models;

namespace LorbeDor.ViewModels
{
    /// <summary>
    /// 設定情報を保存する
    /// </summary>
    public interface ISettingInformation
    {
        /// <summary>
        /// 書式情報のサマリー
        /// </summary>
        /// <returns>書式情報のサマリー</returns>
        string ToString();
    }
}
