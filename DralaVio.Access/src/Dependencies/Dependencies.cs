using System;
using DralaVio.Access.Entities;

namespace DralaVio.Access.Dependencies
{
	/// <summary>
	/// Interface providing logging capability.
	/// </summary>
	public interface ILogger
	{
		/// <summary>
		/// Indicator indicating whether logging is enabled.
		/// </summary>
		/// <returns><c>true</c> if enabled, otherwise <c>false</c>.</returns>
		bool IsEnabled();

		/// <summary>
		/// Specifies that all subsequent log requests should be actioned.
		/// </summary>
		void EnableLogging();

		/// <summary>
		/// Specifies that all subsequent log requests should be discarded.
		/// </summary>
		void DisableLogging();

		/// <summary>
		/// Provides the location of the log file.
		/// </summary>
		/// <returns>The log file's path.</returns>
		String LogFile();

		/// <summary>
		/// Writes a message to the log file.
		/// </summary>
		/// <param name="level">Message type.</param>
		/// <param name="message">Message text.</param>
		/// <param name="ex">Optional exception instance.</param>
		void WriteLog(String level, String message, Exception ex = null);
	}

	/// <summary>
	/// Interface providing version information for the application that is implementing this library.
	/// </summary>
	public interface IVersionUtility
	{
		/// <summary>
		/// Application version: major, minor, build.
		/// </summary>
		/// <returns>The version.</returns>
		String AppVersion();
	}
}
