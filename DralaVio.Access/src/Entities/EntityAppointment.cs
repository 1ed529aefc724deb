/*
 * Maps one row of the SQLite Appointment table. Each row ties a PropertyId to an appointment date,
 * the AmPm and AmPmNumber fields, and a Visited flag.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	[Table("Appointment")]
	public class EntityAppointment : EntityModifiableBase
	{
		[PrimaryKey, AutoIncrement]
		public int AppointmentId { get; set; }
		public int PropertyId { get; set; }
		public DateTime AppointmentDate { get; set; }
		public string AmPm { get; set; }
		public int AmPmNumber { get; set; }
		public bool Visited { get; set; }
	}
}
