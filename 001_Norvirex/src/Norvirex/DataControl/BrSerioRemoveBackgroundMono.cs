/*
 * Reports the data type "xs:string" and parses mono background-removal names into
 * BrRemoveBackgroundMono through RemoveBackgroundMonoTable, with UNKNOWN passed as the fallback
 * value.
 */
namespace Norvirex.DataControl
{
    public class BrSerioRemoveBackgroundMono : IBrSerioDataTypesBase
    {
        /// <summary>
        /// Builds a new instance on every read.
        /// </summary>
        public static string DataType { get { return new BrSerioRemoveBackgroundMono().getDataType(); } }

        public string getDataType()
        {
            return "xs:string";
        }

        public static BrRemoveBackgroundMono nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrRemoveBackgroundMono.UNKNOWN,
                name,
                BrEnumDictionaries.RemoveBackgroundMonoTable
            );
    }
}
