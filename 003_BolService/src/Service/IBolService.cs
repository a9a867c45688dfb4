using BolService.Data;
using System.IO;
using System.Threading.Tasks;

namespace BolService.Service
{
    /// <summary>
    /// All methods report failure through ResultCode instead of throwing, except for a response
    /// missing the expected capability lists.
    /// </summary>
    public interface IBolService
    {
        /// <summary>
        /// Retrieves capabilities information
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="countryName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        Task<ServiceResult<ServiceCapabilityResponse>> GetServiceCapabilityResponseAsync(string modelName, string countryName, string lang);
        /// <summary>
        /// Return link to program registration capability parameters
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="countryName"></param>
        /// <param name="lang"></param>
        /// <returns></returns>
        Task<ServiceResult<LinkToProgramRegistration>> GetPCLinkToProgramRegistration(string modelName,
            string countryName, string lang);
        /// <summary>
        /// Gives the login URL of the connected web service, or NotSupported if the model lacks
        /// that API.
        /// </summary>
        Task<ServiceResult<string>> GetBolLoginUrl(string modelName, string countryName, string lang);
        Task<ServiceResult<string>> GetServiceUrl(string modelName, string countryName, string lang);
        /// <summary>
        /// The stream is owned by the caller, who should dispose it.
        /// </summary>
        Task<ServiceResult<Stream>> GetServiceIcon(string modelName, string countryName, string lang);
    }
}
