/*
 * Defines a list row for property attributes and building components, the per-row data it binds
 * to, and a titled group of such rows. PropertyAttributeCell builds a fixed layout whose labels
 * and indicator images bind by property name to PropertyAttributeCellData. The data class turns
 * its public settings into underscore-prefixed display properties and raises change notifications
 * for them, so the row updates when those settings are assigned. Copy indicator content depends on
 * the shared UserInterface.PAMode, read at the moment IsCloneable or DataChanged is set.
 * PropertyAttributeGroupData is an observable collection of row data, labelled with a
 * classification and carrying its own font size.
 */
namespace DralaVio.ViewModels {

    using Xamarin.Forms;

    using DralaVio.Common;

    /// <summary>
    /// Row template: a header line holding the type label, photo indicator and copy indicator sits
    /// above the location, attribute and value labels. All content comes from bindings to the row's
    /// PropertyAttributeCellData, so each string path below must match a property name in that
    /// class exactly, or the binding finds nothing to read.
    /// </summary>
    public class PropertyAttributeCell : ViewCell {

        public PropertyAttributeCell() {

            Label objLabelType = null;
            ImageEx objImageIndicator = null;
            ImageEx objCopyIndicator = null;
            StackLayout objStackLayoutAttributes1 = null;
            Label objLabelLocation = null;
            Label objLabelAttribute = null;
            Label objLabelValue = null;
            StackLayout objStackLayoutAttributesAll = null;

            // The header text comes from _Type, which is only filled when IsWork is assigned;
            // until then it is null and the label shows nothing.
            objLabelType = new Label {
                FontAttributes = FontAttributes.Bold,
            };
            objLabelType.TextColor = UserInterface.objColorLabelEnabled;
            objLabelType.HorizontalOptions = LayoutOptions.FillAndExpand;
            objLabelType.SetBinding(Label.TextProperty, "_Type");
            objLabelType.SetBinding(Label.FontSizeProperty, "_FontSize");

            objImageIndicator = new ImageEx {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };
            // The image source is a file name string; Status sets it to Camera or null, so the
            // photo indicator appears only for rows with a non-empty status.
            objImageIndicator.SetBinding(Image.SourceProperty, "_PhotoIndicatorFileName");
            // Width and height are bound rather than fixed so that LargeText can resize the icon
            // together with the font.
            objImageIndicator.SetBinding(VisualElement.WidthRequestProperty, "_PhotoIndicatorWidth");
            objImageIndicator.SetBinding(VisualElement.HeightRequestProperty, "_PhotoIndicatorHeight");

            objCopyIndicator = new ImageEx {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };
            // The copy indicator file is chosen by IsCloneable or DataChanged, depending on which
            // page mode is active when they are set.
            objCopyIndicator.SetBinding(Image.SourceProperty, "_CopyFileName");
            objCopyIndicator.SetBinding(VisualElement.WidthRequestProperty, "_CopyWidth");
            objCopyIndicator.SetBinding(VisualElement.HeightRequestProperty, "_CopyHeight");

            objStackLayoutAttributes1 = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(0, 0, 0, 0),
                Spacing = 6,
                Children = {
                    objLabelType,
                    objImageIndicator,
                    objCopyIndicator,
                },
            };

            objLabelLocation = new Label {
                FontAttributes = FontAttributes.None,
            };
            objLabelLocation.TextColor = UserInterface.objColorLabelEnabled;
            objLabelLocation.HorizontalOptions = LayoutOptions.FillAndExpand;
            objLabelLocation.SetBinding(Label.TextProperty, "Location");
            // Location and attribute labels share one slot: the Location setter makes exactly one
            // of them visible. Before Location is first assigned both flags are false, so neither
            // label shows.
            objLabelLocation.SetBinding(VisualElement.IsVisibleProperty, "_LocationIsVisible");
            objLabelLocation.SetBinding(Label.FontSizeProperty, "_FontSize");

            objLabelAttribute = new Label {
                FontAttributes = FontAttributes.None,
            };
            objLabelAttribute.TextColor = UserInterface.objColorLabelEnabled;
            objLabelAttribute.HorizontalOptions = LayoutOptions.FillAndExpand;
            objLabelAttribute.SetBinding(Label.TextProperty, "Attribute");
            objLabelAttribute.SetBinding(VisualElement.IsVisibleProperty, "_AttributeIsVisible");
            objLabelAttribute.SetBinding(Label.FontSizeProperty, "_FontSize");

            objLabelValue = new Label {
                FontAttributes = FontAttributes.None,
            };
            objLabelValue.HorizontalOptions = LayoutOptions.FillAndExpand;
            objLabelValue.SetBinding(Label.TextProperty, "Value");
            // The value label has no fixed colour; its colour is bound to _ValueTextColor, set by
            // HasExistingDataAttribute.
            objLabelValue.SetBinding(Label.TextColorProperty, "_ValueTextColor");
            objLabelValue.SetBinding(Label.FontSizeProperty, "_FontSize");

            objStackLayoutAttributesAll = new StackLayout {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5, 5, 5, 5),
                Spacing = 0,
                Children = {
                    objStackLayoutAttributes1,
                    objLabelLocation,
                    objLabelAttribute,
                    objLabelValue,
                },
            };

            View = objStackLayoutAttributesAll;
        }
    }

    /// <summary>
    /// Holds one row's identifiers and values. The setters of Location, IsWork, IsCloneable,
    /// LargeText, DataChanged and HasExistingDataAttribute recompute derived display properties and
    /// notify on every assignment, even when the value is unchanged, so reassigning a value
    /// refreshes the row. Plain auto-properties such as Attribute raise no notification, so a
    /// change to them after binding does not reach the label.
    /// </summary>
    public class PropertyAttributeCellData : ObservableObject {

        public int ItemNumber { get; set; }
        public int LookupAttributeId { get; set; }
        public int LookupValueId { get; set; }
        public int LookupRateId { get; set; }
        public int PropertyAttributeId { get; set; }
        public int WorkId { get; set; }
        /// <summary>
        /// The Location text notifies only when it changes, but the visibility pair is recalculated
        /// on every set. Null or empty shows the attribute label, anything else shows the location
        /// label; for example, setting Kitchen gives _LocationIsVisible true and
        /// _AttributeIsVisible false.
        /// </summary>
        public string Location {
            get { return strLocation; }
            set {
                if (strLocation != value) {
                    strLocation = value;
                    OnPropertyChanged("Location"); 
                }

                if (strLocation != "" && strLocation != null) {
                    _LocationIsVisible = true;
                    _AttributeIsVisible = false;
                }
                else {
                    _LocationIsVisible = false;
                    _AttributeIsVisible = true;
                }

                OnPropertyChanged("_LocationIsVisible");
                OnPropertyChanged("_AttributeIsVisible");
            } 
        }
        public string SubLocation { get; set; }
        public string Attribute { get; set; }
        /// <summary>
        /// The getter returns trimmed text while the setter stores and compares the untrimmed
        /// input, so setting "  A " and then "A" raises two notifications, although both read back
        /// as "A".
        /// </summary>
        public string Value { get {return strValue.Trim(); } 
            set {
                if (strValue != value) {
                    strValue = value;
                    OnPropertyChanged("Value");
                } 
            } 
        }
        public string DataType { get; set; }
        public bool IsPickList { get; set; }
        /// <summary>
        /// True colours the value label with the pass colour and false with the fail colour;
        /// _ValueTextColor keeps its default until this property is first assigned.
        /// </summary>
        public bool HasExistingDataAttribute { get { return bHasExistingDataAttribute; }
            set { 
                if (bHasExistingDataAttribute != value) {
                    bHasExistingDataAttribute = value;
                }

                if (bHasExistingDataAttribute) {
                    _ValueTextColor = UserInterface.objColorPass;
                }
                else {
                    _ValueTextColor = UserInterface.objColorFail;
                }
                OnPropertyChanged("_ValueTextColor");
            }
        }
        public bool HasExistingDataWork { get; set; }
        /// <summary>
        /// Chooses the header text: true gives Building Component and false gives Property
        /// Attribute.
        /// </summary>
        public bool IsWork { get { return bIsWork; }
            set { 
                if (bIsWork != value) {
                    bIsWork = value;
                }

                if (bIsWork) {
                    _Type = "Building Component";
                }
                else {
                    _Type = "Property Attribute";
                }
                OnPropertyChanged("_Type");
            }
        }
        /// <summary>
        /// The copy fields are set only in CopyAttributes mode: a tick and the go indicator when
        /// cloneable, otherwise an X and the stop indicator. In other modes the fields keep their
        /// previous values, yet all four notifications still fire. DataChanged writes the same
        /// fields, so whichever of the two is set last in its matching mode wins.
        /// </summary>
        public bool IsCloneable { get { return bIsCloneable; }
            set { 
                if (bIsCloneable != value) {
                    bIsCloneable = value;
                }

                if (UserInterface.PAMode == UserInterface.PropertyAttributePageMode.CopyAttributes) {
                    if (bIsCloneable) {
                        _Copy = "√";
                        _CopyTextColor = UserInterface.objColorBackground;
                        _CopyBackgroundColor = UserInterface.objColorPass;
                        _CopyFileName = "GoIndicator";
                    }
                    else {
                        _Copy = "X";
                        _CopyTextColor = UserInterface.objColorBackground;
                        _CopyBackgroundColor = UserInterface.objColorFail;
                        _CopyFileName = "StopIndicator";
                    }
                }

                OnPropertyChanged("_Copy");
                OnPropertyChanged("_CopyTextColor");
                OnPropertyChanged("_CopyBackgroundColor");
                OnPropertyChanged("_CopyFileName");
            }
        }
        /// <summary>
        /// Unlike the other setters, this one recomputes only on an actual change. Any non-empty
        /// status shows the camera indicator, and null or empty removes it.
        /// </summary>
        public string Status { get { return strStatus; }
            set { 
                if (strStatus != value) {
                    strStatus = value;

                    if (!string.IsNullOrEmpty(strStatus)) {
                        _PhotoIndicatorFileName = "Camera"; 
                    }
                    else {
                        _PhotoIndicatorFileName = null;
                    }

                    OnPropertyChanged("Status");
                    OnPropertyChanged("_PhotoIndicatorFileName");
                }
            } 
        }

        /// <summary>
        /// Large text uses the platform's Medium label size, a 25 by 25 copy icon and a photo icon
        /// 27 wide by 25 high. Small text uses Small, 23 by 23 and 25 by 23. Until this property is
        /// set, _FontSize and every icon size stay 0.
        /// </summary>
        public bool LargeText { get { return bLargeText; }
            set { 
                if (bLargeText != value) {
                    bLargeText = value;
                }

                if (bLargeText) {
                    _FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                    _CopyHeight = 25;
                    _CopyWidth = 25;
                    _PhotoIndicatorHeight = 25;
                    _PhotoIndicatorWidth = 27;
                }
                else {
                    _FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                    _CopyHeight = 23;
                    _CopyWidth = 23;
                    _PhotoIndicatorHeight = 23;
                    _PhotoIndicatorWidth = 25;
                }

                OnPropertyChanged("_FontSize");
                OnPropertyChanged("_CopyHeight");
                OnPropertyChanged("_CopyWidth");
                OnPropertyChanged("_PhotoIndicatorHeight");
                OnPropertyChanged("_PhotoIndicatorWidth");
            } 
        }

        /// <summary>
        /// Acts only in AppendUpdateDeleteAttributes mode. A change shows a tick and the go
        /// indicator. No change shows an X, with the stop indicator when the trimmed Value equals
        /// (NOT RECORDED) and the neutral indicator otherwise. Value is read at this moment, so
        /// Value must be set before DataChanged for the icon to match.
        /// </summary>
        public bool DataChanged { get { return bDataChanged; }
            set { 
                if (bDataChanged != value) {
                    bDataChanged = value;
                }

                if (UserInterface.PAMode == UserInterface.PropertyAttributePageMode.AppendUpdateDeleteAttributes) {
                    if (bDataChanged) {
                        _Copy = "√";
                        _CopyTextColor = UserInterface.objColorBackground;
                        _CopyBackgroundColor = UserInterface.objColorPass;
                        _CopyFileName = "GoIndicator";
                    }
                    else {
                        _Copy = "X";
                        _CopyTextColor = UserInterface.objColorBackground;
                        _CopyBackgroundColor = UserInterface.objColorFail;
                        if (Value == "(NOT RECORDED)") {
                            _CopyFileName = "StopIndicator";
                        }
                        else {
                            _CopyFileName = "NeutralIndicator";
                        }
                    }
                }

                OnPropertyChanged("_Copy");
                OnPropertyChanged("_CopyTextColor");
                OnPropertyChanged("_CopyBackgroundColor");
                OnPropertyChanged("_CopyFileName");
            } 
        }

        /// <summary>
        /// Display state for the cell's bindings, written only inside this class by the setters
        /// above.
        /// </summary>
        public string _Type { get; private set; }
        public string _Copy { get; private set; }
        public Color _CopyTextColor { get; private set; }
        public Color _CopyBackgroundColor { get; private set; }
        public string _CopyFileName { get; private set; }
        public int _CopyHeight { get; private set; }
        public int _CopyWidth { get; private set; }
        public string _PhotoIndicatorFileName { get; private set; }
        public int _PhotoIndicatorHeight { get; private set; }
        public int _PhotoIndicatorWidth { get; private set; }

        public bool _LocationIsVisible { get; private set; }
        public bool _AttributeIsVisible { get; private set; }
        public Color _ValueTextColor { get; private set; }
        public double _FontSize { get; private set; }

        /// <summary>
        /// bIsCloneable and bLargeText start true and the other fields start false or empty. The
        /// derived display properties are not computed from these initial values until the matching
        /// setter runs.
        /// </summary>
        private string strLocation = "";
        private string strValue = "";
        private bool bIsCloneable = true;
        private string strStatus = "";

        private bool bLargeText = true;
        private const double dblLocationHeight = -1D;
        private const double dblAttributeHeight = -1D;

        private bool bIsWork = false;
        private bool bHasExistingDataAttribute = false;
        private bool bDataChanged = false;
    }

    /// <summary>
    /// Group of rows for one classification. As an ObservableCollection it notifies on adds and
    /// removes, and its own LargeText drives a group-level _FontSize, separate from each row's
    /// LargeText.
    /// </summary>
    public class PropertyAttributeGroupData : System.Collections.ObjectModel.ObservableCollection<PropertyAttributeCellData> {

        public PropertyAttributeGroupData(string strClassification)
            : base() {

            Classification = strClassification;
        }

        public string Classification { get; set; }

        public bool LargeText { get { return bLargeText; }
            set { 
                if (bLargeText != value) {
                    bLargeText = value;
                }

                if (bLargeText) {
                    _FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                }
                else {
                    _FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                }

                // ObservableCollection's OnPropertyChanged takes event args rather than a name
                // string, hence the explicit PropertyChangedEventArgs.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("_FontSize"));
            } 
        }
        public double _FontSize { get; private set; }

        private bool bLargeText = true;
    }
}
