/*
 * Shows the selected property's photographic attachment as read-only fields on the left and a
 * selectable list of the other addresses on the right, then copies that attachment into every
 * address the user ticks. The constructor builds the source, target and footer grids, loads the
 * attachment into objData through the Attachment module, and fills lstAddresses from the master
 * page's address list, leaving out the source address. Ticking rows raises PropertyChanged on the
 * list view, which refreshes the selected count through ChangeStatus. Saving checks that at least
 * one address is ticked and asks for confirmation. For each ticked address it then updates or
 * inserts an attachment record and copies the photo file under a new name, and afterwards closes
 * the page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using DralaVio.Core;
using DralaVio.Core.Modules;
using DralaVio.Common;
using DralaVio.ViewModels;
using DralaVio.Access;
using DralaVio.Access.Entities;



namespace DralaVio.Pages
	{
	public partial class CopyAttachment : ContentPage
		{
        public const string strClassName = "CopyAttachment.xaml.cs";
		#region Constants
		/// <summary>
		/// Width of column 0, the label column, in both the source and the target grid.
		/// </summary>
		private const double dblWidthLabel = 100;
		/// <summary>
		/// Fixed width passed to CreateEntryText for the UPRN entry; the other entries pass 0.
		/// </summary>
		private const double dblWidthUPRN = 200;
		/// <summary>
		/// Starting width of the target grid's address column; Page_SizeChanged later sets it to
		/// 400 or 275.
		/// </summary>
		private const double dblWidthAddress = 350;
		#endregion
		#region Declarations
		/// <summary>
		/// Module passed to the constructor; it is the binding context and it fills objData in
		/// LoadData.
		/// </summary>
		private Attachment objModule;
		/// <summary>
		/// Attachment record being copied; filled by reference in LoadData, and every copy in
		/// SaveData takes its fields from it.
		/// </summary>
		private EntityAttachment objData;
		/// <summary>
		/// Set false while the constructor fills the address list and true afterwards.
		/// </summary>
		private bool bInitialized = false;
		/// <summary>
		/// Row cursor shared by the constructor's grid-building code; it is reset to 0 before each
		/// grid is filled.
		/// </summary>
		int intRow = 0;
		private StackLayout objStackLayoutLeft;
		private ScrollView objScrollViewLeft;
		private StackLayout objStackLayoutRight;
		private StackLayout objStackLayoutContent;
		private StackLayout objStackLayoutMain;
		private ToolbarItem objShowHelp;
		#endregion
		#region Controls
			private Grid objGridSource;
			private Grid objGridTarget;
			private Grid objGridFooter;
			private Label lblHeaderSource;
			private Label lblUPRN_Source;
			private EntryEx entUPRN_Source;
			private Label lblAddress_Source;
			private EntryEx entAddress_Source;
			private Label lblHeaderPhoto;
			private Label lblFileName;
			private EntryEx entFileName;
			private Label lblDescription;
			private EntryEx entDescription;
			private Label lblShow;
			private Switch swShow;
			private FrameEx fraPhoto;
			private ImageEx imgPhoto;
			private Label lblHeaderTarget;
			private LabelEx lblCopyAll;
			private Switch swCopyAll; 
			private ListView lvAddresses;
			/// <summary>
			/// Items source of lvAddresses; each item's Selected flag is what
			/// CountSelectedAddresses, swCopyAll_Toggled and SaveData read or write.
			/// </summary>
			private ObservableCollection<AddressCellData> lstAddresses;
			private ButtonEx btnSave;
			private BoxView objSeparatorAddresses;
			private Label lblCountAddresses;

		#endregion
		#region Event Handlers
			/// <summary>
			/// Registers this page as the active module page and refreshes the selected count each
			/// time the page is shown.
			/// </summary>
			protected override void OnAppearing()
			{
            base.OnAppearing();

            UserInterface.ModulePage = this;
            ChangeStatus();
			}

		/// <summary>
		/// Clears the module page reference so it does not keep pointing at a page that is no
		/// longer shown.
		/// </summary>
		protected override void OnDisappearing()
			{
            base.OnDisappearing();

            UserInterface.ModulePage = null;
			}


		#endregion
		#region Constructor
		/// <summary>
		/// Controls are built before LoadData runs because ShowData writes into them, and
		/// lstAddresses must exist before lvAddresses_Fill adds to it.
		/// </summary>
		public CopyAttachment(Attachment module)
			{
			InitializeComponent();
			// Busy is set for the whole constructor and cleared once loading and wiring are done.
			IsBusy = true;
			#region Data Binding
			BindingContext = module;
			objModule = module;
			UserInterface.ModulePage = this;

			#endregion
			#region Properties
			Title = "Copy the Selected Photographic Record";
		#endregion Properties
		#region Navigation
            // Text-only toolbar item with no command, used as a visual divider before Help.
            ToolbarItems.Add(new ToolbarItem { Text = "|" });
            objShowHelp = new ToolbarItem { Text = "Help", Command = new Command(ShowHelp_Clicked) };
            ToolbarItems.Add(objShowHelp);
            #endregion
			#region Overall Layout

            #region Left
            #region Grid Thirds
            #region Row Heights (Total = 1)
            const double dblSpacerHead = 40;
            const double dblSeparator = 1;
            const double dblSpacer = 5;
            const double dblHead = 40;
            const double dblField = 44;
            // Star height, so the last row takes whatever height is left for the photo.
            const double dblPhoto = 1;
			#endregion
			// Fourteen rows; spacer rows are never given children and are stepped over by
			// advancing intRow by 2, giving header 0, separator 1, UPRN 3, address 4, separator 6,
			// photo header 7, separator 8, fields 10 to 12 and photo 13.
			objGridSource = new Grid
				{
                VerticalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
						{
                            new RowDefinition { Height = new GridLength(dblSpacerHead, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblSeparator, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblSpacer, GridUnitType.Absolute) },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(dblSpacer, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblSeparator, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblHead, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblSeparator, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblSpacer, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblField, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblField, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblField, GridUnitType.Absolute) },
                    new RowDefinition { Height = new GridLength(dblPhoto, GridUnitType.Star) }
						},
                ColumnDefinitions =
						{
                            new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                        },
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = UserInterface.objColorGrid,
                };
			#endregion
			#region Heading
			intRow = 0;
			//Selected Property
			lblHeaderSource = UserInterface.CreateLabelHeader ( "Copy From", bSpeak: true);

			// Column span 0 to 2 covers both the label and the value column.
			objGridSource.Children.Add ( lblHeaderSource, 0, 2, intRow, intRow + 1 );
			intRow++;

			BoxView objSeparatorHeadingSelectedProperty = UserInterface.CreateSeparatorHorizontal( UserInterface.objColorSeparator, 1, 0.5 );
			objGridSource.Children.Add( objSeparatorHeadingSelectedProperty, 0, 2, intRow, intRow + 1 );
			// Steps over spacer row 2, so the UPRN lands on row 3.
			intRow+=2;

			#endregion
			#region Property UPRN

			lblUPRN_Source = UserInterface.CreateLabel ( "UPRN :" , bSpeak: true );
			objGridSource.Children.Add ( lblUPRN_Source, 0, intRow );

			entUPRN_Source = UserInterface.CreateEntryText ( dblWidthUPRN, bPlaceholder: false );
			// Source fields are disabled, so they are display-only.
			entUPRN_Source.IsEnabled = false;
			objGridSource.Children.Add ( entUPRN_Source, 1, intRow );
			intRow++;
			#endregion
			#region Property Address
			// Shading is added before the label and entry of the same row so they are drawn over
			// it.
			BoxView objShadingAddress = UserInterface.CreateShading();
			objGridSource.Children.Add( objShadingAddress, 0, 2, intRow, intRow + 1 );

			lblAddress_Source = UserInterface.CreateLabel ( "Address :" , bSpeak: true );
			objGridSource.Children.Add ( lblAddress_Source, 0, intRow );

			entAddress_Source = UserInterface.CreateEntryText ( 0, bPlaceholder: false );
			entAddress_Source.IsEnabled = false;
			objGridSource.Children.Add ( entAddress_Source, 1, intRow );
			// Steps over spacer row 5, so the separator lands on row 6.
			intRow += 2;
			#endregion
			#region Separator
			BoxView objSeparatorAttach = UserInterface.CreateSeparatorHorizontal ( UserInterface.objColorSeparator, 1, 0.5 );
			objGridSource.Children.Add ( objSeparatorAttach, 0, 2, intRow, intRow + 1 );
			intRow += 1;
			#endregion
			#region Attachment Header
			lblHeaderPhoto = UserInterface.CreateLabelHeader ( "Selected Photographic Record", bSpeak: true);

			objGridSource.Children.Add ( lblHeaderPhoto, 0, 2, intRow, intRow + 1 );
			intRow++;
			#endregion
			#region Separator
			BoxView objSeparatorPhoto = UserInterface.CreateSeparatorHorizontal ( UserInterface.objColorSeparator, 1, 0.5 );
			objGridSource.Children.Add ( objSeparatorPhoto, 0, 2, intRow, intRow + 1 );
			// Steps over spacer row 9, so Filename lands on row 10.
			intRow += 2;
			#endregion
			#region Filename
			lblFileName = UserInterface.CreateLabel ( "Filename:", bSpeak: true );
			objGridSource.Children.Add ( lblFileName, 0, intRow );

			entFileName = UserInterface.CreateEntryText ( 0, bPlaceholder: false );
			entFileName.IsEnabled = false;
			objGridSource.Children.Add ( entFileName, 1, intRow );
			intRow++;
			#endregion
			#region Description
			BoxView objShadingDescription = UserInterface.CreateShading();
			objGridSource.Children.Add ( objShadingDescription, 0, 2, intRow, intRow +1 );

			lblDescription = UserInterface.CreateLabel ( "Description:", bSpeak: true );
			objGridSource.Children.Add ( lblDescription, 0, intRow );

			entDescription = UserInterface.CreateEntryText ( 0, bPlaceholder: false );
			entDescription.IsEnabled = false;
			objGridSource.Children.Add ( entDescription, 1, intRow );
			intRow++;
			#endregion
			#region Show
			lblShow = UserInterface.CreateLabel ( "Main Photo:", bSpeak: true );
			objGridSource.Children.Add ( lblShow, 0, intRow );

			// Shows the attachment's Show flag, read-only.
			swShow = UserInterface.CreateSwitch ( false );
			swShow.VerticalOptions = LayoutOptions.Center;
			swShow.IsEnabled = false;
			objGridSource.Children.Add ( swShow, 1, intRow );
			intRow++;
			#endregion
			#region Photo
			imgPhoto = new ImageEx();
			imgPhoto.VerticalOptions = LayoutOptions.Start;
			imgPhoto.HorizontalOptions = LayoutOptions.FillAndExpand;
			imgPhoto.Aspect = Aspect.AspectFit;
			fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto, 0);
			fraPhoto.VerticalOptions = LayoutOptions.Start;
			fraPhoto.HorizontalOptions = LayoutOptions.FillAndExpand;

			// Photo frame takes row 13, the star row, across both columns.
			objGridSource.Children.Add ( fraPhoto, 0, 2, intRow, intRow + 1 );
			#endregion
			#endregion
			#region Right
			#region Grid Thirds
			#region Row Heights (Total = 1)
			const double dblHeadRight = 40;
			#endregion
			#endregion
			// Three rows for the header, a 1-unit separator and the list; three columns for label
			// width, address width and the remaining star space.
			objGridTarget = new Grid
				{
                VerticalOptions = LayoutOptions.Fill,
                RowDefinitions =
						{
						new RowDefinition { Height = new GridLength ( dblHeadRight, GridUnitType.Absolute ) },
						new RowDefinition { Height = new GridLength ( 1, GridUnitType.Absolute ) },
						new RowDefinition { Height = new GridLength ( 1, GridUnitType.Star ) },
						},
				ColumnDefinitions =
						{
						new ColumnDefinition { Width = new GridLength ( dblWidthLabel, GridUnitType.Absolute ) },
						new ColumnDefinition { Width = new GridLength ( dblWidthAddress, GridUnitType.Absolute ) },
						new ColumnDefinition { Width = new GridLength ( 1, GridUnitType.Star ) }
						},
                Padding = new Thickness(10, 10, 10, 10),
                BackgroundColor = UserInterface.objColorGrid,
				};
				#endregion
			#region Header and List
			intRow = 0;

			// Target
			lblHeaderTarget = UserInterface.CreateLabelHeader ( "Copy To", bSpeak: true);

			// The header uses column 0 only, because column 1 of the same row holds the Select All
			// switch and its label.
			objGridTarget.Children.Add ( lblHeaderTarget, 0, intRow );

			// Select All
			swCopyAll = UserInterface.CreateSwitch ( false );
			swCopyAll.HorizontalOptions = LayoutOptions.EndAndExpand;
			swCopyAll.VerticalOptions = LayoutOptions.CenterAndExpand;
			// The switch and the "(Select All)" label share row 0, column 1, and both align to the
			// end; the translations shift the switch 5 units left and the label 70 units left so
			// the label sits before the switch.
			swCopyAll.TranslationX = -5;
			swCopyAll.Toggled += swCopyAll_Toggled;
			objGridTarget.Children.Add ( swCopyAll, 1, intRow );

			// Select All
			lblCopyAll = UserInterface.CreateLabelEx ( "(Select All)", bSpeak: true );
            lblCopyAll.TextColor = UserInterface.objColorDralaVio;
            lblCopyAll.HorizontalOptions = LayoutOptions.EndAndExpand;
			lblCopyAll.TranslationX = -70;
			objGridTarget.Children.Add ( lblCopyAll, 1, intRow);
			intRow++;

			// Separator
			BoxView objSeparatorAddressTarget = UserInterface.CreateSeparatorHorizontal ( UserInterface.objColorSeparator, 1, 0.5 );
			// Separator spans columns 0 and 1 only; intRow is not advanced here but at the next
			// step, so the list goes on row 2.
			objGridTarget.Children.Add ( objSeparatorAddressTarget, 0, 2, intRow, intRow + 1 );

			// List
			#region List View

			DataTemplate objAddress = new DataTemplate ( typeof ( DralaVio.ViewModels.AddressCell ) );
			lstAddresses = new ObservableCollection<AddressCellData> ();
			intRow++;
            lvAddresses = UserInterface.CreateListView(0);
			lvAddresses.ItemTemplate = objAddress;
			lvAddresses.ItemsSource = lstAddresses;
			lvAddresses.HorizontalOptions = LayoutOptions.FillAndExpand;
			lvAddresses.VerticalOptions = LayoutOptions.FillAndExpand;
			lvAddresses.ItemTapped += lvAddresses_ItemTapped;

			// The list takes the star row across the label and address columns.
			objGridTarget.Children.Add ( lvAddresses, 0, 2, intRow, intRow + 1 );
			#endregion

			#endregion
			#endregion
			#region Footer

            #region Grid Thirds
            // Row 0 is a 1-unit separator and row 1 holds the controls; columns are the 120-wide
            // Save button, star filler, a 1-unit vertical separator and an auto-width count label.
            objGridFooter = new Grid
				{
                VerticalOptions = LayoutOptions.Start,
                BackgroundColor = UserInterface.objColorBgHeader,
                RowDefinitions =
                {
                    new RowDefinition { Height = new GridLength ( 1,                                    GridUnitType.Absolute)},
                    new RowDefinition { Height = new GridLength ( Device.OnPlatform(54.0,54.0,54.0),    GridUnitType.Absolute)}
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength ( 120,          GridUnitType.Absolute)},
                    new ColumnDefinition { Width = new GridLength ( 1,          GridUnitType.Star)},
                    new ColumnDefinition { Width = new GridLength ( 1,          GridUnitType.Absolute)},
                    new ColumnDefinition { Width = GridLength.Auto}
                },
                RowSpacing = Device.OnPlatform(2, 2, 2),
                ColumnSpacing = Device.OnPlatform(2, 3, 3),
                Padding = new Thickness ( Device.OnPlatform(2, 3, 3), 0, 10, 0 ),
            };
			#endregion
			#region Footer
			intRow = 0;

			// Spacer Line Above Nav Buttons
			BoxView objSeparatorNavButtons = UserInterface.CreateSeparatorHorizontalNavigationButtons ( 0.5 );
            // The top separator spans all four footer columns.
            objGridFooter.Children.Add ( objSeparatorNavButtons, 0, 4, intRow, intRow + 1 );
			intRow++;

			#region Navigation Buttons

			// Save To File
            btnSave = UserInterface.CreateButtonNav("Save", false, 120);
            btnSave.Clicked += btnSave_OnButtonClicked;
            // Save sits in column 0, which matches the 120 width of the button.
            objGridFooter.Children.Add(btnSave, 0, intRow);

            // Separator Property
            objSeparatorAddresses = UserInterface.CreateSeparatorVerticalNavigationButtons (0.5);
			// Vertical divider in the 1-unit column 2.
			objGridFooter.Children.Add ( objSeparatorAddresses, 2, intRow );

			// Selected Addresses
            lblCountAddresses = UserInterface.CreateLabel ( "Selected Addresses = 0", bSpeak: true );
            lblCountAddresses.TextColor = UserInterface.objColorQuestionPrimary;
            // Auto-width column 3, so its width follows the count text that ChangeStatus rewrites.
            objGridFooter.Children.Add ( lblCountAddresses, 3, intRow);
			#endregion
			#endregion
			#endregion
			#region Stack Layout
			objStackLayoutLeft = new StackLayout
				{
				Children = {objGridSource},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
				};

			// The source grid sits in a vertical scroll view so its fields and photo can scroll
			// when taller than the screen.
			objScrollViewLeft = new ScrollView { Orientation = ScrollOrientation.Vertical };
			objScrollViewLeft.HorizontalOptions = LayoutOptions.Fill;
			objScrollViewLeft.VerticalOptions = LayoutOptions.Fill;
			objScrollViewLeft.Content = objStackLayoutLeft;

			objStackLayoutRight = new StackLayout
				{
				Children = {objGridTarget},
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
				};

			// Horizontal stack puts the source column on the left and the target list on the
			// right, with the footer below in the main layout.
			objStackLayoutContent = new StackLayout
				{
				Children = {objScrollViewLeft,objStackLayoutRight},
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill
				};

            // Main layout - to centre in the screen.
            objStackLayoutMain = new StackLayout
            {
                Children = { objStackLayoutContent, objGridFooter },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // Set to main layout
            Content = objStackLayoutMain;
            #endregion
            #region Methods Called
            // Loads and displays the attachment before the address list is filled.
            LoadData();
			bInitialized = false;
			lvAddresses_Fill();
			bInitialized = true;
			UserInterface.AddressList = lvAddresses;
			// Every filled item starts unselected, so this shows "Selected Addresses = 0".
			ChangeStatus();

			// Count updates from toggled cells come through this handler, attached once the list
			// is filled and the count set.
			lvAddresses.PropertyChanged += lvAddresses_PropertyChanged;
			this.SizeChanged += Page_SizeChanged;

			IsBusy = false;
			#endregion
			}
		#endregion
		#region Methods
		/// <summary>
		/// Sets the address column to 400 when the page is wider than tall and to 275 otherwise;
		/// for example 1024 by 768 gives 400, while a square page gives 275.
		/// </summary>
		void Page_SizeChanged ( object sender, EventArgs e )
			{
			var dblWidth = 0.0;
			if ( Width > Height )
				dblWidth = 400;
			else dblWidth = 275;

			objGridTarget.ColumnDefinitions[ 1 ].Width = dblWidth;
			}



		/// <summary>
		/// Copies objData and the source address into the read-only controls; objData must already
		/// be loaded by LoadData.
		/// </summary>
		private void ShowData()
			{
			// Read Only - Copy From
			var objSource = new Address(DralaVio.Common.UserInterface.SelectedPropertyId);
			entUPRN_Source.Text = objSource.UPRN;
			entAddress_Source.Text = objSource.FormattedAddress;
			entFileName.Text = objData.FileName;
			entDescription.Text = objData.Description;
			swShow.IsToggled = objData.Show;

			#region Attachment
			// A full garbage collection runs immediately before and after the photo is loaded from
			// the path in objData.FileName.
			GC.Collect();
			imgPhoto.Source = ImageSource.FromFile(objData.FileName);
			GC.Collect();
			#endregion
            }

        /// <summary>
        /// The module fills objData by reference, then ShowData displays it, so this needs the
        /// controls from the constructor to exist.
        /// </summary>
        private void LoadData()
			{
			objModule.LoadData ( ref objData );
			ShowData();
			}

        /// <summary>
        /// Returns true only when at least one address is ticked and the user confirmed;
        /// btnSave_OnButtonClicked closes the page only on true.
        /// </summary>
        async private System.Threading.Tasks.Task<Boolean> SaveData()
            {
            int intPropertyId_Target = -1;
            // ValidateData shows its own alert when nothing is ticked, so no confirmation is asked
            // in that case.
            bool bValidated = ValidateData();
            int intCount = 0;
            int intInstance = 0;
            string strFileNew = "";

            if (bValidated)
                {
                intCount = CountSelectedAddresses();
                // The confirmation result replaces bValidated, so cancelling writes nothing and
                // returns false.
                bValidated = await UserInterface.Alert_Confirm("You have Chosen to Copy a Photographic Record from the Selected Property into (" + intCount.ToString() + ") Other Properties.", "Do you wish to Continue?", bSpeak: true);
                }

            if (bValidated)
                {
                int intPropertyIdSource = UserInterface.SelectedPropertyId;

                foreach (var objItem in lstAddresses)
                    {
                    if (objItem.Selected)
                        {
                        // Counts ticked items processed so far, starting at 1, and gives each copy
                        // a distinct file name within one save.
                        intInstance++;
                        intPropertyId_Target = objItem.PropertyId;

                        var objT = LifespanDatabaseAccess<EntityAttachment>.Create();
                        // Looks for an attachment on the target property with the same
                        // description; if one or more exist, only the first is overwritten and no
                        // new record is added.
                        IList<EntityAttachment> objData2 = objT.Find(f => f.PropertyId == intPropertyId_Target && f.Description == objData.Description);
                        
                        EntityAttachment objData3 = null;
                        bool bExists = false;
                        if (objData2.Count > 0)
                            {
                            bExists = true;
                            objData3 = objData2.First();
                            }
                        else
                            {
                            bExists = false;
                            objData3 = new EntityAttachment();
                            // A new record gets only its property id here; the fields set below
                            // apply to both the update and the insert path.
                            objData3.PropertyId = intPropertyId_Target;
                            }

                        var strFileSource = objData.FileName;
                        // Every lowercase ".jpg" in the path is replaced, so "photo.jpg" as the
                        // third ticked address becomes "photo_COPY3.jpg"; a name with no lowercase
                        // ".jpg" stays the same as the source name.
                        strFileNew = strFileSource.Replace(".jpg", "_COPY" + intInstance.ToString() + ".jpg");
                        objData3.FileName = strFileNew;
                        objData3.Description = objData.Description;
                        objData3.Show = objData.Show;
                        objData3.FileType = objData.FileType;
                        objData3.ReferenceId = objData.ReferenceId;
                        // Each copy is stamped with the current local time and marked as changed,
                        // whether it was updated or inserted.
                        objData3.CreatedOn = DateTime.Now;
                        objData3.IsDeleted = false;
                        objData3.AttachmentType = objData.AttachmentType;
                        objData3.DataChanged = true;

                        // Existing records are updated in place; otherwise the new record is
                        // inserted.
                        if (bExists)
                            objT.Update(objData3);
                        else
                            objT.Insert(objData3);

                        // The photo file is copied after its record is written, once per ticked
                        // address.
                        UserInterface.FileCopy(strFileSource, strFileNew);
                        }
                    }

                // intCount was taken before the loop and equals the number of ticked items
                // processed.
                UserInterface.Alert("The Selected Photographic Record has been Successfully Copied into (" + intCount.ToString() + ") Other Properties.", bSpeak: true);
                }
            return bValidated;
            }

		/// <summary>
		/// The only rule is that at least one address is ticked; on failure it alerts and returns
		/// false.
		/// </summary>
		private bool ValidateData()
			{
			var bResult = true;
			var strMessage = "";

			bool bAddressSelected = CountSelectedAddresses() > 0;

			if (!bAddressSelected)
				{
				bResult = false;
				strMessage = "You MUST Select at Least One Property Address Before Proceeding.";
				}

			if (!bResult)
				UserInterface.Alert(strMessage, bSpeak: true);
			return bResult;
			}

        #region Button Event Handlers

        #region Navigation
        /// <summary>
        /// Opens help; wired to the Help toolbar item command.
        /// </summary>
        protected void ShowHelp_Clicked()
			{
			UserInterface.OpenHelp();
			}
		#endregion

        /// <summary>
        /// Walks lstAddresses and counts items whose Selected is true; an empty list gives 0.
        /// </summary>
        protected int CountSelectedAddresses ()
            {
            int intCount = 0;
            foreach (var objItem in lstAddresses)
                {
                if (objItem.Selected)
                    intCount++;
                }
            return intCount;
            }

		/// <summary>
		/// Rewrites the footer count text from CountSelectedAddresses and passes the label by
		/// reference to PadLabel.
		/// </summary>
		protected void ChangeStatus()
			{
			lblCountAddresses.Text = "Selected Addresses = " + CountSelectedAddresses ().ToString();
				UserInterface.PadLabel ( ref lblCountAddresses );
			}

        /// <summary>
        /// Clears the list view's own selection after a tap; which addresses are ticked is kept in
        /// each item's Selected flag, not in SelectedItem.
        /// </summary>
        protected void lvAddresses_ItemTapped(object sender, ItemTappedEventArgs e)
            {
            // Item has been tapped. clear the SELECTED item status.
            lvAddresses.SelectedItem = null;
            }

        /// <summary>
        /// Recounts only while UserInterface.AddressList_ItemToggled is true, so other property
        /// changes on the list view leave the count alone.
        /// </summary>
        protected void lvAddresses_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
            // Item has had the SELECTED switch toggled, so refresh the selected count.

            if (UserInterface.AddressList_ItemToggled == true)
                {
                ChangeStatus();
                }
            }


        /// <summary>
        /// Sets every item's Selected to the switch state, so switching it off also clears
        /// addresses that were ticked one by one.
        /// </summary>
        protected void swCopyAll_Toggled(object sender, ToggledEventArgs e)
            {
            bool bToggled = swCopyAll.IsToggled;
            foreach (var objItem in lstAddresses)
                {
                objItem.Selected = bToggled;
                }
            }

        /// <summary>
        /// After a successful save, it asks for the address list to be refreshed when that list
        /// shows statistics, then pops this page.
        /// </summary>
        protected async void btnSave_OnButtonClicked(object sender, EventArgs e)
            {
            if (await SaveData())
                {
                if (General.AddressListShowStats)
                    {
                    General.AddressListRefresh = true;
                    }
                Navigation.PopAsync();
                }
            }

        /// <summary>
        /// Rebuilds lstAddresses from the master page's address list, skipping any entry whose
        /// formatted address equals the source property's. Entries are compared by address text
        /// rather than id, so another property with the same formatted address is also left out.
        /// The loop runs only when the source list has at least two entries, since intRowCount is
        /// Count minus 1; with zero or one entries the list stays empty.
        /// </summary>
        protected void lvAddresses_Fill()
            {
            var lstAddressSource = UserInterface.MasterPage.lvAddressList_GetAddresses();
            int intRowCount = lstAddressSource.Count - 1;
            var strSourceFormattedAddress = new Address(UserInterface.SelectedPropertyId).FormattedAddress;

            AddressCellData objData;
            int intRow = 1;

            lstAddresses.Clear();

            if (intRowCount > 0)
                {
                foreach (var item in lstAddressSource)
                    {
                    if (item.FormattedAddress != strSourceFormattedAddress)
                        {
                        objData = new AddressCellData();
                        objData.PropertyId = item.Id;
                        objData.UPRN = item.UPRN;
                        objData.Address = item.FormattedAddress;
                        objData.Statistics = item.Statistics;
                        objData.Selected = false;

                        // Alternate frame colours
                        if (intRow++ % 2 == 0)
                            {
                            objData.BackgroundColor = UserInterface.objColorBgRowAlt;
                            }
                        else
                            {
                            objData.BackgroundColor = UserInterface.objColorBgGeneral;
                            }

                        lstAddresses.Add(objData);
                        }
                    }
                }
            }
        #endregion
        }
		#endregion
	}
