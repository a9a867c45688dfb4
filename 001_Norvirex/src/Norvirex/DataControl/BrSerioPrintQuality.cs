/*
 * Reports the data type "xs:string" and turns print-quality names into BrPrintQuality through
 * PrintQualityTable, passing UNKNOWN as the fallback value.
 */
namespace Norvirex.DataControl
{

    public class BrSerioPrintQuality : IBrSerioDataTypesBase
    {
        public static string DataType => new BrSerioPrintQuality().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        public static BrPrintQuality nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrPrintQuality.UNKNOWN,
                name,
                BrEnumDictionaries.PrintQualityTable
            );
    }

}
