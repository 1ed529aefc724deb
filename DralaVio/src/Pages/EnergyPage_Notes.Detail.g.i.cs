namespace DralaVio.Pages {
    using System;
    using Xamarin.Forms;
    using DralaVio.Common;
    using DralaVio.Access.Entities;
    
    
    /// <summary>
    /// Energy_Detail_Notes
    /// </summary>
    public partial class Energy_Detail_Notes : global::Xamarin.Forms.ContentPage {
        
        private const string strClassName = "EnergyPage_Notes.Detail.xaml.cs";
        private bool bInitialized;
        private int intRow;
        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;
        private ButtonEx btnInsertTitle;
        private EditorEx edComments;
        private ButtonEx btnComments;
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;
        
        public void OnAppearing_Execute() {
            OnAppearing();
        }
        
        protected override void OnAppearing() {
            base.OnAppearing();
            UserInterface.EnergyDetailPage_Notes = this;
        }
        
        protected override void OnDisappearing() {
            base.OnDisappearing();
            SetData();
            UserInterface.EnergyDetailPage_Notes = null;
            GC.Collect();
        }
        
        private void Page_SizeChanged(object sender, EventArgs e) {
            UserInterface.IsOrientationLandscape();
        }
        
        public Energy_Detail_Notes() {
            Grid objGridHeader = new Grid();
            objGridHeader.IsVisible = false;
            objGridSubHeader = objGridHeader;
            InitializeComponent();
            IsBusy = true;
            Padding = new Thickness(0d, 0d, 0d, 0d);
            
            Grid objGrid = new Grid();
            objGrid.VerticalOptions = LayoutOptions.Fill;
            objGrid.HorizontalOptions = LayoutOptions.Fill;
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180d, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180d, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            objGridContent = objGrid;
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5d;
            objGridContent.ColumnSpacing = 5d;
            objGridContent.Padding = new Thickness(0d, 0d, 0d, 0d);
            objGridContent.Margin = new Thickness(10d, 10d, 10d, 10d);
            
            intRow = 0;
            BoxView objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 3, intRow, intRow + 1);
            btnInsertTitle = UserInterface.CreateButtonNavRounded("Insert Subtitle", false, 180d);
            btnInsertTitle.BackgroundColor = UserInterface.objColorBgStatus;
            btnInsertTitle.HeightRequest = 46d;
            btnInsertTitle.Clicked += btnInsertTitle_OnButtonClicked;
            objGridContent.Children.Add(btnInsertTitle, 0, intRow);
            btnComments = UserInterface.CreateButtonVoiceRecorderRounded("btnComments", true);
            btnComments.Capitals = "true";
            btnComments.WidthRequest = 180d;
            btnComments.Clicked += btnVoiceRecorder_OnButtonClicked;
            objGridContent.Children.Add(btnComments, 1, intRow);
            
            intRow++;
            edComments = UserInterface.CreateEditor(485d, 680d);
            objGridContent.Children.Add(edComments, 0, 3, intRow, intRow + 1);
            
            StackLayout objStackLayout = new StackLayout();
            objStackLayout.Children.Add(objGridContent);
            objStackLayout.Orientation = StackOrientation.Vertical;
            objStackLayout.HorizontalOptions = LayoutOptions.Fill;
            objStackLayout.VerticalOptions = LayoutOptions.Fill;
            objStackLayout.BackgroundColor = UserInterface.objColorGrid;
            objStackLayoutContent = objStackLayout;
            
            Content = (View)UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);
            bInitialized = false;
            bInitialized = true;
            GetData();
            SizeChanged += Page_SizeChanged;
            IsBusy = false;
        }
        
        protected void EnableControls(bool bEnabled) {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }
        
        protected void GetData() {
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            edComments.Text = objEntity3.Comments;
        }
        
        public void SetData() {
            objEntity3.Comments = edComments.Text;
            UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
        }
        
        public void LargeText_Clicked(bool bLargeText) {
            double dblButtonFontSize, dblEditorFontSize;
            int intHeight;
            if (bLargeText) {
                dblButtonFontSize = 18d;
                dblEditorFontSize = 18d;
                intHeight = 46;
            } else {
                dblButtonFontSize = 14d;
                dblEditorFontSize = 14d;
                intHeight = 38;
            }
            edComments.FontSize = dblEditorFontSize;
            btnInsertTitle.FontSize = dblButtonFontSize;
            btnComments.FontSize = dblButtonFontSize;
            btnInsertTitle.HeightRequest = intHeight;
            btnComments.HeightRequest = intHeight;
        }
        
        protected void btnInsertTitle_OnButtonClicked(object sender, EventArgs e) {
            string strTitle = UserInterface.SelectedFieldName.ToUpper();
            string strComments = edComments.Text;
            int intPageIndex = UserInterface.EnergyMasterPage.PageIndexPrevious;
            if (strTitle == "(NOT SELECTED)") {
                strTitle = intPageIndex.ToString() + ".  ";
                switch (intPageIndex) {
                    case 1: strTitle += "Address Details"; break;
                    case 2: strTitle += "Assessment Details"; break;
                    case 3: strTitle += "Classification"; break;
                    case 4: strTitle += "General Details"; break;
                    case 5: strTitle += "Flats & Maisonettes"; break;
                    case 6: strTitle += "Walls"; break;
                    case 7: strTitle += "Dimensions"; break;
                    case 8: strTitle += "Windows"; break;
                    case 9: strTitle += "Doors & Draught Proofing"; break;
                    case 10: strTitle += "Floors"; break;
                    case 11: strTitle += "Roofs"; break;
                    case 12: strTitle += "Roof Rooms"; break;
                    case 14: strTitle += "Main Heating System (1)"; break;
                    case 15: strTitle += "Main Heating System (2)"; break;
                    case 16: strTitle += "Community Heating System"; break;
                    case 17: strTitle += "Community Heat Network"; break;
                    case 18: strTitle += "Secondary Heating System"; break;
                    case 19: strTitle += "Water Heating System"; break;
                    case 20: strTitle += "Energy Saving & Generation"; break;
                    case 21: strTitle += "Special Features"; break;
                    case 22: strTitle += "Addenda to the EPC"; break;
                    case 23: strTitle += "Hard-to-Treat Cavity Walls"; break;
                    case 38: strTitle += "Assessment Details"; break;
                    case 39: strTitle += "Occupants, Showers & Baths"; break;
                    case 40: strTitle += "Heating Systems"; break;
                    case 41: strTitle += "Proportion of Heat"; break;
                    case 42: strTitle += "Heating Patterns"; break;
                    case 43: strTitle += "Appliances, Cooking & Drying"; break;
                    case 44: strTitle += "Fuel Bill Information"; break;
                    case 45: strTitle += "Calculate Energy Costs, Energy Use & Improvement Measures"; break;
                    case 46: strTitle += "Improvement Issues"; break;
                    default: strTitle = "(NOT SELECTED)"; break;
                }
                strTitle = strTitle.ToUpper();
            }
            if (!string.IsNullOrEmpty(strComments)) {
                strComments += "\n\n";
            }
            strComments += strTitle;
            strComments += "\n";
            strComments += new string('=', strTitle.Length);
            strComments += "\n";
            edComments.Text = strComments;
        }
        
        protected async void btnVoiceRecorder_OnButtonClicked(object sender, EventArgs e) {
            ButtonEx objButton = (ButtonEx)sender;
            EditorEx ed = null;
            string strName = objButton.Name;
            string strText = await UserInterface.VoiceRecording_Start(false);
            if (!string.IsNullOrWhiteSpace(strText)) {
                if (strName == "btnComments") {
                    ed = edComments;
                }
                if (ed != null) {
                    ed.Text = UserInterface.VoiceRecorder_BuildText(ed.Text, strText);
                }
                UserInterface.Speek(strText);
            }
        }
    }
}
