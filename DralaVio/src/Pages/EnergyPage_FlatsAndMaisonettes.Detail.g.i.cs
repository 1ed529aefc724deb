namespace DralaVio.Pages {
    using System;
    using Xamarin.Forms;
    using DralaVio.Common;
    using DralaVio.Access.Entities;
    
    
    /// <summary>
    /// Energy_Detail_FlatsAndMaisonettes
    /// </summary>
    public partial class Energy_Detail_FlatsAndMaisonettes : global::Xamarin.Forms.ContentPage {
        
        private const string strClassName = "EnergyPage_FlatsAndMaisonettes.Detail.xaml.cs";
        private bool bInitialized;
        private int intRow;
        private StackLayout objStackLayoutContent;
        private Grid objGridSubHeader;
        private Grid objGridContent;
        private Label lblSubTitle1;
        public LabelEx lblBlockCorridorType;
        private ButtonEx btnBlockCorridorType;
        public LabelEx lblBlockWallLength;
        private EntryEx entBlockWallLength;
        public LabelEx lblBlockNoOfStoreys;
        private ButtonEx btnBlockNoOfStoreys;
        private LabelEx lblBlockFloorLevel;
        private ButtonEx btnBlockFloorLevel;
        private EntityRdSAPData_994_1 objEntity1;
        private EntityRdSAPData_994_2 objEntity2;
        private EntityRdSAPData_994_3 objEntity3;
        
        public void OnAppearing_Execute() {
            OnAppearing();
        }
        
        protected override void OnAppearing() {
            base.OnAppearing();
            UserInterface.EnergyDetailPage_FlatsAndMaisonettes = this;
        }
        
        protected override void OnDisappearing() {
            base.OnDisappearing();
            SetData();
            UserInterface.EnergyDetailPage_FlatsAndMaisonettes = null;
            GC.Collect();
        }
        
        private void Page_SizeChanged(object sender, EventArgs e) {
            double dblWidth;
            if (UserInterface.IsOrientationLandscape()) {
                dblWidth = 470d;
            } else {
                dblWidth = 535d;
            }
            btnBlockCorridorType.WidthRequest = dblWidth;
        }
        
        public Energy_Detail_FlatsAndMaisonettes() {
            InitializeComponent();
            IsBusy = true;
            bInitialized = false;
            Padding = new Thickness(0d, 0d, 0d, 0d);
            
            Grid objGrid = new Grid();
            objGrid.VerticalOptions = LayoutOptions.Fill;
            objGrid.HorizontalOptions = LayoutOptions.Fill;
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5d, GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(3d, GridUnitType.Absolute) });
            objGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5d, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(210d, GridUnitType.Absolute) });
            objGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            objGridContent = objGrid;
            objGridContent.BackgroundColor = UserInterface.objColorGrid;
            objGridContent.RowSpacing = 5d;
            objGridContent.ColumnSpacing = 5d;
            objGridContent.Padding = new Thickness(0d, 0d, 0d, 0d);
            objGridContent.Margin = new Thickness(10d, 10d, 10d, 10d);
            
            intRow = 0;
            lblSubTitle1 = UserInterface.CreateLabelSubHeader("Flats and Maisonettes Details", true);
            objGridContent.Children.Add(lblSubTitle1, 0, 2, intRow, intRow + 1);
            
            intRow++;
            lblBlockCorridorType = UserInterface.CreateLabelEx("Heat Loss Corridor Type :", true);
            lblBlockCorridorType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblBlockCorridorType, 0, intRow);
            btnBlockCorridorType = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 470d);
            btnBlockCorridorType.Capitals = "false";
            btnBlockCorridorType.Clicked += btnBlockCorridorType_OnButtonClicked;
            objGridContent.Children.Add(btnBlockCorridorType, 1, intRow);
            
            intRow++;
            BoxView objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblBlockWallLength = UserInterface.CreateLabelEx("Length of Wall between Flat and Corridor (m) :", true);
            lblBlockWallLength.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblBlockWallLength, 0, intRow);
            entBlockWallLength = UserInterface.CreateEntryNumeric(200d);
            entBlockWallLength.Focused += entBlockWallLength_Focused;
            objGridContent.Children.Add(entBlockWallLength, 1, intRow);
            
            intRow++;
            lblBlockNoOfStoreys = UserInterface.CreateLabelEx("Number of Floors in Block :", true);
            lblBlockNoOfStoreys.HorizontalOptions = LayoutOptions.FillAndExpand;
            objGridContent.Children.Add(lblBlockNoOfStoreys, 0, intRow);
            btnBlockNoOfStoreys = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200d);
            btnBlockNoOfStoreys.Capitals = "false";
            btnBlockNoOfStoreys.Clicked += btnBlockNoOfStoreys_OnButtonClicked;
            objGridContent.Children.Add(btnBlockNoOfStoreys, 1, intRow);
            
            intRow++;
            objShading = UserInterface.CreateShading();
            objGridContent.Children.Add(objShading, 0, 2, intRow, intRow + 1);
            lblBlockFloorLevel = UserInterface.CreateLabelEx("Floor Level :", true);
            objGridContent.Children.Add(lblBlockFloorLevel, 0, intRow);
            btnBlockFloorLevel = UserInterface.CreateButtonActionList("(NOT RECORDED)", false, 200d);
            btnBlockFloorLevel.Capitals = "false";
            btnBlockFloorLevel.Clicked += btnBlockFloorLevel_OnButtonClicked;
            objGridContent.Children.Add(btnBlockFloorLevel, 1, intRow);
            
            intRow += 2;
            BoxView objSeparator = UserInterface.CreateSeparatorHorizontal(UserInterface.objColorSeparator, 3d, 0.5);
            objGridContent.Children.Add(objSeparator, 0, 2, intRow, intRow + 1);
            
            StackLayout objStackLayout = new StackLayout();
            objStackLayout.Children.Add(objGridContent);
            objStackLayout.Orientation = StackOrientation.Vertical;
            objStackLayout.HorizontalOptions = LayoutOptions.Fill;
            objStackLayout.VerticalOptions = LayoutOptions.Fill;
            objStackLayout.BackgroundColor = UserInterface.objColorGrid;
            objStackLayoutContent = objStackLayout;
            
            Content = (View)UserInterface.EnergyMasterPage.CreateDetailPage(ref objGridSubHeader, ref objStackLayoutContent, false);
            GetData();
            bInitialized = true;
            Callback_BlockCorridorType();
            SizeChanged += Page_SizeChanged;
            IsBusy = false;
        }
        
        protected void EnableControls(bool bEnabled) {
            UserInterface.MasterPage.EnableControls(bEnabled);
        }
        
        protected void GetData() {
            UserInterface.Module_RdSAP_994.GetData(ref objEntity1, ref objEntity2, ref objEntity3);
            btnBlockCorridorType.Text = objEntity3.BlockCorridorType;
            entBlockWallLength.Text = objEntity3.BlockWallLength.ToString();
            btnBlockNoOfStoreys.Text = objEntity3.BlockNoOfStoreys.ToString();
            btnBlockFloorLevel.Text = objEntity3.BlockFloorLevel.ToString();
        }
        
        public void SetData() {
            if (bInitialized) {
                objEntity3.BlockCorridorType = btnBlockCorridorType.Text;
                objEntity3.BlockWallLength = Convert.ToDouble(entBlockWallLength.Text);
                objEntity3.BlockNoOfStoreys = (short)Convert.ToInt32(btnBlockNoOfStoreys.Text);
                objEntity3.BlockFloorLevel = (short)Convert.ToInt32(btnBlockFloorLevel.Text);
                UserInterface.Module_RdSAP_994.SetData(ref objEntity1, ref objEntity2, ref objEntity3);
            }
        }
        
        protected void ValidateData() {
            if (bInitialized) {
                SetData();
                UserInterface.EnergyMasterPage.ValidateData(5, false, true);
            }
        }
        
        public void LargeText_Clicked(bool bLargeText) {
            double dblLabelFontSize, dblButtonFontSize, dblEntryFontSize;
            int intHeight;
            if (bLargeText) {
                dblLabelFontSize = 18d;
                dblButtonFontSize = 18d;
                dblEntryFontSize = 18d;
                intHeight = 46;
            } else {
                dblLabelFontSize = 14d;
                dblButtonFontSize = 14d;
                dblEntryFontSize = 14d;
                intHeight = 38;
            }
            lblSubTitle1.FontSize = dblLabelFontSize;
            lblBlockCorridorType.FontSize = dblLabelFontSize;
            lblBlockWallLength.FontSize = dblLabelFontSize;
            lblBlockNoOfStoreys.FontSize = dblLabelFontSize;
            lblBlockFloorLevel.FontSize = dblLabelFontSize;
            btnBlockCorridorType.FontSize = dblButtonFontSize;
            entBlockWallLength.FontSize = dblEntryFontSize;
            btnBlockNoOfStoreys.FontSize = dblButtonFontSize;
            btnBlockFloorLevel.FontSize = dblButtonFontSize;
            btnBlockCorridorType.HeightRequest = intHeight;
            entBlockWallLength.HeightRequest = intHeight;
            btnBlockNoOfStoreys.HeightRequest = intHeight;
            btnBlockFloorLevel.HeightRequest = intHeight;
        }
        
        protected void btnBlockCorridorType_OnButtonClicked(object sender, EventArgs e) {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_BlockCorridorType, ref btnBlockCorridorType, "Heat Loss Corridor Type", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }
        
        protected void entBlockWallLength_Focused(object sender, EventArgs e) {
            UserInterface.EnergyMasterPage.ShowPopup_Calculator(ref entBlockWallLength, ViewModels.PopupMenu.CalculatorType.Energy_BlockWallLength, false);
        }
        
        protected void btnBlockNoOfStoreys_OnButtonClicked(object sender, EventArgs e) {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_BlockNoOfStoreys, ref btnBlockNoOfStoreys, "Number of Floors in Block", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }
        
        protected void btnBlockFloorLevel_OnButtonClicked(object sender, EventArgs e) {
            UserInterface.EnergyMasterPage.ShowPopup_Menu(ViewModels.PopupMenu.PopupType.Energy_BlockFloorLevel, ref btnBlockFloorLevel, "Floor Level", ViewModels.PopupMenu.PopupWidth.Normal, false, ViewModels.PopupMenu.PopupAnimationType.None);
        }
        
        public void Callback_BlockCorridorType() {
            if (btnBlockCorridorType.Text == "Unheated Corridor") {
                entBlockWallLength.IsEnabled = true;
            } else {
                entBlockWallLength.IsEnabled = false;
                entBlockWallLength.Text = "0";
            }
            SetData();
            UserInterface.LabelEx_RemoveError(ref lblBlockCorridorType);
        }
        
        public void Callback_entBlockWallLength() {
            if (!UserInterface.EnergyMasterPage.IsCalculatorActive() && btnBlockCorridorType.Text == "Unheated Corridor") {
                double dblWallLength = Convert.ToDouble(entBlockWallLength.Text);
                if (dblWallLength < 0.01) {
                    entBlockWallLength.Text = (0.01).ToString();
                } else if (dblWallLength > 999d) {
                    entBlockWallLength.Text = (999d).ToString();
                }
                SetData();
                UserInterface.LabelEx_RemoveError(ref lblBlockWallLength);
            }
        }
        
        public void Callback_BlockNoOfStoreys() {
            SetData();
            if (Convert.ToInt32(btnBlockNoOfStoreys.Text) > 0) {
                UserInterface.LabelEx_RemoveError(ref lblBlockNoOfStoreys);
            }
        }
        
        public void Callback_BlockFloorLevel() {
            SetData();
        }
    }
}
