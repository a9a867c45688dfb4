/*
 * Phoenix subtype of BrSerioIOException; the three-argument form carries the HTTP status code
 * supplied by CreatePhoenixIOException.
 */
using System;
using Norvirex.DataControl;

namespace Norvirex.DataControl
{
	public class BrPhoenixIOException : BrSerioIOException
	{
		public BrPhoenixIOException(string detailMessage)
		  : base(detailMessage)
		{
		}

		public BrPhoenixIOException(string message, Exception cause)
		  : base(message, cause)
		{
		}

		public BrPhoenixIOException(string message, Exception cause, int errorCode)
		  : base(message, cause, errorCode)
		{
		}
	}
}
