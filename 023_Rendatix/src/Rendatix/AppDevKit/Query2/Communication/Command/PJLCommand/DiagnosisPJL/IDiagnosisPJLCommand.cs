using Rendatix.AppDevKit.Query2.Communication.USB.Connection.IF;
using Rendatix.AppDevKit.Query2.LibraryInterface.ETC.Diagnosis;
using System.Threading;
using System.Threading.Tasks;

namespace Rendatix.AppDevKit.Query2.Communication.Command.PJLCommand.DiagnosisPJL
{
  /// <summary>
  /// I/F for Diagnosis pjl command.
  /// </summary>
  public interface IDiagnosisPJLCommand
  {
    /// <summary>
    /// Send/Receive to the printer.
    /// </summary>
    /// <param name="communication">I/F of RENDATIX translating PJL command class.</param>
    /// <param name="token">cancellation token</param>
    /// <returns>the responce data</returns>
    Task<DiagnosisData?> QueryAsync(ICommunicationByPJL communication, CancellationToken? token = null);
  }
}
