/*
 * Builds the conservatory detail screen in code and keeps its fields in step with a set of three
 * survey entities. The constructor lays out a two-column grid of labels and inputs, hands it to
 * the master page's CreateDetailPage as the page content, and then loads stored values through
 * GetData while bInitialized is still false. Later edits reach storage through SetData, which
 * copies every field into objEntity3 and passes all three entities back to Module_RdSAP_994.
 * SetData runs from the public callbacks, from ValidateData and when the page disappears. While
 * the page is shown it is published in UserInterface.EnergyDetailPage_Conservatory.
 */
using System;


using DralaVio.Common;
using static DralaVio.ViewModels.PopupMenu;

using DralaVio.Core.Modules;

using DralaVio.Access.Entities;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DralaVio.Pages
{
    public partial class Energy_Detail_Conservatory : ContentPage
    {
        private const string strClassName = "EnergyPage_Conservatory.Detail.xaml.cs";
        
        /// <summary>
        /// Load guard, false while the constructor runs GetData. Setting the switch's IsToggled
        /// during loading can raise Toggled, and this flag makes that handler, SetData,
        /// ValidateData and RemoveError do nothing until the stored values are in place.
        /// </summary>
        bool bInitialized = false;
        
        /// <summary>
        /// Row cursor used only while the constructor builds the grid; each control is placed at
        /// intRow, and the cursor then moves on by one or two rows.
        /// </summary>
        int intRow;

        StackLayout objStackLayoutContent;

        Grid objGridSubHeader, objGridContent;
        
        Label lblSubTitle1;
        
        public LabelEx lblConservatoryArea;
        EntryEx entConservatoryArea;
        public LabelEx lblConservatoryPerimeter;
        EntryEx entConservatoryPerimeter;
        public LabelEx lblConservatoryHeight;
        ButtonEx btnConservatoryHeight;
        ButtonEx btnConservatoryHeightDefault;

        LabelEx lblConservatoryDoubleGlazed;
        Switch swConservatoryDoubleGlazed;
        
        Label lblSubTitle2;
        
        LabelEx lblConservatoryWallsUValue;
        EntryEx entConservatoryWallsUValue;
        LabelEx lblConservatoryWallsGValue;
        EntryEx entConservatoryWallsGValue;
        
        Label lblSubTitle3;
        
        LabelEx lblConservatoryRoofUValue;
        EntryEx entConservatoryRoofUValue;
        LabelEx lblConservatoryRoofGValue;
        EntryEx entConservatoryRoofGValue;

        /// <summary>
        /// Loaded and saved together by Module_RdSAP_994. The page edits only objEntity3, reads
        /// DwellingType1 from objEntity1, and passes objEntity2 through unchanged.
        /// </summary>
        EntityRdSAPData_994_1 objEntity1;
        EntityRdSAPData_994_2 objEntity2;
        EntityRdSAPData_994_3 objEntity3;

        /// <summary>
        /// OnAppearing_Execute
        /// </summary>
        public void OnAppearing_Execute()
        {
            // Runs only the base handler and does not register the page in UserInterface, unlike
            // the OnAppearing override below.
            base.OnAppearing();
        }

        /// <summary>
        /// Current screen is shown
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Publishes this instance through a static slot on UserInterface. OnDisappearing
            // clears the slot, so it refers to this page only while the page is shown.
            UserInterface.EnergyDetailPage_Conservatory = this;
        }

        /// <summary>
        /// Current screen is unloaded
        /// </summary>
        protected override void OnDisappearing()
        {
            // The fields are saved by SetData before the static slot is cleared, so code that
            // reads the slot never finds a page whose edits are still unsaved.
            base.OnDisappearing();
            
            // Update database
            SetData();
            
            UserInterface.EnergyDetailPage_Conservatory = null;
            
            // Clear memory
            GC.Collect();
        }

        /// <summary>
        /// SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Page_SizeChanged(object sender, EventArgs e)
        {
            // The returned value is discarded, so this handler is kept only for whatever the call
            // does inside UserInterface.
            UserInterface.IsOrientationLandscape();
        }
                       
        /// <summary>
        /// Constructor
        /// </summary>
        public Energy_Detail_Conservatory()
        {
            // Required by Xamarin
            InitializeComponent();

            // Pause Page Layout processing
            this.IsBusy = true;

            // Set Controls
            Padding = new Thickness(0, 0, 0, 0);
 
            // *** CONTENT ***

            // Create Content Grid
            objGridContent = new Grid
            {
                VerticalOptions = LayoutOptions.Fill,
                HorizontalOptions = LayoutOptions.Fill,

                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto }, //0
                    new RowDefinition { Height = GridLength.Auto }, //1
                    new RowDefinition { Height = GridLength.Auto }, //2
                    new RowDefinition { Height = GridLength.Auto }, //3
                    new RowDefinition { Height = GridLength.Auto }, //4
                    new RowDefinition { Height = new GridLength(5) }, //5 //SPACE
                    new RowDefinition { Height = new GridLength(3) }, //6 //SHADING
                    new RowDefinition { Height = new GridLength(5) }, //7 //SPACE
                    new RowDefinition { Height = GridLength.Auto }, //8
                    new RowDefinition { Height = GridLength.Auto }, //9
                    new RowDefinition { Height = GridLength.Auto }, //10
                    new RowDefinition { Height = new GridLength(5) }, //11 //SPACE
                    new RowDefinition { Height = new GridLength(3) }, //12 //SHADING
                    new RowDefinition { Height = new GridLength(5) }, //13 //SPACE
                    new RowDefinition { Height = GridLength.Auto }, //14
                    new RowDefinition { Height = GridLength.Auto }, //15
                    new RowDefinition { Height = GridLength.Auto }, //16
                    new RowDefinition { Height = new GridLength(5) }, //17 //SPACE
                    new RowDefinition { Height = new GridLength(3) }, //18 //SHADING
                    new RowDefinition { Height = new GridLength(5) }, //19 //SPACE
                },

                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(210) }, //0
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } //1
                }
            };
            // Rows of height 5 act as spacers and rows of height 3 hold the separators. The intRow
            // steps below must land on these rows, so adding or removing a control means changing
            // the RowDefinitions as well.
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5;
            objGridContent.ColumnSpacing = 5;
            objGridContent.Padding = new Thickness(0, 0, 0, 0);
            objGridContent.Margin = new Thickness(10, 10, 10, 10);
            // Trace of the cursor: row 0 is the first subtitle, rows 1 to 4 hold area, perimeter,
            // height and double glazed, and +2 reaches separator row 6. Then row 8 is a subtitle,
            // rows 9 and 10 hold the walls values, and +2 reaches separator row 12. Finally row 14
            // is a subtitle, rows 15 and 16 hold the roof values, and +2 reaches separator row 18.
            intRow = 0;
            
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Conservatory Details", true);
            // The (left, right, top, bottom) overload spans columns 0 up to but not including 2,
            // so the subtitle covers both columns of one row.
            objGridContent.Children.Add(lblSubTitle1, 0,2, intRow, intRow + 1);
            intRow++;

            lblConservatoryArea = UserInterface.CreateLabelEx("Floor Area (m²) :", true);
            objGridContent.Children.Add(lblConservatoryArea, 0, intRow);

            entConservatoryArea = UserInterface.CreateEntryNumeric(200);
            entConservatoryArea.Focused += entConservatoryArea_Focused;
            objGridContent.Children.Add(entConservatoryArea, 1, intRow);
            intRow++;

            // The box is added to the perimeter row before that row's label and entry. Later
            // children draw on top, so it sits under both columns. The same pattern shades rows 4,
            // 10 and 16.
            BoxView objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            
            lblConservatoryPerimeter = UserInterface.CreateLabelEx("Glazed Perimeter (m) :", true);
            objGridContent.Children.Add(lblConservatoryPerimeter, 0, intRow);

            entConservatoryPerimeter = UserInterface.CreateEntryNumeric(200);
            entConservatoryPerimeter.Focused += entConservatoryPerimeter_Focused;
            objGridContent.Children.Add(entConservatoryPerimeter, 1, intRow);
            intRow++;

            lblConservatoryHeight = UserInterface.CreateLabelEx("Height (number of half storeys of main dwelling) :", true);
            objGridContent.Children.Add(lblConservatoryHeight, 0, intRow);

            // The "(NOT RECORDED)" caption shows only until GetData replaces it with the stored
            // height text.
            btnConservatoryHeight = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200);
            btnConservatoryHeight.Capitals = "false";
            btnConservatoryHeight.Clicked += btnConservatoryHeight_OnButtonClicked;
            objGridContent.Children.Add(btnConservatoryHeight, 1, intRow);

            // Shares row and column 1 with the height button and is aligned End, so it sits at the
            // right of that cell. Clicking it copies its own caption, "1 storey", into the height
            // button.
            btnConservatoryHeightDefault = UserInterface.CreateButtonInline("1 storey", true, 170);
            btnConservatoryHeightDefault.Capitals = "false";
            btnConservatoryHeightDefault.HorizontalOptions = LayoutOptions.End;
            btnConservatoryHeightDefault.Clicked += btnConservatoryHeightDefault_OnButtonClicked;
            objGridContent.Children.Add(btnConservatoryHeightDefault, 1, intRow);
            intRow++;

            objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            
            lblConservatoryDoubleGlazed = UserInterface.CreateLabelEx("Double Glazed :", true);
            objGridContent.Children.Add(lblConservatoryDoubleGlazed, 0, intRow);

            swConservatoryDoubleGlazed = UserInterface.CreateSwitch(false);
            swConservatoryDoubleGlazed.VerticalOptions = LayoutOptions.Center;
            swConservatoryDoubleGlazed.Toggled += swConservatoryDoubleGlazed_Toggled;
            objGridContent.Children.Add(swConservatoryDoubleGlazed, 1, intRow);
            // Skips spacer row 5 so the separator lands on row 6. The same +2 steps later reach
            // separator rows 12 and 18 and the subtitle rows after them.
            intRow = intRow + 2;

            BoxView objHorizontalLine5 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objHorizontalLine5, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
 
            lblSubTitle2 = UserInterface.CreateLabelSubHeader("Conservatory Walls", true);
            objGridContent.Children.Add(lblSubTitle2, 0, 2, intRow, intRow + 1);
            intRow++;

            lblConservatoryWallsUValue = UserInterface.CreateLabelEx("U-Value (W/m²K) :", true);
            objGridContent.Children.Add(lblConservatoryWallsUValue, 0, intRow);

            entConservatoryWallsUValue = UserInterface.CreateEntryNumeric(200);
            // The walls and roof U and g entries are disabled for the user. Only GetData and
            // CalculateConservatoryValues write their text.
            entConservatoryWallsUValue.IsEnabled = false;
            objGridContent.Children.Add(entConservatoryWallsUValue, 1, intRow);
            intRow++;

            objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);

            lblConservatoryWallsGValue = UserInterface.CreateLabelEx("g-Value (Solar Transmittance) :", true);
            objGridContent.Children.Add(lblConservatoryWallsGValue, 0, intRow);

            entConservatoryWallsGValue = UserInterface.CreateEntryNumeric(200);
            entConservatoryWallsGValue.IsEnabled = false;
            objGridContent.Children.Add(entConservatoryWallsGValue, 1, intRow);
            intRow = intRow + 2;

            BoxView objHorizontalLine7 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objHorizontalLine7, 0, 2, intRow, intRow + 1);
            intRow = intRow + 2;
            
            lblSubTitle3 = UserInterface.CreateLabelSubHeader("Conservatory Roof", true);
            objGridContent.Children.Add(lblSubTitle3, 0, 2, intRow, intRow + 1);
            intRow++;

            lblConservatoryRoofUValue = UserInterface.CreateLabelEx("U-Value (W/m²K) :", true);
            objGridContent.Children.Add(lblConservatoryRoofUValue, 0, intRow);

            entConservatoryRoofUValue = UserInterface.CreateEntryNumeric(200);
            entConservatoryRoofUValue.IsEnabled = false;
            objGridContent.Children.Add(entConservatoryRoofUValue, 1, intRow);
            intRow++;

            objBoxView = UserInterface.CreateShading();
            objGridContent.Children.Add(objBoxView, 0, 2, intRow, intRow + 1);
            
            lblConservatoryRoofGValue = UserInterface.CreateLabelEx("g-Value (Solar Transmittance) :", true);
            objGridContent.Children.Add(lblConservatoryRoofGValue, 0, intRow);

            entConservatoryRoofGValue = UserInterface.CreateEntryNumeric(200);
            entConservatoryRoofGValue.IsEnabled = false;
            objGridContent.Children.Add(entConservatoryRoofGValue, 1, intRow);
            intRow = intRow + 2;

            BoxView objHorizontalLine2 = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3, 0.5);
            objGridContent.Children.Add(objHorizontalLine2, 0, 2, intRow, intRow + 1);
            
            // Wraps the grid in a vertical StackLayout, because CreateDetailPage takes the stack
            // (and the subheader grid) by ref.
            objStackLayoutContent = new StackLayout
            {
                Children = { objGridContent },
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                BackgroundColor = UserInterface.objColorGrid
            };

            // Create Content
            Content = UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);       

            // GetData must run between these two assignments. If bInitialized were true during
            // loading, the Toggled event raised by restoring the switch would zero the four U and
            // g values and save them.
            bInitialized = false;
            GetData();
            bInitialized = true;

            // Subscribed only after loading, so the layout-orientation check runs for later size
            // changes.
            SizeChanged += Page_SizeChanged;
            
            // Resume Page Layout processing
            this.IsBusy = false;            
        }

        /// <summary>
        /// EnableControls
        /// </summary>
        /// <param name="bEnabled"></param>
        protected void EnableControls(bool bEnabled)
        {
            // Disable Master Page
            UserInterface.MasterPage.EnableControls(bEnabled);
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        protected void GetData()
        {       
            // Connect to Database
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);

            // Assign values
            entConservatoryArea.Text = objEntity3.ConservatoryArea.ToString();
            // Values are converted with ToString, so the text depends on the current culture's
            // number format. SetData parses them back with the same culture.
            entConservatoryPerimeter.Text = objEntity3.ConservatoryPerimeter.ToString();
            // The height is stored as text. SetData writes the button caption straight back, so
            // the caption itself is the stored value.
            btnConservatoryHeight.Text = objEntity3.ConservatoryHeight.ToString();

            swConservatoryDoubleGlazed.IsToggled = objEntity3.ConservatoryDoubleGlazed;
            
            entConservatoryWallsUValue.Text = objEntity3.ConservatoryWallsUValue.ToString();
            entConservatoryWallsGValue.Text = objEntity3.ConservatoryWallsGValue.ToString();
            entConservatoryRoofUValue.Text = objEntity3.ConservatoryRoofUValue.ToString();
            entConservatoryRoofGValue.Text = objEntity3.ConservatoryRoofGValue.ToString();
                       
            // For a park home the height is fixed: the caption is forced to "1 storey" and the
            // height controls are disabled. The forced caption reaches storage at the next
            // SetData, because SetData always saves the caption.
            if (RdSAP_994.IsDwellingTypeParkHome(objEntity1.DwellingType1) == true)
            {                
                lblConservatoryHeight.IsEnabled = false;
                btnConservatoryHeight.IsEnabled = false;
                btnConservatoryHeight.Text = "1 storey";
                btnConservatoryHeightDefault.IsEnabled = false;
            }
            else // Normal
            {                
                // The normal path only re-enables the controls and keeps the stored caption set
                // above.
                lblConservatoryHeight.IsEnabled = true;
                btnConservatoryHeight.IsEnabled = true;                
                btnConservatoryHeightDefault.IsEnabled = true;
            }
        }

        /// <summary>
        /// Update database
        /// </summary>
        public void SetData()
        {
            if (bInitialized != false)
            {
                // Assign values to database
                objEntity3.ConservatoryArea = Convert.ToDouble(entConservatoryArea.Text);
                objEntity3.ConservatoryPerimeter = Convert.ToDouble(entConservatoryPerimeter.Text);
                objEntity3.ConservatoryHeight = btnConservatoryHeight.Text;
                objEntity3.ConservatoryDoubleGlazed = swConservatoryDoubleGlazed.IsToggled;
                objEntity3.ConservatoryWallsUValue = Convert.ToDouble(entConservatoryWallsUValue.Text);
                objEntity3.ConservatoryWallsGValue = Convert.ToDouble(entConservatoryWallsGValue.Text);
                objEntity3.ConservatoryRoofUValue = Convert.ToDouble(entConservatoryRoofUValue.Text);
                objEntity3.ConservatoryRoofGValue = Convert.ToDouble(entConservatoryRoofGValue.Text);
                // All three entities are handed back, including the two this page does not change,
                // so storage receives the full set it supplied in GetData.
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }
        
        /// <summary>
        /// Validate user input when leaving the current screen (validation specific to each screen)
        /// </summary>
        protected void ValidateData()
        {
            // Update Grid as user progresses...
            if (bInitialized != false)
            {
                // Update database
                SetData();

                // Called after SetData so the master page's validation sees the values just saved.
                // The three arguments are fixed for this screen.
                UserInterface.EnergyMasterPage.ValidateData(13, false, true);
            }
        }

        /// <summary>
        /// Clear error indicator
        /// </summary>
        /// <param name="lbl"></param>
        protected void RemoveError(ref LabelEx lbl)
        {
            if (bInitialized != false)
            {
                // Works on the label passed by ref, so callers pass the label of the field they
                // have just saved.
                UserInterface.LabelEx_RemoveError(ref lbl);
            }
        }
        
        /// <summary>
        /// Handle text size preference
        /// </summary>
        /// <param name="bLargeText"></param>
        public void LargeText_Clicked(bool bLargeText)
        {           
            double dblLabel, dblButton, dblEntry;
            int intHeight;

            // Large text uses font size 18 with a control height of 40 + 6 = 46; normal text uses
            // 14 with 30 + 8 = 38.
            if (bLargeText == true) // Large
            {
                dblLabel = 18;
                dblButton = 18;
                dblEntry = 18;
                intHeight = 40 + 6;
            }
            else // Normal
            {
                dblLabel = 14;
                dblButton = 14;
                dblEntry = 14;
                intHeight = 30 + 8;
            }

            // All eleven labels, including the three subtitles, change only their font size. The
            // switch is left untouched.
            lblSubTitle1.FontSize = dblLabel;
            lblConservatoryArea.FontSize = dblLabel;
            lblConservatoryPerimeter.FontSize = dblLabel;
            lblConservatoryHeight.FontSize = dblLabel;
            lblConservatoryDoubleGlazed.FontSize = dblLabel;
            lblSubTitle2.FontSize = dblLabel;
            lblConservatoryWallsUValue.FontSize = dblLabel;
            lblConservatoryWallsGValue.FontSize = dblLabel;
            lblSubTitle3.FontSize = dblLabel;
            lblConservatoryRoofUValue.FontSize = dblLabel;
            lblConservatoryRoofGValue.FontSize = dblLabel;
            
            entConservatoryArea.FontSize = dblEntry;
            entConservatoryPerimeter.FontSize = dblEntry;
            btnConservatoryHeight.FontSize = dblButton;
            btnConservatoryHeightDefault.FontSize = dblButton;
            entConservatoryWallsUValue.FontSize = dblEntry;
            entConservatoryWallsGValue.FontSize = dblEntry;
            entConservatoryRoofUValue.FontSize = dblEntry;
            entConservatoryRoofGValue.FontSize = dblEntry;           
                        
            // Only entries and buttons get a height request, so large text makes input rows 46
            // high while labels stay free to size themselves.
            entConservatoryArea.HeightRequest = intHeight;
            entConservatoryPerimeter.HeightRequest = intHeight;
            btnConservatoryHeight.HeightRequest = intHeight;
            btnConservatoryHeightDefault.HeightRequest = intHeight;
            entConservatoryWallsUValue.HeightRequest = intHeight;
            entConservatoryWallsGValue.HeightRequest = intHeight;
            entConservatoryRoofUValue.HeightRequest = intHeight;
            entConservatoryRoofGValue.HeightRequest = intHeight;
        }

        /// <summary>
        /// CalculateConservatoryValues
        /// </summary>
        protected void CalculateConservatoryValues()
        {
            // Resets all four U and g values to "0" whatever the switch state, then ValidateData
            // saves them and runs the master page's validation.
            entConservatoryWallsUValue.Text = Convert.ToString(0);
            entConservatoryWallsGValue.Text = Convert.ToString(0);
            entConservatoryRoofUValue.Text = Convert.ToString(0);
            entConservatoryRoofGValue.Text = Convert.ToString(0);
            
            ValidateData();
        }

        /// <summary>
        /// entConservatoryArea_Focused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void entConservatoryArea_Focused(object sender, EventArgs e)
        {
            // Focusing the entry opens the master page's calculator popup for this entry, which is
            // passed by ref so the popup can work on the entry itself.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entConservatoryArea, CalculatorType.Energy_ConservatoryArea, false);
        }

        /// <summary>
        /// entConservatoryPerimeter_Focused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void entConservatoryPerimeter_Focused(object sender, EventArgs e)
        {
            // Same as the area entry, with the perimeter calculator type.
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entConservatoryPerimeter, CalculatorType.Energy_ConservatoryPerimeter, false);
        }

        /// <summary>
        /// btnConservatoryHeight_OnButtonClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConservatoryHeight_OnButtonClicked(object sender, EventArgs e)
        {
            // Opens a popup menu of height choices for the height button, which is passed by ref,
            // with a normal width and no animation.
            UserInterface.EnergyMasterPage.ShowPopup_Menu(PopupType.Energy_ConservatoryHeight, ref btnConservatoryHeight, "Height (number of half storeys of main dwelling", PopupWidth.Normal, false, PopupAnimationType.None);
        }

        /// <summary>
        /// btnConservatoryHeightDefault_OnButtonClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnConservatoryHeightDefault_OnButtonClicked(object sender, EventArgs e)
        {
            //Save Data
            btnConservatoryHeight.Text = btnConservatoryHeightDefault.Text;
            // Saves the copied caption and clears any error mark on the height label.
            Callback_ConservatoryHeight();

            // Recalculate
            ValidateData();

            // Hides the calculator in case it was left open from a focused numeric entry.
            UserInterface.EnergyMasterPage.HidePopup_Calculator();
        }
        
        /// <summary>
        /// swConservatoryDoubleGlazed_Toggled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void swConservatoryDoubleGlazed_Toggled(object sender, ToggledEventArgs e)
        {
            // Ignores the Toggled event raised when GetData restores the switch, so loading never
            // resets the U and g values.
            if (bInitialized != false)
            {
                // Any open calculator is hidden before the values are reset and saved.
                UserInterface.EnergyMasterPage.HidePopup_Calculator();
                CalculateConservatoryValues();
            }
        }
        
        /// <summary>
        /// Callback_ConservatoryArea
        /// </summary>
        public void Callback_ConservatoryArea()
        {
            // Does nothing while the calculator is still active, so clamping and saving happen
            // only once it has closed.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblValue = 0;

                // Throws FormatException if the entry text cannot be parsed. Clamping keeps the
                // value in 1 to 999: 0.5 becomes "1", 1200 becomes "999", and 25 is left as typed.
                dblValue = Convert.ToDouble(entConservatoryArea.Text);
                if (dblValue < 1)
                {
                    entConservatoryArea.Text = Convert.ToString(1);
                }
                else if (dblValue > 999)
                {
                    entConservatoryArea.Text = Convert.ToString(999);
                }
                
                // Saves after clamping, so the stored area is the clamped value, then clears the
                // area label's error mark.
                SetData();
                RemoveError(ref lblConservatoryArea);
            }
        }

        /// <summary>
        /// Callback_ConservatoryPerimeter
        /// </summary>
        public void Callback_ConservatoryPerimeter()
        {
            // Same rule as the area: skipped while the calculator is active, otherwise the
            // perimeter is kept within 1 to 999.
            if (UserInterface.EnergyMasterPage.IsCalculatorActive() == false)
            {
                double dblValue = 0;

                dblValue = Convert.ToDouble(entConservatoryPerimeter.Text);
                if (dblValue < 1)
                {
                    entConservatoryPerimeter.Text = Convert.ToString(1);
                }
                else if (dblValue > 999)
                {
                    entConservatoryPerimeter.Text = Convert.ToString(999);
                }
                
                // Saves the clamped perimeter and then clears its label's error mark.
                SetData();
                RemoveError(ref lblConservatoryPerimeter);
            }
        }

        /// <summary>
        /// Callback_ConservatoryHeight
        /// </summary>
        public void Callback_ConservatoryHeight()
        {
            // No range check is needed because the height comes from a fixed set of button
            // captions; this only saves all fields and clears the height label's error mark.
            SetData();
            RemoveError(ref lblConservatoryHeight);
        }
    } 
    // Class
}
