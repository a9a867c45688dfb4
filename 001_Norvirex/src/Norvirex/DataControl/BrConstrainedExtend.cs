namespace Norvirex.DataControl
{
    /// <summary>
    /// extend BrConstrained class
    /// </summary>
    public class BrConstrainedExtend
    {
        /// <summary>
        /// name to BrConstrained enum 
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static BrConstrained nameValueOf(string name)
        {
            // Empty or null maps to UNKNOWN, while a non-empty string missing from the table maps
            // to OTHER.
            if( name == null || name == string.Empty)
            {
                return BrConstrained.UNKNOWN;
            }
            return BrTool.GetEnumFromString(name,
                BrEnumDictionaries.ConstrainedTable, BrConstrained.OTHER);
        }
    }
}
