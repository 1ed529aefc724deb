using System;
using SQLite;

namespace DralaVio.Access
{
	/// <summary>
	/// Interface to expose platform-specific SQLite connection instances.
	/// </summary>
    public interface ISQLite
    {
		/// <summary>
		/// Provides access to a platform-specific SQLite connection.
		/// </summary>
		/// <returns>The platform-specific connection instance.</returns>
		/// <param name="dbName">Database name.</param>
		SQLiteConnection GetConnection(string dbName);

		/// <summary>
		/// Provides access to the database file path.
		/// </summary>
		/// <returns>The full database file path.</returns>
		/// <param name="dbName">Database name.</param>
		string GetDatabasePath(String dbName);
    }
}
