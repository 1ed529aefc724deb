/*
 * Shows a list of items as rows with a switch each, so the user can pick several at once. Every
 * item is wrapped in a WrappedSelection that holds its own IsSelected flag, and the ListView shows
 * those wrappers rather than the raw items. Tapping a row flips the flag, and the switch, bound to
 * the same flag, follows it. When a switch toggles, its cell walks up the visual tree to the
 * control and calls IssueCommands, which passes the current selection and the changed item to the
 * two bound commands. Setting Items replaces every wrapper, so all earlier selections are lost.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVio.Controls
{
    /// <summary>
    /// Shorthand that fills in the default row cell, a label plus a switch.
    /// </summary>
    public class MultiSelectListView<T> : MultiSelectListView<T, WrappedItemSelectionTemplate<T>>
    {
        public MultiSelectListView() { }
    }

    /// <summary>
    /// V is the cell type the ListView builds for every row; it must bind against
    /// WrappedSelection&lt;T&gt;, whose Item holds the real value.
    /// </summary>
    public class MultiSelectListView<T, V> : ContentView, IMultiSelectListView<T> where V : ViewCell
    {
        /// <summary>
        /// Assigning Items calls OnPropertyChanged, which rebuilds the wrapper list from the new
        /// sequence.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = 
            BindableProperty.Create(
                "Items", 
                typeof(IEnumerable<T>), 
                typeof(MultiSelectListView<T>),
                default(List<T>),
                BindingMode.TwoWay, 
                null, 
                OnPropertyChanged, 
                null,
                null,
                null);

        /// <summary>
        /// Executed with a List&lt;T&gt; holding every currently selected item.
        /// </summary>
        public static readonly BindableProperty SelectionChangedCommandProperty = 
            BindableProperty.Create(
                "SelectionChangedCommand",
                typeof(ICommand),
                typeof(MultiSelectListView<T>),
                default(ICommand),
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        /// <summary>
        /// Executed with only the item whose switch was toggled.
        /// </summary>
        public static readonly BindableProperty SelectedItemChangedCommandProperty =
            BindableProperty.Create(
                "SelectedItemChangedCommand",
                typeof(ICommand),
                typeof(MultiSelectListView<T>),
                default(ICommand),
                BindingMode.TwoWay,
                null,
                null,
                null,
                null,
                null);

        private ListView listView;
        /// <summary>
        /// The list the ListView displays; it is replaced rather than edited when Items changes, so
        /// a reference kept from before then no longer matches the screen.
        /// </summary>
        public List<WrappedSelection<T>> WrappedItems;

        /// <summary>
        /// Static callback for ItemsProperty; a null new value reaches UpdateListView, which
        /// ignores it.
        /// </summary>
        public static void OnPropertyChanged(BindableObject bo, object prev, object cur)
        {
            if (bo != null)
            {
                ((MultiSelectListView<T, V>)bo).UpdateListView((IEnumerable<T>)cur);
            }
        }

        public IEnumerable<T> Items
        {
            get { return (IEnumerable<T>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public ICommand SelectionChangedCommand
        {
            get { return (ICommand)GetValue(SelectionChangedCommandProperty); }
            set { SetValue(SelectionChangedCommandProperty, value); }
        }

        public ICommand SelectedItemChangedCommand
        {
            get { return (ICommand)GetValue(SelectedItemChangedCommandProperty); }
            set { SetValue(SelectedItemChangedCommandProperty, value); }
        }


        /// <summary>
        /// Starts with an empty list until Items is assigned.
        /// </summary>
        public MultiSelectListView() : this (new List<T>()) { }

        /// <summary>
        /// Every item starts unselected.
        /// </summary>
        public MultiSelectListView (List<T> items)
        {
            //Wrap all items    
            WrappedItems = new List<WrappedSelection<T>>();

            foreach (T item in items)
            {
                var wrappedItem = new WrappedSelection<T>();
                wrappedItem.Item = item;
                wrappedItem.IsSelected = false;
                WrappedItems.Add(wrappedItem);
            }

            // DataTemplate(typeof(V)) creates one V per row; uneven rows let cells such as the
            // three-label property template take their own height.
            listView = new ListView
            {
                ItemsSource = WrappedItems,
                ItemTemplate = new DataTemplate(typeof(V)),
                SeparatorVisibility = SeparatorVisibility.None,
                HasUnevenRows = true,
            };

            // Setting SelectedItem back to null raises ItemSelected again with a null item, which
            // the guard below ignores; clearing it lets the same row be tapped again and keeps no
            // row highlighted.
            listView.ItemSelected += (sender, e) =>
            {
                if (e.SelectedItem == null) return;

                var item = (WrappedSelection<T>)e.SelectedItem;
                item.IsSelected = !item.IsSelected;

                // de-select the row
                ((ListView) sender).SelectedItem = null;
            };

            Content = listView;
        }

        /// <summary>
        /// Reached from a cell's Toggled handler. For example, with A and C selected and B switched
        /// on, SelectionChangedCommand gets [A, B, C] and SelectedItemChangedCommand gets B. Each
        /// command runs only if set and CanExecute agrees.
        /// </summary>
        public void IssueCommands(WrappedSelection<T> item)
        {
            if (SelectionChangedCommand != null)
            {
                var selection = GetSelection();
                if (SelectionChangedCommand.CanExecute(selection))
                {
                    SelectionChangedCommand.Execute(selection);
                }
            }

            // A null wrapper, when the switch had no WrappedSelection context, skips the per-item
            // command but not the selection command above.
            if (SelectedItemChangedCommand != null && item != null)
            {
                if (SelectedItemChangedCommand.CanExecute(item.Item))
                {
                    SelectedItemChangedCommand.Execute(item.Item);
                }
            }
        }

        /// <summary>
        /// Null values leave the current rows untouched; otherwise every item is rewrapped
        /// unselected and the ListView gets the new list.
        /// </summary>
        protected void UpdateListView(IEnumerable<T> values)
        {
            if (values != null)
            {
                //Wrap all items
                WrappedItems = new List<WrappedSelection<T>>();

                foreach (T item in values)
                {
                    var wrappedItem = new WrappedSelection<T>();
                    wrappedItem.Item = item;
                    wrappedItem.IsSelected = false;
                    WrappedItems.Add(wrappedItem);
                }

                listView.ItemsSource = WrappedItems;
            }
        }

        /// <summary>
        /// Each flag change raises PropertyChanged, so bound switches update and their Toggled
        /// handlers issue commands item by item.
        /// </summary>
        public void SelectAll()
        {
            foreach (WrappedSelection<T> item in WrappedItems)
            {
                item.IsSelected = true;
            }
        }

        public void SelectNone()
        {
            foreach (WrappedSelection<T> item in WrappedItems)
            {
                item.IsSelected = false;
            }
        }

        /// <summary>
        /// Keeps the order of Items, not the order of selection.
        /// </summary>
        public List<T> GetSelection()
        {
            return WrappedItems.Where(item => item.IsSelected).Select(wrappedItem => wrappedItem.Item).ToList();
        }
    }

    /// <summary>
    /// Pairs an item with a selection flag that notifies bindings when it changes.
    /// </summary>
    public class WrappedSelection<T>: INotifyPropertyChanged
    {
        public T Item { get; set; }
        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // Raises PropertyChanged only on a real change, so setting the same value again
                // does not toggle bound switches.
                if (isSelected != value)
                {
                    isSelected = value;
                    PropertyChanged(this, new PropertyChangedEventArgs("IsSelected"));
                }
            }
        }
        /// <summary>
        /// Starts with an empty handler so raising the event needs no null check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
    }

    /// <summary>
    /// Default row cell; its binding context is a WrappedSelection&lt;T&gt;.
    /// </summary>
    public class WrappedItemSelectionTemplate<T> : ViewCell
    {
        public WrappedItemSelectionTemplate()
        {
            var mainSwitch = new Switch();
            // Two-way through the flag: the switch shows IsSelected and writes it back when the
            // user flips it.
            mainSwitch.SetBinding(Switch.IsToggledProperty, new Binding("IsSelected"));
            mainSwitch.Toggled += MainSwitch_Toggled;
            OnLayout(mainSwitch);
        }

        /// <summary>
        /// Overrides must place the given switch in View, otherwise the row has no toggle and never
        /// issues commands.
        /// </summary>
        protected virtual void OnLayout(Switch toggleSwitch)
        {
            var lbTitle = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Center };
            // Binds through Item to FormattedAddress, so an item type without that property leaves
            // the label empty.
            lbTitle.SetBinding(Label.TextProperty, new Binding("Item.FormattedAddress"));

            var stackLayout = new StackLayout()
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.StartAndExpand,
                            Margin = new Thickness(5, 5, 5, 5),
                            Orientation = StackOrientation.Horizontal,
                            Children = {
                            lbTitle,
                            toggleSwitch 
                        }
                        };

            View = stackLayout;
        }

        /// <summary>
        /// Checks View's parent and up to ten further ancestors, eleven in all, for an
        /// IMultiSelectListView&lt;T&gt;. It returns silently if none is found, so a cell used
        /// outside that control issues no commands.
        /// </summary>
        protected virtual void MainSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            var element = this.View;
            if (element != null)
            {
                var passedFirstParent = true;
                var passedCount = 0;
                Element current = element.Parent;
                while (current != null && passedFirstParent)
                {
                    // The switch's BindingContext is the row's WrappedSelection, which is passed
                    // on as the changed item.
                    if (current is IMultiSelectListView<T>)
                    {
                        (current as IMultiSelectListView<T>).IssueCommands(((Switch)sender).BindingContext as WrappedSelection<T>);
                        return;
                    }
                    if (passedCount >= 10)
                    {
                        passedFirstParent = false;
                        return;
                    }
                    passedCount++;
                    current = current.Parent;
                }
            }
        }
    }

    /// <summary>
    /// Row cell showing UPRN, address and company stacked beside the switch, with each label style
    /// taken from application resources by key.
    /// </summary>
    public class WrappedPropertyItemSelectionTemplate<T> : WrappedItemSelectionTemplate<T>
    {
        protected override void OnLayout(Switch mainSwitch)
        {
            var lbUprn = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Start, Style = Application.Current.Resources["AddressUPRN"] as Style };
            var lbAddress = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.Start, Style = Application.Current.Resources["AddressLine"] as Style, LineBreakMode = LineBreakMode.TailTruncation };
            var lbCompany = new Label { HorizontalOptions = LayoutOptions.StartAndExpand, VerticalOptions = LayoutOptions.End, Style = Application.Current.Resources["AddressCompany"] as Style };
            lbUprn.SetBinding(Label.TextProperty, new Binding("Item.UPRN"));
            lbAddress.SetBinding(Label.TextProperty, new Binding("Item.FormattedAddress"));
            lbCompany.SetBinding(Label.TextProperty, new Binding("Item.Company"));
            // Visibility follows Item.Company through the converter, hiding the company line when
            // it has no text.
            lbCompany.SetBinding(VisualElement.IsVisibleProperty, new Binding("Item.Company", BindingMode.TwoWay, new ValueConverter.StringNullOrEmptyToBooleanConverter()));

            var stackLayout = new StackLayout()
                        {
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.StartAndExpand,
                            Margin = new Thickness(5, 5, 5, 5),
                            Orientation = StackOrientation.Horizontal,
                            Children = {
                            new StackLayout()
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                VerticalOptions = LayoutOptions.CenterAndExpand,
                                Spacing = 0,
                                Children = {
                                    lbUprn,
                                    lbAddress,
                                    lbCompany
                                }
                            },
                            mainSwitch
                        }
                        };

            View = stackLayout;
        }
    }
}
