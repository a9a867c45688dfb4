namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
    /// <summary>
    /// Why a QuerySdkService call failed (QuerySdkServiceException.ErrorType).
    /// </summary>
    public enum QuerySDKErrorType
    {
        FailedToCommunicate,
        FailedToCommunicateBecauseAnotherApplicationIsCommunicating,
        Canceled,
    }
}
