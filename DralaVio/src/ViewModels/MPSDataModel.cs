/*
 * Builds the list rows and group headers for a grouped survey list, and holds the data they bind
 * to. MPSCell lays out a top row of three indicator images around a type label, with attribute and
 * value labels below. It binds each control by property name to an MPSCellData item. MPSHeaderCell
 * and PropertyAttributeHeaderCell each show one label with their group's SurveyPart or
 * Classification. MPSCellData turns inputs such as Value, Status, IsMandatory and LargeText into
 * the file names, colours and sizes the cell reads, and raises a change event by name for each
 * derived property it sets. MPSGroupData is the item collection for one survey part and carries
 * its own header font size.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

using Xamarin.Forms;

using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Access;


namespace DralaVio.ViewModels
{
    /// <summary>
    /// Header row for one MPSGroupData group; its label reads SurveyPart and _FontSize from the
    /// group, so the header text changes size when the group's LargeText is set.
    /// </summary>
    public class MPSHeaderCell : ViewCell
    {
        public MPSHeaderCell()
        {
            // The 50 is applied twice, as the cell's Height and as the inner layout's
            // HeightRequest; keep the two in step so the row and its content request the same
            // height.
            int intHeight = 50;
            
            this.Height = intHeight;

            var objLabelSurveyPart = new Label
            {
                FontAttributes = Xamarin.Forms.FontAttributes.Bold,
                TextColor = UserInterface.objColorBackground,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            

            objLabelSurveyPart.SetBinding(Label.TextProperty, nameof(MPSGroupData.SurveyPart));
            // Bound by string, so the source property must keep the exact name _FontSize;
            // MPSGroupData's _FontSize stays 0 until its LargeText is assigned.
            objLabelSurveyPart.SetBinding(Label.FontSizeProperty, "_FontSize");

            
            var objStackLayoutInner = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = UserInterface.objColorDralaVioLight,

                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                
                Padding = new Thickness(5, 2, 5, 2),
                Spacing = 0,
                HeightRequest = intHeight,
            };


            objStackLayoutInner.Children.Add(objLabelSurveyPart);
            var objStackLayout = objStackLayoutInner;

            //
            // Set the final output
            //

            this.View = objStackLayout;
        }
    }

    /// <summary>
    /// Row for one MPSCellData item. Every binding path names a property of MPSCellData, mostly as
    /// literal strings, so renaming one of those properties breaks the binding without a compile
    /// error.
    /// </summary>
    public class MPSCell : ViewCell
    {
        public MPSCell()
        {
            var objImageMandatoryIndicator = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
            };

            // Source receives a file name string such as "WarningIndicator_Triangle", or null when
            // the item is not mandatory; width and height come from LargeText, which gives 0 by 0
            // for a non-mandatory item so the image takes no room.
            objImageMandatoryIndicator.SetBinding(Image.SourceProperty, "_MandatoryIndicatorFileName");
            objImageMandatoryIndicator.SetBinding(Image.WidthRequestProperty, "_MandatoryIndicatorWidth");
            objImageMandatoryIndicator.SetBinding(Image.HeightRequestProperty, "_MandatoryIndicatorHeight");

            var objLabelType = new Label
            {
                FontAttributes = Xamarin.Forms.FontAttributes.Bold,
                TextColor = UserInterface.objColorLabelEnabled,
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };

            // _Type is null, and this label empty, until IsComponent has been assigned at least
            // once.
            objLabelType.SetBinding(Label.TextProperty, nameof(MPSCellData._Type));
            objLabelType.SetBinding(Label.FontSizeProperty, "_FontSize");


            var objImagePhotoIndicator = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };

            // The file name is "Camera" whenever the item's Status is non-empty, and null
            // otherwise.
            objImagePhotoIndicator.SetBinding(Image.SourceProperty, "_PhotoIndicatorFileName");
            objImagePhotoIndicator.SetBinding(Image.WidthRequestProperty, "_PhotoIndicatorWidth");
            objImagePhotoIndicator.SetBinding(Image.HeightRequestProperty, "_PhotoIndicatorHeight");


            
            var objImageCompleteIndicator = new ImageEx
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
            };

            // Either "StopIndicator" or "GoIndicator", chosen by the Value setter; it stays null
            // until Value is first changed from its initial empty string.
            objImageCompleteIndicator.SetBinding(Image.SourceProperty, "_CompletedIndicatorFileName");
            objImageCompleteIndicator.SetBinding(Image.WidthRequestProperty, "_CompletedIndicatorWidth");
            objImageCompleteIndicator.SetBinding(Image.HeightRequestProperty, "_CompletedIndicatorHeight");



            var objStackLayoutTop = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,

                Padding = new Thickness(0, 0, 0, 0),
                Spacing = 6,
            };


            // Children are placed left to right in the order they are added: mandatory marker,
            // type label taking the spare width, then the photo and completed markers at the end.
            objStackLayoutTop.Children.Add(objImageMandatoryIndicator);
            objStackLayoutTop.Children.Add(objLabelType);
            objStackLayoutTop.Children.Add(objImagePhotoIndicator);
            objStackLayoutTop.Children.Add(objImageCompleteIndicator);




            var objLabelAttribute = new Label
            {
                FontAttributes = Xamarin.Forms.FontAttributes.None,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // Attribute is a plain auto-property with no change event; its colour comes from
            // LinkedFieldRDSAP through _AttributeTextColor.
            objLabelAttribute.SetBinding(Label.TextProperty, "Attribute");
            objLabelAttribute.SetBinding(Label.TextColorProperty, "_AttributeTextColor");
            objLabelAttribute.SetBinding(Label.FontSizeProperty, "_FontSize");



            var objLabelValue = new Label
            {
                FontAttributes = Xamarin.Forms.FontAttributes.None,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            // Value is shown trimmed; its colour is the pass or fail colour depending on
            // HasExistingDataAttribute.
            objLabelValue.SetBinding(Label.TextProperty, "Value");
            objLabelValue.SetBinding(Label.TextColorProperty, "_ValueTextColor");
            objLabelValue.SetBinding(Label.FontSizeProperty, "_FontSize");


            var objStackLayoutInner = new StackLayout
            {
                Orientation = StackOrientation.Vertical,

                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,

                Padding = new Thickness(5, 2, 5, 2),
                Spacing = 0,
            };


            // Stacks the indicator row above the attribute label and the value label.
            objStackLayoutInner.Children.Add(objStackLayoutTop);
            objStackLayoutInner.Children.Add(objLabelAttribute);
            objStackLayoutInner.Children.Add(objLabelValue);
            var objStackLayout = objStackLayoutInner;

            //
            // Set the final output
            //

            this.View = objStackLayout;
        }
    }


    /// <summary>
    /// Item behind one MPSCell. Setters of the input properties compute the underscore-prefixed
    /// display properties and raise change events for them by name; the display properties have
    /// private setters, so only these inputs can change them.
    /// </summary>
    public class MPSCellData : ObservableObject
    {
        //
        // Constants
        //

        const double dblLocationHeight = -1;
        const double dblAttributeHeight = -1;


        //
        // Private data
        //

        bool bIsComponent = false;
        /// <summary>
        /// Read by LargeText when it sizes the mandatory marker, so IsMandatory must be set before
        /// LargeText for a mandatory item to get a visible marker.
        /// </summary>
        bool bIsMandatory = false;
        bool bHasExistingDataAttribute = false;
        LinkedFieldRDSAP intLinkedFieldRDSAP;

        //
        // auto property - shadow property
        //

        public int ItemNumber { get; set; }
        public int LookupAttributeId { get; set; }
        public int LookupValueId { get; set; }
        public int LookupComponentId { get; set; }
        public int DataAttributeId { get; set; }
        public int DataComponentId { get; set; }
        public string Attribute { get; set; }



        //
        // Auto property
        //


        private string strValue = "";
        /// <summary>
        /// The getter maps null to empty and trims, but the setter stores and compares the raw
        /// value, so " x" and "x" count as different even though both read back as "x".
        /// </summary>
        public string Value
        {
            get { return (strValue ?? "").Trim(); }
            set
            {
                if (strValue != value)
                {
                    strValue = value;
                    // Compared after trimming: assigning " (NOT RECORDED) " gives StopIndicator;
                    // any other value gives GoIndicator, including null, which reads back as
                    // empty.
                    if (Value == "(NOT RECORDED)")
                    {
                        this._CompletedIndicatorFileName = "StopIndicator";
                    }
                    else
                    {
                        this._CompletedIndicatorFileName = "GoIndicator";
                    }
                    //
                    // Fire off the events
                    //
                    OnPropertyChanged("Value");
                    OnPropertyChanged("_CompletedIndicatorFileName");
                }
            }
        }

        public InputType InputType { get; set; }
        public int MaxPhotosAllowed { get; set; }



        /// <summary>
        /// Recomputes and announces _AttributeTextColor on every assignment, even an unchanged one,
        /// but raises no event for LinkedFieldRDSAP itself; NONE gives the enabled label colour and
        /// any other value the energy link colour.
        /// </summary>
        public LinkedFieldRDSAP LinkedFieldRDSAP
        {
            get { return intLinkedFieldRDSAP; }
            set
            {
                if (intLinkedFieldRDSAP != value)
                {
                    intLinkedFieldRDSAP = value;
                }
                
                if (intLinkedFieldRDSAP == LinkedFieldRDSAP.NONE)
                {
                    this._AttributeTextColor = UserInterface.objColorLabelEnabled;
                }
                else {
                    this._AttributeTextColor = UserInterface.objColorEnergyLink;
                }

                OnPropertyChanged("_AttributeTextColor");
            }
        }



        /// <summary>
        /// Same pattern as LinkedFieldRDSAP: every assignment resets _ValueTextColor, true giving
        /// the pass colour and false the fail colour, and only _ValueTextColor is announced.
        /// </summary>
        public bool HasExistingDataAttribute
        {
            get { return bHasExistingDataAttribute; }
            set
            {
                if (bHasExistingDataAttribute != value)
                {
                    bHasExistingDataAttribute = value;
                }
                
                if (bHasExistingDataAttribute == true)
                {
                    this._ValueTextColor = UserInterface.objColorPass;
                }
                else
                {
                    this._ValueTextColor = UserInterface.objColorFail;
                }
                OnPropertyChanged("_ValueTextColor");
            }
        }
        /// <summary>
        /// Plain auto-property: unlike HasExistingDataAttribute it drives no colour and raises no
        /// event.
        /// </summary>
        public bool HasExistingDataComponent { get; set; }

        //
        // Computed data
        //

        private string strType = "Property Attribute";   // _Type

        /// <summary>
        /// Every assignment rewrites _Type, true to "Building Component" and false to "Property
        /// Attribute", so the type label shows text only after this has been set once.
        /// </summary>
        public bool IsComponent
        {
            get { return bIsComponent; }
            set
            {
                if (bIsComponent != value)
                {
                    bIsComponent = value;
                }
                
                if (bIsComponent == true)
                {
                    this._Type = "Building Component";
                }
                else
                {
                    this._Type = "Property Attribute";
                }
                OnPropertyChanged("_Type");
            }
        }

        public string _Type { get; private set; }

        /// <summary>
        /// Unlike the colour setters, this one acts only on a real change, and bIsMandatory starts
        /// false, so assigning false first leaves _Mandatory and _MandatoryIndicatorFileName null.
        /// It does not touch the marker size, which only LargeText sets, so assign LargeText after
        /// IsMandatory.
        /// </summary>
        public bool IsMandatory
        {
            get {return bIsMandatory; }
            set
            {
                if (bIsMandatory != value)
                {
                    bIsMandatory = value;

                    if (bIsMandatory == true)
                    {
                        this._Mandatory = " * ";
                        this._MandatoryIndicatorFileName = "WarningIndicator_Triangle";
                    }
                    else
                    {
                        this._Mandatory = "";
                        this._MandatoryIndicatorFileName = null;
                   }

                    //
                    // Fire off the events
                    //
                    OnPropertyChanged("_Mandatory");
                    OnPropertyChanged("_MandatoryIndicatorFileName");
                }
            }
        }


        public string _Mandatory { get; private set; }

        private string strStatus = "";
        /// <summary>
        /// Only emptiness matters for the photo marker: any non-empty text, even whitespace, shows
        /// "Camera", while null or empty hides it.
        /// </summary>
        public string Status
        {
            get { return strStatus; }
            set
            {
                if (strStatus != value)
                {
                    strStatus = value;
                    
                    if (string.IsNullOrEmpty(strStatus) == false)
                    {
                        this._PhotoIndicatorFileName = "Camera";
                    }
                    else
                    {
                        this._PhotoIndicatorFileName = null;
                    }

                    //
                    // Fire off the events
                    //
                    OnPropertyChanged("Status");
                    OnPropertyChanged("_PhotoIndicatorFileName");
                }
            }
        }

        /// <summary>
        /// Holds the default Color until LinkedFieldRDSAP is assigned; _ValueTextColor likewise
        /// waits for HasExistingDataAttribute.
        /// </summary>
        public Color _AttributeTextColor { get; private set; }

        public Color _ValueTextColor { get; private set; }


        /// <summary>
        /// Starts true, yet _FontSize and all indicator sizes stay 0 because the initialiser does
        /// not run the setter; they get real values only once LargeText is assigned.
        /// </summary>
        private bool bLargeText = true;
        /// <summary>
        /// Always recomputes and announces all seven size properties, even when the value is
        /// unchanged, so reassigning the current value refreshes marker sizes after IsMandatory
        /// changes. Example for a mandatory item: true gives font 18, a mandatory marker 27 wide by
        /// 25 high, completed 25 by 25 and photo 27 by 25; false gives 14, 25 by 23, 23 by 23 and
        /// 25 by 23.
        /// </summary>
        public bool LargeText
        {
            get { return bLargeText; }
            set
            {
                if (bLargeText != value)
                {
                    bLargeText = value;
                }
                
                if (bLargeText == true)
                {
                    this._FontSize = 18;

                    if (bIsMandatory)
                    {
                        this._MandatoryIndicatorHeight = 25;
                        this._MandatoryIndicatorWidth = 27;
                    }
                    else
                    {
                        this._MandatoryIndicatorHeight = 0;
                        this._MandatoryIndicatorWidth = 0;
                    }

                    this._CompletedIndicatorHeight = 25;
                    this._CompletedIndicatorWidth = 25;

                    this._PhotoIndicatorHeight = 25;
                    this._PhotoIndicatorWidth = 27;
                }
                else
                {
                    this._FontSize = 14;

                    if (bIsMandatory)
                    {
                        this._MandatoryIndicatorHeight = 23;
                        this._MandatoryIndicatorWidth = 25;
                    }
                    else
                    {
                        this._MandatoryIndicatorHeight = 0;
                        this._MandatoryIndicatorWidth = 0;
                    }

                    this._CompletedIndicatorHeight = 23;
                    this._CompletedIndicatorWidth = 23;

                    this._PhotoIndicatorHeight = 23;
                    this._PhotoIndicatorWidth = 25;
                }
                OnPropertyChanged("_FontSize");
                OnPropertyChanged("_MandatoryIndicatorHeight");
                OnPropertyChanged("_MandatoryIndicatorWidth");
                OnPropertyChanged("_CompletedIndicatorHeight");
                OnPropertyChanged("_CompletedIndicatorWidth");
                OnPropertyChanged("_PhotoIndicatorHeight");
                OnPropertyChanged("_PhotoIndicatorWidth");
            }
        }

        public double _FontSize { get; private set; }


        public string _CompletedIndicatorFileName { get; private set; }

        public int _CompletedIndicatorHeight { get; private set; }

        public int _CompletedIndicatorWidth { get; private set; }


        public string _PhotoIndicatorFileName { get; private set; }

        public int _PhotoIndicatorHeight { get; private set; }

        public int _PhotoIndicatorWidth { get; private set; }


        public string _MandatoryIndicatorFileName { get; private set; }

        public int _MandatoryIndicatorHeight { get; private set; }

        public int _MandatoryIndicatorWidth { get; private set; }
    }

    /// <summary>
    /// One group of a grouped list: the collection holds the rows, and SurveyPart is the header
    /// text fixed by the constructor. Its LargeText sets only the header font and does not reach
    /// the items, whose LargeText must be set separately.
    /// </summary>
    public class MPSGroupData : ObservableCollection<MPSCellData>
    {
        bool bLargeText = true;
        public MPSGroupData(string strSurveyPart) : base()
        {
            this.SurveyPart = strSurveyPart;
        }
        public string SurveyPart { get; private set; }

        /// <summary>
        /// Uses the platform's named Medium or Small label size rather than fixed numbers, and
        /// announces through the collection's own PropertyChanged; like the item setter, it
        /// recomputes even when the value is unchanged, and _FontSize is 0 until the first
        /// assignment.
        /// </summary>
        public bool LargeText
        {
            get { return bLargeText; }
            set
            {
                if (bLargeText != value)
                {
                    bLargeText = value;
                }

                if (bLargeText == true)
                {
                    this._FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                }
                else
                {
                    this._FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label));
                }
                OnPropertyChanged(new PropertyChangedEventArgs("_FontSize"));
            }
        }

        public double _FontSize { get; private set; }
    }

    /// <summary>
    /// Same layout as MPSHeaderCell, but the label is bound to Classification of a
    /// PropertyAttributeGroupData group instead of SurveyPart; the _FontSize path is looked up on
    /// that same group.
    /// </summary>
    public class PropertyAttributeHeaderCell : ViewCell
    {
        public PropertyAttributeHeaderCell()
        {
            double height = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            
            int intHeight = 50;
            
            this.Height = intHeight;

            var objLabelClassification = new Label
            {
                FontAttributes = Xamarin.Forms.FontAttributes.None,
                TextColor = UserInterface.objColorBackground,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };


            objLabelClassification.SetBinding(Label.TextProperty, nameof(PropertyAttributeGroupData.Classification));
            objLabelClassification.SetBinding(Label.FontSizeProperty, "_FontSize");


            var objStackLayoutInner = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = UserInterface.objColorDralaVioLight,

                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                
                Padding = new Thickness(5, 2, 5, 2),
                Spacing = 0,
                HeightRequest = intHeight,
            };


            objStackLayoutInner.Children.Add(objLabelClassification);
            var objStackLayout = objStackLayoutInner;

            //
            // Set the final output
            //

            this.View = objStackLayout;
        }
    }

}
