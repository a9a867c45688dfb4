namespace Norvirex.DataControl
{
    /// <summary>
    /// Namespace URIs and prefixes of the capabilities XML; the URIs are those of BrXmlBase.
    /// </summary>
    public static class BrConstsXmlNamespace
    {
        public const string NAMESPACE_BDI_STRING = BrXmlBase.BR_BDI;
        public const string NAMESPACE_PSF_STRING = BrXmlBase.MS_PSF;
        public const string NAMESPACE_PSK_STRING = BrXmlBase.MS_PSK;
        public const string NAMESPACE_XSI_STRING = BrXmlBase.W3_XSI;
        public const string PREFIX_BDI = "bdi";
        public const string PREFIX_PSF = "psf";
        public const string PREFIX_PSK = "psk";
        public const string PREFIX_XSI = "xsi";
    }
}
