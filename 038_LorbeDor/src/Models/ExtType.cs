namespace LorbeDor.Models
{
    /// <summary>
    /// 拡張子列挙
    /// </summary>
    public enum ExtType
    {
        /// <summary>
        /// json
        /// </summary>
        [StringValue("json")]
        Json,
        /// <summary>
        /// pjl
        /// </summary>
        [StringValue("pjl")]
        Pjl,
        /// <summary>
        /// prn
        /// </summary>
        [StringValue("prn")]
        Prn,
        /// <summary>
        /// djf
        /// </summary>
        [StringValue("djf")]
        Djf,
        /// <summary>
        /// dpk
        /// </summary>
        [StringValue("dpk")]
        Dpk,
        /// <summary>
        /// edpk
        /// </summary>
        [StringValue("edpk")]
        Edpk,
        /// <summary>
        /// csv
        /// </summary>
        [StringValue("csv")]
        Csv,
        /// <summary>
        /// ZIP
        /// </summary>
        [StringValue("zip")]
        Zip,
        /// <summary>
        /// text
        /// </summary>
        [StringValue("txt")]
        Txt,
    }
}
