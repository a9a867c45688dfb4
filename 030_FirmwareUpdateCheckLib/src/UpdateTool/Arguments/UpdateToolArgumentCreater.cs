/*
 * Builds the one command-line string passed to the update tool from the device and firmware
 * records. ODM mode adds a trailing switch.
 */
namespace FirmwareUpdateCheckLib.UpdateTool.Arguments
{
    /// <summary>
    /// アップデートツールに渡す引数（機種、シリアル番号、接続先、ファームウェア）を作る
    /// </summary>
    public class UpdateToolArgumentCreater : IUpdateToolArgumentCreater
    {
        public UpdateToolArgumentCreater(FirmBaseInformation baseInfo, FirmUpdateInformation updateInfo, bool isODM)
        {
            this.BaseInfo = baseInfo;
            this.UpdateInfo = updateInfo;
            this.IsODM = isODM;
        }

        private FirmBaseInformation BaseInfo { get; }
        private FirmUpdateInformation UpdateInfo { get; }
        private bool IsODM { get; }

        public string Create()
        {
            var port = this.BaseInfo.DriverInfo?.Port;
            // Gives e.g. /MODEL:"M" /SERIAL:"S" /PORT:T:"D" /FIRM:F:1.0:1.2. With no driver or
            // port, the port part becomes /PORT::"", and a null NewVersion leaves the last field
            // empty.
            var arguments = $"/MODEL:\"{BaseInfo.ModelName}\" /SERIAL:\"{BaseInfo.SerialNumber}\" /PORT:{port?.Type}:\"{port?.Destination}\" /FIRM:{UpdateInfo.FirmID}:{UpdateInfo.Version}:{UpdateInfo.NewVersion}";
            return this.IsODM ? arguments + " /ODM" : arguments;
        }
    }
}
