/*
 * Maps one row of the SQLite table PCDF_Manufacturer2 to an object, holding a manufacturer's name,
 * address and contact columns.
 */
namespace DralaVio.Access.Entities
{
    /// <summary>
    /// SQLite.Table is the same attribute the other entities write as SQLite.TableAttribute,
    /// because C# lets the Attribute suffix be dropped.
    /// </summary>
    [SQLite.Table("PCDF_Manufacturer2")]
	public class EntityPCDF_Manufacturer2: EntityBase
	{
		/// <summary>
		/// ManufacturerCode shares its column name with the product entities, but no foreign key is
		/// declared.
		/// </summary>
		public int ManufacturerCode { get; set; }
		public string Manufacturer { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string Address3 { get; set; }
		public string Address4 { get; set; }
		public string Town { get; set; }
		public string County { get; set; }
		public string Postcode { get; set; }
		public string Country { get; set; }
		public string Telephone { get; set; }
		public string Internet { get; set; }

	}
}
