/*
 * Turns a list of modified addresses into a self-contained HTML page summarising what will be
 * uploaded, and stores it as a string in XML. Build writes the page in order: a styled head with
 * an empty body onload attribute, then a no-addresses message or one block per address, then a
 * scroll script and the closing tags. ApplyActive must run after Build: it fills that empty onload
 * so the page scrolls to one address's block and pulses it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace DralaVio.Core
{
    public class ModifiedAddressXMLBuilder : IModifiedAddressXMLBuilder
    {
        public Color ColourBackground { get; set; }
        public Color ColourTheme { get; set; }

        public string XML { get; private set; } = String.Empty;

        public ModifiedAddressXMLBuilder(Color colourBg, Color colourTheme)
        {
            ColourBackground = colourBg;
            ColourTheme = colourTheme;
        }

        public void Build(IEnumerable<ModifiedAddress> addresses)
        {
            var sb = new StringBuilder();
            sb.Append(BuildStartContainer());

            // Null and empty both give the message. Count() enumerates the sequence and
            // BuildContents enumerates it again, so a lazily computed sequence runs twice.
            if (addresses == null || addresses.Count() < 1)
                sb.Append(BuildEmpty());
            else
                sb.Append(BuildContents(addresses));

            // The script sits inside the body after the content, so scrollToLastAddress is defined
            // by the time onload fires.
            sb.Append(BuildAutoNavigation());

            sb.Append(BuildEndContainer());

            XML = sb.ToString();
        }

        /// <summary>
        /// The UPRN is reduced as for the div ids and escaped for a single-quoted JS string. It is
        /// then HTML-escaped because the call sits in a double-quoted attribute, which the browser
        /// decodes before running it. E.g. "12-34 5" gives onload="scrollToLastAddress('12345')",
        /// which finds div uprn_12345.
        /// </summary>
        public void ApplyActive(ModifiedAddress address)
        {
            // A null address leaves onload empty, so nothing scrolls. Address data is
            // HTML-encoded, so it cannot form a second onload="" match. After one replacement the
            // placeholder is gone, so later calls change nothing.
            if (address != null)
            {
                // This isn't great, but it only gets called once.
                XML = XML.Replace("onload=\"\"", "onload=\"scrollToLastAddress('" + HtmlEncode(JsStringEncode(UPRNToID(address.UPRN))) + "')\"");
            }
        }

        string BuildStartContainer()
        {
            // Colour channels are 0–1 doubles scaled to 0–255, and Convert.ToInt32 rounds halves
            // to even, so 0.5 gives 127.5 and then 128. Braces are doubled so String.Format leaves
            // them as braces. {0}–{2} are the background, and {3}–{14} all repeat the theme colour
            // for the heading span and the three pulse keyframe forms.
            return String.Format(@"<html>
    <head>
        <style>
            html, body {{ 
                font-family: sans-serif;
                padding: 0; 
                margin: 0; 
                min-height: 10em; 
                background-color: rgb({0},{1},{2});
             }}

            body {{ 
                font-size: .9em;
                margin: 1em;
            }}

            h1, h2, h3 {{
                font-weight: normal;
            }}

            h1 {{
                font-size: 1.6em;
            }}

            h2, h3 {{
		        margin-bottom: .3em;
            }}

            h3 span {{
                color: rgb({3},{4},{5});
            }}

            div {{
                margin-bottom: 2em;
		        margin-left: .5em;
                padding-left: .5em;
                border-radius: 2px;
                border-left-width: 3px;
                border-left-style: solid;
                border-left-color: transparent;
            }}

            ul {{
                margin-top: .3em;
                list-style-type: square;
	        }}

            ul li {{
                padding-bottom: 4px;
            }}

            .empty {{
                text-align: center;
            }}

            .animation {{
                -webkit-animation: pulse 0.6s 1;
                -o-animation: pulse 0.6s 1;
                animation: pulse 0.6s 1;
            }}

            @keyframes pulse {{
                0% {{ border-left-color: transparent; }}
                70% {{ border-left-color: rgba({6},{7},{8},0.6); }}
                100% {{ border-left-color: transparent; }}
            }}

            @-webkit-keyframes pulse {{
                0% {{ border-left-color: transparent; }}
                70% {{ border-left-color: rgba({9},{10},{11},0.6); }}
                100% {{ border-left-color: transparent; }}
            }}

            @-o-keyframes pulse {{
                0% {{ border-left-color: transparent; }}
                70% {{ border-left-color: rgba({12},{13},{14},0.6); }}
                100% {{ border-left-color: transparent; }}
            }}
        </style>
    </head>
    <body onload="""">
", Convert.ToInt32(ColourBackground.R*255), Convert.ToInt32(ColourBackground.G*255), Convert.ToInt32(ColourBackground.B*255),
            Convert.ToInt32(ColourTheme.R * 255), Convert.ToInt32(ColourTheme.G * 255), Convert.ToInt32(ColourTheme.B * 255),
            Convert.ToInt32(ColourTheme.R * 255), Convert.ToInt32(ColourTheme.G * 255), Convert.ToInt32(ColourTheme.B * 255),
            Convert.ToInt32(ColourTheme.R * 255), Convert.ToInt32(ColourTheme.G * 255), Convert.ToInt32(ColourTheme.B * 255),
            Convert.ToInt32(ColourTheme.R * 255), Convert.ToInt32(ColourTheme.G * 255), Convert.ToInt32(ColourTheme.B * 255));
        }

        string BuildEndContainer()
        {
            return @"</body>
    </html>";
        }

        string BuildEmpty()
        {
            return @"<div class='empty'><h2>Nothing to upload</h2>
<p>Please select at least one address from the list on the left.</p></div>";
        }

        string BuildAutoNavigation()
        {
            // Finds the block by the same uprn_ prefix that BuildContents writes, scrolls it into
            // view and sets its class so the pulse plays once over 0.6s. An unknown id does
            // nothing.
            return 
@"
<script language=""javascript"">
    function scrollToLastAddress(uprn) {
        var elmnt = document.getElementById('uprn_' + uprn);
        if (elmnt != null) {
            elmnt.scrollIntoView();
            elmnt.className = 'animation';
        }
    }
</script>";
        }

        string BuildContents(IEnumerable<ModifiedAddress> addresses)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<h1>Your Pending Upload Details</h1>");

            foreach (var address in addresses)
            {
                // UPRNToID keeps this id in step with ApplyActive. UPRNs that differ only in
                // dashes, spaces or # share an id, and getElementById then finds the first.
                sb.AppendLine("<div id=\"uprn_" + HtmlEncode(UPRNToID(address.UPRN)) + "\">");

                sb.AppendLine("<h3><span>" + HtmlEncode(address.UPRN) + "</span> - " + HtmlEncode(address.AddressLine) + "</h3>");

                sb.AppendLine("<ul>");

                if (address.HasAddressChanged)
                    sb.AppendLine("<li>The address details have changed.  Address will be updated.</li>");

                foreach (var modifiedModule in address.ModifiedModules)
                {
                    var detail = BuildModificationDetail(modifiedModule);
                    // Modules that map to no text, such as PropertyAddress, get no list item. The
                    // detail goes in unencoded; it is built only from fixed text and enum names.
                    if (!String.IsNullOrWhiteSpace(detail))
                    {
                        sb.AppendLine("<li>" + detail + "</li>");
                    }
                }

                sb.AppendLine("</ul>");

                sb.AppendLine("</div>");
            }

            return sb.ToString();
        }

        string BuildModificationDetail(Modules.ModuleEnum module)
        {
            var moduleString = String.Empty;
            var plural = false;

            // PropertyAddress and any unlisted value leave moduleString empty, so the method
            // returns an empty string. E.g. PropertyAttribute gives "Attributes and/or Works have
            // been modified and will be updated.", and Fire gives "FRA has been modified and will
            // be updated."
            switch (module)
            {
            case Modules.ModuleEnum.PropertyAttribute:
                moduleString = "Attributes and/or Works";
                plural = true;
                break;
            case Modules.ModuleEnum.DecentHomes:
                moduleString = "Decent Homes";
                break;
            case Modules.ModuleEnum.Energy:
                moduleString = "RdSAP (v9.94)";
                break;
            case Modules.ModuleEnum.Fire:
                moduleString = "FRA";
                break;
            case Modules.ModuleEnum.Attachment:
                moduleString = "Attachments";
                plural = true;
                break;
            case Modules.ModuleEnum.WHQS:
            case Modules.ModuleEnum.SHQS:
            case Modules.ModuleEnum.Asbestos:
            case Modules.ModuleEnum.HHSRS:
                moduleString = module.ToString();
                break;
            case Modules.ModuleEnum.MPS:
                moduleString = "Mobile Survey";
                break;
            case Modules.ModuleEnum.PropertyAddress:
                // Don't care, so skip.
                break;
            }

            if (!String.IsNullOrWhiteSpace(moduleString))
                return String.Format("{0} {1} been modified and will be updated.", moduleString, plural ? "have" : "has");
            else
                return String.Empty;
        }

        string UPRNToID(string uprn)
        {
            // Null becomes empty; e.g. "AB #1-2" becomes "AB12".
            return (uprn ?? "").Replace("-", "").Replace(" ", "").Replace("#", "");
        }

        private static string HtmlEncode(string value)
        {
            // & goes first so the entities added later are not escaped again.
            return (value ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")
                .Replace("\"", "&quot;").Replace("'", "&#39;");
        }

        private static string JsStringEncode(string value)
        {
            // Backslash goes first so later escapes are not doubled. U+2028 and U+2029 are escaped
            // because older JavaScript ends string literals at them.
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"")
                .Replace("\r", "\\r").Replace("\n", "\\n").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }
    }
}
