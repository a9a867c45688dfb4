/*
 * Interface for a PJL command that reads diagnosis data from a device over a PJL channel and
 * returns it as DiagnosisData.
 */
using Norvirex.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

using System.Threading;
using System.Threading.Tasks;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL
{
    /// <summary>
    /// 診断情報取得PJLコマンドのInterface
    /// </summary>
    public interface IDiagnosisPJLCommand
    {
        Task<DiagnosisData> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
    }
}
