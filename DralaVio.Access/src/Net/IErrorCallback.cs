using System;

namespace DralaVio.Access.Net
{
	/// <summary>
	/// Interface exposing methods to enable error notification.
	/// </summary>
	public interface IErrorCallback
	{
		/// <summary>
		/// Method enabling calling object to be notified of an error.
		/// </summary>
		/// <param name="message">Error message.</param>
		/// <param name="ex">Exception.</param>
		void OnError(String message, Exception ex);

		/// <summary>
		/// Method enabling calling object to be notified of a warning.
		/// </summary>
		/// <param name="message">Warning message.</param>
		void OnWarning(String message);

		/// <summary>
		/// Method enabling calling object to be notified of a warning.
		/// </summary>
		/// <param name="message">Warning message.</param>
		/// <param name="ex">Exception.</param>
		void OnWarning(String message, Exception ex);
	}
}
