/*
 * Names the environment whose capability host and API key are used.
 */
namespace BolService.Data
{
    public enum Config
    {
        Prod,
        Dev,
        Qas
    }
}
