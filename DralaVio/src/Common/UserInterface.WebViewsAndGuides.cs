/*
 * Builds the app's shared UI pieces and offers static helpers around them. Factory methods return
 * frames, web views and a signature pad set up with the app's colors and layout options.
 * CompassStart stores caller-supplied controls in static fields, and the sensor handler updates
 * those controls until CompassStop clears them. The toast, sound, asset and PDF helpers each
 * resolve a platform implementation through DependencyService and forward the call to it. The
 * guide readers join HTML chapters fetched by key and swap a placeholder for the device name. They
 * then either count and highlight a search term or reduce the result to plain text.
 */
using System;
using System.Linq;
using SkiaSharp;
using Xamarin.Forms;
using DeviceMotion.Plugin;
using DeviceMotion.Plugin.Abstractions;
using SignaturePad.Forms;
using DralaVio.Core.Modules;

namespace DralaVio.Common
{
  public partial class UserInterface
  {
    /// <summary>
    /// Returns a new borderless, shadowless frame on each call. Padding is the medium-large font
    /// size on all four sides, so inner spacing follows the app's type size. Start options keep the
    /// frame sized to its content instead of stretching.
    /// </summary>
    public static FrameEx CreateFrame()
    {
      FrameEx frmApplication = new FrameEx()
      {
        OutlineColor = Color.Transparent,
        BackgroundColor = objColorFrame,
        HorizontalOptions = LayoutOptions.Start,
        VerticalOptions = LayoutOptions.Start,
        Padding = new Thickness(dblFontSize_MediumLarge, dblFontSize_MediumLarge, dblFontSize_MediumLarge, dblFontSize_MediumLarge),
        HasShadow = false
      };

      return frmApplication;
    }

    /// <summary>
    /// Bare extended web view that fills its parent; the caller sets Source afterwards.
    /// </summary>
    public static WebViewEx CreateWebViewEx()
    {
      WebViewEx objWebView = new WebViewEx
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };

      return objWebView;
    }

    /// <summary>
    /// Unlike CreateWebView_URL, this assigns the source even when strURL is null or blank, so the
    /// view always carries a UrlWebViewSource.
    /// </summary>
    public static WebViewEx CreateWebViewEx_URL(string strURL)
    {
      WebViewEx objWebView = new WebViewEx
      {
        Source = new UrlWebViewSource { Url = strURL },
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };

      return objWebView;
    }

    /// <summary>
    /// The HTML variants use StartAndExpand instead of FillAndExpand and set the general background
    /// color, so the page sits at the top-left over the app's usual background.
    /// </summary>
    public static WebViewEx CreateWebViewEx_String(string strHTML)
    {
      WebViewEx objWebView = new WebViewEx
      {
        Source = new HtmlWebViewSource { Html = strHTML },
        HorizontalOptions = LayoutOptions.StartAndExpand,
        VerticalOptions = LayoutOptions.StartAndExpand,
        BackgroundColor = objColorBgGeneral
      };

      return objWebView;
    }

    /// <summary>
    /// Plain Xamarin.Forms WebView counterpart of CreateWebViewEx, for callers that do not need the
    /// extended type.
    /// </summary>
    public static WebView CreateWebView()
    {
      WebView objWebView = new WebView
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };

      return objWebView;
    }

    public static WebView CreateWebView_URL(string strURL)
    {
      WebView objWebView = new WebView
      {
        HorizontalOptions = LayoutOptions.FillAndExpand,
        VerticalOptions = LayoutOptions.FillAndExpand
      };

      // A null, empty or whitespace URL leaves Source unset, so the view stays empty rather than
      // receiving a UrlWebViewSource built from that value.
      if (!string.IsNullOrWhiteSpace(strURL))
      {
        objWebView.Source = new UrlWebViewSource { Url = strURL };
      }

      return objWebView;
    }

    public static WebView CreateWebView_String(string strHTML)
    {
      WebView objWebView = new WebView
      {
        Source = new HtmlWebViewSource { Html = strHTML },
        HorizontalOptions = LayoutOptions.StartAndExpand,
        VerticalOptions = LayoutOptions.StartAndExpand,
        BackgroundColor = objColorBgGeneral
      };

      return objWebView;
    }

    /// <summary>
    /// Builds a signature capture area whose prompt and clear text use the brand color. The
    /// signature baseline is hidden by making it transparent, and strokes are drawn five units
    /// wide. Height defaults to 200 unless the caller passes another value. The caption starts
    /// empty but already has the failure color, so any text set on it later shows in that color.
    /// </summary>
    public static SignaturePadView CreateSignaturePadView(string strPromptText = "Sign Here:", double dblHeight = 200)
    {
      SignaturePad.Forms.SignaturePadView objSignaturePadView = new SignaturePadView
      {
        PromptText = strPromptText,
        PromptTextColor = objColorDralaVio,
        ClearText = "CLEAR SIGNATURE",
        ClearTextColor = objColorDralaVio,
        CaptionText = "",
        CaptionTextColor = objColorFail,
        StrokeColor = objColorLabelDisabled,
        SignatureLineColor = Color.Transparent,
        BackgroundColor = objColorSignatureBackground,
        StrokeWidth = 5,
        HeightRequest = dblHeight
      };

      return objSignaturePadView;
    }

    /// <summary>
    /// Starts compass readings only when the location permission check returns true; otherwise
    /// nothing is stored and no handler is attached. Because the method is async void, callers
    /// cannot await it, so readings may begin after the caller has already moved on.
    /// </summary>
    public static async void CompassStart(Label lblCompassDegrees, ButtonEx btnCompassOrientation, Label lblCompassIndicatorLeft, Label lblCompassIndicatorUp, Label lblCompassIndicatorRight, Label lblCompassIndicatorDown)
    {
      if (await CrossMedia_CheckPermission_Location() == true)
      {
        // The six controls are kept in static fields so the static sensor handler can reach them,
        // which means only one compass display can be driven at a time.
        _lblCompassDegrees = lblCompassDegrees;
        _btnCompassOrientation = btnCompassOrientation;
        _lblCompassIndicatorLeft = lblCompassIndicatorLeft;
        _lblCompassIndicatorUp = lblCompassIndicatorUp;
        _lblCompassIndicatorRight = lblCompassIndicatorRight;
        _lblCompassIndicatorDown = lblCompassIndicatorDown;
        // Neither -1 nor "Unknown" can come from a rounded reading that passes the range checks.
        // The first sensor value therefore always refreshes the degree label and the orientation
        // button.
        _dblCompassDegrees = -1;
        _strCompassOrientation = "Unknown";
        // The handler is attached before the sensor is started, so the first readings reach it.
        CrossDeviceMotion.Current.SensorValueChanged += OnCompass_SensorValueChanged;
        CrossDeviceMotion.Current.Start(MotionSensorType.Compass, MotionSensorDelay.Fastest);
      }
    }

    /// <summary>
    /// Has no effect unless CompassStart stored the controls, so calling it twice, or before a
    /// successful start, changes nothing.
    /// </summary>
    public static void CompassStop()
    {
      if ((_lblCompassDegrees != null) && (_btnCompassOrientation != null))
      {
        // Once the fields are cleared below, any reading that still reaches
        // OnCompass_SensorValueChanged fails its null check and is ignored.
        CrossDeviceMotion.Current.Stop(MotionSensorType.Compass);
        _lblCompassDegrees = null;
        _btnCompassOrientation = null;
        _lblCompassIndicatorLeft = null;
        _lblCompassIndicatorUp = null;
        _lblCompassIndicatorRight = null;
        _lblCompassIndicatorDown = null;
        _dblCompassDegrees = -1;
        _strCompassOrientation = "Unknown";
      }
    }

    /// <summary>
    /// Runs for every sensor event but acts only on single-valued compass readings. It also acts
    /// only when the rounded heading differs from the last one shown, so the labels are not
    /// rewritten at the fastest sensor rate.
    /// </summary>
    static void OnCompass_SensorValueChanged(object sender, SensorValueChangedEventArgs e)
    {
      if ((_lblCompassDegrees != null) && (_btnCompassOrientation != null))
      {
        if ((e.SensorType == MotionSensorType.Compass) && (e.ValueType == MotionSensorValueType.Single))     //compass gives results 0 - 359 degrees
        {
          double dblDegrees;

          // The raw heading is unwrapped through the nested Value properties of e.Value. It is
          // then passed to General.RoundUp with zero decimal places, and that rounded value is
          // what gets compared with the last one shown.
          dblDegrees = (double)e.Value.Value.Value;
          dblDegrees = General.RoundUp(dblDegrees, 0);
          if (_dblCompassDegrees != dblDegrees)
          {
            _dblCompassDegrees = dblDegrees;

            string strDegrees = dblDegrees.ToString() + "°";
            _lblCompassDegrees.Text = strDegrees;

            // One indicator label is shown, chosen by the rotation checks. Up is shown for
            // IsOrientationPortrait_0, Left for IsOrientationLandscape_90, Down for
            // IsOrientationPortrait_180 and Right for IsOrientationLandscape_270. If none of the
            // four checks is true, the indicators keep their previous visibility.
            if (IsOrientationPortrait_0())
            {
              _lblCompassIndicatorLeft.IsVisible = false;
              _lblCompassIndicatorUp.IsVisible = true;
              _lblCompassIndicatorRight.IsVisible = false;
              _lblCompassIndicatorDown.IsVisible = false;
            }
            else if (IsOrientationLandscape_90())
            {
              _lblCompassIndicatorLeft.IsVisible = true;
              _lblCompassIndicatorUp.IsVisible = false;
              _lblCompassIndicatorRight.IsVisible = false;
              _lblCompassIndicatorDown.IsVisible = false;
            }
            else if (IsOrientationPortrait_180())
            {
              _lblCompassIndicatorLeft.IsVisible = false;
              _lblCompassIndicatorUp.IsVisible = false;
              _lblCompassIndicatorRight.IsVisible = false;
              _lblCompassIndicatorDown.IsVisible = true;
            }
            else if (IsOrientationLandscape_270())
            {
              _lblCompassIndicatorLeft.IsVisible = false;
              _lblCompassIndicatorUp.IsVisible = false;
              _lblCompassIndicatorRight.IsVisible = true;
              _lblCompassIndicatorDown.IsVisible = false;
            }

            string strOrientation;

            // Maps the heading to one of eight compass points, with North covering both ends of
            // the scale. For example, 45 falls in 23–67 and gives "North east", while 350 falls in
            // 338–359 and gives "North". A value outside every range gives "Unknown".
            if (General.Between(dblDegrees, 0, 22))
            {
              strOrientation = "North";
            }
            else if (General.Between(dblDegrees, 23, 67))
            {
              strOrientation = "North east";
            }
            else if (General.Between(dblDegrees, 68, 111))
            {
              strOrientation = "East";
            }
            else if (General.Between(dblDegrees, 112, 156))
            {
              strOrientation = "South east";
            }
            else if (General.Between(dblDegrees, 157, 203))
            {
              strOrientation = "South";
            }
            else if (General.Between(dblDegrees, 204, 247))
            {
              strOrientation = "South west";
            }
            else if (General.Between(dblDegrees, 248, 291))
            {
              strOrientation = "West";
            }
            else if (General.Between(dblDegrees, 292, 337))
            {
              strOrientation = "North west";
            }
            else if (General.Between(dblDegrees, 338, 359))
            {
              strOrientation = "North";
            }
            else
            {
              strOrientation = "Unknown";
            }

            // The button text is rewritten only when the named direction changes. Moving from 45
            // to 46 degrees updates the degree label but leaves the button alone.
            if (_strCompassOrientation != strOrientation)
            {
              _strCompassOrientation = strOrientation;
              _btnCompassOrientation.Text = strOrientation;
            }
          }
        }
      }
    }

    /// <summary>
    /// Each public variant fixes the duration (Short or Long) and the font size, then passes
    /// everything to Notify. The size is caller-chosen here, 12 for the Small variants and 10 for
    /// XS. The defaults are a grey background with white text, with the shadow on and the message
    /// spoken aloud.
    /// </summary>
    public static void NotifyShort(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", float dblFontSize = 14, bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, dblFontSize, bDrawShadow, false, bSpeak);
    }

    public static void NotifyShortSmall(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, 12, bDrawShadow, false, bSpeak);
    }

    public static void NotifyShortXS(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, 10, bDrawShadow, false, bSpeak);
    }

    public static void NotifyLong(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", float dblFontSize = 14, bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, dblFontSize, bDrawShadow, true, bSpeak);
    }

    public static void NotifyLongSmall(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, 12, bDrawShadow, true, bSpeak);
    }

    public static void NotifyLongXS(string strMessage, string strBackgroundColor = "#837E7C", string strTextColor = "#FFFFFF", bool bDrawShadow = true, bool bSpeak = true)
    {
      Notify(strMessage, strBackgroundColor, strTextColor, 10, bDrawShadow, true, bSpeak);
    }

    /// <summary>
    /// Speaks the message first when bSpeak is set, then shows it. NewInstance asks
    /// DependencyService for a fresh INotify object on every call instead of the shared one, so
    /// each toast gets its own platform object.
    /// </summary>
    private static void Notify(string strMessage, string strBackgroundColor, string strTextColor, float dblFontSize, bool bDrawShadow, bool bLongDuration, bool bSpeak)
    {
      if (bSpeak)
      {
        Speek(strMessage);
      }

      if (bLongDuration)
      {
        DependencyService.Get<INotify>(DependencyFetchTarget.NewInstance).NotifyLong(strMessage, strBackgroundColor, strTextColor, dblFontSize, bDrawShadow);
      }
      else
      {
        DependencyService.Get<INotify>(DependencyFetchTarget.NewInstance).NotifyShort(strMessage, strBackgroundColor, strTextColor, dblFontSize, bDrawShadow);
      }
    }

    /// <summary>
    /// Each Notify_ helper shows a fixed alert string as a long, small toast with white text on
    /// dark red, with shadow and speech enabled.
    /// </summary>
    public static void Notify_WorkInProgress()
    {
      NotifyLongSmall(strAlert_WorkInProgress, "#9F000F", "#FFFFFF", true, true);
    }

    public static void Notify_InvalidNetworkConnection()
    {
      // Device.OnPlatform picks the iOS, Android or Windows Phone wording for the platform the app
      // is running on.
      NotifyLongSmall(Device.OnPlatform(strAlert_InvalidNetworkConnection_IOS, strAlert_InvalidNetworkConnection_Android, strAlert_InvalidNetworkConnection_WinPhone), "#9F000F", "#FFFFFF", true, true);
    }

    public static void Notify_InvalidURL()
    {
      NotifyLongSmall(strAlert_InvalidURL, "#9F000F", "#FFFFFF", true, true);
    }

    public static void Notify_InvalidMapLocation_Address()
    {
      NotifyLongSmall(strAlert_InvalidMapLocation_Address, "#9F000F", "#FFFFFF", true, true);
    }

    public static void Notify_InvalidMapLocation_Postcode()
    {
      NotifyLongSmall(strAlert_InvalidMapLocation_Postcode, "#9F000F", "#FFFFFF", true, true);
    }

    /// <summary>
    /// The sound and asset helpers forward straight to the registered platform implementation;
    /// nothing is checked or retried here.
    /// </summary>
    public static void PlayAudio(string strFileNameAssets)
    {
      DependencyService.Get<ISound>().PlayAudio(strFileNameAssets);
    }

    public static void PlayAudio_Keypress()
    {
      DependencyService.Get<ISound>().PlayAudio_Keypress();
    }

    public static void PlayAudio_Delete()
    {
      DependencyService.Get<ISound>().PlayAudio_Delete();
    }

    public static string ReadAsset(string strFileName)
    {
      return DependencyService.Get<Core.Dependency.IFileSystem>().ReadAsset(strFileName);
    }

    /// <summary>
    /// Builds the Getting Started HTML. When a search term is given, it reports in intCount how
    /// often the term occurs and wraps each occurrence in &lt;p3&gt; tags. intCount is reset to
    /// zero on entry, so the caller's incoming value is always discarded. Every branch places the
    /// Styles block first, so the chapter markup that follows is rendered with it.
    /// </summary>
    public static string ReadGettingStarted_HTML(ref int intCount, string strSearchText = null)
    {
      string strHTML;
      int intIndex;
      int intStart;
      bool bStop;

      intCount = 0;

      strHTML = "";

      // Chooses one of three sources. The WHQS build reads its own guide. The setting "ALL" joins
      // chapters C01 to C15, each followed by a space. Any other value is used directly as the
      // single chapter key.
      if (General.IsSoftwareVersion_WHQS())
      {
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("Styles") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedWHQS();
      }
      else if (General.QuickStartChapter == "ALL")
      {
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("Styles") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C01") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C02") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C03") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C04") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C05") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C06") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C07") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C08") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C09") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C10") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C11") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C12") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C13") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C14") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C15") + " ";
      }
      else
      {
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("Styles") + " ";
        strHTML = strHTML + DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull(General.QuickStartChapter);
      }

      // The device-name swap runs before the search, so a search term that matches the device name
      // is counted and highlighted.
      strHTML = strHTML.Replace(strAndroidTablet, DeviceName);

      if (!string.IsNullOrWhiteSpace(strSearchText))
      {
        intIndex = 0;
        intStart = 0;
        bStop = false;

        // Each search resumes one character past the previous hit, so overlapping matches are
        // counted. Searching "aa" in "aaa" finds index 0 and then index 1, giving 2.
        while (!bStop)
        {
          intIndex = strHTML.IndexOf(strSearchText, intStart);
          bStop = (intIndex < 0);
          if (!bStop)
          {
            intStart = intIndex + 1;
            intCount = intCount + 1;
          }
        }

        if (intCount > 0)
        {
          // The search runs over the whole HTML, including the Styles block and tag text, so
          // matches inside markup are counted and wrapped too. Replace wraps only non-overlapping
          // matches, so with overlaps there can be fewer <p3> pairs than intCount.
          strHTML = strHTML.Replace(strSearchText, "<p3>" + strSearchText + "</p3>");
        }
      }

      return strHTML;
    }

    /// <summary>
    /// Produces a plain-text version of the guide by running General.HtmlToText on each chapter,
    /// and reads no Styles block. For "ALL", only chapters C01 to C04 are joined, each followed by
    /// a space.
    /// </summary>
    public static string ReadGettingStarted_Text()
    {
      string strText;

      strText = "";

      if (General.IsSoftwareVersion_WHQS())
      {
        strText = General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedWHQS());
      }
      else if (General.QuickStartChapter == "ALL")
      {
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C01")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C02")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C03")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C04")) + " ";
      }
      else
      {
        strText = General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull(General.QuickStartChapter));
      }
  
      strText = strText.Replace(strAndroidTablet, DeviceName);

      // The three replacements run in order over the whole text. For example, "UPRN/ref*" becomes
      // "U.P.R.N./ref*", then "U.P.R.N./ref ", and finally "U.P.R.N. ref ".
      strText = strText.Replace("UPRN", "U.P.R.N.");            
      strText = strText.Replace("*", " ");
      strText = strText.Replace("/", " ");

      return strText;
    }

    /// <summary>
    /// Builds the EEM guide HTML from the EEMChapter setting. With "ALL", all fifteen chapters are
    /// loaded up front. A search term then keeps only the chapters containing it, and no term joins
    /// all of them. Any other setting reads Styles plus that one chapter; in that branch intCount
    /// stays zero and nothing is highlighted, even when a term is given.
    /// </summary>
    public static string ReadEEMUserGuide_HTML(ref int intCount, string strSearchText = null)
    {
      string strHead;
      string strC01;
      string strC02;
      string strC03;
      string strC04;
      string strC05;
      string strC06;
      string strC07;
      string strC08;
      string strC09;
      string strC10;
      string strC11;
      string strC12;
      string strC13;
      string strC14;
      string strC15;
      string strHTML;
      int intIndex;
      int intStart;
      bool bStop;
      string strChapter;

      strHTML = "";
      intCount = 0;

      if (General.EEMChapter == "ALL")
      {
        strHead = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("Styles");
        strC01 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C01");
        strC02 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C02");
        strC03 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C03");
        strC04 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C04");
        strC05 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C05");
        strC06 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C06");
        strC07 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C07");
        strC08 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C08");
        strC09 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C09");
        strC10 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C10");
        strC11 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C11");
        strC12 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C12");
        strC13 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C13");
        strC14 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C14");
        strC15 = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C15");

        // While searching, Styles is always kept, and each chapter is appended in C01 to C15 order
        // only if the case-sensitive Contains finds the term. If no chapter matches, the result is
        // just the Styles block followed by a space.
        if (!string.IsNullOrWhiteSpace(strSearchText))
        {
          strHTML = strHTML + strHead + " ";

          if (strC01.Contains(strSearchText))
          {
            strHTML = strHTML + strC01 + " ";
          }
          if (strC02.Contains(strSearchText))
          {
            strHTML = strHTML + strC02 + " ";
          }
          if (strC03.Contains(strSearchText))
          {
            strHTML = strHTML + strC03 + " ";
          }
          if (strC04.Contains(strSearchText))
          {
            strHTML = strHTML + strC04 + " ";
          }
          if (strC05.Contains(strSearchText))
          {
            strHTML = strHTML + strC05 + " ";
          }
          if (strC06.Contains(strSearchText))
          {
            strHTML = strHTML + strC06 + " ";
          }
          if (strC07.Contains(strSearchText))
          {
            strHTML = strHTML + strC07 + " ";
          }
          if (strC08.Contains(strSearchText))
          {
            strHTML = strHTML + strC08 + " ";
          }
          if (strC09.Contains(strSearchText))
          {
            strHTML = strHTML + strC09 + " ";
          }
          if (strC10.Contains(strSearchText))
          {
            strHTML = strHTML + strC10 + " ";
          }
          if (strC11.Contains(strSearchText))
          {
            strHTML = strHTML + strC11 + " ";
          }
          if (strC12.Contains(strSearchText))
          {
            strHTML = strHTML + strC12 + " ";
          }
          if (strC13.Contains(strSearchText))
          {
            strHTML = strHTML + strC13 + " ";
          }
          if (strC14.Contains(strSearchText))
          {
            strHTML = strHTML + strC14 + " ";
          }
          if (strC15.Contains(strSearchText))
          {
            strHTML = strHTML + strC15 + " ";
          }


          if (!string.IsNullOrWhiteSpace(strSearchText))
          {
            // Counts and highlights in the same way as ReadGettingStarted_HTML, but only over the
            // kept chapters. It also runs before the device-name swap below, so matches are found
            // in the text as stored, not in the device name that later replaces strAndroidTablet.
            intIndex = 0;
            intStart = 0;
            bStop = false;

            while (!bStop)
            {
              intIndex = strHTML.IndexOf(strSearchText, intStart);
              bStop = (intIndex < 0);
              if (!bStop)
              {
                intStart = intIndex + 1;
                intCount = intCount + 1;
              }
            }

            if (intCount > 0)
            {
              strHTML = strHTML.Replace(strSearchText, "<p3>" + strSearchText + "</p3>");
            }
          }
        }
        else
        {
          strHTML = strHTML + strHead + " ";
          strHTML = strHTML + strC01 + " ";
          strHTML = strHTML + strC02 + " ";
          strHTML = strHTML + strC03 + " ";
          strHTML = strHTML + strC04 + " ";
          strHTML = strHTML + strC05 + " ";
          strHTML = strHTML + strC06 + " ";
          strHTML = strHTML + strC07 + " ";
          strHTML = strHTML + strC08 + " ";
          strHTML = strHTML + strC09 + " ";
          strHTML = strHTML + strC10 + " ";
          strHTML = strHTML + strC11 + " ";
          strHTML = strHTML + strC12 + " ";
          strHTML = strHTML + strC13 + " ";
          strHTML = strHTML + strC14 + " ";
          strHTML = strHTML + strC15 + " ";
        }
      }
      else
      {
        // The trailing space separates Styles from the chapter, as the separators do in the ALL
        // branches.
        strHead = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("Styles") + " ";
        strChapter = DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull(General.EEMChapter);

        strHTML = strHead + strChapter;
      }

      strHTML = strHTML.Replace(strAndroidTablet, DeviceName);

      return strHTML;
    }

    /// <summary>
    /// Plain-text counterpart for the EEM guide, following the same steps as
    /// ReadGettingStarted_Text. Each chapter is converted with HtmlToText, only C01 to C04 are read
    /// for "ALL", and then come the device-name swap and the UPRN, asterisk and slash replacements.
    /// </summary>
    public static string ReadEEMUserGuide_Text()
    {
      string strText;

      strText = "";

      if (General.EEMChapter == "ALL")
      {
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C01")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C02")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C03")) + " ";
        strText = strText + General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull("C04")) + " ";
      }
      else
      {
        strText = General.HtmlToText(DependencyService.Get<Core.Dependency.IFileSystem>().ReadGettingStartedFull(General.EEMChapter));
      }

      strText = strText.Replace(strAndroidTablet, DeviceName);

      strText = strText.Replace("UPRN", "U.P.R.N.");
      strText = strText.Replace("*", " ");
      strText = strText.Replace("/", " ");

      return strText;
    }

    /// <summary>
    /// Both PDF helpers pass the file name unchanged to the platform IOpenFile service, which
    /// decides how private and external opening differ.
    /// </summary>
    public static void OpenPDFPrivate(string strFileName)
    {
      DependencyService.Get<IOpenFile>().OpenPDFPrivate(strFileName);
    }

    public static void OpenPDFExternal(string strFileName)
    {
      DependencyService.Get<IOpenFile>().OpenPDFExternal(strFileName);
    }
  }
}
