namespace Norvirex.AppDevKit.Query2.LibraryInterface.QueryXML
{
    /// <summary>
    /// Marks a root object of the library's XML output (see IXmlHelper).
    /// </summary>
    public interface IXml
    {
    }
}
