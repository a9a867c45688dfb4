/*
 * Loads UI strings for one language from an INI-style resource file whose section names are
 * numeric LCIDs and whose keys are string ids. GetResource picks the section in a fixed order:
 * LangID if a section for it exists, else the culture's LCID masked by ID_MASK_10, else en-US. It
 * writes that choice back to LangID, so later calls start from the fallback. The static
 * ResourceProvider returns the application's "GetResource" ObjectDataProvider, and ChangeCulture
 * refreshes it so that bindings going through it query the strings again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace InstUI
{
	public class LangResourceProvider
	{
        public SetupCommonLib.IniFile LangDat;

        /// <summary>
        /// LCID of the section to read; GetResource may overwrite it with a fallback.
        /// </summary>
        public int LangID = (int)LangList.EN_US;

        public LangResourceProvider()
		{
            // Resource.dat is looked up beside the executing assembly, not in the working
            // directory.
            LangDat = new SetupCommonLib.IniFile(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),"Resource.dat"));

            //デフォルト ID 1033=en-US
            LangID = (int)LangList.EN_US;
        }

        public LangResourceProvider(string resouceFile,int langID)
        {
            LangDat = new SetupCommonLib.IniFile(resouceFile);

            LangID = langID;
        }
        #region 言語情報取得
        public Dictionary<string, string> GetResource()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            //　定義ファイルから言語情報(1033-en) を取得して、OSのLCID(例えば 1036-fr) を含むか判断する
            var sections = LangDat.EnumSections();

            // No sections could be listed, so en-US is chosen without further checks.
            if(sections == null)
            {
                LangID = (int)LangList.EN_US;
            }
            else
            {
                // int.Parse throws on a non-empty section name that is not a number, so every
                // section header must be numeric.
                if (sections.FindAll(id =>
                {
                    if (id.Equals(string.Empty))
                        return false;
                    if (int.Parse(id) == LangID)
                    {
                        return true;
                    }
                    else
                        return false;
                }).Count == 0)
                {
                    //入れ込もうとする言語情報がない場合、当該言語のCultureInfoを取得
                    CultureInfo tempCulture = CultureInfo.GetCultureInfo((int)LangList.EN_US);
                    // GetCultureInfo throws for an LCID the system does not know; en-US is used in
                    // that case.
                    try
                    {
                        tempCulture = CultureInfo.GetCultureInfo(LangID);
                    }
                    catch 
                    {
                        tempCulture = CultureInfo.GetCultureInfo((int)LangList.EN_US);
                    }

                    // A section stored under the masked LCID stands in when no section matches
                    // LangID exactly.
                    if (sections.FindAll(id =>
                    {

                        if (id.Equals(string.Empty))
                            return false;
                        //下位10ビット取得
                        if (int.Parse(id) == (tempCulture.LCID & (int)MaskBit.ID_MASK_10))
                        {
                            return true;
                        }
                        else
                            return false;
                    }).Count == 0)
                    {
                        //入れ込もうとする言語よって、使用する言語を決める

                        LangID = (int)LangList.EN_US;
                    }
                    else
                    {
                        LangID = (tempCulture.LCID & (int)MaskBit.ID_MASK_10);
                    }

                }
            }

            if (LangID.ToString() != string.Empty)
            {

                //指定のLCIDの言語情報を格納
                var r = LangDat.EnumKeyValues(LangID.ToString());

                foreach (var key in r.Keys)
                {
                    // Literal backslash-n sequences in the file are turned into real newlines.
                    dic.Add(key, r[key].Replace("\\n", "\n"));
                }
            }

            return dic;
        }
        /// <summary>
        /// Reloads and reparses the whole file on every call; an unknown id is returned unchanged,
        /// so a missing string shows as its id.
        /// </summary>
        public string GetResource(string id)
        {
            var list = GetResource();

            if (list.ContainsKey(id))
            {
                return list[id];
            }
            else
                return id;
        }

        // Held as object: a field of a WPF type keeps the class from loading where WPF is absent (Mono).
        private static object provider;
        public static ObjectDataProvider ResourceProvider
        {
            get
            {
                // Cached after the first lookup; while no WPF Application exists it stays null and
                // the getter returns null, and FindResource throws if the key is absent.
                if (provider == null && Application.Current != null)
                    provider = (ObjectDataProvider)Application.Current.FindResource("GetResource");

                return (ObjectDataProvider)provider;
            }
        }

        /// <summary>
        /// Refreshes only when the id actually changes; needs a running WPF Application, since
        /// ResourceProvider is null without one.
        /// </summary>
        public void ChangeCulture(int newLangID)
        {
            if (this.LangID != newLangID)
            {
                this.LangID = newLangID;
                ResourceProvider.Refresh();
            }
        }
        #endregion 言語情報取得

     

    }
}
