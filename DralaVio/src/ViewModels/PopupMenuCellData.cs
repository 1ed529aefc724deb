/*
 * Holds the state of one popup menu row and turns its flags into the display values PopupMenuCell
 * binds to. Plain inputs such as Title, Name, Highlighted, Separator, GroupCollapsed and
 * GroupMember are stored as given. The setters of GroupHeader, LargeText, TrafficLight and
 * Finalised compute the underscore-prefixed outputs and raise change notifications for them. Those
 * setters read the other flags as they stand, so order matters: set the plain flags first, then
 * GroupHeader and TrafficLight, then LargeText, and Finalised last. Finalised derives height,
 * padding, spacers, indicator, separators and name offset from everything else.
 */
using DralaVio.Common;
using DralaVio.Core;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    public class PopupMenuCellData : ObservableObject
    {
        #region Data

        public string Title
        {
            get
            {
                return strTitle;
            }
            set
            {
                strTitle = value;
                OnPropertyChanged("Title");
            }
        }

        public string Name
        {
            get
            {
                return strName;
            }
            set
            {
                strName = value;
                OnPropertyChanged("Name");
            }
        }

        public int IndicatorWidth
        {
            get
            {
                return intIndicatorWidth;
            }
            set
            {
                intIndicatorWidth = value;
                OnPropertyChanged("IndicatorWidth");
            }
        }

        public string IndicatorFileName
        {
            get
            {
                return strIndicatorFileName;
            }
            set
            {
                strIndicatorFileName = value;
                OnPropertyChanged("IndicatorFileName");
            }
        }

        /// <summary>
        /// Colours and font weight are reapplied and announced on every set, even when the value is
        /// unchanged. Headers get the alternate row background, dark text and bold; other rows get
        /// a transparent background, the enabled text colour and normal weight.
        /// </summary>
        public bool GroupHeader
        {
            get
            {
                return bGroupHeader;
            }
            set
            {
                if (bGroupHeader != value)
                {
                    bGroupHeader = value;
                }
                if (bGroupHeader)
                {
                    _BackgroundColor = UserInterface.objColorBgRowAltListView;
                    _TextColor = UserInterface.objColorDralaVioDark;
                    _Style = FontAttributes.Bold;
                }
                else
                {
                    _BackgroundColor = Color.Transparent;
                    _TextColor = UserInterface.objColorLabelEnabled;
                    _Style = FontAttributes.None;
                }
                OnPropertyChanged("_BackgroundColor");
                OnPropertyChanged("_TextColor");
                OnPropertyChanged("_Style");
            }
        }

        public bool Highlighted { get; set; }

        /// <summary>
        /// Setting this with either value recalculates the row's layout from the current flags and
        /// announces each derived property.
        /// </summary>
        public bool Finalised
        {
            get
            {
                return bFinalised;
            }
            set
            {
                if (bFinalised != value)
                {
                    bFinalised = value;
                }

                // Row height is 48 for large text and 38 otherwise, then 4 less: 44 or 34.
                double dblHeightRequest;
                if (LargeText) dblHeightRequest = 48d;
                else dblHeightRequest = 38d;

                dblHeightRequest -= 4;

                double dblPaddingLeft;
                double dblPaddingRight;
                double dblSpacerColumnLeftWidth;
                double dblSpacerColumnRightWidth;
                // Worked cases: a header gets padding 5/5 with spacers 10 and 0. A group member is
                // indented with left padding 29 and spacers 10 and 5. An ungrouped item gets
                // padding 5/5 and no spacers.
                if (GroupHeader)
                {
                    dblPaddingLeft = 5d;
                    dblPaddingRight = 5d;
                    dblSpacerColumnLeftWidth = 10d;
                    dblSpacerColumnRightWidth = 0d;
                }
                else
                {
                    if (GroupMember)
                    {
                        dblPaddingLeft = 29;
                        dblPaddingRight = 5d;
                        dblSpacerColumnLeftWidth = 10d;
                        dblSpacerColumnRightWidth = 5d;
                    }
                    else
                    {
                        dblPaddingLeft = 5d;
                        dblPaddingRight = 5d;
                        dblSpacerColumnLeftWidth = 0;
                        dblSpacerColumnRightWidth = 0;
                    }
                }

                string strIndicatorFileName;
                int intIndicatorWidth;
                double intSeparatorHeightRequestTop;
                double intSeparatorHeightRequestBottom;
                double dblTranslationY;
                // A header shows the collapsed or expanded indicator at 24 units, with one-unit
                // separators above and below. Other rows hide the indicator and the top separator,
                // and show a 6-unit bottom separator only when Separator is set.
                if (GroupHeader)
                {
                    if (GroupCollapsed) strIndicatorFileName = "CollapsedIndicator";
                    else strIndicatorFileName = "ExpandedIndicator";
                    intIndicatorWidth = 24;
                    intSeparatorHeightRequestTop = 1d;
                    intSeparatorHeightRequestBottom = 1d;
                    dblTranslationY = 0d;
                }
                else
                {
                    strIndicatorFileName = "";
                    intIndicatorWidth = 0;

                    intSeparatorHeightRequestTop = 0d;
                    if (Separator) intSeparatorHeightRequestBottom = 6d;
                    else intSeparatorHeightRequestBottom = 0d;

                    // With a title, the name is pushed down 20 units for large text or 16
                    // otherwise. Without a title it stays at 0 and sits in the title's place.
                    if (string.IsNullOrWhiteSpace(strTitle)) dblTranslationY = 0d;
                    else dblTranslationY = Core.Modules.General.IIf(LargeText, (double)20, (double)16);
                }

                this._HeightRequest = dblHeightRequest;
                // Top and bottom padding are fixed at 2; only the left and right padding vary by
                // row kind.
                this._Padding = new Thickness(dblPaddingLeft, 2d, dblPaddingRight, 2d);
                this._SpacerColumnLeftWidth = dblSpacerColumnLeftWidth;
                this._SpacerColumnRightWidth = dblSpacerColumnRightWidth;

                this.IndicatorFileName = strIndicatorFileName;
                this.IndicatorWidth = intIndicatorWidth;

                this._SeparatorHeightRequestTop = intSeparatorHeightRequestTop;
                this._SeparatorHeightRequestBottom = intSeparatorHeightRequestBottom;

                this._TranslationY = dblTranslationY;

                OnPropertyChanged("_HeightRequest");
                OnPropertyChanged("_Padding");
                OnPropertyChanged("_SpacerColumnLeftWidth");
                OnPropertyChanged("_SpacerColumnRightWidth");

                OnPropertyChanged("IndicatorFileName");
                OnPropertyChanged("IndicatorWidth");

                OnPropertyChanged("_SeparatorHeightRequestTop");
                OnPropertyChanged("_SeparatorHeightRequestBottom");

                OnPropertyChanged("_TranslationY");
            }
        }

        public bool GroupCollapsed { get; set; }

        public int GroupCount { get; set; }

        /// <summary>
        /// Only announces _Padding. The padding value itself is computed when Finalised is set, so
        /// GroupMember must be set before Finalised.
        /// </summary>
        public bool GroupMember
        {
            get
            {
                return bGroupMember;
            }
            set
            {
                bGroupMember = value;
                OnPropertyChanged("_Padding");
            }
        }

        /// <summary>
        /// Highlighted is read here, so it must be set first. A shown light uses GoIndicator when
        /// highlighted and StopIndicator otherwise, and the file name is empty when the light is
        /// off. A change is raised only when the file name actually changes.
        /// </summary>
        public bool TrafficLight
        {
            get
            {
                return bTrafficLight;
            }
            set
            {
                bTrafficLight = value;

                var strOldValue = this._TrafficLightFileName;
                if (bTrafficLight)
                {
                    if (Highlighted) this._TrafficLightFileName = "GoIndicator";
                    else this._TrafficLightFileName = "StopIndicator";
                }
                else this._TrafficLightFileName = "";

                if (this._TrafficLightFileName != strOldValue) OnPropertyChanged("_TrafficLightFileName");
            }
        }

        /// <summary>
        /// Large text gives font size 17 and a traffic light width of 27, otherwise 13 and 23. The
        /// width drops to 0 for headers or when the light is off, so GroupHeader and TrafficLight
        /// need to be set first.
        /// </summary>
        public bool LargeText
        {
            get
            {
                return bLargeText;
            }
            set
            {
                if (bLargeText != value)
                {
                    bLargeText = value;
                }
                if (bLargeText)
                {
                    this._FontSize = 17;
                    this._TrafficLightWidth = 27;
                }
                else
                {
                    this._FontSize = 13;
                    this._TrafficLightWidth = 23;
                }
                if (GroupHeader || !bTrafficLight) this._TrafficLightWidth = 0;
                OnPropertyChanged("_FontSize");
                OnPropertyChanged("_TrafficLightWidth");
            }
        }

        public bool Separator { get; set; }

        /// <summary>
        /// The underscore-prefixed properties are outputs, written only by the setters in this
        /// class and bound by PopupMenuCell.
        /// </summary>
        public Color _BackgroundColor { get; private set; }

        public Color _TextColor { get; private set; }

        public FontAttributes _Style { get; private set; }

        public Thickness _Padding { get; private set; }

        public double _HeightRequest { get; private set; }

        public double _SpacerColumnLeftWidth { get; private set; }

        public double _SpacerColumnRightWidth { get; private set; }

        public double _FontSize { get; private set; }

        public int _TrafficLightWidth { get; private set; }

        public string _TrafficLightFileName { get; private set; }
        
        public double _SeparatorHeightRequestTop { get; private set; }

        public double _SeparatorHeightRequestBottom { get; private set; }

        public double _TranslationY { get; private set; }

        #endregion

        #region Fields

        private string strIndicatorFileName = "";
        private string strTitle = "";
        private string strName = "";
        /// <summary>
        /// LargeText and Finalised default to true, but their derived values stay at their type
        /// defaults until the setters run.
        /// </summary>
        private bool bLargeText = true;
        private bool bFinalised = true;

        private int intIndicatorWidth;
        private bool bGroupHeader;
        private bool bGroupMember;
        private bool bTrafficLight;

        #endregion

        #region Constructor

        public PopupMenuCellData()
        {
        }

        #endregion
    }
}
