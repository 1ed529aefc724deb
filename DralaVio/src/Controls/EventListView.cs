/*
 * A ListView that forwards its item events to two bindable commands, passing the item as the
 * parameter. Selection changes go to ItemClickedCommand and taps go to ItemTappedCommand. The
 * constructor hooks both events. Each handler reads the command when the event fires, so a binding
 * changed later still takes effect. A command runs only when it is set and its CanExecute accepts
 * the item.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVio.Controls
{
    class EventListView : ListView
    {
        /// <summary>
        /// Both commands default to null, so events do nothing until a command is bound.
        /// </summary>
        public static readonly BindableProperty ItemClickedCommandProperty =
 BindableProperty.Create("ItemClickedCommand", typeof(ICommand), typeof(EventListView), null);

        public static readonly BindableProperty ItemTappedCommandProperty =
BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(EventListView), null);

        public ICommand ItemClickedCommand
        {
            get { return (ICommand)GetValue(ItemClickedCommandProperty); }
            set { SetValue(ItemClickedCommandProperty, value); }
        }

        public ICommand ItemTappedCommand
        {
            get { return (ICommand)GetValue(ItemTappedCommandProperty); }
            set { SetValue(ItemTappedCommandProperty, value); }
        }


        public EventListView()
        {
            this.ItemSelected += this.EventListView_ItemSelected;
            this.ItemTapped += this.EventListView_ItemTapped;
        }

        /// <summary>
        /// ItemSelected fires only when the selection changes, and also when it is cleared. In that
        /// case a null item reaches CanExecute and Execute.
        /// </summary>
        void EventListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var cmd = this.ItemClickedCommand;
            if (cmd != null && cmd.CanExecute(e.SelectedItem))
            {
                cmd.Execute(e.SelectedItem);
            }
        }

        /// <summary>
        /// ItemTapped fires on every tap, including a repeat tap on the item that is already
        /// selected.
        /// </summary>
        void EventListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var cmd = this.ItemTappedCommand;
            if (cmd != null && cmd.CanExecute(e.Item))
            {
                cmd.Execute(e.Item);
            }
        }
    }
}
