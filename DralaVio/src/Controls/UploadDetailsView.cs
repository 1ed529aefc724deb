/*
 * A Xamarin.Forms view that summarises the pending upload for one address: a header with the
 * address line and UPRN, a note, and a two-column grid with one bullet and sentence per change.
 * The constructor builds the layout once and calls DisplayDetail, and every binding-context change
 * calls it again. DisplayDetail hides everything when there is no context, binds the header
 * labels, and rebuilds the grid from a ModifiedAddress. The module overload of AddModification
 * turns each module into a sentence and passes it to the string overload, which places the cells.
 */
using System;
using Xamarin.Forms;

using DralaVio.Core;
using DralaVio.Core.Modules;

namespace DralaVio.Controls
{
    public class UploadDetailsView : ContentView
    {
        Label lblUPRN, lblAddress;
        Grid modifications;

        public UploadDetailsView ()
        {
            double fontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            Color primaryColour = (Color)Application.Current.Resources["themeColourMain"];

            Label lblUploadDetails = new Label { Text = "Upload details for", FontSize = fontSize };
            Label lblDisclaimer = new Label { Text = "The following changes will be applied to your Lifespan account for this property:", Margin = new Thickness(10, 18) };
            lblUPRN = new Label { FontSize = fontSize, TextColor = primaryColour, FontAttributes = FontAttributes.Bold };
            lblAddress = new Label { Margin = new Thickness(0, 0, 8, 0), FontSize = fontSize, TextColor = primaryColour };
            // The Auto column fits the bullet image and the star column gives the remaining width
            // to the sentence text.
            modifications = new Grid {
                ColumnDefinitions =  new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                },
                Margin = new Thickness(10, 0)
            };

            Content = new StackLayout
            {
                Children = {
                    new StackLayout {
                        Children = { lblUploadDetails, lblAddress, lblUPRN },
                        Orientation = StackOrientation.Horizontal
                    },
                    lblDisclaimer,
                    modifications
                },
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(8)
            };

            // Nothing has set BindingContext yet, so this call starts the view hidden until a
            // context arrives.
            DisplayDetail();
        }

        protected void DisplayDetail()
        {
            Content.IsVisible = BindingContext != null;

            if(BindingContext != null)
            {
                // The format wraps the UPRN in brackets, so a UPRN of 12345 shows as "(12345)"
                // after the address line.
                lblUPRN.SetBinding(Label.TextProperty, "UPRN", BindingMode.OneWay, stringFormat: "({0})");
                lblAddress.SetBinding(Label.TextProperty, "AddressLine");

                // Any other context type still gets the header bindings but leaves the grid as the
                // previous model built it.
                var model = BindingContext as ModifiedAddress;
                if (model != null)
                {
                    // Rows and children are cleared first so a new context does not stack its rows
                    // under the previous one.
                    modifications.RowDefinitions.Clear();
                    modifications.Children.Clear();

                    // The address message takes one extra row: with the address changed and three
                    // modules, four Auto rows are made. A PropertyAddress entry still gets a row
                    // but puts nothing in it.
                    int rows = model.HasAddressChanged ? model.ModifiedModules.Count + 1 : model.ModifiedModules.Count;

                    for (int i = 0; i < rows; ++i)
                        modifications.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    int currentRow = 0;

                    if (model.HasAddressChanged)
                    {
                        // The postfix increment puts this message in row 0 and starts the modules
                        // at row 1.
                        AddModification("The address details have changed.  Address will be updated.", currentRow++);
                    }
                    
                    foreach (ModuleEnum moduleType in model.ModifiedModules)
                    {
                        AddModification(moduleType, currentRow);
                        ++currentRow;
                    }
                }
            }

        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            DisplayDetail();
        }

        void AddModification(ModuleEnum module, int row)
        {
            String label = String.Empty;
            Boolean plural = false;

            switch (module)
            {
                case ModuleEnum.PropertyAttribute:
                    label = "Attributes and/or Works";
                    plural = true;
                    break;
                case ModuleEnum.DecentHomes:
                    label = "Decent Homes";
                    break;
                case ModuleEnum.Energy:
                    label = "RdSAP (v9.94)";
                    break;
                case ModuleEnum.Fire:
                    label = "FRA";
                    break;
                case ModuleEnum.Attachment:
                    label = "Attachments";
                    plural = true;
                    break;
                case ModuleEnum.WHQS:
                case ModuleEnum.SHQS:
                case ModuleEnum.Asbestos:
                case ModuleEnum.HHSRS:
                    // These four use the enum member name itself as the shown text.
                    label = module.ToString();
                    break;
                case ModuleEnum.MPS:
                    label = "Mobile Survey";
                    break;
                // The address leaves the label empty, so nothing is added for it.
                case ModuleEnum.PropertyAddress:
                    break;
            }

            // Members left out of the switch keep an empty label and add nothing. Attachment, for
            // example, gives "Attachments have been modified and will be updated."
            if (!String.IsNullOrWhiteSpace(label))
                AddModification(String.Format("{0} {1} been modified and will be updated.", label, plural ? "have" : "has"), row);
        }

        void AddModification(String label, int row)
        {
            // Grid.Children.Add takes the column and then the row, so the bullet goes in column 0
            // and the text in column 1 of the same row.
            modifications.Children.Add(new Image { Source = new FileImageSource { File = "ic_upload_bullet" } }, 0, row);
            modifications.Children.Add(new Label { Text = label }, 1, row);
        }
    }
}
