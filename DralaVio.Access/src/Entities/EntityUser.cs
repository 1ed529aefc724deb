using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("User")]
	public class EntityUser : EntityBase
	{
		/// <summary>
		/// The key is assigned by SQLite on insert, so it is local to this device's database.
		/// </summary>
		[PrimaryKey, AutoIncrement]
		public int Id { get; set; }

		public string CompanyName { get; set;}

		public string Username { get; set; }

		public string Forename { get; set; }

		public string Surname { get; set; }

		/// <summary>
		/// Only a hash is kept in this column; the plain password is not a field of this record.
		/// </summary>
		public string PasswordHash { get; set; }

		public bool IsStaff { get; set; }

		/// <summary>
		/// Is synchronisation or any retrofit ability enabled for the user?
		/// </summary>
		public bool HasRetrofitEnabled { get; set; }

		/// <summary>
		/// DateTime is stored by SQLite-net's default mapping, so compare it only with values
		/// written the same way.
		/// </summary>
		public DateTime LoginTime { get; set; }
	}
}
