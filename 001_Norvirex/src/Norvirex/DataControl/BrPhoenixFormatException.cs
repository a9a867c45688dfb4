/*
 * Exception for PHOENIX XML that cannot be parsed, built from a message, a cause, or both.
 */
using System;
using Norvirex.DataControl;

namespace Norvirex.DataControl
{
	/// <summary>
	/// Indicates parsing PHOENIX XML exception.
	/// </summary>
	public class BrPhoenixFormatException : Exception
	{
		public BrPhoenixFormatException(string detailMessage)
		  : base(detailMessage)
		{
		}

		public BrPhoenixFormatException(string detailMessage, Exception throwable)
		  : base(detailMessage, throwable)
		{
		}

		/// <summary>
		/// Reuses the cause's message, so a null cause throws NullReferenceException.
		/// </summary>
		public BrPhoenixFormatException(Exception throwable)
		  : this(throwable.Message, throwable)
		{
		}

        public BrPhoenixFormatException()
        {
        }
    }
}
