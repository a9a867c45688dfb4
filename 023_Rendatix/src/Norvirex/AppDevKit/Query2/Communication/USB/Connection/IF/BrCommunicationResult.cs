namespace Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF
{
  /// <summary>
  /// Response results.
  /// </summary>
  public enum BrCommunicationResult
  {
    /// <summary>
    /// Zero means success, positive values are failures reported by the communication layer, and
    /// negative values are conditions found locally.
    /// </summary>
    NoError = 0, //No error
    Success = NoError,
    ErrorExcludedByOtherCommunication = 1,//Exclusion by other communication
    Error_FailedCommunication = 2, //Communication failure
    ErrorExcludedByForcedClose = 3, //Exclusion by forced close
    ErrorOutOfResources = 4, //Exclusion due to lack of resources
    ErrorInvalidParam = 5,//Resource access error (invalid parameter)
    OtherError = -1,
    ErrorClosedState = -2, //close state
    ErrorTimeout = -3, //timeout
    /// <summary>
    /// The command was sent, but the response contains a question mark.
    /// </summary>
    Error_Qustion = -4, //Send command but contains question markk
  }
}
