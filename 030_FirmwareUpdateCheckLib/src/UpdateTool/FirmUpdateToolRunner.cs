/*
 * Joins argument building and process execution. It turns one device and firmware pair into a
 * command line, runs the downloaded tool with it, and returns the exit code as text.
 */
using FirmwareUpdateCheckLib.UpdateTool.Arguments;
using FirmwareUpdateCheckLib.UpdateTool.Executor;

namespace FirmwareUpdateCheckLib.UpdateTool
{
    /// <summary>
    /// ダウンロードしたファームウェアアップデートツールを実行する
    /// </summary>
    public class FirmUpdateToolRunner
    {
        public FirmUpdateToolRunner(FirmBaseInformation baseInformation, FirmUpdateInformation updateInformation, bool isODM = false)
        {
            this.BaseInformation = baseInformation;
            this.UpdateInformation = updateInformation;
            this.IsODM = isODM;
        }

        public FirmBaseInformation BaseInformation { get; }
        public FirmUpdateInformation UpdateInformation { get; }
        public bool IsODM { get; }

        /// <summary>
        /// ツールを実行し、終了コードを返す
        /// </summary>
        public string Run(string firmUpdateToolPath, FirmBaseInformation baseInformation, FirmUpdateInformation updateInformation)
        {
            // Arguments come from the parameters passed to Run, not from the BaseInformation and
            // UpdateInformation properties; only IsODM is taken from the instance.
            IUpdateToolArgumentCreater argumentCreater = new UpdateToolArgumentCreater(baseInformation, updateInformation, this.IsODM);
            // Blocks until the tool exits; an exit code of 0 becomes "0".
            return UpdateToolExecutor.Execute(firmUpdateToolPath, argumentCreater.Create()).ToString();
        }
    }
}
