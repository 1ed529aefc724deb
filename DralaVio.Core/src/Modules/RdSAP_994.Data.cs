/*
 * Loads, checks, copies and saves the three parts of one property's record, kept in three entity
 * fields and written through three access objects. Each database step is wrapped in OpenData and
 * CloseData. LoadData calls InitData, then fetches all three parts only when HasData finds every
 * part present. ImportData builds on LoadData to copy another property's parts onto the current
 * Property.Id. SaveData writes only when all three entities are set, and updates or inserts each
 * part on its own.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
	public partial class RdSAP_994 : ModuleBase
	{
		public bool IsDataInitialized()
		{
			return objEntityData1 != null && objEntityData2 != null && objEntityData3 != null;
		}

		/// <summary>
		/// A zero id stands for the current property; the result is true only when all three parts
		/// exist, so any missing part gives false.
		/// </summary>
		public bool HasData(int intPropertyId = 0)
		{
			OpenData();

			if (intPropertyId == 0)
				intPropertyId = Property.Id;

			bool blnResult = objAccessData1.Exists(f => f.PropertyCode == intPropertyId) && objAccessData2.Exists(f => f.PropertyCode == intPropertyId) && objAccessData3.Exists(f => f.PropertyCode == intPropertyId);

			CloseData();

			return blnResult;
		}

		public bool LoadData(int intPropertyId = 0)
		{
			bool blnResult = false;

			if (intPropertyId == 0)
				intPropertyId = Property.Id;

			InitData(ref objEntityData1, ref objEntityData2, ref objEntityData3);

			// HasData opens and closes data itself, so the OpenData below starts after that has
			// closed.
			if (HasData(intPropertyId))
			{
				blnResult = true;
				OpenData();
				objEntityData1 = objAccessData1.Get(intPropertyId);
				objEntityData2 = objAccessData2.Get(intPropertyId);
				objEntityData3 = objAccessData3.Get(intPropertyId);

				// The analysis type is read from part 1 only.
				strAnalysisType = objEntityData1.AnalysisType;

				CloseData();
			}

			return blnResult;
		}

		/// <summary>
		/// Example: loading property 42 while Property.Id is 7 leaves the entities with 42's values
		/// but PropertyCode 7, so a later SaveData writes them under 7; nothing is saved here.
		/// </summary>
		public bool ImportData(int intPropertyId)
		{
			bool blnResult = LoadData(intPropertyId);

			if (blnResult)
			{
				objEntityData1.PropertyCode = Property.Id;
				objEntityData2.PropertyCode = Property.Id;
				objEntityData3.PropertyCode = Property.Id;
			}
				
			return blnResult;
		}

		public void GetData(ref EntityRdSAPData_994_1 objEntity1, ref EntityRdSAPData_994_2 objEntity2, ref EntityRdSAPData_994_3 objEntity3)
		{
			objEntity1 = objEntityData1;
			objEntity2 = objEntityData2;
			objEntity3 = objEntityData3;
		}
			
		public void GetData1(ref EntityRdSAPData_994_1 objEntity1)
		{
			objEntity1 = objEntityData1;
		}

		public void GetData2(ref EntityRdSAPData_994_2 objEntity2)
		{
			objEntity2 = objEntityData2;
		}

		public void GetData3(ref EntityRdSAPData_994_3 objEntity3)
		{
			objEntity3 = objEntityData3;
		}

		/// <summary>
		/// The references are stored as given; a null in any slot makes SaveData return false and
		/// write nothing.
		/// </summary>
		public void SetData(ref EntityRdSAPData_994_1 objEntity1, ref EntityRdSAPData_994_2 objEntity2, ref EntityRdSAPData_994_3 objEntity3)
		{
			objEntityData1 = objEntity1;
			objEntityData2 = objEntity2;
			objEntityData3 = objEntity3;
		}
			
		public bool SaveData()
		{
			bool blnResult = false;

			// save data only if all entities exist
			if ((objEntityData1 != null) && (objEntityData2 != null) && (objEntityData3 != null))
			{
				blnResult = true;

				// Stamped before the Exists checks below, which match on Property.Id, so update or
				// insert targets the current property.
				objEntityData1.PropertyCode = Property.Id;
				objEntityData2.PropertyCode = Property.Id;
				objEntityData3.PropertyCode = Property.Id;

				objEntityData1.ModifiedOn = System.DateTime.Now;
				objEntityData2.ModifiedOn = System.DateTime.Now;
				objEntityData3.ModifiedOn = System.DateTime.Now;

				OpenData();

				// update RdSAPData_994_1 part
				if (objAccessData1.Exists(f => f.PropertyCode == Property.Id))
					objAccessData1.Update(objEntityData1);
				else
					objAccessData1.Insert(objEntityData1);

				// update RdSAPData_994_2 part
				if (objAccessData2.Exists(f => f.PropertyCode == Property.Id))
					objAccessData2.Update(objEntityData2);
				else
					objAccessData2.Insert(objEntityData2);

				// update RdSAPData_994_3 part
				if (objAccessData3.Exists(f => f.PropertyCode == Property.Id))
					objAccessData3.Update(objEntityData3);
				else
					objAccessData3.Insert(objEntityData3);

				CloseData();
			}

			return blnResult;
		}
	}
}
