/*
 * Maps a psf Feature element that has an optional Property child and a list of Option children,
 * with its name attribute coming from BrPsfName. getName turns that name string into a
 * BrPsfFeatureName through PsfFeatureNameTable. The static findAll and findFirstOf search in the
 * other direction: they turn the enum into its table string and match features by name with
 * BrStringNameChecker.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    public class BrPsfFeature : BrPsfName
    {
        [XmlElement("Property", Namespace = BrConstsXmlNamespace.NAMESPACE_PSF_STRING)]
        public BrPsfProperty psfProperty { get; set; }

        [XmlElement("Option", Namespace = BrConstsXmlNamespace.NAMESPACE_PSF_STRING)]
        public List<BrPsfOption> psfOptionList { get; set; }

        public BrPsfFeatureName getName()
        {
            // A missing name attribute yields UNKNOWN without consulting the table.
            if (this.name == null) return BrPsfFeatureName.UNKNOWN;

            return BrTool.ConvertStringToEnum(BrPsfFeatureName.UNKNOWN, this.name, BrEnumDictionaries.PsfFeatureNameTable);
        }

        public List<BrPsfOption> getPsfOptionList()
        {
            return psfOptionList;
        }

        public BrPsfProperty getPsfProperty()
        {
            return psfProperty;
        }

        /// <summary>
        /// PsfFeatureNameEnumPair からfuturesを取得して一致するアイテムを配列で返す
        /// list内に複数のアイテムがある可能性
        /// </summary>
        /// <param name="list">BrPsfFeature一覧</param>
        /// <param name="name">PsfFeatureNameEnum列挙子</param>
        /// <returns>検索条件に該当するリスト。存在しない場合は空のリスト</returns>
        public static List<BrPsfFeature> findAll(List<BrPsfFeature> list, BrPsfFeatureName name)
        {
            // A null list returns null rather than an empty list, so callers must handle both null
            // and an empty result.
            if (list == null) return null;
            //enum値から文字列をリストから検索する
            string featureName = BrEnumDictionaries.PsfFeatureNameTable[name];
            // Matching is done by string, so the enum was first converted through the same
            // PsfFeatureNameTable that getName reads. The result therefore contains every feature
            // whose name equals that table string.
            return BrUtility.findAll(list, new BrStringNameChecker<BrPsfFeature>(featureName));
        }

        /// <summary>
        /// listにて name属性を検索し最初に見つかるもの
        /// list内に複数のアイテムがある可能性
        /// </summary>
        /// <param name="list">BrPsfFeature一覧</param>
        /// <param name="name">PsfFeatureNameEnum列挙子</param>
        /// <returns>検索条件に該当するリスト。存在しない場合はnull</returns>
        public static BrPsfFeature findFirstOf(List<BrPsfFeature> list, BrPsfFeatureName name)
        {
            if (list == null) return null;
            List<BrPsfFeature> listUse = findAll(list, name);
            // Covers both a null result and no matches. When several features share the name, the
            // one at index 0 of findAll's result is returned.
            if (listUse == null||listUse.Count==0) return null;
            return listUse[0];
        }


    }
}
