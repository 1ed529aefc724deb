using System;
using System.Collections.Generic;
using SQLite;

namespace DralaVio.Access
{
	/// <summary>
	/// Raw SQL against the database, its values given as ? parameters in args: statements, lists of
	/// any row type and single values. Created with a LifespanSharedConnection, the work joins that
	/// connection's transaction.
	/// </summary>
	public class LifespanSimpleDatabaseAccess
	{
		internal LifespanSimpleDatabaseAccess()
			: this(LifespanSharedConnection.Create())
		{
		}

		internal LifespanSimpleDatabaseAccess(LifespanSharedConnection db)
		{
			Database = db;
		}

		public static LifespanSimpleDatabaseAccess Create()
		{
			return new LifespanSimpleDatabaseAccess();
		}

		protected LifespanSharedConnection Database { get; private set; }

		/// <summary>
		/// Runs a statement and returns the number of rows it changed.
		/// </summary>
		public int Execute(string strSQL, params object[] args)
		{
			return Database.Connection.Execute(strSQL, args);
		}

		/// <summary>
		/// Reads every row of a query, its columns matched to the properties of T by name.
		/// </summary>
		public IList<T> ReadIntoList<T>(string strSQL, params object[] args) where T : new()
		{
			return Database.Connection.Query<T>(strSQL, args);
		}

		/// <summary>
		/// The first column of the first row as text, or null when there is no row.
		/// </summary>
		public string ReadValue(string strSQL, params object[] args)
		{
			return ReadValue<string>(strSQL, args);
		}

		/// <summary>
		/// The first column of the first row, or the default of T when there is no row or it is null.
		/// </summary>
		public T ReadValue<T>(string strSQL, params object[] args)
		{
			return Database.Connection.ExecuteScalar<T>(strSQL, args);
		}
	}
}
