using System;
using System.IO;
using System.Runtime.InteropServices;
using SQLite;
using Xamarin.Forms;

namespace DralaVio.Access
{
	/// <summary>
	/// A handle on the app's one SQLite connection to dralavio.db, opened through ISQLite. Access
	/// objects created with the same handle share its transaction: TransactionBegin, then
	/// TransactionCommit or TransactionRollback; disposing the handle rolls back a transaction it
	/// began and did not end. The connection itself stays open for the app's lifetime and is
	/// opened again, with its tables, when the database file has been deleted or replaced.
	/// </summary>
	public class LifespanSharedConnection : IDisposable
	{
		private static readonly object mLock = new object();
		private static SQLiteConnection mConnection;
		private static string mDatabasePath;

		private string mSavePoint;
		private bool mInTransaction;

		public static LifespanSharedConnection Create()
		{
			return new LifespanSharedConnection();
		}

		/// <summary>
		/// The open connection; a deleted database file is created again with its tables, a replaced one opened again.
		/// </summary>
		public SQLiteConnection Connection
		{
			get
			{
				lock (mLock)
				{
					if (mConnection == null || !File.Exists(mDatabasePath) || HasMoved(mConnection))
					{
						mConnection?.Dispose();
						mConnection = null;
						ISQLite sqlite = DependencyService.Get<ISQLite>();
						mDatabasePath = sqlite.GetDatabasePath(DralaVioDatabase.DatabaseName);
						SQLiteConnection db = sqlite.GetConnection(DralaVioDatabase.DatabaseName);
						DralaVioDatabase.CreateTables(db, true);
						mConnection = db;
					}
					return mConnection;
				}
			}
		}

		/// <summary>
		/// Whether the file the connection has open was deleted, moved or replaced since it was
		/// opened (a restored backup), as SQLite's SQLITE_FCNTL_HAS_MOVED tells.
		/// </summary>
		private static bool HasMoved(SQLiteConnection db)
		{
			IntPtr pMoved = Marshal.AllocHGlobal(sizeof(int));
			try
			{
				Marshal.WriteInt32(pMoved, 0);
				sqlite3_file_control(db.Handle.DangerousGetHandle(), "main", 20, pMoved);
				return Marshal.ReadInt32(pMoved) != 0;
			}
			finally
			{
				Marshal.FreeHGlobal(pMoved);
			}
		}

		[DllImport("e_sqlite3")]
		private static extern int sqlite3_file_control(IntPtr db, [MarshalAs(UnmanagedType.LPStr)] string zDbName, int op, IntPtr pArg);

		/// <summary>
		/// Begins a transaction, or a save point inside one that is already open.
		/// </summary>
		public void TransactionBegin()
		{
			if (Connection.IsInTransaction)
			{
				mSavePoint = Connection.SaveTransactionPoint();
			}
			else
			{
				Connection.BeginTransaction();
			}
			mInTransaction = true;
		}

		public void TransactionCommit()
		{
			if (mInTransaction)
			{
				mInTransaction = false;
				if (mSavePoint != null)
				{
					Connection.Release(mSavePoint);
				}
				else
				{
					Connection.Commit();
				}
			}
		}

		public void TransactionRollback()
		{
			if (mInTransaction)
			{
				mInTransaction = false;
				if (mSavePoint != null)
				{
					Connection.RollbackTo(mSavePoint);
				}
				else
				{
					Connection.Rollback();
				}
			}
		}

		public void Dispose()
		{
			TransactionRollback();
		}
	}
}
