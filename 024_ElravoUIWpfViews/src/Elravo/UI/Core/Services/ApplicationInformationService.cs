/*
 * Reads the company and product names from the attributes of the assembly this class is compiled
 * into. A missing attribute gives an empty string, never null.
 */
using System.Reflection;

namespace Elravo.UI.Core.Services
{
    /// <summary>Company and product name as the application assembly states them.</summary>
    public class ApplicationInformationService
    {
        private static readonly Assembly _assembly = typeof(ApplicationInformationService).Assembly;

        public string GetCompanyName()
        {
            return _assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company ?? string.Empty;
        }

        public string GetProductName()
        {
            return _assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? string.Empty;
        }
    }
}
