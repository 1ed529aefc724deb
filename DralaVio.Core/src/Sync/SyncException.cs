/*
 * Exception for sync failures, with constructors passing a message and inner exception to
 * Exception.
 */
using System;

namespace DralaVio.Core.Sync
{
  public class SyncException : Exception
  {
		public SyncException()
		{ }

		public SyncException(string message)
			: base(message)
		{ }

		public SyncException(string message, Exception inner)
			: base(message, inner)
		{ }
  }
}
