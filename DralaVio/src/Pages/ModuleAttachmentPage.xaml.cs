/*
 * Lets the user take or pick a photograph, describe it and save it as an attachment record for a
 * property through the Attachment module passed in. The constructor builds three grids stacked in
 * one vertical StackLayout: a form with filename, description and "show" switch, a photo frame,
 * and a footer with Save and a status label. It then calls LoadData so the module fills objData
 * and ShowData copies it into the controls. Saving runs SetData (controls to entity to module),
 * ValidateData (highlights missing fields), an optional rename for one company, the module save
 * and GetData, and then updates shared flags on General and UserInterface before popping the page.
 * Controls must exist before LoadData and LargeText_Clicked run, which is why both come last in
 * the constructor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Switch = Xamarin.Forms.Switch;
using Xamarin.Forms;

using Plugin.Connectivity;
using Plugin.Media;
using Plugin.Media.Abstractions;

using DralaVio.Access;
using DralaVio.Access.Entities;

using DralaVio.Common;
using DralaVio.Core;
using DralaVio.Core.Dependency;
using DralaVio.Core.Modules;
using System.IO;

namespace DralaVio.Pages
{
    public partial class ModuleAttachmentPage : ContentPage
    {
        // Class Name for Debug Messages.
        public const string strClassName = "ModuleAttachmentPage.xaml.cs";
        /// <summary>
        /// True only when the logged-in user's company name equals one fixed name, ignoring case.
        /// It selects the longer description preset list and turns on the rename-on-save step in
        /// SetCustomerSpecificFileName.
        /// </summary>
        private          bool         IsCustomFilename;

        // Variables to determine the image source type. 
        private enum ImageSourceEnum
        {
            Gallery = 0,
            Camera  = 1
        }
        /// <summary>
        /// Read by the Save handler: a photo stamp is applied only while this is Gallery and
        /// General.PhotoStamp is set.
        /// </summary>
        private ImageSourceEnum objImageSource = ImageSourceEnum.Gallery;
      
        // Margins.
        // Width
        private const double dblWidthLabel = 230;          // Label Width.
        private const double dblWidthPicker = 500;         // Picker Width.
        private const double dblWidthEntry = 500;          // EntryText Width. 

        // Spacing.
        private const double dblRowSpacing = 4;            // Lines Spacing.
        private const double dblColSpacing = 5;            // Columns Spacing.
        /// <summary>
        /// While null, SetData stores "None" as the AttachmentType. The two-argument constructor
        /// sets it only after the one-argument constructor has built the page and loaded data, so
        /// it affects saving and not the initial display.
        /// </summary>
        private string overrideAttachmentType = null;

        // Current Page Data. 
        private Attachment            objModule;             // Module Object.
        /// <summary>
        /// The entity this page edits. LoadData fills it through the module, GetData replaces it
        /// with the module's copy after a save, and SetData creates a new one if it is still null.
        /// </summary>
        private EntityAttachment      objData;               // Data Object.

        // Initialization
        private bool bInitialized = false;         // Has the Page Already been Initialized.
        
        // Main Objects.
        private StackLayout           objStackLayoutContent;
        private ToolbarItem           objShowHelp;

        // Child Objects.
        private Grid                  objGridContent;
        private Grid                  objGridPhoto;
        private Grid                  objGridFooter;

        /// <summary>
        /// Running row index shared by all three grids while they are built. It is reset to 0
        /// before the photo grid and again before the footer grid, so each grid counts its rows
        /// from the top.
        /// </summary>
        private int intRow = 0;
        private Label                 lblHeader;
        private Label                 lblFileName;
        private EditorEx              edFileName;
        private Label                 lblDescription;

        private EntryEx               entDescription;
        private ButtonEx              btnDescriptionPreset;
        private ButtonEx              btnDescriptionVR;

        private Label                 lblShow;
        private Switch                swShow;

        private Label                 lblReferenceId;
        private PickerEx              pReferenceId;

        private ButtonEx              btnCamera;
        private ButtonEx              btnSelectPhoto;
        private FrameEx               fraPhoto;
        private ImageEx               imgPhoto;

        private ButtonEx              btnSave;
        private ButtonEx              btnCancel;
        private Label                 lblStatus;

        /// <summary>
        /// Each time the page shows, it registers itself in both static UserInterface slots so that
        /// other code can reach it.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            UserInterface.ModulePage_Photos = this;
            UserInterface.ModulePage = this;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Only ModulePage is cleared here, so ModulePage_Photos keeps pointing at this page
            // after it disappears.
            UserInterface.ModulePage = null;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // An empty FileName marks "no photo shown" (ShowData sets it so). In that case the
            // empty frame is given a fixed landscape shape. For example, a height of 400 gives a
            // width request of 488.
            if (imgPhoto.FileName == "")
            {
                double dblWidth = imgPhoto.Height * 1.22;
                imgPhoto.WidthRequest = dblWidth;
            }

        }

        /// <summary>
        /// Chains to the one-argument constructor first, so the whole layout and the data load
        /// finish before overrideAttachmentType is stored.
        /// </summary>
        public ModuleAttachmentPage(Attachment module, string attachmentType)
            : this(module)
        {
            overrideAttachmentType = attachmentType;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ModuleAttachmentPage(Attachment module)
        {
            // Any exception while building is caught and reported through
            // UserInterface.Alert_ErrorMessage with this method name and strClassName, not
            // rethrown.
            try
            {
                // Initialize Variables.
                objImageSource = ImageSourceEnum.Gallery;
                
                // Initialize GUI
                InitializeComponent();
                IsBusy = true;
                
                // Bind Properties.
                BindingContext = module;
                
                // Assign Local Objects.
                this.objModule = module;
                // Registered here already, before OnAppearing runs, so the page is reachable
                // through UserInterface while it is still being built.
                UserInterface.ModulePage = this;

                // The ordinal, case-insensitive compare returns 0 only on an exact match, so any
                // other company name leaves custom filenames off. This line reads
                // User.LoggedInUser, so a logged-in user is expected to be set.
                this.IsCustomFilename = (string.Compare(User.LoggedInUser.CompanyName, "Vallario", StringComparison.OrdinalIgnoreCase) == 0);                

                // Get the Page Title.
                this.Title = "Photographic Record".ToUpper() + " (" + this.objModule.Property.FormattedAddress + ")";

                // **************************************************
                // TOOLBAR
                // **************************************************
                ToolbarItem               lblToolbar;

                // A toolbar item whose text is a single bar and which has no command. It sits
                // before Help as a visual divider.
                lblToolbar   = new ToolbarItem { Text = "|" };
                this.ToolbarItems.Add(lblToolbar);

                // Help runs ShowHelp_Clicked, which opens the shared help through
                // UserInterface.OpenHelp.
                this.objShowHelp = new ToolbarItem
                {
                    Text    = "Help",
                    Command = new Command(ShowHelp_Clicked)
                };
                this.ToolbarItems.Add(this.objShowHelp);                

                // **************************************************
                // MAIN OBJECT : STACK LAYOUT  
                // **************************************************
                objStackLayoutContent = new StackLayout();
                
                objStackLayoutContent.Orientation = StackOrientation.Vertical;                              // Vertical Alignment.
                objStackLayoutContent.HorizontalOptions = LayoutOptions.Fill;
                objStackLayoutContent.VerticalOptions = LayoutOptions.Fill;

                // **************************************************
                // GRID CONTENT
                // **************************************************
                objGridContent = new Grid
                {
					VerticalOptions = LayoutOptions.Start
				};

				// The grid contains 3 columns.
                // [2] is reserved for HEADERS, BUTTONS and STATUSES.
                // [0] labels are by default populated with filenames.
                // [1] entries are used for all extra information filling.
                // However if only 1 column is required then use the keyword "lblHeader, 0, 2, intRow."
                // :- Meaning Column "0" with Column Span "2".
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50, GridUnitType.Absolute) });
                // With the 50-unit header row above, the rows are: 0 header with the Gallery and
                // Camera buttons, 1 a 2-unit header line, 2 to 4 auto-height rows for filename,
                // description and the show switch, and 5 a 1-unit footer line.
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(2, GridUnitType.Absolute) });
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                objGridContent.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });

                // Column 0 holds the labels at 230 wide, column 1 takes all remaining width for
                // inputs, and column 2 is 120 wide for buttons, which matches the 120-wide button
                // requests.
                objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(dblWidthLabel, GridUnitType.Absolute) });
                objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                objGridContent.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });

                // Set the Global Grid Format.
                objGridContent.Padding = new Thickness(10, 10, 10, 0);
                objGridContent.BackgroundColor = UserInterface.objColorGrid;
                this.intRow = 0;

                // Header.
                lblHeader = UserInterface.CreateLabelHeader("Photographic Record Details", true);
                // In this Children.Add overload the right and bottom bounds are exclusive, so (0,
                // 2, row, row + 1) spans columns 0 and 1 of one row.
                objGridContent.Children.Add(lblHeader, 0, 2, intRow, intRow + 1);

                // Secondary Toolbar
                btnSelectPhoto = UserInterface.CreateButtonCamera("Gallery", 120);
                btnSelectPhoto.BackgroundColor = UserInterface.objColorDralaVioLight;
                btnSelectPhoto.VerticalOptions = LayoutOptions.Start;
                btnSelectPhoto.HorizontalOptions = LayoutOptions.End;
                // Both header buttons share column 2 and are right-aligned. Shifting Gallery left
                // by its own width plus 5 (125) places it beside Camera instead of under it,
                // reaching into column 1.
                btnSelectPhoto.TranslationX = -(120 + 5);
                btnSelectPhoto.Clicked += btnSelectPhoto_OnButtonClicked;
                objGridContent.Children.Add(btnSelectPhoto, 2, intRow);

                btnCamera = UserInterface.CreateButtonCamera("Camera", 120);
                btnCamera.VerticalOptions = LayoutOptions.Start;
                btnCamera.HorizontalOptions = LayoutOptions.End;
                btnCamera.Clicked += btnTakePhoto_OnButtonClicked;
                objGridContent.Children.Add(btnCamera, 2, intRow);
                
                intRow++;

                // Header Line.
                BoxView boxHeaderLine = UserInterface.CreateShading(UserInterface.objColorSeparatorBright);
                // Bounds 0 to 3 make the header line span all three columns.
                objGridContent.Children.Add(boxHeaderLine, 0, 3, intRow, intRow + 1);
                intRow++;
                
                // FileName.
                lblFileName = UserInterface.CreateLabel("*Filename :", true);
                lblFileName.TextColor = UserInterface.objColorQuestionPrimary;
                lblFileName.VerticalOptions = LayoutOptions.Start;
                objGridContent.Children.Add(lblFileName, 0, intRow);

                edFileName = UserInterface.CreateEditor(80, 0);
                // The filename editor is read-only to the user. Its text comes only from the
                // camera and gallery handlers, ShowData and the rename step, and SetData saves
                // that text as FileName.
                edFileName.IsEnabled = false;
                objGridContent.Children.Add(edFileName, 1, 3, intRow, intRow + 1);
                
                intRow++;

                // Header Line.
                BoxView boxHeader = UserInterface.CreateShading();
                // The shading box covers columns 0 and 1 of the description row. It is added
                // before the label and entry, so they are drawn on top of it.
                objGridContent.Children.Add(boxHeader, 0, 2, intRow, intRow + 1);

                // TOOLBAR
                lblDescription = UserInterface.CreateLabel("*Description :", true);
                lblDescription.TextColor = UserInterface.objColorQuestionPrimary;
                objGridContent.Children.Add(lblDescription, 0, intRow);

                btnDescriptionVR = UserInterface.CreateButtonVoiceRecorderRounded("btnDescriptionVR", true);
                btnDescriptionVR.Text                 = "REC";
                btnDescriptionVR.WidthRequest         = 60;
                btnDescriptionVR.HorizontalOptions    = LayoutOptions.EndAndExpand;
                btnDescriptionVR.Clicked             += btnVoiceRecorder_OnButtonClicked;
                // The REC button shares column 0 with the description label and is pushed to the
                // right end of that cell. Its name "btnDescriptionVR" is the key
                // btnVoiceRecorder_OnButtonClicked matches to find the description entry.
                objGridContent.Children.Add(btnDescriptionVR, 0, intRow);

                int intContentHeight2 = 46;
                
                entDescription = UserInterface.CreateEntryText(0, false);
                entDescription.HeightRequest = intContentHeight2;
                objGridContent.Children.Add(entDescription, 1, intRow);

                btnDescriptionPreset = UserInterface.CreateButtonInline("Preset", true, 120);
                btnDescriptionPreset.BackgroundColor = UserInterface.objColorDralaVioDark;
                btnDescriptionPreset.Clicked += btnDescriptionPreset_OnButtonClicked;
                // The Preset button fills the 120-wide column 2 of the description row, next to
                // the entry it writes into.
                objGridContent.Children.Add(btnDescriptionPreset, 2, intRow);

                intRow++;
                
                // SHOW.
                lblShow = UserInterface.CreateLabel("Show as Reference Photograph :", true);
                objGridContent.Children.Add(lblShow, 0, intRow);

                swShow = UserInterface.CreateSwitch(false);
                swShow.VerticalOptions = LayoutOptions.Center;
                objGridContent.Children.Add(swShow, 1, intRow);
                intRow++;

                // Footer Line.
                BoxView boxFooter = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
                // Row 5, the footer line, spans all three columns, just as the header line does.
                objGridContent.Children.Add(boxFooter, 0, 3, intRow, intRow + 1);

                // **************************************************
                // GRID : MAIN CONTENT
                // **************************************************
                objGridPhoto = new Grid();
                objGridPhoto.VerticalOptions = LayoutOptions.FillAndExpand;
                objGridPhoto.HorizontalOptions = LayoutOptions.FillAndExpand;

                objGridPhoto.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                objGridPhoto.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // Set the Global Grid Format.
                objGridPhoto.Padding = new Thickness(10, 0, 10, 0);
                // This grid has a single star row and column, so the framed photo fills all height
                // left between the form grid and the footer.
                objGridPhoto.BackgroundColor = UserInterface.objColorImageBackground;
                intRow = 0;

                imgPhoto = new ImageEx();
                imgPhoto.VerticalOptions = LayoutOptions.FillAndExpand;
                imgPhoto.HorizontalOptions = LayoutOptions.CenterAndExpand;
                var imageTapped = new TapGestureRecognizer();
                imageTapped.Tapped += OnPhoto_Tapped;
                imgPhoto.GestureRecognizers.Add(imageTapped);
                // imgPhoto is passed by ref, so after this call the field holds whatever image the
                // helper leaves in it. The tap recognizer was attached beforehand.
                fraPhoto = UserInterface.CreatePictureFrame(ref imgPhoto, 0);
                fraPhoto.HorizontalOptions = LayoutOptions.Center;
                objGridPhoto.Children.Add(fraPhoto, 0, intRow);

                // **************************************************
                // GRID : FOOTER
                // **************************************************
                objGridFooter = new Grid();
                objGridFooter.VerticalOptions = LayoutOptions.Start;
                objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Absolute) });
                // OnPlatform gives the same value on every platform here, so the button row is
                // always 54 high, under a 1-unit separator row.
                objGridFooter.RowDefinitions.Add(new RowDefinition { Height = new GridLength(Device.OnPlatform<int>(54, 54, 54), GridUnitType.Absolute) });

                // Footer columns: 0 holds Save at 120, 1 is an empty 120 column, 2 is a star
                // spacer that pushes column 3 (auto width, the status label) to the right edge.
                objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
                objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Absolute) });
                objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                objGridFooter.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                objGridFooter.BackgroundColor = UserInterface.objColorBgHeader;
                objGridFooter.RowSpacing = Device.OnPlatform<int>(2, 2, 2);
                objGridFooter.ColumnSpacing = Device.OnPlatform<int>(2, 3, 3);
                objGridFooter.Padding = new Thickness(Device.OnPlatform<int>(2, 3, 3), 0, 10, 0);
                intRow = 0;

                // Footer Line.
                BoxView boxFooter1 = UserInterface.CreateSeparatorHorizontalNavigationButtons(0.5);
                // Bounds 0 to 4 make the separator span all four footer columns.
                objGridFooter.Children.Add(boxFooter1, 0, 4, intRow, intRow + 1);

                intRow++;

                // ***
                // Save Button : LEFT.
                // ***               
                btnSave = UserInterface.CreateButtonNav("Save", false, 120);
                btnSave.Clicked += btnSave_OnButtonClicked;
                objGridFooter.Children.Add(btnSave, 0, intRow);

                // ***
                // Status : RIGHT.
                // ***                       
                lblStatus = UserInterface.CreateLabel("(*) Required", true);
                lblStatus.TextColor = UserInterface.objColorQuestionPrimary;
                objGridFooter.Children.Add(lblStatus, 3, intRow);

                // **************************************************
                // ADD GRIDS TO STACK
                // **************************************************
                objStackLayoutContent.Children.Add(objGridContent);
                objStackLayoutContent.Children.Add(objGridPhoto);
                objStackLayoutContent.Children.Add(objGridFooter);

                // Set the Page Content.
                Content = objStackLayoutContent;
                
                // LoadData must run after every control exists, because ShowData writes into the
                // editor, entry, switch and image.
                LoadData();

                // LargeText_Clicked sets font sizes on buttons created above, so it too must
                // follow their construction.
                LargeText_Clicked();

                // Custom function.
                imgPhoto.PropertyChanged += new PropertyChangedEventHandler(imgPhoto_PropertyChanged);

                // Handle When your Page SIZE changes (USE THIS EVENT TO DYNAMICALLY MANIPULATE ACCORDING TO WIDTH|HEIGHT)
                this.SizeChanged += Page_SizeChanged;
                
                IsBusy = false;
            }
            catch (Exception Ex)
            {
                // Raise Error.   
                UserInterface.Alert_ErrorMessage("ModuleAttachmentPage()", strClassName, Ex.Message, Ex.StackTrace);
            }
        }

        private void ChangeDimensions()
        {
            // Changes dimensions on the GUI.            
            double dblActWidth = this.Width;
            double dblActHeight = this.Height;          
        }

        private void Page_SizeChanged(object sender, EventArgs e)
        {
            ChangeDimensions();
        }

        /// <summary>
        /// Custom function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void imgPhoto_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // After construction, a Source change (from the camera or gallery helpers) resets both
            // size requests to -1. In Xamarin.Forms that means no explicit request, so the image
            // sizes itself from the layout.
            if (e.PropertyName == "Source")
            {
                // Assume the image is vertical right now.
                imgPhoto.HeightRequest = -1;
                imgPhoto.WidthRequest = -1;
            }
        }

        private async void btnTakePhoto_OnButtonClicked(object sender, EventArgs e)
        {
            // Before capture, the global photo settings are forced to restricted, full size and
            // 100% quality. These are static values on General and stay set after this page
            // closes.
            General.PhotoRestrictions = true;
            General.PhotoSize = "Full Size (100%)";
            General.PhotoQuality = "100%";

            // The helper puts the captured picture into imgPhoto and returns a file name. Showing
            // it in the editor is how it reaches objData.FileName on save.
            string result = await UserInterface.CrossMedia_TakePhoto(imgPhoto, 0);
            edFileName.Text = result;
        }

        private async void btnSelectPhoto_OnButtonClicked(object sender, EventArgs e)
        {                      
            // The same flow for a picture picked from the gallery: the returned name goes into the
            // editor for SetData to save.
            string result = await UserInterface.CrossMedia_SelectPhoto(imgPhoto, 0);
            edFileName.Text = result;
        }      

        /// <summary>
        /// Shows the attachment data on the page.
        /// </summary>
        public void ShowData()
        {
            
            // Any exception while filling the controls is reported through an alert with this
            // method name.
            try
            {
                // Show other data.
                edFileName.Text                 = objData.FileName;                
                // objData is expected to be non-null here. LoadData and GetData each set it from
                // the module just before calling this method.
                entDescription.Text             = objData.Description;
                swShow.IsToggled                = objData.Show;

                // Show image.
                if (objData.FileName != "" && objData.FileName != null) 
                {
					// Clean the memory.
					GC.Collect();
                    				    
				    ImageEx imgSizeTest = new ImageEx { Aspect = Aspect.AspectFit };
				    imgSizeTest.HorizontalOptions = LayoutOptions.CenterAndExpand;
				    imgSizeTest.VerticalOptions   = LayoutOptions.FillAndExpand;				
				    imgSizeTest.Source = ImageSource.FromFile(imgPhoto.FileName);
	                
				    // FileName is assigned before Source so that Source is built from the new
				    // path. OnSizeAllocated also reads FileName to decide whether to reshape the
				    // empty frame.
				    imgPhoto.FileName               = objData.FileName; 
				    imgPhoto.Source                 = ImageSource.FromFile(imgPhoto.FileName);                
				    imgPhoto.HeightRequest          = imgSizeTest.Height;
				    imgPhoto.WidthRequest           = imgSizeTest.Width;

				    // AspectFit scales the whole photo into the frame without cropping, and the
				    // transparent background lets the frame show around it.
				    imgPhoto.Aspect                 = Aspect.AspectFit;
				    imgPhoto.BackgroundColor        = Color.Transparent;
				
				    // Clean the memory.
				    GC.Collect();
                }
				else
				{
                    // The empty name marks "no photo" for OnSizeAllocated and for this method's
                    // next run. The background colour fills the empty frame.
                    imgPhoto.FileName = "";
                    imgPhoto.BackgroundColor = UserInterface.objColorBackground;
                }

            }
            catch (Exception Ex)
            {
                // Raise Error.   
                UserInterface.Alert_ErrorMessage("ShowData()", strClassName, Ex.Message, Ex.StackTrace);
            }
        }

        /// <summary>
        /// Load the Data by using the Module.
        /// </summary>
        private void LoadData()
        {
            // Load by using the Module.
            this.objModule.LoadData(ref objData);
            
            // Show the Data.
            ShowData();
        }

        /// <summary>
        /// Load the Data by using the Module.
        /// </summary>
        private void GetData()
        {
            // Load by using the Module.
            this.objData = objModule.GetData();
            
            // Show the Data.
            ShowData();
        }

        /// <summary>
        /// Set GUI Data to Table Properties.
        /// </summary>
        private void SetData()
        {
            // Check if the Object is Initialized.
            if (this.objData == null)
            {
                // Initialize the Object.
                objData = new EntityAttachment();
            }            

            // Set Data.
            objData.PropertyId = objModule.GetPropertyId();

            // The filename comes from the editor text, so whatever the camera, gallery or rename
            // step last wrote there is what is saved.
            objData.FileName                  = edFileName.Text;
            objData.Description               = entDescription.Text;
            objData.Show                      = swShow.IsToggled;

            // Other.
            objData.ReferenceId = 0;
            // Every attachment saved from this page is typed "Image" with ReferenceId 0, whatever
            // file was picked.
            objData.FileType    = "Image";

            // Audit.
            objData.CreatedOn = DateTime.Now;
            // Each save also overwrites CreatedOn with the current local time. DataChanged is
            // cleared and AttachmentType falls back to "None" when no override was given.
            objData.IsDeleted = false;        
            objData.AttachmentType = overrideAttachmentType ?? "None";
            objData.DataChanged = false;
            // Set the Data.
            this.objModule.SetData(objData);
        }

        /// <summary>
        /// Save Data.
        /// </summary>
        private bool SaveData()
        {
            // SetData runs before validation, so the module has already been handed the entity
            // even when validation fails and nothing is saved. ValidateData then checks the
            // objData fields just set.
            SetData();
            
            // Validate Data.
            bool bValidated = ValidateData();
            
            // Save.
            if (bValidated)
            {
                // The rename comes after validation but before the module save, so a renamed path
                // is the FileName the module persists.
                SetCustomerSpecificFileName();
                this.objModule.SaveData();
                // GetData replaces objData with the module's copy and redraws the controls from
                // it.
                GetData();
            }

            // The Save handler closes the page and refreshes shared state only when this is true.
            return bValidated;
        }

        /// <summary>
        /// Highlights are reset to normal colours first, so a field corrected since the last
        /// attempt loses its error colouring. Any failed check then sets bValidate false and
        /// recolours its controls.
        /// </summary>
        private bool ValidateData()
        {
            Color colorLabel              = UserInterface.objColorLabelEnabled;
            Color colorFrame              = Color.Transparent;
            string strMessageFail         = "IMPORTANT : You MUST Complete ALL the Highlighted Fields Before Proceeeding.";
            bool bValidate                = true;
                     
            // Assign.
            lblFileName.TextColor = colorLabel;
            lblFileName.BackgroundColor = colorFrame;
            lblDescription.TextColor = colorLabel;
            lblDescription.BackgroundColor = colorFrame;
            fraPhoto.BackgroundColor = UserInterface.objColorFrame;

            // Validate Text Value.
            if (objData.FileName == null || objData.FileName == "" || imgPhoto.Source == null)
            {
                bValidate = false;

                lblFileName.TextColor          = UserInterface.objColorFgStatus;
                lblFileName.BackgroundColor    = UserInterface.objColorBgStatus;
                fraPhoto.BackgroundColor       = UserInterface.objColorFgStatus;
            }

            // IsNullOrEmpty rejects null and "", but a description of only spaces passes.
            if (string.IsNullOrEmpty(objData.Description))
            {
                bValidate = false;

                lblDescription.TextColor       = UserInterface.objColorFgStatus;
                lblDescription.BackgroundColor = UserInterface.objColorBgStatus;
            }

            // Return.
            if (bValidate == false)
            {
                // Show Fail Message.
                UserInterface.Alert(strMessageFail, true);
            }
            // Both checks run before returning, so all failing fields are highlighted together
            // under one alert.
            return bValidate;
        }

        private void SetCustomerSpecificFileName()
        {
            // Runs only when IsCustomFilename is true; for other users the file keeps the name it
            // was given.
            if (this.IsCustomFilename)
            {
                try
                {
                    string uprn = this.objModule.Property.UPRN;
                    string dir = Path.GetDirectoryName(this.objData.FileName);
                    string name = Path.GetFileName(this.objData.FileName);
                    string desc = this.objData.Description;
                    string ext = Path.GetExtension(this.objData.FileName);

                    // The new name is UPRN, underscore, description, then the original extension.
                    // For example, UPRN 1001, description "Kitchen" and ".jpg" give
                    // "1001_Kitchen.jpg", placed in the same directory.
                    string filename = string.Format("{0}_{1}{2}", uprn, desc, ext);
                    // A file whose name already starts with the target name is left alone, so
                    // saving an already renamed photo again does not rename it twice.
                    if (!name.StartsWith(filename))
                    {
                        string path = Path.Combine(dir, filename);
                        // The file system service is resolved through DependencyService. If no
                        // implementation is registered, Get returns null and the rename is
                        // skipped.
                        var fileSystem = DependencyService.Get<IFileSystem>();
                        if (fileSystem != null)
                        {
                            bool renamed = false;
                            // If the target name is free, the file is renamed to it. Otherwise a
                            // name with the current date and time is tried, formatted from
                            // argument 2 twice, for example "1001_Kitchen_yyyyMMdd_HHmmss.jpg".
                            if (!fileSystem.FileExists(path))
                            {
                                fileSystem.FileRename(this.objData.FileName, path);
                                renamed = true;
                            }
                            else
                            {
                                path = Path.Combine(dir, string.Format("{0}_{1}_{2:yyyyMMdd}_{2:HHmmss}{3}", uprn, desc, DateTime.Now, ext));
                                if (!fileSystem.FileExists(path))
                                {
                                    fileSystem.FileRename(this.objData.FileName, path);
                                    renamed = true;
                                }
                            }
                            // Only after a rename are the entity and the editor updated. If both
                            // candidate names exist, the original path is kept.
                            if (renamed)
                            {
                                this.objData.FileName = path;
                                edFileName.Text = this.objData.FileName;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure is only logged, with the filename and description. The save
                    // carries on with whatever FileName the entity holds.
                    Log.Error("Could not rename photograph file due to exception.  Filename: " + this.objData.FileName + ".  Description: " + this.objData.Description, e);
                }
            }
        }

        protected void ShowHelp_Clicked()
        {
            UserInterface.OpenHelp();
        }

        /// <summary>
        /// Display a list of description presets and apply the selected one.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void btnDescriptionPreset_OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                string[] items = null;
                // The matching company gets a longer list with communal and service items.
                // Everyone else gets a shorter room-based list. Both start with "Reference
                // Photograph" and end with ten EPC entries.
                if (IsCustomFilename)
                {
                    items = new string[]
                { 
                    "Reference Photograph" ,

                    "Front Elevation" ,
                    "Rear Elevation" ,
                    "Side Elevation1" ,
                    "Side Elevation2" ,
                    
                    UserInterface.GetAction_Separator(),
                    
                    "Bathroom" ,
                    "Additional WC" ,
                    "Kitchen" ,
                    "Loft Insulation",
                    "Consumer Unit",
                    "Distribution Board",
                    "Boiler" ,
                    "CWST" ,
                    "HWST" ,
                    "Heating system" ,
                    "Programmer" ,
                    "Secondary heating" ,
                    "Renewables" ,
                    "Other" ,
                    
                    "Communal Bathroom" ,
                    "Communal WCs" ,
                    "Communal Kitchen" ,
                    "Communal Boiler" ,
                    "Communal CWST" ,
                    "Communal HWST" ,
                    "Communal Heating System" ,
                    "Communal Fire Alarm Panel (System)" ,
                    "External Boundaries" ,
                    "External Grounds" ,
                    "Communal Car Park" ,
                    "Outbuildings" ,
                    
                    UserInterface.GetAction_Separator(),
                    
                    "EPC (1)" ,
                    "EPC (2)" ,
                    "EPC (3)" ,
                    "EPC (4)" ,
                    "EPC (5)" ,
                    "EPC (6)" ,
                    "EPC (7)" ,
                    "EPC (8)" ,
                    "EPC (9)" ,
                    "EPC (10)"
                    };
                }
                else
                {
                    items = new string[]
                { 
                    "Reference Photograph" ,

                    "Front Elevation" ,
                    "Rear Elevation" ,
                    "Side Elevation" ,
                    "Front Garden" ,
                    "Rear Garden" ,
                    "Footpath" ,
                    
                    UserInterface.GetAction_Separator(),

                    "Roof" ,
                    "Floor" ,
                    "Kitchen" ,
                    "Bathroom" ,
                    "Bedroom" ,
                    "Staircase" ,
                    "Fire Escape" ,
                    "Fire Alarms" ,
                    "Smoke Detectors" ,
                    "Boiler" ,
                    "External Door" ,
                    "Windows" ,
                    
                    UserInterface.GetAction_Separator(),
                    
                    "EPC (1)" ,
                    "EPC (2)" ,
                    "EPC (3)" ,
                    "EPC (4)" ,
                    "EPC (5)" ,
                    "EPC (6)" ,
                    "EPC (7)" ,
                    "EPC (8)" ,
                    "EPC (9)" ,
                    "EPC (10)"
                    };
                }

                // The current description is passed along with the list. The chosen string is
                // applied only if UserInterface.IsActionValid accepts it.
                String strSelected = await UserInterface.ActionSheet_SelectBulleted("PHOTOGRAPH DESCRIPTION PRESETS", entDescription.Text, items);
                if (UserInterface.IsActionValid(strSelected))
                {
                    entDescription.Text = strSelected;
                    // Choosing "Reference Photograph" also turns on the "Show as Reference
                    // Photograph" switch. Other choices leave the switch as it is.
                    if (strSelected == "Reference Photograph") { swShow.IsToggled = true; }
                }
            }
            catch (Exception)
            {
            }

        }

        protected void btnSave_OnButtonClicked(object sender, EventArgs e)
        {
            // ***************************************
            // Save.
            // ***************************************
            // Save the Data.
            if(SaveData())
            {
                // Refresh ListView.
                if (General.AddressListShowStats)
                {
                    // When address list stats are shown, the selected address row is flagged for
                    // refresh and refreshed at once if the master page exists.
                    General.AddressListRefresh_SelectedItem = true;
                    if(UserInterface.MasterPage != null)
                        UserInterface.MasterPage.lvAddressList_RefreshSelectedItem();
                }

                // ***************************************
                // Add a Photo Stamp.
                // ***************************************
                if (General.PhotoStamp && objImageSource == ImageSourceEnum.Gallery)
                {
                    // The stamp is applied to objData.FileName after the save, which is the
                    // renamed path if a rename happened.
                    UserInterface.StampImageFile(objData.FileName);
                }

                // ***************************************
                // Refresh the Photo List.
                // ***************************************                
                General.PhotoListRefresh = true;

                try
                {
                    // Any exception here, including one from DetailPage not being set, is reported
                    // through an alert, and the page still closes below.
                    UserInterface.DetailPage.UnselectPhoto();
                    UserInterface.DetailPage.OnAppearing_Execute();
                }
                catch (Exception Ex)
                {
                    // Raise Error.   
                    UserInterface.Alert_ErrorMessage("btnSave_OnButtonClicked()", strClassName, Ex.Message, Ex.StackTrace);
                }


                // ***************************************
                // Exit Screen.
                // ***************************************
                Navigation.PopAsync();
            }
        }

        protected void btnCancel_OnButtonClicked(object sender, EventArgs e)
        {
            // Exit the Module.
            Navigation.PopAsync();
        }

        protected async void OnPhoto_Tapped(object sender, EventArgs e)
        {
            bool bOK = false;

            // Opening the viewer needs a saved attachment: an id above 0 and a filename and
            // description that are not empty strings.
            if (objData != null)
            {
                int intAttachmentId   = this.objData.AttachmentId;
                string strFilename    = this.objData.FileName;
                string strDescription = this.objData.Description;

                if (intAttachmentId > 0 && strFilename != "" && strDescription != "")
                {
                    bOK = true;

                    // The selection is passed on through static fields on UserInterface and
                    // RdSAP_994, and a new Attachment for UserInterface.SelectedAddress carrying
                    // this id is handed to ViewAttachmentPage.
                    UserInterface.SelectedAttachmentId = intAttachmentId;
                    UserInterface.SelectedFileName = strFilename;
                    RdSAP_994.AttachmentDescription = strDescription; 
                    Attachment objAttachment = new Attachment(UserInterface.SelectedAddress);
                    objAttachment.AttachmentId = intAttachmentId;

                    // ***
                    await Navigation.PushAsync(new ViewAttachmentPage(objAttachment));
                }
            }

            // Show Popus.
            if (!bOK)
            {
                // Shown whenever the checks above fail, including when objData is null.
                UserInterface.NotifyLongSmall("You MUST First Save the Photograph before Editing.", "#9F000F", "#FFFFFF", true, true);
            }         
        }

        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e)
        {
            // The sender is cast to ButtonEx, and its Name picks the entry that receives the
            // dictated text. Only "btnDescriptionVR" maps to an entry here.
            ButtonEx vrControl                = (ButtonEx)sender;
            EntryEx  entControl               = null;

            string strName = vrControl.Name;

            // Input.
            string strDictatedText = await UserInterface.VoiceRecording_Start(false);
            // Null, empty or whitespace-only dictation is ignored, and no text is changed.
            if (!string.IsNullOrWhiteSpace(strDictatedText))
            {
                if (strName == "btnDescriptionVR")              { entControl = entDescription; }

                // Build the text.
                if (entControl != null)
                    entControl.Text = UserInterface.VoiceRecorder_BuildText(entControl.Text, strDictatedText);

                // The dictated text is passed to UserInterface.Speek even when no entry matched
                // the button name.
                UserInterface.Speek(strDictatedText);          
            }
        }

        protected void LargeText_Clicked()
        {
            double dblFontSize;
            // With large text on, font size 18 is used, otherwise 14. Only the Gallery, Camera and
            // Preset buttons are changed.
            if (UserInterface.LargeText) { dblFontSize = 18; }
            else { dblFontSize = 14; }

            btnSelectPhoto.FontSize = dblFontSize;
            btnCamera.FontSize = dblFontSize;
            btnDescriptionPreset.FontSize = dblFontSize;
            
        }
    }
}
