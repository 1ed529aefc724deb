/*
 * Loads, scores and saves one property's assessment, which is kept as two records: the main record
 * held in the base Entity, covering sections DH1 to DH4, and a separate HHSRS risk record held in
 * objEntityHHSRS. Callers first load or initialise both records through LoadDataDH/LoadDataHHSRS
 * or the InitData methods, edit them, call Calculate, and then persist with
 * SaveDataDH/SaveDataHHSRS or SaveNoModify. Calculate reads DecentHomesType to choose which
 * sections to compute, and it copies the HHSRS totals into the main record's DH1 fields. SQL
 * builders and the FindLinkedItem overloads resolve work or rate items linked to a field through
 * ComplianceLink, encoded as "Collection=Description" text. Static helpers turn risk labels into
 * scores, dwelling types into age limits and DH4 codes into compliance.
 */
using DralaVio.Access;
using DralaVio.Access.Entities;
using DralaVio.Core.Transfer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DralaVio.Core.Modules
{
	/// <summary>
	/// Module bound to EntityDecentHomes rows keyed by property id. The HHSRS record sits beside it
	/// in its own field and table, so each record is loaded and saved separately.
	/// </summary>
	public class DecentHomes : ModuleBase<EntityDecentHomes>
	{
		public const string strPageTitle = "Decent Homes Standard Assessment";

		/// <summary>
		/// Placeholder shown for an empty selection. Several methods below compare against the same
		/// text written as a literal, so that text and this constant must stay identical.
		/// </summary>
		public const string strNotRecorded = "(NOT RECORDED)";

		/// <summary>
		/// Long risk labels as they would be shown for picking. HHSRS_GetRiskShort maps each one to
		/// its short form below, and the score in each label matches what HHSRS_CalculateScore
		/// returns for that short form.
		/// </summary>
		public const string strRisk_None_Long = "1 - None (Score = 0, Non-Serious, Category 2 Hazard)";

		public const string strRisk_Typical_Long = "2 - Typical (Score = 0, Non-Serious, Category 2 Hazard)";

		public const string strRisk_Slight_Long = "3 - Slight (Score = 350, Non-Serious, Category 2 Hazard)";

		public const string strRisk_Moderate_Long = "4 - Moderate (Score = 750, Non-Serious, Category 2 Hazard)";

		public const string strRisk_Severe_Long = "5 - Severe (Score = 1500, Serious, Category 1 Hazard)";

		/// <summary>
		/// Short risk labels are the only values that the scoring, severity and validity helpers
		/// recognise. Those helpers compare against literals with exactly this text.
		/// </summary>
		public const string strRisk_None = "1 - None";

		public const string strRisk_Typical = "2 - Typical";

		public const string strRisk_Slight = "3 - Slight";

		public const string strRisk_Moderate = "4 - Moderate";

		public const string strRisk_Severe = "5 - Severe";

		/// <summary>
		/// Markers that DH2_AgeLimit writes in place of a numeric age: "Old" when the age exceeds
		/// the limit, and "Not Applicable" when the limit is 0.
		/// </summary>
		public const string strAge_Old = "Old";

		public const string strAge_NA = "Not Applicable";

		public const double dblEditorHeight = 150.0;

		public const double dblEditorHeightAF = 100.0;

		/// <summary>
		/// Separator between Collection and Description in a selected item's text. FindLinkedItem
		/// builds and splits on the same literal "=".
		/// </summary>
		public const string strItemSeparator = "=";

		/// <summary>
		/// Section value that the SQL builders pass, as the literal "DH", into their
		/// ComplianceLink.Section filter.
		/// </summary>
		public const string strSection = "DH";

		/// <summary>
		/// Dwelling types must match exactly for the DH2*_MaxAge methods, which return 0 for any
		/// other text, including an empty one. Calculate also tests for the house/bungalow text to
		/// exempt DH3_6.
		/// </summary>
		public const string strDwellingType_HouseOrBungalow = "House or Bungalow";

        public const string strDwellingType_FlatLow = "Flat (Less than 6 Storeys)";

        public const string strDwellingType_FlatHigh = "Flat (6 or More Storeys)";

	    /// <summary>
	    /// Age limits per DH2 element and dwelling type. The DH2*_MaxAge methods return the same
	    /// numbers from their own literals, so an edit here must be repeated there.
	    /// </summary>
	    public const int intDH2Key1_MaxAge_HouseOrBungalow = 80;
	    public const int intDH2Key2_MaxAge_HouseOrBungalow = 60;
	    public const int intDH2Key3_MaxAge_HouseOrBungalow = 50;
	    public const int intDH2Key4_MaxAge_HouseOrBungalow = 50;
	    public const int intDH2Key5_MaxAge_HouseOrBungalow = 50;
	    public const int intDH2Key6_MaxAge_HouseOrBungalow = 40;
	    public const int intDH2Key7_MaxAge_HouseOrBungalow = 40;
	    public const int intDH2Key8_MaxAge_HouseOrBungalow = 15;
	    public const int intDH2Key9_MaxAge_HouseOrBungalow = 30;
	    public const int intDH2Key10_MaxAge_HouseOrBungalow = 30;
	    public const int intDH2Key11_MaxAge_HouseOrBungalow = 30;
	    public const int intDH2Other1_MaxAge_HouseOrBungalow = 30;
	    public const int intDH2Other2_MaxAge_HouseOrBungalow = 40;
	    public const int intDH2Other3_MaxAge_HouseOrBungalow = 40;
	    public const int intDH2Key1_MaxAge_FlatLow = 80;
	    public const int intDH2Key2_MaxAge_FlatLow = 60;
	    public const int intDH2Key3_MaxAge_FlatLow = 30;
	    public const int intDH2Key4_MaxAge_FlatLow = 30;
	    public const int intDH2Key5_MaxAge_FlatLow = 50;
	    public const int intDH2Key6_MaxAge_FlatLow = 40;
	    public const int intDH2Key7_MaxAge_FlatLow = 40;
	    public const int intDH2Key8_MaxAge_FlatLow = 15;
	    public const int intDH2Key9_MaxAge_FlatLow = 30;
	    public const int intDH2Key10_MaxAge_FlatLow = 30;
	    public const int intDH2Key11_MaxAge_FlatLow = 30;
	    public const int intDH2Other1_MaxAge_FlatLow = 30;
	    public const int intDH2Other2_MaxAge_FlatLow = 40;
	    public const int intDH2Other3_MaxAge_FlatLow = 40;
	    public const int intDH2Key1_MaxAge_FlatHigh = 80;
	    public const int intDH2Key2_MaxAge_FlatHigh = 30;
	    public const int intDH2Key3_MaxAge_FlatHigh = 30;
	    public const int intDH2Key4_MaxAge_FlatHigh = 30;
	    /// <summary>
	    /// A limit of 0 makes DH2_AgeLimit return "Not Applicable" for any numeric age instead of
	    /// comparing it.
	    /// </summary>
	    public const int intDH2Key5_MaxAge_FlatHigh = 0;
	    public const int intDH2Key6_MaxAge_FlatHigh = 30;
	    public const int intDH2Key7_MaxAge_FlatHigh = 30;
	    public const int intDH2Key8_MaxAge_FlatHigh = 15;
	    public const int intDH2Key9_MaxAge_FlatHigh = 30;
	    public const int intDH2Key10_MaxAge_FlatHigh = 30;
	    public const int intDH2Key11_MaxAge_FlatHigh = 30;
	    public const int intDH2Other1_MaxAge_FlatHigh = 30;
	    public const int intDH2Other2_MaxAge_FlatHigh = 40;
	    public const int intDH2Other3_MaxAge_FlatHigh = 40;

	    /// <summary>
	    /// The 29 risks are RiskA_1 to RiskD_29, split into group A (1-10), B (11-14), C (15-18)
	    /// and D (19-29), which is the grouping Calculate scores by.
	    /// </summary>
	    public const int intHHSRS_NoOfHazards = 29;

		/// <summary>
		/// Current HHSRS record. It stays null until InitDataHHSRS, LoadDataHHSRS or SetDataHHSRS
		/// assigns it. Calculate (for HHSRS or Both), SaveDataHHSRS and ToHHSRSTransferObject
		/// dereference it with no null check.
		/// </summary>
		private EntityHHSRS objEntityHHSRS;

		/// <summary>
		/// Reads and writes HHSRS rows, looked up with Get(Property.Id).
		/// </summary>
		protected LifespanDatabaseAccess<EntityHHSRS> objAccessHHSRS
		{
			get;
			set;
		}

		/// <summary>
		/// Runs the raw SQL text from the GetSQL_* builders and maps each row to an
		/// EntityWHQS_LinkedItem.
		/// </summary>
		protected LifespanDatabaseAccess<EntityWHQS_LinkedItem> objAccessLinkedItem
		{
			get;
			set;
		}

		/// <summary>
		/// Creates both extra access objects. Methods that use objAccessHHSRS or
		/// objAccessLinkedItem need an instance built through this constructor.
		/// </summary>
		public DecentHomes(Address address)
			: base(address, ModuleEnum.DecentHomes)
		{
			this.objAccessHHSRS = LifespanDatabaseAccess<EntityHHSRS>.Create();
			this.objAccessLinkedItem = LifespanDatabaseAccess<EntityWHQS_LinkedItem>.Create();
		}

		/// <summary>
		/// Sets Entity directly but leaves objAccessHHSRS and objAccessLinkedItem unassigned.
		/// Instances built this way should only use members that avoid those two properties, such
		/// as Save(connection).
		/// </summary>
		internal DecentHomes(int propertyId, EntityDecentHomes entity)
			: base(new Address(propertyId), ModuleEnum.DecentHomes)
		{
			base.Entity = entity;
		}

		public override string Name
		{
			get
			{
				return "Decent Homes";
			}
		}

		/// <summary>
		/// Replaces the held HHSRS record with a blank one: empty risk labels, zero scores, every
		/// group non-compliant and no timestamps. Empty labels score 0 and are not severe, so
		/// running Calculate on this record gives zero scores with every group compliant.
		/// </summary>
		public EntityHHSRS InitDataHHSRS()
		{
			this.objEntityHHSRS = new EntityHHSRS
			{
				RiskA_1 = "",
				RiskA_2 = "",
				RiskA_3 = "",
				RiskA_4 = "",
				RiskA_5 = "",
				RiskA_6 = "",
				RiskA_7 = "",
				RiskA_8 = "",
				RiskA_9 = "",
				RiskA_10 = "",
				RiskB_11 = "",
				RiskB_12 = "",
				RiskB_13 = "",
				RiskB_14 = "",
				RiskC_15 = "",
				RiskC_16 = "",
				RiskC_17 = "",
				RiskC_18 = "",
				RiskD_19 = "",
				RiskD_20 = "",
				RiskD_21 = "",
				RiskD_22 = "",
				RiskD_23 = "",
				RiskD_24 = "",
				RiskD_25 = "",
				RiskD_26 = "",
				RiskD_27 = "",
				RiskD_28 = "",
				RiskD_29 = "",
				ScoreA_1 = 0,
				ScoreA_2 = 0,
				ScoreA_3 = 0,
				ScoreA_4 = 0,
				ScoreA_5 = 0,
				ScoreA_6 = 0,
				ScoreA_7 = 0,
				ScoreA_8 = 0,
				ScoreA_9 = 0,
				ScoreA_10 = 0,
				ScoreB_11 = 0,
				ScoreB_12 = 0,
				ScoreB_13 = 0,
				ScoreB_14 = 0,
				ScoreC_15 = 0,
				ScoreC_16 = 0,
				ScoreC_17 = 0,
				ScoreC_18 = 0,
				ScoreD_19 = 0,
				ScoreD_20 = 0,
				ScoreD_21 = 0,
				ScoreD_22 = 0,
				ScoreD_23 = 0,
				ScoreD_24 = 0,
				ScoreD_25 = 0,
				ScoreD_26 = 0,
				ScoreD_27 = 0,
				ScoreD_28 = 0,
				ScoreD_29 = 0,
				GroupA_Compliant = false,
				GroupB_Compliant = false,
				GroupC_Compliant = false,
				GroupD_Compliant = false,
				GroupA_Score = 0,
				GroupB_Score = 0,
				GroupC_Score = 0,
				GroupD_Score = 0,
				GroupA_NonCompliantAttributes = 0,
				GroupB_NonCompliantAttributes = 0,
				GroupC_NonCompliantAttributes = 0,
				GroupD_NonCompliantAttributes = 0,
				Compliant = false,
				TotalScore = 0,
				TotalNonCompliantAttributes = 0,
				Comments = "",
				ModifiedOn = null,
				DownloadedOn = null
			};
			// Returns the same instance that is now held, so edits made by the caller change the
			// held record.
			return this.objEntityHHSRS;
		}

		/// <summary>
		/// Replaces Entity with a blank main record dated now. DH3_1 to DH3_6 start true, so
		/// Calculate counts no DH3 failures until the user clears one. Empty DH2 ages are not
		/// "Old", so those elements count as compliant.
		/// </summary>
		public EntityDecentHomes InitDataDH()
		{
			base.Entity = new EntityDecentHomes
			{
				DwellingType = "",
				SurveyDate = DateTime.Now,
				DH2Key1 = false,
				DH2Key2 = false,
				DH2Key3 = false,
				DH2Key4 = false,
				DH2Key5 = false,
				DH2Key6 = false,
				DH2Key7 = false,
				DH2Key8 = false,
				DH2Key9 = false,
				DH2Key10 = false,
				DH2Key11 = false,
				DH2Other1 = false,
				DH2Other2 = false,
				DH2Other3 = false,
				DH2KeyAge1 = "",
				DH2KeyAge2 = "",
				DH2KeyAge3 = "",
				DH2KeyAge4 = "",
				DH2KeyAge5 = "",
				DH2KeyAge6 = "",
				DH2KeyAge7 = "",
				DH2KeyAge8 = "",
				DH2KeyAge9 = "",
				DH2KeyAge10 = "",
				DH2KeyAge11 = "",
				DH2OtherAge1 = "",
				DH2OtherAge2 = "",
				DH2OtherAge3 = "",
				DH2KeyPoor1 = false,
				DH2KeyPoor2 = false,
				DH2KeyPoor3 = false,
				DH2KeyPoor4 = false,
				DH2KeyPoor5 = false,
				DH2KeyPoor6 = false,
				DH2KeyPoor7 = false,
				DH2KeyPoor8 = false,
				DH2KeyPoor9 = false,
				DH2KeyPoor10 = false,
				DH2KeyPoor11 = false,
				DH2OtherPoor1 = false,
				DH2OtherPoor2 = false,
				DH2OtherPoor3 = false,
				DH2KeyWorkId1 = 0,
				DH2KeyWorkId2 = 0,
				DH2KeyWorkId3 = 0,
				DH2KeyWorkId4 = 0,
				DH2KeyWorkId5 = 0,
				DH2KeyWorkId6 = 0,
				DH2KeyWorkId7 = 0,
				DH2KeyWorkId8 = 0,
				DH2KeyWorkId9 = 0,
				DH2KeyWorkId10 = 0,
				DH2KeyWorkId11 = 0,
				DH2OtherWorkId1 = 0,
				DH2OtherWorkId2 = 0,
				DH2OtherWorkId3 = 0,
				DH2KeyRateId1 = 0,
				DH2KeyRateId2 = 0,
				DH2KeyRateId3 = 0,
				DH2KeyRateId4 = 0,
				DH2KeyRateId5 = 0,
				DH2KeyRateId6 = 0,
				DH2KeyRateId7 = 0,
				DH2KeyRateId8 = 0,
				DH2KeyRateId9 = 0,
				DH2KeyRateId10 = 0,
				DH2KeyRateId11 = 0,
				DH2OtherRateId1 = 0,
				DH2OtherRateId2 = 0,
				DH2OtherRateId3 = 0,
				DH2Key1Cost = 0.0f,
				DH2Key2Cost = 0.0f,
				DH2Key3Cost = 0.0f,
				DH2Key4Cost = 0.0f,
				DH2Key5Cost = 0.0f,
				DH2Key6Cost = 0.0f,
				DH2Key7Cost = 0.0f,
				DH2Key8Cost = 0.0f,
				DH2Key9Cost = 0.0f,
				DH2Key10Cost = 0.0f,
				DH2Key11Cost = 0.0f,
				DH2Other1Cost = 0.0f,
				DH2Other2Cost = 0.0f,
				DH2Other3Cost = 0.0f,
				DH2Key1MinimumCost = 0.0f,
				DH2Key2MinimumCost = 0.0f,
				DH2Key3MinimumCost = 0.0f,
				DH2Key4MinimumCost = 0.0f,
				DH2Key5MinimumCost = 0.0f,
				DH2Key6MinimumCost = 0.0f,
				DH2Key7MinimumCost = 0.0f,
				DH2Key8MinimumCost = 0.0f,
				DH2Key9MinimumCost = 0.0f,
				DH2Key10MinimumCost = 0.0f,
				DH2Key11MinimumCost = 0.0f,
				DH2Other1MinimumCost = 0.0f,
				DH2Other2MinimumCost = 0.0f,
				DH2Other3MinimumCost = 0.0f,
				DH3_1 = true,
				DH3_2 = true,
				DH3_3 = true,
				DH3_4 = true,
				DH3_5 = true,
				DH3_6 = true,
				DH3_1WorkId = 0,
				DH3_2WorkId = 0,
				DH3_3WorkId = 0,
				DH3_4WorkId = 0,
				DH3_5WorkId = 0,
				DH3_6WorkId = 0,
				DH3_1RateId = 0,
				DH3_2RateId = 0,
				DH3_3RateId = 0,
				DH3_4RateId = 0,
				DH3_5RateId = 0,
				DH3_6RateId = 0,
				DH3_1Cost = 0.0f,
				DH3_2Cost = 0.0f,
				DH3_3Cost = 0.0f,
				DH3_4Cost = 0.0f,
				DH3_5Cost = 0.0f,
				DH3_6Cost = 0.0f,
				DH3_1MinimumCost = 0.0f,
				DH3_2MinimumCost = 0.0f,
				DH3_3MinimumCost = 0.0f,
				DH3_4MinimumCost = 0.0f,
				DH3_5MinimumCost = 0.0f,
				DH3_6MinimumCost = 0.0f,
				DH4_1Compliant = false,
				DH4_2Compliant = false,
				DH4_3Compliant = false,
				DH4_1 = "",
				DH4_2 = "",
				DH4_3 = "",
				DH4_1WorkId = 0,
				DH4_2WorkId = 0,
				DH4_3WorkId = 0,
				DH4_1RateId = 0,
				DH4_2RateId = 0,
				DH4_3RateId = 0,
				DH4_1Cost = 0.0f,
				DH4_2Cost = 0.0f,
				DH4_3Cost = 0.0f,
				DH4_1MinimumCost = 0.0f,
				DH4_2MinimumCost = 0.0f,
				DH4_3MinimumCost = 0.0f,
				DH1Compliant = false,
				DH2Compliant = false,
				DH3Compliant = false,
				DH4Compliant = false,
				DH1NonCompliantAttributes = 0,
				DH2NonCompliantAttributes = 0,
				DH3NonCompliantAttributes = 0,
				DH4NonCompliantAttributes = 0,
				DH2TotalCost = 0.0f,
				DH3TotalCost = 0.0f,
				DH4TotalCost = 0.0f,
				DH2MinimumCost = 0.0f,
				DH3MinimumCost = 0.0f,
				DH4MinimumCost = 0.0f,
				Compliant = false,
				TotalNonCompliantAttributes = 0,
				TotalNonCompliantCategories = 0,
				MininumCost = 0.0f,
				TotalCost = 0.0f,
				CompliantOverride = false,
				CompliantOverrideReason = "",
				Comments = "",
				ModifiedOn = null,
				DownloadedOn = null
			};
			// Returns the instance now held in Entity, so a caller's edits change the held record.
			return base.Entity;
		}

		public int GetPropertyId()
		{
			return base.Property.Id;
		}

		/// <summary>
		/// This check changes state: through LoadDataHHSRS it replaces the held record with the
		/// stored one, or with a blank one if no row exists. It returns whether a stored row was
		/// found.
		/// </summary>
		public bool HasDataHHSRS()
		{
			EntityHHSRS objData = this.objEntityHHSRS;
			return this.LoadDataHHSRS(ref objData);
		}

		/// <summary>
		/// Like HasDataHHSRS but for the main record. It replaces Entity with the stored row or
		/// with a blank InitDataDH record.
		/// </summary>
		public bool HasDataDH()
		{
			EntityDecentHomes objData = base.Entity;
			return this.LoadDataDH(ref objData);
		}

		/// <summary>
		/// Writes the loaded or blank record into both the ref argument and the field. The
		/// true/false result tells the caller which of the two it got.
		/// </summary>
		public bool LoadDataHHSRS(ref EntityHHSRS objData)
		{
			// When a row exists it is fetched twice, once for this test and once for the
			// assignment below.
			bool result = this.objAccessHHSRS.Get(base.Property.Id) != null;
			if (!result)
				objData = this.InitDataHHSRS();
			else
				objData = this.objAccessHHSRS.Get(base.Property.Id);
			this.objEntityHHSRS = objData;
			return result;
		}

		/// <summary>
		/// Unlike the ref overload, this one leaves the field null when no row exists instead of
		/// installing a blank record.
		/// </summary>
		public bool LoadDataHHSRS()
		{
			this.objEntityHHSRS = this.objAccessHHSRS.Get(base.Property.Id);
			return this.objEntityHHSRS != null;
		}

		/// <summary>
		/// Same pattern as LoadDataHHSRS(ref) but for the main record through the base Access
		/// object. A missing row yields a blank InitDataDH record.
		/// </summary>
		public bool LoadDataDH(ref EntityDecentHomes objData)
		{
			bool result = this.Access.Get(base.Property.Id) != null;
			if (!result)
				objData = this.InitDataDH();
			else
				objData = this.Access.Get(base.Property.Id);
			base.Entity = objData;
			return result;
		}

		public EntityHHSRS GetDataHHSRS()
		{
			return this.objEntityHHSRS;
		}

		public EntityDecentHomes GetDataDH()
		{
			return base.Entity;
		}

		public void SetDataHHSRS(EntityHHSRS objData)
		{
			this.objEntityHHSRS = objData;
		}

		public void SetDataDH(EntityDecentHomes objData)
		{
			base.Entity = objData;
		}

		/// <summary>
		/// Stamps ModifiedOn before writing so that the stamp is stored. It inserts when no row
		/// exists for Property.Id and updates otherwise.
		/// </summary>
		public void SaveDataHHSRS()
		{
			this.objEntityHHSRS.ModifiedOn = new DateTime?(DateTime.Now);
			if (this.objAccessHHSRS.Get(base.Property.Id) == null)
				this.objAccessHHSRS.Insert(this.objEntityHHSRS);
			else
				this.objAccessHHSRS.Update(this.objEntityHHSRS);
		}

		/// <summary>
		/// Main-record counterpart of SaveDataHHSRS. It stamps ModifiedOn, then inserts or updates
		/// depending on whether Property.Id already has a row.
		/// </summary>
		public void SaveDataDH()
		{
			base.Entity.ModifiedOn = new DateTime?(DateTime.Now);
			if (this.Access.Get(base.Property.Id) == null)
				this.Access.Insert(base.Entity);
			else
				this.Access.Update(base.Entity);
		}

		/// <summary>
		/// Marks whichever records are held as unmodified: ModifiedOn becomes null, and
		/// DownloadedOn keeps its value or is set to now if it was empty. This changes memory only;
		/// SaveNoModify persists it without restamping.
		/// </summary>
		public void ClearModified()
		{
			if (base.Entity != null)
			{
				base.Entity.ModifiedOn = null;
				// For example, a null DownloadedOn becomes the current time, while an existing
				// value is written back unchanged.
				base.Entity.DownloadedOn = new DateTime?(this.Entity.DownloadedOn ?? DateTime.Now);
			}
			if (objEntityHHSRS != null)
			{
				objEntityHHSRS.ModifiedOn = null;
                objEntityHHSRS.DownloadedOn = new DateTime?(this.objEntityHHSRS.DownloadedOn ?? DateTime.Now);
			}
		}

		/// <summary>
		/// Writes only the main record, through an access object tied to the given connection,
		/// using InsertOrReplace. The HHSRS record is not written, and ModifiedOn is not stamped.
		/// </summary>
		public void Save(LifespanSharedConnection connection)
		{
			LifespanDatabaseAccess<EntityDecentHomes>.Create(connection).InsertOrReplace(base.Entity);
		}

		/// <summary>
		/// Insert-or-update for both records without touching ModifiedOn, so the state left by
		/// ClearModified is kept. A record that is null is skipped.
		/// </summary>
		public void SaveNoModify()
		{
			if (base.Entity != null)
			{
				if (this.Access.Get(base.Property.Id) == null)
					this.Access.Insert(base.Entity);
				else
					this.Access.Update(base.Entity);
			}
			if (this.objEntityHHSRS != null)
			{
				if (this.objAccessHHSRS.Get(base.Property.Id) == null)
					this.objAccessHHSRS.Insert(this.objEntityHHSRS);
				else
					this.objAccessHHSRS.Update(this.objEntityHHSRS);
			}
		}

		/// <summary>
		/// Blank linked item with zero ids and empty text. FindLinkedItem returns this when nothing
		/// is selected or found.
		/// </summary>
		public static EntityWHQS_LinkedItem WHQS_LinkedItemInit()
		{
			return new EntityWHQS_LinkedItem
			{
				PropertyId = 0,
				WorkId = 0,
				RateId = 0,
				Collection = "",
				Description = "",
				Cost = 0.0f,
				ExtraData1 = "",
				ExtraData2 = "",
				ExtraData3 = "",
				ExtraData4 = "",
				ExtraData5 = ""
			};
		}

		/// <summary>
		/// Looks up rate items for the fixed field "R4_8". When there is no row it returns a
		/// placeholder with -1 ids and "(none)" text. When rows exist, the first row replaces the
		/// placeholder entirely.
		/// </summary>
		public EntityWHQS_LinkedItem TestButton_Select()
		{
			EntityWHQS_LinkedItem result = new EntityWHQS_LinkedItem();
			string fieldname = "R4_8";
			result.PropertyId = this.GetPropertyId();
			result.WorkId = -1;
			result.RateId = -1;
			result.Collection = "(none)";
			result.Description = "(none)";
			result.Cost = 0.0f;
			string sQL_LinkedRateItems = this.GetSQL_LinkedRateItems(fieldname);
			IList<EntityWHQS_LinkedItem> list = this.objAccessLinkedItem.Select(sQL_LinkedRateItems);
			if (list.Count > 0)
				result = list.First<EntityWHQS_LinkedItem>();
			// Either way the caller receives the SQL that was run, in ExtraData1.
			result.ExtraData1 = sQL_LinkedRateItems;
			return result;
		}

		public string GetSQL_LinkedWorkItems(string strFieldname)
		{
			return this.GetSQL_LinkedWorkItems(strFieldname, "", "");
		}

		/// <summary>
		/// Builds a query for this property's Work rows whose rate is linked through ComplianceLink
		/// to section "DH" and the given field. Text values pass through General.sqlText, and the
		/// property id is inserted as a number.
		/// </summary>
		public string GetSQL_LinkedWorkItems(string strFieldname, string strCollection, string strDescription)
		{
			string text = "";
			int propertyId = this.GetPropertyId();
			text += "SELECT ";
			text += "PropertyAttribute.PropertyId, ";
			text += "[Work].Id AS WorkId, ";
			text += "LookupRate.Collection, ";
			text += "LookupRate.Description, ";
			text += "[Work].Cost ";
			text += "FROM [Work] INNER JOIN PropertyAttribute ON [Work].PropertyAttributeId = PropertyAttribute.Id INNER JOIN ";
			text += "LookupRate ON [Work].RateId = LookupRate.RateId INNER JOIN ComplianceLink ON LookupRate.RateId = ComplianceLink.RateId ";
			text += "WHERE ";
			text = text + "(PropertyAttribute.PropertyId = " + propertyId.ToString() + ") ";
			text = text + "AND (ComplianceLink.Section = " + General.sqlText("DH") + ") ";
			text = text + "AND (ComplianceLink.Fieldname = " + General.sqlText(strFieldname) + ") ";
			// The Collection/Description filter applies only when both parts are non-empty. If
			// either part is empty, no filter is added and every linked item qualifies.
			if (strCollection != "" && strDescription != "")
			{
				text = text + "AND (LookupRate.Collection = " + General.sqlText(strCollection) + ") ";
				text = text + "AND (LookupRate.Description = " + General.sqlText(strDescription) + ") ";
			}
			// Highest Condition comes first, so callers that take First() get the work item with
			// the highest Condition value.
			return text + "ORDER BY [Work].Condition DESC";
		}

		public string GetSQL_LinkedRateItems(string strFieldname)
		{
			return this.GetSQL_LinkedRateItems(strFieldname, "", "");
		}

		/// <summary>
		/// Builds a query against the rate catalogue linked to the field. It has no property filter
		/// and selects no PropertyId or WorkId, and its rows are ordered by Collection, then
		/// Description.
		/// </summary>
		public string GetSQL_LinkedRateItems(string strFieldname, string strCollection, string strDescription)
		{
			string text = "";
			text += "SELECT ";
			text += "LookupRate.RateId, ";
			text += "LookupRate.Collection, ";
			text += "LookupRate.Description, ";
			text += "LookupRate.Cost ";
			text += "FROM ComplianceLink INNER JOIN LookupRate ON ComplianceLink.RateId = LookupRate.RateId ";
			text += "WHERE ";
			text = text + "(ComplianceLink.Section = " + General.sqlText("DH") + ") ";
			text = text + "AND (ComplianceLink.Fieldname = " + General.sqlText(strFieldname) + ") ";
			if (strCollection != "" && strDescription != "")
			{
				text = text + "AND (LookupRate.Collection = " + General.sqlText(strCollection) + ") ";
				text = text + "AND (LookupRate.Description = " + General.sqlText(strDescription) + ") ";
			}
			return text + "ORDER BY LookupRate.Collection, LookupRate.Description";
		}

		/// <summary>
		/// Single Work row by id. RateId is not selected, so mapped items keep whatever default the
		/// entity gives that property.
		/// </summary>
		public string GetSQL_LinkedWorkItem(int intWorkId)
		{
			string text = "";
			text += "SELECT ";
			text += "[Work].Id AS WorkId, ";
			text += "LookupRate.Collection, ";
			text += "LookupRate.Description, ";
			text += "[Work].Cost ";
			text += "FROM [Work] INNER JOIN LookupRate ON [Work].RateId = LookupRate.RateId ";
			text += "WHERE ";
			return text + "([Work].Id = " + intWorkId.ToString() + ")";
		}

		/// <summary>
		/// Single LookupRate row by id.
		/// </summary>
		public string GetSQL_LinkedRateItem(int intRateId)
		{
			string text = "";
			text += "SELECT ";
			text += "RateId, ";
			text += "Collection, ";
			text += "Description, ";
			text += "Cost ";
			text += "FROM LookupRate ";
			text += "WHERE ";
			return text + "(RateId = " + intRateId.ToString() + ")";
		}

		/// <summary>
		/// Returns this property's linked work items. Only when there are none does it fall back to
		/// the linked rate catalogue. The returned list can still be empty.
		/// </summary>
		public IList<EntityWHQS_LinkedItem> FindLinkedItems(string strFieldname)
		{
			string sQL_LinkedWorkItems = this.GetSQL_LinkedWorkItems(strFieldname);
			IList<EntityWHQS_LinkedItem> list = this.objAccessLinkedItem.Select(sQL_LinkedWorkItems);
			if (list.Count <= 0)
			{
				sQL_LinkedWorkItems = this.GetSQL_LinkedRateItems(strFieldname);
				list = this.objAccessLinkedItem.Select(sQL_LinkedWorkItems);
			}
			return list;
		}

		/// <summary>
		/// Resolves a selected "Collection=Description" text into an item: it tries this property's
		/// work first, then the rate catalogue. For example, "Roof=Replace" filters on Collection
		/// "Roof" and Description "Replace".
		/// </summary>
		public EntityWHQS_LinkedItem FindLinkedItem(string strFieldname, string strSelectedItem)
		{
			EntityWHQS_LinkedItem entityWHQS_LinkedItem = DecentHomes.WHQS_LinkedItemInit();
			if (strSelectedItem != "(NOT RECORDED)")
			{
				// Text with no "=" yields a one-element array, and array[1] then throws. Text
				// after a second "=" is ignored. A null selection throws at Split.
				string[] array = strSelectedItem.Split(new string[]
				{
					"="
				}, StringSplitOptions.None);
				string strCollection = array[0];
				string strDescription = array[1];
				string sQL_LinkedWorkItems = this.GetSQL_LinkedWorkItems(strFieldname, strCollection, strDescription);
				IList<EntityWHQS_LinkedItem> list = this.objAccessLinkedItem.Select(sQL_LinkedWorkItems);
				if (list.Count > 0)
				{
					entityWHQS_LinkedItem = list.First<EntityWHQS_LinkedItem>();
					// A work match keeps WorkId and clears RateId, and a rate match does the
					// reverse, so at most one of the two ids is non-zero. ExtraData1 records which
					// query matched.
					entityWHQS_LinkedItem.RateId = 0;
					entityWHQS_LinkedItem.ExtraData1 = sQL_LinkedWorkItems;
				}
				// The rate lookup runs only when the work query returned no rows.
				if (list.Count == 0)
				{
					sQL_LinkedWorkItems = this.GetSQL_LinkedRateItems(strFieldname, strCollection, strDescription);
					IList<EntityWHQS_LinkedItem> list2 = this.objAccessLinkedItem.Select(sQL_LinkedWorkItems);
					if (list2.Count > 0)
					{
						entityWHQS_LinkedItem = list2.First<EntityWHQS_LinkedItem>();
						entityWHQS_LinkedItem.WorkId = 0;
						entityWHQS_LinkedItem.ExtraData1 = sQL_LinkedWorkItems;
					}
				}
			}
			return entityWHQS_LinkedItem;
		}

		/// <summary>
		/// Reverse of FindLinkedItem(string, string): turns stored ids back into
		/// "Collection=Description" display text. A positive WorkId takes precedence over RateId.
		/// If neither id is positive, or the query finds no row, the result is "(NOT RECORDED)".
		/// </summary>
		public string FindLinkedItem(int intWorkId, int intRateId)
		{
			string text = "(NOT RECORDED)";
			string text2 = "";
			if (intWorkId > 0)
				text2 = this.GetSQL_LinkedWorkItem(intWorkId);
			else if (intRateId > 0)
				text2 = this.GetSQL_LinkedRateItem(intRateId);
			if (intWorkId > 0 || intRateId > 0)
			{
				IList<EntityWHQS_LinkedItem> list = this.objAccessLinkedItem.Select(text2);
				if (list.Count > 0)
				{
					EntityWHQS_LinkedItem entityWHQS_LinkedItem = list.First<EntityWHQS_LinkedItem>();
					text = entityWHQS_LinkedItem.Collection + "=" + entityWHQS_LinkedItem.Description;
				}
			}
			return text;
		}

		/// <summary>
		/// Derives scores, compliance flags, failure counts and costs from the user's entries,
		/// according to DecentHomesType. Entity must be set in every mode, and objEntityHHSRS must
		/// be set for HHSRS or Both. The HHSRS block runs first because the Both totals read the
		/// DH1 fields that it writes.
		/// </summary>
		public void Calculate()
		{
			if (this.DecentHomesType == ModuleDecentHomesEnum.HHSRS || this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// Each group score is the sum of its risks' scores. For example, with RiskA_1 "5 -
				// Severe", RiskA_2 "3 - Slight" and the rest empty, GroupA_Score is 1500 + 350 =
				// 1850.
				this.objEntityHHSRS.GroupA_Score = 0;
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_1);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_2);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_3);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_4);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_5);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_6);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_7);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_8);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_9);
				this.objEntityHHSRS.GroupA_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskA_10);
				this.objEntityHHSRS.GroupB_Score = 0;
				this.objEntityHHSRS.GroupB_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskB_11);
				this.objEntityHHSRS.GroupB_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskB_12);
				this.objEntityHHSRS.GroupB_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskB_13);
				this.objEntityHHSRS.GroupB_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskB_14);
				this.objEntityHHSRS.GroupC_Score = 0;
				this.objEntityHHSRS.GroupC_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskC_15);
				this.objEntityHHSRS.GroupC_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskC_16);
				this.objEntityHHSRS.GroupC_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskC_17);
				this.objEntityHHSRS.GroupC_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskC_18);
				this.objEntityHHSRS.GroupD_Score = 0;
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_19);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_20);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_21);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_22);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_23);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_24);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_25);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_26);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_27);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_28);
				this.objEntityHHSRS.GroupD_Score += DecentHomes.HHSRS_CalculateScore(this.objEntityHHSRS.RiskD_29);
				// Only "5 - Severe" counts as a failure, so Slight and Moderate risks raise the
				// score without affecting compliance. In the example above,
				// GroupA_NonCompliantAttributes is 1.
				this.objEntityHHSRS.GroupA_NonCompliantAttributes = 0;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_1))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_2))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_3))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_4))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_5))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_6))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_7))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_8))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_9))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskA_10))
					this.objEntityHHSRS.GroupA_NonCompliantAttributes += 1;
				this.objEntityHHSRS.GroupB_NonCompliantAttributes = 0;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskB_11))
					this.objEntityHHSRS.GroupB_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskB_12))
					this.objEntityHHSRS.GroupB_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskB_13))
					this.objEntityHHSRS.GroupB_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskB_14))
					this.objEntityHHSRS.GroupB_NonCompliantAttributes += 1;
				this.objEntityHHSRS.GroupC_NonCompliantAttributes = 0;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskC_15))
					this.objEntityHHSRS.GroupC_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskC_16))
					this.objEntityHHSRS.GroupC_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskC_17))
					this.objEntityHHSRS.GroupC_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskC_18))
					this.objEntityHHSRS.GroupC_NonCompliantAttributes += 1;
				this.objEntityHHSRS.GroupD_NonCompliantAttributes = 0;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_19))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_20))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_21))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_22))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_23))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_24))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_25))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_26))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_27))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_28))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				if (DecentHomes.HHSRS_IsRiskSevere(this.objEntityHHSRS.RiskD_29))
					this.objEntityHHSRS.GroupD_NonCompliantAttributes += 1;
				// A group complies only when none of its risks is severe.
				this.objEntityHHSRS.GroupA_Compliant = (this.objEntityHHSRS.GroupA_NonCompliantAttributes == 0);
				this.objEntityHHSRS.GroupB_Compliant = (this.objEntityHHSRS.GroupB_NonCompliantAttributes == 0);
				this.objEntityHHSRS.GroupC_Compliant = (this.objEntityHHSRS.GroupC_NonCompliantAttributes == 0);
				this.objEntityHHSRS.GroupD_Compliant = (this.objEntityHHSRS.GroupD_NonCompliantAttributes == 0);
				this.objEntityHHSRS.TotalScore = this.objEntityHHSRS.GroupA_Score + this.objEntityHHSRS.GroupB_Score + this.objEntityHHSRS.GroupC_Score + this.objEntityHHSRS.GroupD_Score;
				this.objEntityHHSRS.TotalNonCompliantAttributes = (short)(this.objEntityHHSRS.GroupA_NonCompliantAttributes + this.objEntityHHSRS.GroupB_NonCompliantAttributes + this.objEntityHHSRS.GroupC_NonCompliantAttributes + this.objEntityHHSRS.GroupD_NonCompliantAttributes);
				this.objEntityHHSRS.Compliant = (this.objEntityHHSRS.TotalNonCompliantAttributes == 0);
				// These two assignments are the only link between the records. They feed DH1 into
				// the main record's totals.
				base.Entity.DH1NonCompliantAttributes = this.objEntityHHSRS.TotalNonCompliantAttributes;
				base.Entity.DH1Compliant = this.objEntityHHSRS.Compliant;
			}
			if (this.DecentHomesType == ModuleDecentHomesEnum.DecentHomes || this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// Each element flag is overwritten with the computed result inside the condition,
				// so values entered in DH2KeyN do not survive. Ages are used as stored, without
				// DH2_AgeLimit, so an element fails only if its age already reads "Old".
				base.Entity.DH2KeyNonCompliantAttributes = 0;
				// For example, age "Old" with poor condition sets DH2Key1 false, adds 1 and keeps
				// DH2Key1Cost. Age "25" with poor condition complies, and its cost is reset to 0.
				if (!(base.Entity.DH2Key1 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge1, base.Entity.DH2KeyPoor1)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key1Cost = 0.0f;
				if (!(base.Entity.DH2Key2 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge2, base.Entity.DH2KeyPoor2)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key2Cost = 0.0f;
				if (!(base.Entity.DH2Key3 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge3, base.Entity.DH2KeyPoor3)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key3Cost = 0.0f;
				if (!(base.Entity.DH2Key4 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge4, base.Entity.DH2KeyPoor4)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key4Cost = 0.0f;
				if (!(base.Entity.DH2Key5 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge5, base.Entity.DH2KeyPoor5)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key5Cost = 0.0f;
				if (!(base.Entity.DH2Key6 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge6, base.Entity.DH2KeyPoor6)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key6Cost = 0.0f;
				if (!(base.Entity.DH2Key7 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge7, base.Entity.DH2KeyPoor7)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key7Cost = 0.0f;
				if (!(base.Entity.DH2Key8 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge8, base.Entity.DH2KeyPoor8)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key8Cost = 0.0f;
				if (!(base.Entity.DH2Key9 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge9, base.Entity.DH2KeyPoor9)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key9Cost = 0.0f;
				if (!(base.Entity.DH2Key10 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge10, base.Entity.DH2KeyPoor10)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key10Cost = 0.0f;
				if (!(base.Entity.DH2Key11 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2KeyAge11, base.Entity.DH2KeyPoor11)))
					base.Entity.DH2KeyNonCompliantAttributes += 1;
				else
					base.Entity.DH2Key11Cost = 0.0f;
				// The three Other elements are counted separately from the eleven Key elements
				// because the two groups have different pass rules.
				base.Entity.DH2OtherNonCompliantAttributes = 0;
				if (!(base.Entity.DH2Other1 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2OtherAge1, base.Entity.DH2OtherPoor1)))
					base.Entity.DH2OtherNonCompliantAttributes += 1;
				else
					base.Entity.DH2Other1Cost = 0.0f;
				if (!(base.Entity.DH2Other2 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2OtherAge2, base.Entity.DH2OtherPoor2)))
					base.Entity.DH2OtherNonCompliantAttributes += 1;
				else
					base.Entity.DH2Other2Cost = 0.0f;
				if (!(base.Entity.DH2Other3 = DecentHomes.DH2_IsElementCompliant(base.Entity.DH2OtherAge3, base.Entity.DH2OtherPoor3)))
					base.Entity.DH2OtherNonCompliantAttributes += 1;
				else
					base.Entity.DH2Other3Cost = 0.0f;
				// Key elements must all comply, while Other elements allow one failure. For
				// example, two failing Other elements make DH2OtherCompliant false, and with them
				// DH2Compliant.
				base.Entity.DH2KeyCompliant = (base.Entity.DH2KeyNonCompliantAttributes == 0);
				base.Entity.DH2OtherCompliant = (base.Entity.DH2OtherNonCompliantAttributes <= 1);
				base.Entity.DH2NonCompliantAttributes = (short)(base.Entity.DH2KeyNonCompliantAttributes + base.Entity.DH2OtherNonCompliantAttributes);
				base.Entity.DH2Compliant = (base.Entity.DH2KeyCompliant && base.Entity.DH2OtherCompliant);
			}
			if (this.DecentHomesType == ModuleDecentHomesEnum.DecentHomes || this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// For a house or bungalow, DH3_6 is forced to true and its costs are cleared
				// before counting, so it can never add a failure.
				if (base.Entity.DwellingType == "House or Bungalow")
				{
					base.Entity.DH3_6 = true;
					base.Entity.DH3_6Cost = 0.0f;
					base.Entity.DH3_6MinimumCost = 0.0f;
				}
				// DH3 flags are entered by the user, not computed. Each false flag adds a failure,
				// and each true flag clears its linked work, rate and cost.
				base.Entity.DH3NonCompliantAttributes = 0;
				if (!base.Entity.DH3_1)
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_1WorkId = 0;
					base.Entity.DH3_1RateId = 0;
					base.Entity.DH3_1Cost = 0.0f;
				}
				if (!base.Entity.DH3_2)
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_2WorkId = 0;
					base.Entity.DH3_2RateId = 0;
					base.Entity.DH3_2Cost = 0.0f;
				}
				if (!base.Entity.DH3_3)
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_3WorkId = 0;
					base.Entity.DH3_3RateId = 0;
					base.Entity.DH3_3Cost = 0.0f;
				}
				if (!base.Entity.DH3_4)
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_4WorkId = 0;
					base.Entity.DH3_4RateId = 0;
					base.Entity.DH3_4Cost = 0.0f;
				}
				if (!base.Entity.DH3_5)
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_5WorkId = 0;
					base.Entity.DH3_5RateId = 0;
					base.Entity.DH3_5Cost = 0.0f;
				}
				// DH3_6 counts as a failure only when the dwelling type is something other than
				// house or bungalow, which includes an empty type.
				if (!base.Entity.DH3_6 && base.Entity.DwellingType != "House or Bungalow")
					base.Entity.DH3NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH3_6WorkId = 0;
					base.Entity.DH3_6RateId = 0;
					base.Entity.DH3_6Cost = 0.0f;
				}
				// Up to two failures still pass. For example, DH3_1, DH3_2 and DH3_3 all false
				// give 3, which makes DH3Compliant false.
				base.Entity.DH3Compliant = (base.Entity.DH3NonCompliantAttributes <= 2);
			}
			if (this.DecentHomesType == ModuleDecentHomesEnum.DecentHomes || this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// Each DH4 item passes on its code prefix alone. The strings must not be null,
				// because StartsWith would throw.
				base.Entity.DH4_1Compliant = DecentHomes.DH4_1_IsCompliant(base.Entity.DH4_1);
				base.Entity.DH4_2Compliant = DecentHomes.DH4_2_IsCompliant(base.Entity.DH4_2);
				base.Entity.DH4_3Compliant = DecentHomes.DH4_3_IsCompliant(base.Entity.DH4_3);
				// This count uses the per-item flags, but DH4Compliant is set further down by
				// DH4_IsCompliant, which judges the three codes together. The two results can
				// therefore disagree.
				base.Entity.DH4NonCompliantAttributes = 0;
				if (!base.Entity.DH4_1Compliant)
					base.Entity.DH4NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH4_1WorkId = 0;
					base.Entity.DH4_1RateId = 0;
					base.Entity.DH4_1Cost = 0.0f;
				}
				if (!base.Entity.DH4_2Compliant)
					base.Entity.DH4NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH4_2WorkId = 0;
					base.Entity.DH4_2RateId = 0;
					base.Entity.DH4_2Cost = 0.0f;
				}
				if (!base.Entity.DH4_3Compliant)
					base.Entity.DH4NonCompliantAttributes += 1;
				else
				{
					base.Entity.DH4_3WorkId = 0;
					base.Entity.DH4_3RateId = 0;
					base.Entity.DH4_3Cost = 0.0f;
				}
			}
			// HHSRS-only mode keeps the DH1 values written above and forces the other sections and
			// the overall result to false, with zero total failures.
			if (this.DecentHomesType == ModuleDecentHomesEnum.HHSRS)
			{
				base.Entity.DH2Compliant = false;
				base.Entity.DH3Compliant = false;
				base.Entity.DH4Compliant = false;
				base.Entity.TotalNonCompliantAttributes = 0;
				base.Entity.TotalNonCompliantAttributes = 0;
				base.Entity.Compliant = false;
			}
			else if (this.DecentHomesType == ModuleDecentHomesEnum.DecentHomes)
			{
				// Decent Homes-only mode clears DH1 and still sets DH4Compliant. The overall
				// result and the total stay false and zero, because these are computed only in
				// Both mode.
				base.Entity.DH1Compliant = false;
				base.Entity.DH4Compliant = DecentHomes.DH4_IsCompliant(base.Entity);
				base.Entity.TotalNonCompliantAttributes = 0;
				base.Entity.TotalNonCompliantAttributes = 0;
				base.Entity.Compliant = false;
			}
			else if (this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// Both mode: the total failures is the sum of the four section counts, and the
				// category count is the number of section flags that are false.
				base.Entity.DH4Compliant = DecentHomes.DH4_IsCompliant(base.Entity);
				base.Entity.TotalNonCompliantAttributes = (short)(base.Entity.DH1NonCompliantAttributes + base.Entity.DH2NonCompliantAttributes + base.Entity.DH3NonCompliantAttributes + base.Entity.DH4NonCompliantAttributes);
				base.Entity.TotalNonCompliantCategories = 0;
				if (!base.Entity.DH1Compliant)
					base.Entity.TotalNonCompliantCategories += 1;
				if (!base.Entity.DH2Compliant)
					base.Entity.TotalNonCompliantCategories += 1;
				if (!base.Entity.DH3Compliant)
					base.Entity.TotalNonCompliantCategories += 1;
				if (!base.Entity.DH4Compliant)
					base.Entity.TotalNonCompliantCategories += 1;
				// The override forces Compliant to true, but the counts above still reflect the
				// real failures.
				if (base.Entity.CompliantOverride)
					base.Entity.Compliant = true;
				else
					base.Entity.Compliant = (base.Entity.DH1Compliant && base.Entity.DH2Compliant && base.Entity.DH3Compliant && base.Entity.DH4Compliant);
			}
			// Costs are summed after compliant items have had their costs reset to 0, so only
			// failing items contribute. For example, DH2 costing 100, DH3 costing 50 and DH4
			// costing 0 give a TotalCost of 150. Minimum costs are always reset to 0.
			if (this.DecentHomesType == ModuleDecentHomesEnum.DecentHomes || this.DecentHomesType == ModuleDecentHomesEnum.Both)
			{
				// Failing Other elements add their cost even while DH2OtherCompliant stays true.
				base.Entity.DH2TotalCost = base.Entity.DH2Key1Cost + base.Entity.DH2Key2Cost + base.Entity.DH2Key3Cost + base.Entity.DH2Key4Cost + base.Entity.DH2Key5Cost + base.Entity.DH2Key6Cost + base.Entity.DH2Key7Cost + base.Entity.DH2Key8Cost + base.Entity.DH2Key9Cost + base.Entity.DH2Key10Cost + base.Entity.DH2Key11Cost + base.Entity.DH2Other1Cost + base.Entity.DH2Other2Cost + base.Entity.DH2Other3Cost;
				base.Entity.DH3TotalCost = base.Entity.DH3_1Cost + base.Entity.DH3_2Cost + base.Entity.DH3_3Cost + base.Entity.DH3_4Cost + base.Entity.DH3_5Cost + base.Entity.DH3_6Cost;
				base.Entity.DH4TotalCost = base.Entity.DH4_1Cost + base.Entity.DH4_2Cost + base.Entity.DH4_3Cost;
				base.Entity.DH2MinimumCost = 0.0f;
				base.Entity.DH3MinimumCost = 0.0f;
				base.Entity.DH4MinimumCost = 0.0f;
				// With the override set, both totals are 0 and the method returns early, so
				// CompliantOverrideReason keeps its text. Without the override, the reason is
				// cleared.
				if (base.Entity.CompliantOverride)
				{
					base.Entity.TotalCost = 0.0f;
					base.Entity.MininumCost = 0.0f;
					return;
				}
				base.Entity.CompliantOverrideReason = "";
				base.Entity.TotalCost = base.Entity.DH2TotalCost + base.Entity.DH3TotalCost + base.Entity.DH4TotalCost;
				base.Entity.MininumCost = 0.0f;
			}
		}

		/// <summary>
		/// Maps null or empty text to "(NOT RECORDED)" and returns any other value unchanged.
		/// </summary>
		public static string NullToNotRecorded(string strValue)
		{
			if (strValue == "" || strValue == null)
				strValue = "(NOT RECORDED)";
			return strValue;
		}

		/// <summary>
		/// Converts a numeric age into a marker. Ages above the limit become "Old", and a zero
		/// limit gives "Not Applicable". Markers, the placeholder, empty text and null pass through
		/// unchanged. For example, "65" with a limit of 60 becomes "Old", while "60" stays "60"
		/// because the test is strictly greater. Other non-numeric text throws FormatException.
		/// </summary>
		public static string DH2_AgeLimit(string strAge, int intMaximumAge)
		{
			if (strAge != "Old" && strAge != "Not Applicable" && strAge != "(NOT RECORDED)" && !(strAge == "") && strAge != null)
			{
				if (intMaximumAge == 0)
					strAge = "Not Applicable";
				else if (Convert.ToInt32(strAge) > intMaximumAge)
					strAge = "Old";
			}
			return strAge;
		}

		/// <summary>
		/// Maps a dwelling type to this element's age limit. Every DH2*_MaxAge method returns 0 for
		/// an unrecognised type, and DH2_AgeLimit turns that into "Not Applicable".
		/// </summary>
		public static int DH2Key1_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 80;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 80;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 80;
			return 0;
		}

		/// <summary>
		/// Unlike Key1, this element's limit falls to 30 for the tallest flats.
		/// </summary>
		public static int DH2Key2_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 60;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 60;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key3_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 50;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key4_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 50;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		/// <summary>
		/// Both the tallest-flat case and the unknown case return 0, so this element is always "Not
		/// Applicable" for those dwellings.
		/// </summary>
		public static int DH2Key5_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 50;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 50;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 0;
			return 0;
		}

		public static int DH2Key6_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 40;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 40;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key7_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 40;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 40;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key8_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 15;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 15;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 15;
			return 0;
		}

		public static int DH2Key9_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 30;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key10_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 30;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Key11_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 30;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		/// <summary>
		/// The three Other elements share one limit across all dwelling types.
		/// </summary>
		public static int DH2Other1_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 30;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 30;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 30;
			return 0;
		}

		public static int DH2Other2_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 40;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 40;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 40;
			return 0;
		}

		public static int DH2Other3_MaxAge(string strDwellingType)
		{
			if (strDwellingType == "House or Bungalow")
				return 40;
			if (strDwellingType == "Flat (Less than 6 Storeys)")
				return 40;
			if (strDwellingType == "Flat (6 or More Storeys)")
				return 40;
			return 0;
		}

		/// <summary>
		/// Only the five short labels score. Any other text, including the long labels, empty text
		/// and the placeholder, scores 0, so long labels must go through HHSRS_GetRiskShort first.
		/// </summary>
		public static int HHSRS_CalculateScore(string strRisk)
		{
			if (strRisk == "1 - None")
				return 0;
			if (strRisk == "2 - Typical")
				return 0;
			if (strRisk == "3 - Slight")
				return 350;
			if (strRisk == "4 - Moderate")
				return 750;
			if (strRisk == "5 - Severe")
				return 1500;
			return 0;
		}

		/// <summary>
		/// Exact-match lookup from long label to short label. Anything unmatched, including text
		/// that is already short, gives "(NOT RECORDED)".
		/// </summary>
		public static string HHSRS_GetRiskShort(string strRiskLong)
		{
			string result = "(NOT RECORDED)";
			if (strRiskLong == "1 - None (Score = 0, Non-Serious, Category 2 Hazard)")
				result = "1 - None";
			else if (strRiskLong == "2 - Typical (Score = 0, Non-Serious, Category 2 Hazard)")
				result = "2 - Typical";
			else if (strRiskLong == "3 - Slight (Score = 350, Non-Serious, Category 2 Hazard)")
				result = "3 - Slight";
			else if (strRiskLong == "4 - Moderate (Score = 750, Non-Serious, Category 2 Hazard)")
				result = "4 - Moderate";
			else if (strRiskLong == "5 - Severe (Score = 1500, Serious, Category 1 Hazard)")
				result = "5 - Severe";
			return result;
		}

		/// <summary>
		/// Exact comparison, so a long "5 - Severe (...)" label is not treated as severe.
		/// </summary>
		public static bool HHSRS_IsRiskSevere(string strRisk)
		{
			return strRisk == "5 - Severe";
		}

		/// <summary>
		/// Anything other than the five short labels is invalid, including empty text, null and the
		/// placeholder.
		/// </summary>
		public static bool HHSRS_IsInvalid(string strRisk)
		{
			return strRisk != "1 - None" && strRisk != "2 - Typical" && strRisk != "3 - Slight" && strRisk != "4 - Moderate" && strRisk != "5 - Severe";
		}

		/// <summary>
		/// An element fails only when its age is exactly "Old" and it is in poor condition. For
		/// example, "Old" with false complies, and "70" with true complies.
		/// </summary>
		public static bool DH2_IsElementCompliant(string strAge, bool bPoorCondition)
		{
			return !(strAge == "Old" & bPoorCondition);
		}

		/// <summary>
		/// An age counts as entered unless it is null, empty or the placeholder.
		/// </summary>
		public static bool DH2_IsElementSelected(string strAge)
		{
			return strAge != "(NOT RECORDED)" && strAge != "" && strAge != null;
		}

		/// <summary>
		/// A missing age is always invalid. An entered age is invalid only when the element fails
		/// and index 0 is selected in a link list of two or more items. For example, "Old", poor, 3
		/// items and index 0 give true, while index 1, or a single item, gives false.
		/// </summary>
		public static bool DH2_IsElementInvalid(string strAge, bool bPoor, int intLinkSelectedIndex, int intLinkItemCount)
		{
			bool result;
			if (!DecentHomes.DH2_IsElementSelected(strAge))
				result = true;
			else
				result = (strAge == "Old" & bPoor && intLinkItemCount >= 2 && intLinkSelectedIndex == 0);
			return result;
		}

		/// <summary>
		/// Same rule as the DH2 check but with no entry test, because DH3 flags are always present.
		/// </summary>
		public static bool DH3_IsElementInvalid(bool bCompliant, int intLinkSelectedIndex, int intLinkItemCount)
		{
			return !bCompliant && intLinkItemCount >= 2 && intLinkSelectedIndex == 0;
		}

		/// <summary>
		/// The space matters here: "A1 -" matches "A1 - ..." but not "A12 - ...", which is why "A12
		/// -" is listed separately.
		/// </summary>
		public static bool DH4_1_IsCompliant(string strDH4_1)
		{
			return strDH4_1.StartsWith("A1 -") || strDH4_1.StartsWith("A12 -");
		}

		/// <summary>
		/// A missing DH4_1 code is invalid. Otherwise the same failing-with-index-0 rule as the DH2
		/// check applies.
		/// </summary>
		public static bool DH4_1_IsInvalid(string strDH4_1, int intLinkSelectedIndex, int intLinkItemCount)
		{
			bool result;
			if (!DecentHomes.DH4_IsElementSelected(strDH4_1))
				result = true;
			else
				result = (!DecentHomes.DH4_1_IsCompliant(strDH4_1) && intLinkItemCount >= 2 && intLinkSelectedIndex == 0);
			return result;
		}

		/// <summary>
		/// Passes only codes beginning "B2 -", "B3 -" or "B5 -".
		/// </summary>
		public static bool DH4_2_IsCompliant(string strDH4_2)
		{
			return strDH4_2.StartsWith("B2 -") || strDH4_2.StartsWith("B3 -") || strDH4_2.StartsWith("B5 -");
		}

		public static bool DH4_2_IsInvalid(string strDH4_2, int intLinkSelectedIndex, int intLinkItemCount)
		{
			bool result;
			if (!DecentHomes.DH4_IsElementSelected(strDH4_2))
				result = true;
			else
				result = (!DecentHomes.DH4_2_IsCompliant(strDH4_2) && intLinkItemCount >= 2 && intLinkSelectedIndex == 0);
			return result;
		}

		/// <summary>
		/// Passes only codes beginning "C4 -", "C5 -" or "C6 -".
		/// </summary>
		public static bool DH4_3_IsCompliant(string strDH4_3)
		{
			return strDH4_3.StartsWith("C4 -") || strDH4_3.StartsWith("C5 -") || strDH4_3.StartsWith("C6 -");
		}

		public static bool DH4_3_IsInvalid(string strDH4_3, int intLinkSelectedIndex, int intLinkItemCount)
		{
			bool result;
			if (!DecentHomes.DH4_IsElementSelected(strDH4_3))
				result = true;
			else
				result = (!DecentHomes.DH4_3_IsCompliant(strDH4_3) && intLinkItemCount >= 2 && intLinkSelectedIndex == 0);
			return result;
		}

		/// <summary>
		/// A code counts as entered unless it is null, empty or the placeholder.
		/// </summary>
		public static bool DH4_IsElementSelected(string strType)
		{
			return strType != "(NOT RECORDED)" && strType != "" && strType != null;
		}

		/// <summary>
		/// Judges the three DH4 codes together, using their prefixes. For example, A7 with B4 and
		/// C2 passes, but A7 with B4 and C1 fails. A3 with B2 and C3 fails, while A3 with B5 passes
		/// whatever the C code is.
		/// </summary>
		public static bool DH4_IsCompliant(EntityDecentHomes objEntity)
		{
			bool result;
            switch (DecentHomes.DH4_1FieldNameSuffix(objEntity.DH4_1))
            {
                case "A1":
                case "A7":
                case "A8":
                case "A12":
                    // These A codes fail only when B is B1 or B4 and C is also C1.
                    result = (DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) != "B1" && DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) != "B4") || DecentHomes.DH4_3FieldNameSuffix(objEntity.DH4_3) != "C1";
                    break;

                case "A2":
                case "A3":
                case "A4":
                case "A5":
                case "A6":
                case "A10":
                case "A11":
                    {
                        // For this group of A codes, B1 or B4 fails outright.
                        bool flag = DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) == "B1" || DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) == "B4";
                        // B2 or B3 fails when combined with C1, C2 or C3.
                        bool flag2 = (DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) == "B2" || DecentHomes.DH4_2FieldNameSuffix(objEntity.DH4_2) == "B3") && (DecentHomes.DH4_3FieldNameSuffix(objEntity.DH4_3) == "C1" || DecentHomes.DH4_3FieldNameSuffix(objEntity.DH4_3) == "C2" || DecentHomes.DH4_3FieldNameSuffix(objEntity.DH4_3) == "C3");
                        result = !(flag || flag2);
                        break;
                    }
                // A9, missing codes and any unlisted prefix never comply.
                case "A9":
                case "(NOT RECORDED)":
                case "":
                case null:
                    result = false;
                    break;

                default:
                    result = false;
                    break;
            }
			return result;
		}

		/// <summary>
		/// Takes the first three characters and trims them, so "A1 - ..." gives "A1" and "A12 -
		/// ..." gives "A12". Text of three characters or fewer, including null and empty, is
		/// returned unchanged.
		/// </summary>
		public static string DH4_1FieldNameSuffix(string strDH4_1)
		{
			if (!string.IsNullOrEmpty(strDH4_1) && strDH4_1.Length > 3)
				return strDH4_1.Substring(0, 3).Trim();
			return strDH4_1;
		}

		/// <summary>
		/// Takes the first two characters without trimming, so any text starting "B1" reads as B1.
		/// Text of two characters or fewer is returned unchanged.
		/// </summary>
		public static string DH4_2FieldNameSuffix(string strDH4_2)
		{
			if (!string.IsNullOrEmpty(strDH4_2) && strDH4_2.Length > 2)
				return strDH4_2.Substring(0, 2);
			return strDH4_2;
		}

		/// <summary>
		/// Same two-character rule for C codes.
		/// </summary>
		public static string DH4_3FieldNameSuffix(string strDH4_3)
		{
			if (!string.IsNullOrEmpty(strDH4_3) && strDH4_3.Length > 2)
				return strDH4_3.Substring(0, 2);
			return strDH4_3;
		}

		/// <summary>
		/// Builds a stored record from downloaded data. It is stamped as downloaded now and
		/// unmodified. Scores and compliance are not carried over and keep the entity's defaults
		/// until Calculate runs. Risk labels are copied as they arrive.
		/// </summary>
		public static EntityHHSRS ToHHSRSEntityFromTransferObject(TransferHHSRS transfer, int propertyId)
		{
			return new EntityHHSRS
			{
				PropertyId = propertyId,
				DownloadedOn = new DateTime?(DateTime.Now),
				ModifiedOn = null,
				Comments = transfer.Comments,
				RiskA_1 = transfer.RiskA_1,
				RiskA_2 = transfer.RiskA_2,
				RiskA_3 = transfer.RiskA_3,
				RiskA_4 = transfer.RiskA_4,
				RiskA_5 = transfer.RiskA_5,
				RiskA_6 = transfer.RiskA_6,
				RiskA_7 = transfer.RiskA_7,
				RiskA_8 = transfer.RiskA_8,
				RiskA_9 = transfer.RiskA_9,
				RiskA_10 = transfer.RiskA_10,
				RiskB_11 = transfer.RiskB_11,
				RiskB_12 = transfer.RiskB_12,
				RiskB_13 = transfer.RiskB_13,
				RiskB_14 = transfer.RiskB_14,
				RiskC_15 = transfer.RiskC_15,
				RiskC_16 = transfer.RiskC_16,
				RiskC_17 = transfer.RiskC_17,
				RiskC_18 = transfer.RiskC_18,
				RiskD_19 = transfer.RiskD_19,
				RiskD_20 = transfer.RiskD_20,
				RiskD_21 = transfer.RiskD_21,
				RiskD_22 = transfer.RiskD_22,
				RiskD_23 = transfer.RiskD_23,
				RiskD_24 = transfer.RiskD_24,
				RiskD_25 = transfer.RiskD_25,
				RiskD_26 = transfer.RiskD_26,
				RiskD_27 = transfer.RiskD_27,
				RiskD_28 = transfer.RiskD_28,
				RiskD_29 = transfer.RiskD_29
			};
		}

		/// <summary>
		/// Sends only the property's UPRN, the comments and the 29 risk labels. Scores are left
		/// out, so the receiver has to recompute them. objEntityHHSRS must be set.
		/// </summary>
		public TransferHHSRS ToHHSRSTransferObject()
		{
			return new TransferHHSRS
			{
				UPRN = base.Property.UPRN,
				Comments = this.objEntityHHSRS.Comments,
				RiskA_1 = this.objEntityHHSRS.RiskA_1,
				RiskA_2 = this.objEntityHHSRS.RiskA_2,
				RiskA_3 = this.objEntityHHSRS.RiskA_3,
				RiskA_4 = this.objEntityHHSRS.RiskA_4,
				RiskA_5 = this.objEntityHHSRS.RiskA_5,
				RiskA_6 = this.objEntityHHSRS.RiskA_6,
				RiskA_7 = this.objEntityHHSRS.RiskA_7,
				RiskA_8 = this.objEntityHHSRS.RiskA_8,
				RiskA_9 = this.objEntityHHSRS.RiskA_9,
				RiskA_10 = this.objEntityHHSRS.RiskA_10,
				RiskB_11 = this.objEntityHHSRS.RiskB_11,
				RiskB_12 = this.objEntityHHSRS.RiskB_12,
				RiskB_13 = this.objEntityHHSRS.RiskB_13,
				RiskB_14 = this.objEntityHHSRS.RiskB_14,
				RiskC_15 = this.objEntityHHSRS.RiskC_15,
				RiskC_16 = this.objEntityHHSRS.RiskC_16,
				RiskC_17 = this.objEntityHHSRS.RiskC_17,
				RiskC_18 = this.objEntityHHSRS.RiskC_18,
				RiskD_19 = this.objEntityHHSRS.RiskD_19,
				RiskD_20 = this.objEntityHHSRS.RiskD_20,
				RiskD_21 = this.objEntityHHSRS.RiskD_21,
				RiskD_22 = this.objEntityHHSRS.RiskD_22,
				RiskD_23 = this.objEntityHHSRS.RiskD_23,
				RiskD_24 = this.objEntityHHSRS.RiskD_24,
				RiskD_25 = this.objEntityHHSRS.RiskD_25,
				RiskD_26 = this.objEntityHHSRS.RiskD_26,
				RiskD_27 = this.objEntityHHSRS.RiskD_27,
				RiskD_28 = this.objEntityHHSRS.RiskD_28,
				RiskD_29 = this.objEntityHHSRS.RiskD_29
			};
		}

		/// <summary>
		/// Values follow C# sequential numbering: None is -1, Start is 0, and so on up to End at 5.
		/// </summary>
		public enum PartIndex : short
		{
			None = -1,
			Start,
			PartA,
			PartB,
			PartC,
			PartD,
			End
		}

		/// <summary>
		/// Numbered from 1, so HHSRS is 1, DH2 is 2, DH3 is 3 and DH4 is 4.
		/// </summary>
		public enum SectionIndex : short
		{
			HHSRS = 1,
			DH2,
			DH3,
			DH4
		}
	}
}
