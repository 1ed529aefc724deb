/*
 * Builds, in code, the popup menu for the Energy_Master page and shows it with an animation. The
 * menu is a one-column grid of five rows: a header with a collapse image, a title and a close
 * button; a thin separator; a ListView whose rows are PopupMenuCell templates; a second separator;
 * and a footer holding a Cancel button and thirteen two-letter jump buttons. The grid is wrapped
 * in a padded StackLayout and then in a ContentView that starts hidden, with its horizontal
 * alignment picked from the orientation when it is built. The animated entry point records the
 * animation type in a field and then hands off to ShowPopup_Menu.
 */
using DralaVio.Common;
#region Xamarin
using DralaVio.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
#endregion
using static DralaVio.ViewModels.PopupMenu;

namespace DralaVio.Pages
{
	public partial class Energy_Master : ContentPage
	{
		/// <summary>
		/// Creates every popup control and stores each one in a page field, so the handlers wired
		/// up here can reach them later; intRow is also a field and serves as a running row cursor.
		/// </summary>
		void CreatePopup_Menu()
		{
			//*** Establish properties and content for the popup menu's ListView. ***
			DataTemplate objDataTemplate = new DataTemplate(typeof(PopupMenuCell));
			// The BoxView and tap-recognizer locals are reused for each separator and gesture;
			// every instance is added to the grid before the variable is assigned again.
			BoxView objBoxView;
			TapGestureRecognizer objTapGestureRecognizer;
			string strFileName;
			// Device.OnPlatform takes its values in iOS, Android, Windows Phone order, so jump
			// buttons are 32 units on iOS and 24 elsewhere.
			int intJumpButtonSize = Device.OnPlatform(32, 24, 24);
			//Is the device being held in a landscape format or a portrait one?
			bool blnIsLandscape = UserInterface.IsOrientationLandscape();

			//*** Create the popup menu. ***
			objGridPopupMenu = new Grid
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.Start,
				RowDefinitions =
				{
					new RowDefinition {Height = new GridLength(50, GridUnitType.Absolute)},
					new RowDefinition {Height = new GridLength(2, GridUnitType.Absolute)},
					new RowDefinition {Height = GridLength.Auto},
					new RowDefinition {Height = new GridLength(02, GridUnitType.Absolute)},
					new RowDefinition {Height = new GridLength(50, GridUnitType.Absolute)}
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			// With RowSpacing 10 the two 2-unit separator rows still sit 10 units away from the
			// rows on either side.
			objGridPopupMenu.RowSpacing = 10;
			objGridPopupMenu.ColumnSpacing = 0;
			objGridPopupMenu.Padding = new Thickness(0, 0, 0, 0);

			//Separate the popup's header from its background.
			intRow = 0;
			// The shading covers only row 0 and is added before the header controls, so the grid
			// draws it underneath them as the header's backdrop.
			objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
			objGridPopupMenu.Children.Add(objBoxView, 0, 1, intRow, intRow + 1);

			//*** Listview header ***
			intRow = 0;
			// The same name is used both to load the image and to fill the ImageEx FileName
			// property, so the two stay in step.
			strFileName = "ExpandedIndicator";
			imgPopupMenuCollapse = new ImageEx
			{
				Aspect = Aspect.AspectFit,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				Source = ImageSource.FromFile(strFileName),
				FileName = strFileName,
				HeightRequest = 24,
				TranslationX = 5,
				BackgroundColor = UserInterface.objColorBackground
			};
			// The collapse image, the title and the close button all share row 0 and are separated
			// only by their Start, CenterAndExpand and End alignments; the title's 25-unit side
			// margins keep its text clear of the image and the button.
			objGridPopupMenu.Children.Add(imgPopupMenuCollapse, 0, intRow);
			objTapGestureRecognizer = new TapGestureRecognizer();
			objTapGestureRecognizer.Tapped += OnPopupMenuCollapse_Tapped;
			imgPopupMenuCollapse.GestureRecognizers.Add(objTapGestureRecognizer);

			//Give the ListView a title. ***
			lblPopupMenuTitle = UserInterface.CreateLabelSubHeader("POPUP MENU TITLE", true);
			// The title is drawn in the background colour so it stands out against the dark header
			// shading beneath it.
			lblPopupMenuTitle.TextColor = UserInterface.objColorBackground;
			lblPopupMenuTitle.HorizontalOptions = LayoutOptions.CenterAndExpand;
			lblPopupMenuTitle.HorizontalTextAlignment = TextAlignment.Center;
			lblPopupMenuTitle.Margin = new Thickness(25.0, 0.0, 25.0, 0.0);
			objGridPopupMenu.Children.Add(lblPopupMenuTitle, 0, intRow);

			//Give the ListView a close button.
			btnPopupMenuClose = UserInterface.CreateButtonPopupClose();
			btnPopupMenuClose.BackgroundColor = UserInterface.objColorDralaVioLight;
			btnPopupMenuClose.HorizontalOptions = LayoutOptions.End;
			// The close button and the Cancel button use the same handler, so closing from the
			// header acts exactly like Cancel.
			btnPopupMenuClose.Clicked += btnPopupMenuCancel_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuClose, 0, intRow);

			//*** Separator ***
			intRow++;
			// Row 1 has a fixed height of 2, so this shading is drawn as a thin line.
			objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
			objGridPopupMenu.Children.Add(objBoxView, 0, 1, intRow, intRow + 1);

			//*** ListView itself ***
			intRow++;
			// Row 2 is Auto-sized, so the ListView's own height sets the height of the middle of
			// the popup.
			lvPopupMenu = UserInterface.CreateListView(0);
			lvPopupMenu.ItemTemplate = objDataTemplate;
			lvPopupMenu.ItemTapped += lvPopupMenu_ItemTapped;
			objGridPopupMenu.Children.Add(lvPopupMenu, 0, intRow);

			//*** Separator ***
			intRow++;
			objBoxView = UserInterface.CreateShading(UserInterface.objColorSeparatorDark);
			objGridPopupMenu.Children.Add(objBoxView, 0, 1, intRow, intRow + 1);

			//*** Alphabetic Jump Buttons & Cancel Button ***
			intRow++;

			//Cancel.
			btnPopupMenuCancel = UserInterface.CreateButtonPopup("Cancel", true, 120);
			btnPopupMenuCancel.Clicked += btnPopupMenuCancel_OnButtonClicked;
			// The Cancel button and all thirteen jump buttons share one cell in row 4; the jump
			// buttons are left-aligned and then shifted sideways with TranslationX.
			objGridPopupMenu.Children.Add(btnPopupMenuCancel, 0, intRow);

			//A,B.
			btnPopupMenuJumpA = UserInterface.CreateButtonAlpha("AB", false, intJumpButtonSize);
			btnPopupMenuJumpA.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpA.Clicked += btnPopupMenuJumpA_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpA, 0, intRow);

			//C,D.
			btnPopupMenuJumpC = UserInterface.CreateButtonAlpha("CD", false, intJumpButtonSize);
			btnPopupMenuJumpC.HorizontalOptions = LayoutOptions.Start;
			// Each jump button is moved by (size + 5) times its index, which leaves a 5-unit gap
			// between buttons. With size 32 the step is 37, so YZ begins at 444; with size 24 the
			// step is 29, so YZ begins at 348.
			btnPopupMenuJumpC.TranslationX = intJumpButtonSize + 5;
			btnPopupMenuJumpC.Clicked += btnPopupMenuJumpC_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpC, 0, intRow);

			//E,F.
			btnPopupMenuJumpE = UserInterface.CreateButtonAlpha("EF", false, intJumpButtonSize);
			btnPopupMenuJumpE.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpE.TranslationX = (intJumpButtonSize + 5) * 2;
			btnPopupMenuJumpE.Clicked += btnPopupMenuJumpE_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpE, 0, intRow);

			//G,H.
			btnPopupMenuJumpG = UserInterface.CreateButtonAlpha("GH", false, intJumpButtonSize);
			btnPopupMenuJumpG.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpG.TranslationX = (intJumpButtonSize + 5) * 3;
			btnPopupMenuJumpG.Clicked += btnPopupMenuJumpG_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpG, 0, intRow);

			//I,J.
			btnPopupMenuJumpI = UserInterface.CreateButtonAlpha("IJ", false, intJumpButtonSize);
			btnPopupMenuJumpI.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpI.TranslationX = (intJumpButtonSize + 5) * 4;
			btnPopupMenuJumpI.Clicked += btnPopupMenuJumpI_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpI, 0, intRow);

			//K,L.
			btnPopupMenuJumpK = UserInterface.CreateButtonAlpha("KL", false, intJumpButtonSize);
			btnPopupMenuJumpK.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpK.TranslationX = (intJumpButtonSize + 5) * 5;
			btnPopupMenuJumpK.Clicked += btnPopupMenuJumpK_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpK, 0, intRow);

			//M,N.
			btnPopupMenuJumpM = UserInterface.CreateButtonAlpha("MN", false, intJumpButtonSize);
			btnPopupMenuJumpM.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpM.TranslationX = (intJumpButtonSize + 5) * 6;
			btnPopupMenuJumpM.Clicked += btnPopupMenuJumpM_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpM, 0, intRow);

			//O,P.
			btnPopupMenuJumpO = UserInterface.CreateButtonAlpha("OP", false, intJumpButtonSize);
			btnPopupMenuJumpO.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpO.TranslationX = (intJumpButtonSize + 5) * 7;
			btnPopupMenuJumpO.Clicked += btnPopupMenuJumpO_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpO, 0, intRow);

			//Q,R.
			btnPopupMenuJumpQ = UserInterface.CreateButtonAlpha("QR", false, intJumpButtonSize);
			btnPopupMenuJumpQ.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpQ.TranslationX = (intJumpButtonSize + 5) * 8;
			btnPopupMenuJumpQ.Clicked += btnPopupMenuJumpQ_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpQ, 0, intRow);

			//S,T.
			btnPopupMenuJumpS = UserInterface.CreateButtonAlpha("ST", false, intJumpButtonSize);
			btnPopupMenuJumpS.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpS.TranslationX = (intJumpButtonSize + 5) * 9;
			btnPopupMenuJumpS.Clicked += btnPopupMenuJumpS_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpS, 0, intRow);

			//U,V.
			btnPopupMenuJumpU = UserInterface.CreateButtonAlpha("UV", false, intJumpButtonSize);
			btnPopupMenuJumpU.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpU.TranslationX = (intJumpButtonSize + 5) * 10;
			btnPopupMenuJumpU.Clicked += btnPopupMenuJumpU_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpU, 0, intRow);

			//W,X.
			btnPopupMenuJumpW = UserInterface.CreateButtonAlpha("WX", false, intJumpButtonSize);
			btnPopupMenuJumpW.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpW.TranslationX = (intJumpButtonSize + 5) * 11;
			btnPopupMenuJumpW.Clicked += btnPopupMenuJumpW_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpW, 0, intRow);

			//Y,Z.
			btnPopupMenuJumpY = UserInterface.CreateButtonAlpha("YZ", false, intJumpButtonSize);
			btnPopupMenuJumpY.HorizontalOptions = LayoutOptions.Start;
			btnPopupMenuJumpY.TranslationX = (intJumpButtonSize + 5) * 12;
			// TranslationX changes only where a button is drawn, not its layout slot, so these
			// offsets do not widen the grid.
			btnPopupMenuJumpY.Clicked += btnPopupMenuJumpY_OnButtonClicked;
			objGridPopupMenu.Children.Add(btnPopupMenuJumpY, 0, intRow);

			//We will overlay the popup menu's layout in front of its background which is created as a secondary layout.
			objStackLayoutPopupMenu = new StackLayout();
			// The StackLayout's 10-unit padding and grid colour frame the menu grid inside it.
			objStackLayoutPopupMenu.Children.Add(objGridPopupMenu);
			objStackLayoutPopupMenu.Orientation = StackOrientation.Vertical;
			objStackLayoutPopupMenu.HorizontalOptions = LayoutOptions.Start;
			objStackLayoutPopupMenu.VerticalOptions = LayoutOptions.Start;
			objStackLayoutPopupMenu.Padding = 10;
			objStackLayoutPopupMenu.BackgroundColor = UserInterface.objColorGrid;

			// The ContentView's 5-unit padding over the dark separator colour gives the popup an
			// outer border.
			objContentViewPopupMenu = new ContentView { Content = objStackLayoutPopupMenu };
			objContentViewPopupMenu.HorizontalOptions = LayoutOptions.Start;
			objContentViewPopupMenu.VerticalOptions = LayoutOptions.Center;
			// The popup is built hidden, so creating it does not show it on the page.
			objContentViewPopupMenu.IsVisible = false;
			// The popup asks for a fixed width of 350 whatever the device.
			objContentViewPopupMenu.WidthRequest = 350;
			objContentViewPopupMenu.Padding = 5;
			objContentViewPopupMenu.BackgroundColor = UserInterface.objColorSeparatorDark;

			//Changes in device orientation (i.e., portrait-vs.-landscape) require changes in the popup's alignment.
			if (blnIsLandscape)
			{
				// Orientation is read only once, when this method runs, so a later rotation does
				// not change this alignment unless the popup is built again; landscape places it
				// at the left and portrait centres it.
				objContentViewPopupMenu.HorizontalOptions = LayoutOptions.Start;
			}
			else
			{
				objContentViewPopupMenu.HorizontalOptions = LayoutOptions.Center;
			} //End of IF-THEN-ELSE

		} //End of CreatePopup_Menu function.

		//Animated version.
		public void ShowPopup_Menu_Animated(PopupType intPopupType, ref ButtonEx btnPopup, string strTitle, PopupAnimationType intPopupAnimationType, PopupWidth intWidth = PopupWidth.Normal)
		{
			// The animation type is saved in the field before the call, so the field already holds
			// it while ShowPopup_Menu runs.
			_intPopupAnimationType = intPopupAnimationType;
			// The caller's button reference, title and width are forwarded unchanged, together
			// with a fixed false flag and the same animation type.
			ShowPopup_Menu(intPopupType, ref btnPopup, strTitle, intWidth, false, intPopupAnimationType);
		} //End of ShowPopup_Menu_Animated function

	} //End of Page class.

} //End of Namespace.
