using System;

namespace Norvirex.DataControl
{
	/// <summary>
	/// Thrown when data does not have the expected format.
	/// </summary>
	public class BrIllegalFormatException : Exception
	{
		public BrIllegalFormatException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public BrIllegalFormatException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Copies the inner exception's message, so the wrapper reads the same as the error it
		/// wraps.
		/// </summary>
		public BrIllegalFormatException(Exception innerException)
			: base(innerException.Message, innerException)
		{
		}
	}
}
