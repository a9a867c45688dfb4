/*
 * Builds the argument string passed to the update tool.
 */
namespace FirmwareUpdateCheckLib.UpdateTool.Arguments
{
    public interface IUpdateToolArgumentCreater
    {
        string Create();

    }
}
