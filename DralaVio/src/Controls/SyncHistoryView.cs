/*
 * Displays one sync History record: a date line, a summary sentence for the sync type and outcome,
 * and a grid with one row per history item giving a success or failure icon and its description.
 * The whole view is rebuilt in DisplayDetail each time the binding context changes, and it stays
 * hidden while there is no context. History items are loaded on demand when the record has none
 * yet.
 */
using System;
using DralaVio.Core.Sync;
using Xamarin.Forms;

namespace DralaVio.Controls
{
    class SyncHistoryView : ContentView
    {
        Label lblDate;
        StackLayout slOverallResult;
        Grid history;

        public SyncHistoryView()
        {
            double fontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            var themeColor = (Color)Application.Current.Resources["themeColourMain"];

            lblDate = new Label()
            {
                TextColor = themeColor,
                FontSize = fontSize,
                Margin = new Thickness(0, 10)
            };
            slOverallResult = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 10)
            };
            history = new Grid()
            {
                Margin = new Thickness(13, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition{ Width = GridLength.Auto },
                    new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star) }
                }
            };

            Content = new ScrollView
            {
                Content = new StackLayout
                {
                    Margin = new Thickness(14,14),
                    Orientation = StackOrientation.Vertical,
                    Children = { lblDate, slOverallResult, history }
                },
            };
            // BindingContext is still null here, so this call only hides the content until a
            // context is bound.
            DisplayDetail();
        }

        /// <summary>
        /// Clears and rebuilds every piece from the current History. A context that is not a
        /// History leaves the content visible but unchanged.
        /// </summary>
        protected void DisplayDetail()
        {
            Content.IsVisible = BindingContext != null;
            if (BindingContext != null)
            {
                var history = this.BindingContext as History;
                if (history != null)
                {
                    // A null or empty item list triggers a load before the items are read.
                    if (history.HistoryItems == null || history.HistoryItems.Count < 1)
                    {
                        history.LoadHistoryItems();
                    }
                    // hh is the 12-hour clock with no AM/PM marker, so 14:05:09 on 3 March 2021
                    // shows as "03-03-2021 at 02:05:09".
                    this.lblDate.Text = $"{history.SyncDateTime:dd-MM-yyyy} at {history.SyncDateTime:hh:mm:ss}";
                    this.slOverallResult.Children.Clear();
                    this.slOverallResult.Children.Add(new Label() { Text = this.GetSyncType(history), FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label)) * 0.85 });


                    // Rows and children are cleared first, so repeated rebinding does not stack
                    // old rows; then one auto-height row is added per item.
                    this.history.RowDefinitions.Clear();
                    this.history.Children.Clear();
                    var itemCount = history.HistoryItems.Count;
                    for (int i = 0; i < itemCount; i++)
                    {
                        this.history.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    }
                    int rowIndex = 0;
                    foreach (var item in history.HistoryItems)
                    {
                        this.AddItem(item, rowIndex);
                        rowIndex++;
                    }
                }
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            this.DisplayDetail();
        }

        /// <summary>
        /// An unlisted type leaves only the outcome text, such as "successfully...".
        /// </summary>
        private string GetSyncType(History h)
        {
            string desc = string.Empty;
            switch (h.SyncType)
            {
                case History.Type.AddressDownload:
                    desc = "Your address download completed ";
                    break;
                case History.Type.AddressUpload:
                    desc = "Your address upload completed ";
                    break;
                case History.Type.CoreDownload:
                    desc = "Your Lifespan core data download completed ";
                    break;
                default:
                    break;
            }
            desc += h.IsOverallSuccess ? "successfully..." : "with errors...";
            return desc;
        }

        /// <summary>
        /// Column 0 holds the icon, "ic_done" on success or "ic_fail" on failure; column 1 holds
        /// the description.
        /// </summary>
        private void AddItem(HistoryItem item, int row)
        {
            this.history.Children.Add(new Image() { Source = new FileImageSource() { File = item.IsSuccess ? "ic_done" : "ic_fail" } }, 0, row);
            this.history.Children.Add(new Label() { Text = item.Description }, 1, row);
        }
    }
}
