using System.Collections.Generic;
using LorbeDor.ViewModels;
using LorbeDor.Models;

namespace LorbeDor.Services
{
    /// <summary>
    /// コレクションコントローラー用のダイアログを表示する
    /// </summary>
    public interface ICollectionControllerService
    {
        /// <summary>
        /// 書式を設定するためのダイアログを表示する
        /// </summary>
        /// <param name="settingInformation">書式の初期値</param>
        /// <returns>書式、もしくはnull</returns>
        Result<IEnumerable<ISettingInformation>> ShowDialog(ISettingInformation settingInformation = null);
    }
}
