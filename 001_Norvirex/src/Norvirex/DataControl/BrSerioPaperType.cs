/*
 * Reports the data type "xs:string" and parses paper-type names into BrPaperType through
 * PaperTypeTable, passing UNKNOWN as the fallback value.
 */
namespace Norvirex.DataControl
{

    public class BrSerioPaperType : IBrSerioDataTypesBase
    {
        public static string DataType => new BrSerioPaperType().getDataType();

        public string getDataType()
        {
            return "xs:string";
        }

        public static BrPaperType nameValueOf(string name) =>
            BrTool.ConvertStringToEnum(
                BrPaperType.UNKNOWN,
                name,
                BrEnumDictionaries.PaperTypeTable
            );
    }

}
