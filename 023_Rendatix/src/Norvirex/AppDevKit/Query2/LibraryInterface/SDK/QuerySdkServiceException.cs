/*
 * Defines the single exception type that the query SDK exposes, along with an error category, and
 * an extension that maps any exception onto it. The mapping keeps existing SDK exceptions
 * unchanged. It reports PJL communication that was excluded by another session or a forced close
 * as a separate category, reports cancellations as Canceled, and reports everything else as a
 * communication failure.
 */
using System;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.Common;
using Norvirex.AppDevKit.Query2.Communication.USB.Connection.IF;

namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{

    public class QuerySdkServiceException : Exception
    {
        public QuerySDKErrorType ErrorType { get; }

        public QuerySdkServiceException(QuerySDKErrorType type, string errorMessage) : base(errorMessage)
        {
            ErrorType = type;
        }

        /// <summary>
        /// Reuses the inner exception's message as this exception's message and keeps the inner
        /// exception for diagnosis.
        /// </summary>
        public QuerySdkServiceException(QuerySDKErrorType type, Exception e) : base(e.Message, e)
        {
            ErrorType = type;
        }

        public QuerySdkServiceException(QuerySDKErrorType type, Exception e, string errorMessage) :
            base(errorMessage, e)
        {
            ErrorType = type;
        }
    }

    internal static class QuerySdkServiceExceptionHelper
    {
        /// <summary>
        /// The checks run in order. For example, a PJLCommandException with any other result falls
        /// through the PJL branch and ends as FailedToCommunicate.
        /// </summary>
        public static QuerySdkServiceException ToQuerySdkServiceException(this Exception self)
        {
            if (self is QuerySdkServiceException)
            {
                return self as QuerySdkServiceException;
            }

            if (self is PJLCommandException)
            {
                var exception = (PJLCommandException) self;
                // Both results mean the device was busy with, or cut off by, other communication,
                // so they share one error type.
                if (BrCommunicationResult.ErrorExcludedByOtherCommunication == exception.Result ||
                    BrCommunicationResult.ErrorExcludedByForcedClose == exception.Result)
                {
                    return new QuerySdkServiceException(QuerySDKErrorType.FailedToCommunicateBecauseAnotherApplicationIsCommunicating, exception);
                }
            }

            // The is test also matches subclasses such as TaskCanceledException, so cancelled
            // tasks report Canceled.
            if (self is OperationCanceledException)
            {
                return new QuerySdkServiceException(QuerySDKErrorType.Canceled, self);
            }

            return new QuerySdkServiceException(QuerySDKErrorType.FailedToCommunicate, self);
        }
    }
}
