/*
 * Reports the data type "xs:string" and parses paper-size names into ZenviNia through
 * PaperSizeTable, with UNKNOWN passed as the fallback value.
 */
namespace Norvirex.DataControl
{

    public class BrSerioPaperSize : IBrSerioDataTypesBase
    {
        public static string DataType => new BrSerioPaperSize().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        public static ZenviNia nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                ZenviNia.UNKNOWN,
                name,
                BrEnumDictionaries.PaperSizeTable
            );
    }
}
