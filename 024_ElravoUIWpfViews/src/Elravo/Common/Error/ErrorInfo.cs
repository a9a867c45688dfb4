namespace Elravo.Common.Error
{
    /// <summary>Title and message of an error shown to the user.</summary>
    public class ErrorInfo
    {
        public string Title { get; set; }

        public string Message { get; set; }
    }
}
