/*
 * Implementations build the DriverInformation whose port and friendly name CommunicationToDevice
 * later uses to open a query service.
 */
namespace FirmwareUpdateCheckLib.Drivers.Printers
{
    public interface IPrinterDriverInformationCreater
    {
        /// <summary>
        /// プリンターの名前からドライバー情報を取得する
        /// ドライバー情報作成に失敗すればNULL
        /// </summary>
        /// <returns>成功すればDriverInformation 失敗すればNULL</returns>
        DriverInformation GetDriverInformation(string printerName);

    }
}
