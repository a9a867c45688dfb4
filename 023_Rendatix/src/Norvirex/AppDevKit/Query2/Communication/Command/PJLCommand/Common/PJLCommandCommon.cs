/*
 * Provides the shared machinery for PJL query commands and the byte framing they are sent in. A
 * derived command passes its outgoing text and the expected reply header to PJLCommandCommon,
 * which wraps them in a PJLCommandBaseString. QueryAsyncRawData sends that through
 * ICommunicationByPJL. It throws PJLCommandException when the transport result is not Success or
 * when one of the first two reply lines is a lone "?". Otherwise it returns a PJLResponceData
 * holding both the decoded text and the raw bytes. PJLByteDataConverter frames outgoing text with
 * PJL escape sequences and decodes replies as ASCII.
 */
using System.Linq;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common
{
  /// <summary>
  /// PJLコマンド取得共通機能
  /// </summary>
  public abstract class PJLCommandCommon : IPJLCommand
  {
    /// <summary>
    /// スーパークラスコンストラクタのラッパー
    /// </summary>
    /// <param name="sendPJLCommanString">送信したいPJLコマンド文字列</param>
    /// <param name="responcePJLCommanID">返事として受信したいコマンド文字列(Issueが発生しなかった場合の受信上限文字列)</param>
    public PJLCommandCommon(string sendPJLCommanString, string responcePJLCommanID)
    {
      // 内部変数PjlCommandBaseStringに送り受信情報をセットする
      PjlCommandBaseString = new PJLCommandBaseString(sendPJLCommanString, responcePJLCommanID);
    }

    /// <summary>
    /// スーパークラスコンストラクタのラッパー
    /// </summary>
    /// <param name="sendPJLCommanString">送信するPJLコマンド文字列</param>
    public PJLCommandCommon(string sendPJLCommanString)
    {
      // 内部変数PjlCommandBaseStringに送りコマンド情報のみセットする
      PjlCommandBaseString = new PJLCommandBaseString(sendPJLCommanString);
    }

    /// <summary>
    /// ゲット用プロパティ
    /// </summary>
    public PJLCommandBaseString PjlCommandBaseString { get; }

    /// <summary>
    /// PJLにクエリを送信して返ってきた文字列を取得できたらPJL情報共通クラスをもとに解析結果を返す
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<string> QueryAsyncRawString(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // 送信したコマンドの返り値の文字列を取得して返す
      var PJL = await QueryAsyncRawData(communication, token).ConfigureAwait(false);
      // Only the decoded text is passed on. Commands whose parsers also need the bytes call
      // QueryAsyncRawData directly.
      return PJL.DataString;
    }

    /// <summary>
    /// PJLにクエリを送信して返ってきた生情報を取得できたらPJL情報共通クラスをもとに解析結果を返す
    /// </summary>
    /// <param name="communication">入力するICommunicationByPJLモジュール</param>
    /// <param name="token">入力するCancellationTokenモジュール</param>
    /// <returns>解析結果</returns>
    public async Task<PJLResponceData> QueryAsyncRawData(ICommunicationByPJL communication, System.Threading.CancellationToken? token = null)
    {
      // The whole PJLCommandBaseString is passed, not just the text to send, so the reply header
      // and IsNeedResponce travel with the request.
      var pjlResult = await communication.QueryAsync(PjlCommandBaseString, token).ConfigureAwait(false);

      
      // 結果をチェックする 何も返ってこない場合は例外終了となる
      if (pjlResult.Result != USB.Connection.IF.BrCommunicationResult.Success)
      {
        // Any non-Success result ends the query here. ReceivedData is not inspected, so the "?"
        // check below never runs on a failed transfer.
        throw new PJLCommandException(pjlResult.Result);
      }

      // issueだった場合は例外終了となる
      if (IsResponceQuestion(pjlResult.ReceivedData))
      {
        // A "?" reply is reported as Error_Qustion rather than returned, so parsers never receive
        // it. ModelInfoPJLCommand catches exactly this result to fall back to a placeholder model.
        throw new PJLCommandException(USB.Connection.IF.BrCommunicationResult.Error_Qustion);
      }

      return new PJLResponceData(pjlResult.ReceivedData, pjlResult.ReceivedRawData);
    }

    /// <summary>
    /// 結果をチェックする 何も返ってこない場合は例外終了となる
    /// </summary>
    /// <param name="result"></param>
    private void CheckResult(USB.Connection.IF.BrCommunicationReceiveResult result)
    {
      if (result.Result != USB.Connection.IF.BrCommunicationResult.Success)
      {
        throw new PJLCommandException(result.Result);
      }

      // issueだった場合は例外終了となる
      if (IsResponceQuestion(result.ReceivedData))
      {
        throw new PJLCommandException(USB.Connection.IF.BrCommunicationResult.Error_Qustion);
      }
    }


    /// <summary>
    /// 取得結果に「?」があるかどうか
    /// 
    /// 「?」がある場合はエラーになる
    /// </summary>
    /// <param name="responce"></param>
    /// <returns></returns>
    private bool IsResponceQuestion(string responce)
    {
      // 最初の2行だけ取る
      string[] lines = responce.Split('\n').Take(2).ToArray();

      // 各行の"\r"と空白と"を削除する
      lines = lines.Select(line => line.Trim('\r')).ToArray();
      // Trim removes surrounding whitespace, which also removes any '\r' left over from splitting
      // on '\n'. A null response would already have thrown NullReferenceException at the Split
      // above.
      lines = lines.Select(line => line.Trim()).ToArray();
      // Quotes are stripped after the whitespace. For example, "\"?\"" becomes "?", but "\" ?\""
      // becomes " ?" and does not match.
      lines = lines.Select(line => line.Trim('\"')).ToArray();

      // Only a line that is exactly "?" counts. Example: "@PJL INFO BRSUPPLY\r\n\"?\"\r\n..."
      // gives the lines "@PJL INFO BRSUPPLY" and "?", so the result is true. A "?" on the third
      // line or later is ignored.
      return lines.Count(line => line == "?") > 0;
    }
  }

  /// <summary>
  /// PJLに投げるレスポンスを返したデータ
  /// </summary>
  public class PJLResponceData
  {
    /// <summary>
    /// プロパティ
    /// </summary>
    public string DataString { get; }

    /// <summary>
    /// PJLを除いた文章
    /// </summary>
    public string DataStringWithoutPjlCommand
    {
      // Strips the echoed PJL header line. Example: for "@PJL INFO BRFIRMWARE\r\nMODEL=X\r\n\f",
      // the first "\r\n" is at index 20, and Substring plus Trim yields "MODEL=X". Text that does
      // not start with "@PJL " (the trailing space is required) comes back unchanged.
      get
      {
        // PJLから始まらない場合はそのまま返す
        if (!DataString.StartsWith("@PJL "))
        {
          return DataString;
        }

        // Searches for the first CRLF only; a lone '\n' does not count as a match.
        var index = DataString.IndexOf("\r\n");

        // 見つからない場合はそのまま返す
        if (index == -1)
        {
          return DataString;
        }

        // 改行から後ろを返す
        return DataString.Substring(index).Trim(new char[] {'\r', '\n', '\f'});
      }
    }

    /// <summary>
    /// 生データ
    /// </summary>
    public byte[] RawData { get; }

    /// <summary>
    /// 取得したデータをセットする
    /// </summary>
    /// <param name="receivedData">受信データ</param>
    /// <param name="receivedRawData">受信生データ</param>
    public PJLResponceData(string receivedData, byte[] receivedRawData)
    {
      // Text and bytes are kept together so that a parser can use the readable text, the exact
      // bytes, or both.
      DataString = receivedData;
      RawData = receivedRawData;
    }
  }

  /// <summary>
  /// PJLコマンド通信のための送信コマンド文字列と応答コマンド文字列を保持する
  /// </summary>
  public class PJLCommandBaseString
  {
    /// <summary>
    /// 送信したPJLコマンド文字列
    /// </summary>
    public string SendPJLCommanString { get; }

    /// <summary>
    /// 返事として受信したPJLコマンド文字列(Issueが発生しなかった場合の受信上限文字列)
    /// </summary>
    public string ResponcePJLCommanID { get; }

    /// <summary>
    /// 返事が必要か
    /// </summary>
    public bool IsNeedResponce { get; }

    /// <summary>
    /// スーパークラスコンストラクタ
    /// </summary>
    /// <param name="sendPJLCommanString">送信するPJLコマンド文字列</param>
    /// <param name="responcePJLCommanID">返事として受信したいコマンド文字列(Issueが発生しなかった場合の受信上限文字列)</param>
    public PJLCommandBaseString(string sendPJLCommanString, string responcePJLCommanID)
    {
      SendPJLCommanString = sendPJLCommanString;
      ResponcePJLCommanID = responcePJLCommanID;
      // This two-argument form marks the command as expecting a reply headed by
      // responcePJLCommanID. As BrDevStatusOnPJLCommand shows, that header can differ from the
      // text that was sent.
      IsNeedResponce = true;
    }

    /// <summary>
    /// スーパークラスコンストラクタ
    /// </summary>
    /// <param name="sendPJLCommanString">送信するPJLコマンドのみの文字列</param>
    public PJLCommandBaseString(string sendPJLCommanString)
    {
      SendPJLCommanString = sendPJLCommanString;
      ResponcePJLCommanID = null;
      // This is the send-only form: it has no reply header and IsNeedResponce is false.
      IsNeedResponce = false;
    }
  }

  /// <summary>
  /// PJLのIssue対応のコマンド例外
  /// </summary>
  public class PJLCommandException : System.Exception
  {
    /// <summary>
    /// 判定結果取得プロパティ
    /// </summary>
    public BrCommunicationResult Result { get; }

    /// <summary>
    /// スーパークラスのラッパー
    /// </summary>
    /// <param name="result">入力するBrComunicationUSBReceiveResult</param>
    public PJLCommandException(BrCommunicationResult result)
    {
      // No message is passed to the base class, so Exception keeps its default message; the
      // failure kind lives only in Result.
      Result = result;
    }

    /// <summary>
    /// スーパークラスのラッパー
    /// </summary>
    /// <param name="result">入力するBrComunicationUSBReceiveResult</param>
    /// <param name="message">メッセージ</param>
    public PJLCommandException(BrCommunicationResult result, string message) : base(message)
    {
      Result = result;
    }
  }

  /// <summary>
  /// PJLコマンド送信受信(string)とBYTEのデマルチプレクサ
  /// </summary>
  public static class PJLByteDataConverter
  {
    /// <summary>
    /// プロパティ取得読込(Get/Readonly)
    /// 
    /// PJLコマンドの先頭に入る条件固定データ
    /// </summary>
    private static byte[] PjlFirstrData
        => new byte[] {0x1b}.Concat(ToByte("%-12345X")).ToArray();

    /// <summary>
    /// プロパティ取得読込(Get/Readonly)
    /// 
    /// PJLコマンドの末尾に入る条件固定データ
    /// </summary>
    private static byte[] PjlEndData
        => PjlReturnCode.Concat(PjlFirstrData).Concat(PjlReturnCode).ToArray();

    /// <summary>
    /// プロパティ取得読込(Get/Readonly)
    /// 
    /// PJLの改行コード
    /// </summary>
    private static byte[] PjlReturnCode
        => new byte[] {0x0d, 0x0a};

    /// <summary>
    /// PJLコマンド文字列からPJLコマンドのBYTE配列を生成する
    /// </summary>
    /// <param name="pjl"></param>
    /// <returns></returns>
    public static byte[] ConvertToByteCommand(this string pjl)
    {
      // Frames a command as UEL + text + CRLF + UEL + CRLF, where UEL is ESC followed by
      // "%-12345X", the PJL Universal Exit Language sequence. Example: "@PJL INFO BRSUPPLY"
      // becomes ESC%-12345X@PJL INFO BRSUPPLY\r\nESC%-12345X\r\n. The framing properties are
      // expression-bodied, so each call builds new arrays.
      return PjlFirstrData.Concat(ToByte(pjl)).Concat(PjlEndData).ToArray();
    }

    /// <summary>
    /// PJLコマンド応答からPJLレスポンスの文字列を生成する
    /// </summary>
    /// <param name="pjlResponse"></param>
    /// <returns></returns>
    public static string ConvertToString(this byte[] pjlResponse)
    {
      // Encoding.ASCII turns every byte above 0x7F into '?', so the decoded text can contain
      // question marks that the raw bytes do not.
      return System.Text.Encoding.ASCII.GetString(pjlResponse);
    }

    /// <summary>
    /// 受け取った文字列をByte配列に変換して返す
    /// </summary>
    /// <param name="str">入力する文字列</param>
    /// <returns>ASCIIエンコードデータ</returns>
    private static byte[] ToByte(string str)
    {
      // Encoding.ASCII encodes any character outside ASCII as '?' (0x3F).
      return System.Text.Encoding.ASCII.GetBytes(str);
    }
  }
}
