/*
 * Holds the bindable state for one asbestos sample row. Each setter stores its value and raises a
 * change notification. Some setters also recompute a read-only derived property and notify that
 * too: SampleResults picks a colour, Location1 and Location2 rebuild _Location, and LargeText
 * picks a font size. The derived values keep their defaults (null text, 0 size, default colour)
 * until their source setter runs, so callers must assign those sources after construction for a
 * bound cell to show them.
 */
using Xamarin.Forms;

using DralaVio.Common;


namespace DralaVio.ViewModels
{
	public class AsbestosCellData : ObservableObject
	{

		public int PropertyId { get; set; }
		public int AsbestosId { get; set; }

		private string strSampleID = "";
		public string SampleID {
			get { return strSampleID; }
			set { 
				strSampleID = value; 
				OnPropertyChanged("SampleID");
			}
		}

		private string strSampleType = "Sampled";
		public string SampleType {
			get { return strSampleType; }
			set { 
				strSampleType = value; 
				OnPropertyChanged("SampleType");
			}
		}
			

		/// <summary>
		/// The initial "Pending" is stored directly, so no colour is chosen until SampleResults is
		/// assigned.
		/// </summary>
		private string strSampleResults = "Pending";
		public string SampleResults {
			get{ return strSampleResults; }
			set {
				strSampleResults = value;
				// The comparisons are exact and case-sensitive: "Positive" maps to the fail
				// colour, "Negative" to pass, and "Pending" to neutral. Any other text, including
				// null, gets the web-link colour.
				if (value == "Positive") {
					_SampleResultsTextColor = Common.UserInterface.objColorFail;
				}
				else if (value == "Negative") {
					_SampleResultsTextColor =  Common.UserInterface.objColorPass;
				}
				else if (value == "Pending") {
					_SampleResultsTextColor = Common.UserInterface.objColorNeutral;
				}
				else {
					_SampleResultsTextColor = Common.UserInterface.objColorWebLink;
				}

				OnPropertyChanged("SampleResults");
				// The colour is notified as well, so a bound label recolours when the result text
				// changes.
				OnPropertyChanged("_SampleResultsTextColor");
			}
		}

		public Color _SampleResultsTextColor { get; private set; }

		private string strLocation1 = "";
		public string Location1 { 
			get { return strLocation1; } 
			set{
				strLocation1 = value;
				FormatLocation();
				OnPropertyChanged ("Location1");
				OnPropertyChanged ("_Location");
			}
		}

		private string strLocation2 = "";
		public string Location2 { 
			get { return strLocation2; } 
			set {
				strLocation2 = value;
				FormatLocation();
				OnPropertyChanged ("Location2");
				OnPropertyChanged ("_Location");
			}
		}

		private string strElementType = "";
		public string ElementType { 
			get{ return strElementType; } 
			set{
				strElementType = value;
				OnPropertyChanged ("ElementType");
			}
		}
			
		/// <summary>
		/// Joins the two parts with " - " when both are non-blank, so "Kitchen" and "Ceiling" give
		/// "Kitchen - Ceiling". When only the first is non-blank, it is used alone. Otherwise the
		/// second is used as-is, even if it is blank or whitespace.
		/// </summary>
		private void FormatLocation ()
		{
			string ftLocation = "";
			if (!(string.IsNullOrWhiteSpace (strLocation1)) && !(string.IsNullOrWhiteSpace (strLocation2))) {
				ftLocation = strLocation1 + " - " + strLocation2;
			} else if (!(string.IsNullOrWhiteSpace (strLocation1))) {
				ftLocation = strLocation1;;
			} else {
				ftLocation = strLocation2;
			}

            _Location = ftLocation;
		}

		public string _Location { get; private set; }

		/// <summary>
		/// The setter recomputes and notifies _FontSize on every assignment, even when the value is
		/// unchanged. It picks the platform's Large or Medium named size for a Label, but raises no
		/// notification for LargeText itself.
		/// </summary>
		private bool bLargeText = true;
		public bool LargeText {
			get{ return bLargeText; }
			set {
				if (bLargeText != value) {
					bLargeText = value;
				}

				if (bLargeText) {
					_FontSize = Device.GetNamedSize (NamedSize.Large, typeof(Label));
				} else {
					_FontSize = Device.GetNamedSize (NamedSize.Medium, typeof(Label));
				}

				OnPropertyChanged ("_FontSize");
			}
		}
		public double _FontSize { get; private set; }

	}
}
