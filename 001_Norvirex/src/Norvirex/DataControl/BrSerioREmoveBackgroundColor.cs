/*
 * Reports the data type "xs:string" and parses colour background-removal names into
 * BrRemoveBackgroundColor through RemoveBackgroundColorTable, with UNKNOWN passed as the fallback
 * value.
 */
namespace Norvirex.DataControl
{
    public class BrSerioRemoveBackgroundColor : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Builds a new instance on every read.
        /// </summary>
        public static string DataType { get { return new BrSerioRemoveBackgroundColor().getDataType(); } }

        public string getDataType()
        {
            return "xs:string";
        }

        public static BrRemoveBackgroundColor nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrRemoveBackgroundColor.UNKNOWN,
                name,
                BrEnumDictionaries.RemoveBackgroundColorTable
            );
    }
}
