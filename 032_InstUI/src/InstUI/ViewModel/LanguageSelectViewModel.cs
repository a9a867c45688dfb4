using System.Collections.ObjectModel;
using System.Collections.Generic;
using SetupCommonLib;
using System;
using System.Globalization;
using System.IO;
namespace InstUI.ViewModel
{
    /// <summary>
    /// Language selection is a page that does the language selection before the license agreement.
    /// </summary>
    internal class LanguageSelectViewModel : PageViewModelBase
    {
        /// <summary>
        /// Selected language
        /// </summary>
        public ObservableCollection<LanguageSelectViewModel.LanguageInfo> langList { get; set; }
		/// <summary>
		/// Defaults to 0, the first language after sorting.
		/// </summary>
		protected int _selectIndex;
        public LanguageSelectViewModel(Step step)
			: base(step)
        {
        }

        /// <summary>
        /// Page initialization and preprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the beginning of the log for each page process</Remarks>
        public override void InitPage(Dictionary<string, string> SettingPath)
        {
            ExportLog.ExportLogManager.WriteLog(">>>>> Language Select Page >>>>>");
            // Initialize Language
            if (SettingPath.ContainsKey("lang"))
            {
                // Every *.dat file under the lang folder, including subfolders, becomes one list
                // entry. Without a "lang" key, langList stays null.
                string[] files = Directory.GetFiles(SettingPath["lang"], "*.dat",SearchOption.AllDirectories);
                List<LanguageInfo> list = new List<LanguageInfo>();
                foreach (string file in files)
                {
                    IniFile datFile = new IniFile(file);
                    list.Add(new LanguageInfo
                    {
                        Name = datFile["Lang", "DisplayLangName"],
                        Id = Convert.ToInt32(datFile["Lang", "LangID"].ToString(), 16),
                        IdEx = Convert.ToInt32(datFile["Lang", "LangIDEx"].ToString(), 16),
                        DatName = file
                    });
                }
                // The list is sorted by display name, so SelectIndex points into this sorted order
                // and not file order.
                list.Sort((mca1, mca2) => String.Compare(mca1.Name, mca2.Name));
                langList = new ObservableCollection<LanguageInfo>(list);
                SelectIndex = SetIndex(list);
            }
        }

        /// <summary>
        /// Page closing and postprocessing
        /// </summary>
        /// <param name="SettingPath"></param>
        /// <Remarks>Called at the end of the log for each page process</Remarks>
        public override void ExitPage(Dictionary<string, string> SettingPath)
        {
            MainViewModel.SelectedParam.langID = LangID;
            MainViewModel.ResourceProvider.ChangeCulture(LangID);

            //You must first set the empty character.
            //Because if it is set to the same character string as the initial value, no notification will be given.
            MainViewModel.SelectedParam.datFilesInfo["LangDat"] = "";
            MainViewModel.SelectedParam.datFilesInfo["LangDat"] = (string)DatName;

            ExportLog.ExportLogManager.WriteLog("      Select Language : 0x" + LangID.ToString("x4"));
        }

        public override void SilentPage(Dictionary<string, string> settingPath)
        {
            List<LanguageInfo> orgList = new List<LanguageInfo>(langList);
            if (!string.IsNullOrEmpty(MainViewModel.SilentLang))
            {
                // In silent mode the match is on the dat file's LangName, ignoring case. If
                // nothing matches, the preselected language is kept.
                int silentIndex = orgList.FindIndex(lang => {
                    IniFile datFile = new IniFile(lang.DatName);
                    return datFile["Lang", "LangName"].Equals(MainViewModel.SilentLang, StringComparison.OrdinalIgnoreCase);
                });
                if (-1 != silentIndex)
                {
                    this.SelectIndex = silentIndex;
                }
            }
            ExitPage(settingPath);
        }

        /// <summary>
        /// Returns the list position to preselect, falling back to 0 when nothing matches.
        /// </summary>
        private int SetIndex(List<LanguageInfo> list)
        {
            int retVal = 0;
            if (MainViewModel.SelectedParam.datFilesInfo.ContainsKey("LangDat"))
            {
                // A language dat file chosen earlier wins, so going back to this page keeps the
                // earlier choice.
                IniFile datFile = new IniFile(MainViewModel.SelectedParam.datFilesInfo["LangDat"]);
                int langid = Convert.ToInt32(datFile["Lang", "LangIDEx"].ToString(), 16);
                retVal = list.FindIndex(lang => lang.IdEx == langid);
            }
            else
            {
                retVal = list.FindIndex(lang => lang.IdEx == MainViewModel.SelectedParam.langID);
                if (-1 == retVal) //If OS is Windows 7, the langid will be OS langid.
                {
                    var tempCulture = CultureInfo.GetCultureInfo(1033);
                    try
                    {
                        // An ID that CultureInfo does not know throws, and the code falls back to
                        // 1033.
                        tempCulture = CultureInfo.GetCultureInfo(MainViewModel.SelectedParam.langID);
                    }
                    catch
                    {
                        tempCulture = CultureInfo.GetCultureInfo(1033);
                    }
                    // The mask keeps only the low 10 bits of the LCID, the primary language. For
                    // example 3081 & 0x3FF = 9, the same as 1033.
                    retVal = list.FindIndex(lang => lang.IdEx == (tempCulture.LCID & 0x3FF));
                    if (-1 == retVal)//If OS langid is not having the desired langid, it select the base id.
                    {
                        // These cultures are the preferred regional variant for each primary
                        // language, used when only the primary language matches an entry. Any
                        // other language falls back to EngCulture.
                        var EngCulture = new CultureInfo(2057);
                        var FreCulture = new CultureInfo(1036);
                        var PorCulture = new CultureInfo(2070);
                        var ChnCulture = new CultureInfo(1028);
                        var AruCulture = new CultureInfo(14337);
                        var HrvCulture = new CultureInfo(1050);
                        if ((tempCulture.LCID & 0x3FF) == (EngCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == EngCulture.LCID);
                        }
                        else if ((tempCulture.LCID & 0x3FF) == (FreCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == FreCulture.LCID);
                        }
                        else if ((tempCulture.LCID & 0x3FF) == (PorCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == PorCulture.LCID);
                        }
                        else if ((tempCulture.LCID & 0x3FF) == (ChnCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == ChnCulture.LCID);
                        }
                        else if ((tempCulture.LCID & 0x3FF) == (AruCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == AruCulture.LCID);
                        }
                        else if ((tempCulture.LCID & 0x3FF) == (HrvCulture.LCID & 0x3FF))
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == HrvCulture.LCID);
                        }
                        else
                        {
                            retVal = list.FindIndex(lang => lang.IdEx == EngCulture.LCID);
                        }
                    }
                }
            }
            // If nothing matched, the first entry in the sorted list is used.
            if (-1 == retVal)
            {
                retVal = 0;
            }
            return retVal;
        }

        public int SelectIndex
        {
            get
            {
                return _selectIndex;
            }
            set
            {
                _selectIndex = value;
            }
        }

        /// <summary>
        /// Get Language ID after selecting language
        /// </summary>
        public int LangID
        {
            get
            {
                return langList[SelectIndex].Id;
            }
        }

        /// <summary>
        /// Get Language File Information after Selecting Language
        /// lang_xx.dat
        /// ※This file contains all the information of the language
        /// file name description,license contents,resource information
        /// </summary>
        public string DatName
        {
            get
            {
                return langList[SelectIndex].DatName;
            }
        }

        /// <summary>
        /// Language
        /// </summary>
        public class LanguageInfo
        {

            private string _name;
            /// <summary>
            ///  Language Name(Local Language)
            /// </summary>
            public string Name
            {
                get
                {
                    return _name;
                }
                set
                {
                    _name = value;
                }
            }

            /// <summary>
            ///  Language ID
            /// </summary>
            public int Id
            {
                get;
                set;
            }

            /// <summary>
            /// Language ID(Extended)
            /// </summary>
            public int IdEx
            {
                get;
                set;
            }


            /// <summary>
            /// Language File Name
            /// </summary>
            public string DatName
            {
                get;
                set;
            }
        }
    }
}
