/*
 * Wraps one EntityAddress record and exposes its fields as bindable properties. Most setters raise
 * PropertyChanged. It also keeps in-memory home-screen display state: visibility flags, statistics
 * text, and appointment and visit labels, none of which lives on the entity. Constructors and
 * LoadData fetch the record by id or UPRN through LifespanDatabaseAccess, and fall back to the
 * blank entity from InitData when nothing matches. Property setters change only the held entity.
 * Nothing reaches the database until SaveOrUpdate, Save, SaveData or DeleteData runs, and each of
 * these creates its own data access before inserting, updating or deleting. ToTransferObject
 * copies the address lines into a TransferProperty.
 */
using System;
using System.ComponentModel;
using System.Text;

using DralaVio.Access;
using DralaVio.Access.Entities;

using System.Linq;
using DralaVio.Core.Transfer;
using DralaVio.Core.Modules;
using Xamarin.Forms;
using System.IO;

namespace DralaVio.Core
{
	/// <summary>
	/// Derives from ModifiableObjectBase, which sees the record through the ModifiableEntity
	/// override, and implements INotifyPropertyChanged so views bound to an instance refresh when a
	/// notifying setter runs.
	/// </summary>
	public class Address : ModifiableObjectBase, INotifyPropertyChanged
	{
        #region Constants

        /// <summary>
        /// Page title strings offered as public constants for screens elsewhere; nothing in this
        /// class reads them.
        /// </summary>
        public const string strPageTitleAddress_New = "Property Details (NEW)";
        public const string strPageTitleAddress_Edit = "Property Details (EDIT)";

        public const string strPageTitleAppointment = "Appointment Details";

		public const string strPageTitleCopy = "Copy SelectedModules from the Selected Property";

		public const string strPageTitleDelete = "Delete Selected Modules from the Selected Property";

		public const string strPageTitleCopyAttachment = "Copy the Selected Photographic Record";

		public const string strPageTitleWorksProgramme = "Works Programme";

        #endregion

        #region Private Variables

        /// <summary>
        /// This is where all of the entity data is stored.
        /// </summary>
        private EntityAddress mEntity;

		#region Home Screen Buttons - READ ONLY

		/// <summary>
		/// Button visibility flags start false and are held only on this instance, not on the
		/// entity, so every newly built Address starts with all buttons hidden until a caller sets
		/// them.
		/// </summary>
		private bool mIsVisible_Energy = false;
		private bool mIsVisible_OA = false;
		private bool mIsVisible_MPS = false;
		private bool mIsVisible_PA = false;
		private bool mIsVisible_HHSRS = false;
		private bool mIsVisible_DH = false;
		private bool mIsVisible_WHQS = false;
		private bool mIsVisible_SHQS = false;
        private bool mIsVisible_FRA = false;
        private bool mIsVisible_ARA = false;
        private bool mIsVisible_Photos = false;
		#endregion

        /// <summary>
        /// Cache for FormattedAddress; the getter overwrites it on every read, so a value stored
        /// through the setter lasts only until the next get.
        /// </summary>
        private string mFormattedAddress = "";

        /// <summary>
        /// Statistics texts start empty and, like the visibility flags, are never written to the
        /// entity or the database.
        /// </summary>
        private string mStats = "";

		private string mStats_Energy = "";
		private string mStats_OA = "";		
		private string mStats_MPS = "";
		private string mStats_PA = "";
		private string mStats_HHSRS = "";
		private string mStats_DH = "";
		private string mStats_WHQS = "";
		private string mStats_SHQS = "";
        private string mStats_FRA = "";
        private string mStats_ARA = "";
        private string mStats_Photos = "";

        /// <summary>
        /// Appointment and visit label texts are display-only and reset to empty with each new
        /// instance.
        /// </summary>
        private string mAppointmentTime_Scheduled = "";
		private string mAppointmentTime_NotScheduled = "";

		private string mVisited = "";
		private string mNotVisited = "";

        #endregion

        /// <summary>
        /// Loads the record with this id; when none exists the instance holds a blank entity with
        /// Id 0, which SaveOrUpdate later treats as new and inserts.
        /// </summary>
        public Address(int intId)
        {
            LifespanDatabaseAccess<EntityAddress> dbAccess = LifespanDatabaseAccess<EntityAddress>.Create();
            EntityAddress objEntityAddress = dbAccess.Get(intId);
            if (objEntityAddress == null)
            {
                mEntity = InitData();
            }
            else
            {
                mEntity = dbAccess.Get(intId);
            }
        }

        /// <summary>
        /// Looks up by UPRN and keeps the first match; if several records share a UPRN, the one
        /// kept depends on the order Find returns. With no match the blank entity from InitData is
        /// used.
        /// </summary>
        public Address(string strUPRN)
		{
			LifespanDatabaseAccess<EntityAddress> dbAccess = LifespanDatabaseAccess<EntityAddress>.Create();
			EntityAddress objEntityAddress = dbAccess.Find(f => f.UPRN == strUPRN).FirstOrDefault();
			if (objEntityAddress == null) 
			{
				mEntity = InitData ();
			}
			else 
			{
                mEntity = dbAccess.Find(f => f.UPRN == strUPRN).FirstOrDefault();
			}
		}

		/// <summary>
		/// Wraps an entity already in hand without querying the database; NewAddress uses this
		/// right after inserting.
		/// </summary>
		internal Address(EntityAddress entity)
		{
			mEntity = entity;
		}

        #region Interface Methods

        /// <summary>
        /// Hands the held entity to the base class, so base members such as SetModified act on the
        /// same object these properties read and write.
        /// </summary>
        protected override EntityModifiableBase ModifiableEntity
        {
            get
            {
                return mEntity;
            }
        }

        /// <summary>
        /// Builds a blank record with Id 0 and empty strings rather than nulls; it returns the
        /// entity without assigning mEntity, so callers store it themselves.
        /// </summary>
        public EntityAddress InitData()
        {
            EntityAddress objEntity = new EntityAddress()
            {
                Id = 0,
                UPRN = "",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Postcode = "",
            };
            return objEntity;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read-only and taken straight from the entity; SaveOrUpdate reads 0 here as a record not
        /// yet inserted.
        /// </summary>
        public int Id => mEntity.Id;

        public string UPRN
        {
            get { return mEntity.UPRN; }
            set { mEntity.UPRN = value;    OnPropertyChanged("UPRN"); }
        }

        public string Address1
        {
            get { return mEntity.Address1; }
            set { mEntity.Address1 = value; OnPropertyChanged("Address1"); }
        }

        public string Address2
        {
            get { return mEntity.Address2; }
            set { mEntity.Address2 = value; OnPropertyChanged("Address2"); }
        }

        public string Address3
        {
            get { return mEntity.Address3; }
            set { mEntity.Address3 = value; OnPropertyChanged("Address3"); }
        }

        public string Address4
        {
            get { return mEntity.Address4; }
            set { mEntity.Address4 = value; OnPropertyChanged("Address4"); }
        }

        public string Postcode
        {
            get { return mEntity.Postcode; }
            set { mEntity.Postcode = value; OnPropertyChanged("Postcode"); }
        }

        public string FormattedAddress
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.Append(mEntity.Address1);

                if (!string.IsNullOrEmpty(mEntity.Address2))
                {
                    sb.Append(", " + mEntity.Address2);
                }

                if (!string.IsNullOrEmpty(mEntity.Address3))
                {
                    sb.Append(", " + mEntity.Address3);
                }

                if (!string.IsNullOrEmpty(mEntity.Address4))
                {
                    sb.Append(", " + mEntity.Address4);
                }

                sb.Append(", " + mEntity.Postcode);

                mFormattedAddress = sb.ToString();

                return mFormattedAddress;
            }
            // The stored value is ignored by the getter, which rebuilds from the entity; setting
            // mainly serves to raise the change notification for bound views.
            set 
            { 
                mFormattedAddress = value;
                OnPropertyChanged("FormattedAddress");
            }
        }

        /// <summary>
        /// These validation setters write to the entity without raising PropertyChanged, so bound
        /// views are not told when they change.
        /// </summary>
        public DataValidated DataValidated_EEMPreDesign
        {
            get { return mEntity.DataValidated_EEMPreDesign; }
            set { mEntity.DataValidated_EEMPreDesign = value; }
        }

        public DataValidated DataValidated_Energy
        {
            get { return mEntity.DataValidated_Energy; }
            set { mEntity.DataValidated_Energy = value; }
        }

        public DataValidated DataValidated_OA
        {
            get { return mEntity.DataValidated_OA; }
            set { mEntity.DataValidated_OA = value; }
        }
        #region HOME SCREEN BUTTONS - READ ONLY

        /// <summary>
        /// Each statistics setter raises PropertyChanged with a string that must match the property
        /// name exactly, or bindings on that property will not refresh.
        /// </summary>
        public string Statistics
        {
            get { return mStats; }
            set
            {
                mStats = value;
                OnPropertyChanged("Statistics");
            }
        }

        public string Statistics_Energy
        {
            get { return mStats_Energy; }
            set 
            { 
                mStats_Energy = value;
                OnPropertyChanged("Statistics_Energy");
            }
        }

		public string Statistics_OA
		{
			get { return mStats_OA; }
			set
			{
				mStats_OA = value;
				OnPropertyChanged("Statistics_OA");
			}
		}

		public string Statistics_MPS
		{
			get { return mStats_MPS; }
			set
			{
				mStats_MPS = value;
				OnPropertyChanged("Statistics_MPS");
			}
		}

		public string Statistics_PA
		{
			get { return mStats_PA; }
			set
			{
				mStats_PA = value;
				OnPropertyChanged("Statistics_PA");
			}
		}

		public string Statistics_HHSRS
		{
			get { return mStats_HHSRS; }
			set
			{
				mStats_HHSRS = value;
				OnPropertyChanged("Statistics_HHSRS");
			}
		}

		public string Statistics_DH
		{
			get { return mStats_DH; }
			set
			{
				mStats_DH = value;
				OnPropertyChanged("Statistics_DH");
			}
		}

		public string Statistics_WHQS
		{
			get { return mStats_WHQS; }
			set
			{
				mStats_WHQS = value;
				OnPropertyChanged("Statistics_WHQS");
			}
		}

		public string Statistics_SHQS
		{
			get { return mStats_SHQS; }
			set
			{
				mStats_SHQS = value;
				OnPropertyChanged("Statistics_SHQS");
			}
		}

        public string Statistics_FRA
        {
            get { return mStats_FRA; }
            set 
            { 
                mStats_FRA = value;
                OnPropertyChanged("Statistics_FRA");
            }
        }

        public string Statistics_ARA
        {
            get { return mStats_ARA; }
            set 
            { 
                mStats_ARA = value;
                OnPropertyChanged("Statistics_ARA");
            }
        }

        public string Statistics_Photos
        {
            get { return mStats_Photos; }
            set 
            { 
                mStats_Photos = value;
                OnPropertyChanged("Statistics_Photos");
            }
        }

        // Boolean to control if the Energy Button is Visible.
        public bool IsVisible_Energy
        {
            get { return mIsVisible_Energy; }
            set
            {
                mIsVisible_Energy = value;
                OnPropertyChanged("IsVisible_Energy");
            }
        }

        // Boolean to control if the OA Button is Visible.
        public bool IsVisible_OA
        {
            get { return mIsVisible_OA; }
            set 
            { 
                mIsVisible_OA = value;
                OnPropertyChanged("IsVisible_OA");
            }
        }

		// Boolean to control if the MPS Button is Visible.
		public bool IsVisible_MPS
		{
			get { return mIsVisible_MPS; }
			set
			{
				mIsVisible_MPS = value;
				OnPropertyChanged("IsVisible_MPS");
			}
		}

        // Boolean to control if the PA Button is Visible.
        public bool IsVisible_PA
        {
            get { return mIsVisible_PA; }
            set 
            { 
                mIsVisible_PA = value;
                OnPropertyChanged("IsVisible_PA");
            }
        }

        // Boolean to control if the HHSRS Button is Visible.
        public bool IsVisible_HHSRS
        {
            get { return mIsVisible_HHSRS; }
            set 
            { 
                mIsVisible_HHSRS = value;
                OnPropertyChanged("IsVisible_HHSRS");
            }
        }

        // Boolean to control if the DH Button is Visible.
        public bool IsVisible_DH
        {
            get { return mIsVisible_DH; }
            set 
            { 
                mIsVisible_DH = value;
                OnPropertyChanged("IsVisible_DH");
            }
        }

        // Boolean to control if the WHQS Button is Visible.
        public bool IsVisible_WHQS
        {
            get { return mIsVisible_WHQS; }
            set 
            { 
                mIsVisible_WHQS = value;
                OnPropertyChanged("IsVisible_WHQS");
            }
        }

        // Boolean to control if the SHQS Button is Visible.
        public bool IsVisible_SHQS
        {
            get { return mIsVisible_SHQS; }
            set 
            { 
                mIsVisible_SHQS = value;
                OnPropertyChanged("IsVisible_SHQS");
            }
        }

        /// <summary>
        /// The FRA, ARA and Photos flags follow the same pattern as the buttons above and also
        /// start hidden.
        /// </summary>
        public bool IsVisible_FRA
        {
            get { return mIsVisible_FRA; }
            set 
            { 
                mIsVisible_FRA = value;
                OnPropertyChanged("IsVisible_FRA");
            }
        }

        public bool IsVisible_ARA
        {
            get { return mIsVisible_ARA; }
            set 
            { 
                mIsVisible_ARA = value;
                OnPropertyChanged("IsVisible_ARA");
            }
        }

        public bool IsVisible_Photos
        {
            get { return mIsVisible_Photos; }
            set
            {
                mIsVisible_Photos = value;
                OnPropertyChanged("IsVisible_Photos");
            }
        }
        #endregion

        /// <summary>
        /// Display text for a scheduled appointment, held only in memory like the other labels
        /// below.
        /// </summary>
        public string AppointmentTime_Scheduled
        {
            get { return mAppointmentTime_Scheduled; }
            set 
            { 
            mAppointmentTime_Scheduled = value;
            OnPropertyChanged("AppointmentTime_Scheduled");
            }
        }

        // Text to disply if the appointment time has not been scheduled, e.g. 'add appointment'
        public string AppointmentTime_NotScheduled
        {
            get { return mAppointmentTime_NotScheduled; }
            set 
            { 
                mAppointmentTime_NotScheduled = value;
                OnPropertyChanged("AppointmentTime_NotScheduled");
            }
        }

        // Text to display if the property has been marked as visited, e.g. 'Visited'
        public string Visited
        {
            get { return mVisited; }
            set 
            { 
                mVisited = value;
                OnPropertyChanged("Visited");
            }
        }

        // Text to display if the property has not been marked as visited, e.g. 'Not Visited'
        public string NotVisited
        {
            get { return mNotVisited; }
            set 
            { 
                mNotVisited = value;
                OnPropertyChanged("NotVisited");
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Builds a record from the arguments. Omitted address lines stay null, which
        /// FormattedAddress skips. The method inserts the record at once and wraps that same entity
        /// through the internal constructor, so no second query is made. Id is not set here, so it
        /// holds whatever EntityAddress gives it.
        /// </summary>
        public static Address NewAddress(string uprn, string address1, string postcode, string address2 = null, string address3 = null, string address4 = null)
        {
            EntityAddress newAddress = new EntityAddress
            {
                UPRN = uprn,
                Address1 = address1,
                Address2 = address2,
                Address3 = address3,
                Address4 = address4,
                Postcode = postcode
            };
            LifespanDatabaseAccess<EntityAddress> dba = LifespanDatabaseAccess<EntityAddress>.Create();
            dba.Insert(newAddress);
            return new Address(newAddress);
        }

        /// <summary>
        /// Inserts a new address or updates an existing one.
        /// </summary>
        public void SaveOrUpdate()
        {
            // Chooses by Id alone: 0 means insert as is; any other value calls SetModified before
            // Update so the base class marks the entity before it is written.
            LifespanDatabaseAccess<EntityAddress> dba = LifespanDatabaseAccess<EntityAddress>.Create();
            if (this.Id == 0)
            {
                dba.Insert(mEntity);
            }
            else
            {
                SetModified();
                dba.Update(mEntity);
            }
        }

        /// <summary>
        /// Always updates, with no existence check and no SetModified call, so it suits only
        /// records already stored.
        /// </summary>
        public override void Save()
        {
            LifespanDatabaseAccess<EntityAddress> dba = LifespanDatabaseAccess<EntityAddress>.Create();
            dba.Update(mEntity);
        }

        /// <summary>
        /// Same update but on a caller-supplied shared connection, so this write can go through one
        /// connection together with writes for other objects.
        /// </summary>
        public override void Save(LifespanSharedConnection connection)
        {
            LifespanDatabaseAccess<EntityAddress> dba = LifespanDatabaseAccess<EntityAddress>.Create(connection);
            dba.Update(mEntity);
        }

        /// <summary>
        /// Returns the held entity itself, not a copy; changes made through it show in this
        /// object's properties without any PropertyChanged being raised.
        /// </summary>
        public EntityAddress GetData()
        {
            return mEntity;
        }

        /// <summary>
        /// Swaps the whole record without raising PropertyChanged, so bound views keep showing old
        /// values until another notification arrives.
        /// </summary>
        public void SetData(EntityAddress objData)
        {
            mEntity = objData;
        }

        /// <summary>
        /// Reloads this instance in place and reports whether the id was found; when it was not,
        /// the previous data is dropped and replaced with a blank entity.
        /// </summary>
        public bool LoadData(int intId)
        {
            LifespanDatabaseAccess<EntityAddress> dbAccess = LifespanDatabaseAccess<EntityAddress>.Create();
            EntityAddress objEntityAddress = dbAccess.Get(intId);
            bool blnFound = objEntityAddress != null;
            if (!blnFound)
            {
                mEntity = InitData();
            }
            else
            {
                mEntity = dbAccess.Get(intId);
            }
            return blnFound;
        }

        public void SaveData()
        {
            // Decides between insert and update by querying for the current Id, unlike
            // SaveOrUpdate, which only checks for 0. Only the insert path sets
            // General.AddressListRefresh, and only the update path stamps ModifiedOn with local
            // time.
            LifespanDatabaseAccess<EntityAddress> dbAccess = LifespanDatabaseAccess<EntityAddress>.Create();
            if (dbAccess.Get(mEntity.Id) == null)
            {
                // new data, do an insert
                dbAccess.Insert(mEntity);

                // force refresh of list
                General.AddressListRefresh = true;
            }
            else
            {
                // this data already exists, do an update
                mEntity.ModifiedOn = DateTime.Now;
                dbAccess.Update(mEntity);
            }
        }

        /// <summary>
        /// Deletes only when a record with this Id is found; otherwise nothing happens. The entity
        /// stays held in memory either way.
        /// </summary>
        public void DeleteData()
        {
            LifespanDatabaseAccess<EntityAddress> dbAccess = LifespanDatabaseAccess<EntityAddress>.Create();
            if (dbAccess.Get(mEntity.Id) != null)
            {
                dbAccess.Delete(mEntity);
            }
        }

        /// <summary>
        /// Sets the flag on the in-memory entity only; it is stored only when one of the save
        /// methods runs afterwards.
        /// </summary>
        public void Lock()
        {
            mEntity.IsLocked = true;
        }

        /// <summary>
        /// Copies UPRN, the four address lines, Postcode and GovernmentUPRN; the other Government
        /// fields and all rating and energy figures are left out of the transfer object.
        /// </summary>
        public TransferProperty ToTransferObject()
        {
            return new TransferProperty()
            {
                UPRN = this.UPRN,
                Address1 = this.Address1,
                Address2 = this.Address2,
                Address3 = this.Address3,
                Address4 = this.Address4,
                Postcode = this.Postcode,
                GovernmentUPRN = this.GovernmentUPRN
            };
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// The null check makes raising with no subscribers a no-op rather than a failure.
        /// </summary>
        protected void OnPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        /// <summary>
        /// Writes only when no project is linked yet or a different one is. Example: with
        /// RdSAPProjectID null, passing 5 sets 5 and calls Save; passing 5 again changes nothing
        /// and skips the database. This path raises no PropertyChanged, unlike the RdSAPProjectID
        /// setter.
        /// </summary>
        public void AssoicateRdSAPAssessment(int projectID)
        {
            if (!mEntity.RdSAPProjectID.HasValue || projectID != mEntity.RdSAPProjectID.Value)
            {
                mEntity.RdSAPProjectID = projectID;
                Save();
            }
        }

        /// <summary>
        /// Setting this property notifies views but does not save; AssoicateRdSAPAssessment is the
        /// path that also persists the link.
        /// </summary>
        public int? RdSAPProjectID
        {
            get { return mEntity.RdSAPProjectID; }
            set 
            { 
                mEntity.RdSAPProjectID = value;
                OnPropertyChanged("RdSAPProjectID");
            }
        }

        public string RRN
        { 
            get { return mEntity.RRN; }
            set 
            { 
                mEntity.RRN = value; 
                OnPropertyChanged("RRN");
            }
        }

        public DateTime CertificateDate
        { 
            get { return mEntity.CertificateDate; }
            set 
            { 
                mEntity.CertificateDate = value;
                OnPropertyChanged("CertificateDate");
            }
        }



        /// <summary>
        /// The Government address fields are stored alongside, not in place of, Address1 to
        /// Address4 and Postcode, and FormattedAddress never reads them.
        /// </summary>
        public string GovernmentUPRN
        {
            get { return mEntity.GovernmentUPRN; }
            set 
            { 
                mEntity.GovernmentUPRN = value; OnPropertyChanged("GovernmentUPRN");
            }
        }

        public string GovernmentAddress1
        { 
            get { return mEntity.GovernmentAddress1; }
            set 
            { 
                mEntity.GovernmentAddress1 = value;
                OnPropertyChanged("GovernmentAddress1");
            }
        }

        public string GovernmentAddress2
        { 
            get { return mEntity.GovernmentAddress2; }
            set 
            { 
                mEntity.GovernmentAddress2 = value;
                OnPropertyChanged("GovernmentAddress2");
            }
        }

        public string GovernmentAddress3
        { 
            get { return mEntity.GovernmentAddress3; }
            set 
            { 
                mEntity.GovernmentAddress3 = value;
                OnPropertyChanged("GovernmentAddress3");
            }
        }

        public string GovernmentTown
        { 
            get { return mEntity.GovernmentTown; }
            set 
            { 
                mEntity.GovernmentTown = value;
                OnPropertyChanged("GovernmentTown");
            }
        }

        public string GovernmentPostcode
        { 
            get { return mEntity.GovernmentPostcode; }
            set 
            { 
                mEntity.GovernmentPostcode = value;
                OnPropertyChanged("GovernmentPostcode");
            }
        }

        /// <summary>
        /// Current and potential figures come in pairs: rating and rating-type values are strings
        /// and the emission, cost and energy values are doubles. Each setter only updates the
        /// entity and notifies, so a save is still needed to store them.
        /// </summary>
        public string SAPRatingCurrent
        { 
            get { return mEntity.SAPRatingCurrent; }
            set 
            { 
                mEntity.SAPRatingCurrent = value;
                OnPropertyChanged("SAPRatingCurrent");
            }
        }

        public string EIRatingCurrent
        { 
            get { return mEntity.EIRatingCurrent; }
            set 
            { 
                mEntity.EIRatingCurrent = value;
                OnPropertyChanged("EIRatingCurrent");
            }
        }

        public double CO2EmissionsCurrent
        { 
            get { return mEntity.CO2EmissionsCurrent; }
            set 
            { 
                mEntity.CO2EmissionsCurrent = value;
                OnPropertyChanged("CO2EmissionsCurrent");
            }
        }

        public double EnergyCostCurrent
        { 
            get { return mEntity.EnergyCostCurrent; }
            set 
            { 
                mEntity.EnergyCostCurrent = value;
                OnPropertyChanged("EnergyCostCurrent");
            }
        }

        public double PrimaryEnergyCurrent
        { 
            get { return mEntity.PrimaryEnergyCurrent; }
            set 
            { 
                mEntity.PrimaryEnergyCurrent = value;
                OnPropertyChanged("PrimaryEnergyCurrent");
            }
        }

        public string SAPRatingPotential
        { 
            get { return mEntity.SAPRatingPotential; }
            set 
            { 
                mEntity.SAPRatingPotential = value;
                OnPropertyChanged("SAPRatingPotential");
            }
        }

        public string EIRatingPotential
        { 
            get { return mEntity.EIRatingPotential; }
            set 
            { 
                mEntity.EIRatingPotential = value;
                OnPropertyChanged("EIRatingPotential");
            }
        }

        public double CO2EmissionsPotential
        { 
            get { return mEntity.CO2EmissionsPotential; }
            set 
            { 
                mEntity.CO2EmissionsPotential = value;
                OnPropertyChanged("CO2EmissionsPotential");
            }
        }

        public double EnergyCostPotential
        { 
            get { return mEntity.EnergyCostPotential; }
            set 
            { 
                mEntity.EnergyCostPotential = value;
                OnPropertyChanged("EnergyCostPotential");
            }
        }

        public double PrimaryEnergyPotential
        { 
            get { return mEntity.PrimaryEnergyPotential; }
            set 
            { 
                mEntity.PrimaryEnergyPotential = value;
                OnPropertyChanged("PrimaryEnergyPotential");
            }
        }
    }
}
