/*
 * Looks up candidate matches for one local address by its postcode and first address line through
 * Core.Sync.Sync.AddressSearch, lists them, and applies the government address of the chosen
 * result once the user confirms. Applying copies the details onto the local address, locks and
 * saves it, tells the optional observer and pops the page. HasMatches starts true and
 * SearchAttempted false, so NoMatches stays false until the first search finishes.
 */
using DralaVio.Core;
using DralaVio.Common;
using DralaVio.Core.Sync;
using DralaVio.Util;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace DralaVio.ViewModels
{
    class AddressMatchViewModel : ViewModelBase
    {
        private Core.Address _addressToMatch;
        private Core.Sync.Address _selectedAddress;
        private GovAddress _addressToApply;
        private bool _hasMatches;

        public Core.Address AddressToMatch
        {
            get { return _addressToMatch; }
            set
            {
                _addressToMatch = value;
                OnPropertyChanged( "AddressToMatch" );
            }
        }

        /// <summary>
        /// This is a plain list, so the view only sees new results when the SearchResults change is
        /// raised after a search.
        /// </summary>
        public IList<DralaVio.Core.Sync.Address> SearchResults
        {
            get;
            private set;
        }

        /// <summary>
        /// Choosing a result also sets SelectedGovAddress to that result's government address,
        /// which is the value the apply step uses.
        /// </summary>
        public DralaVio.Core.Sync.Address SelectedAddress
        {
            get { return _selectedAddress; }
            set
            {
                _selectedAddress = value;
                OnPropertyChanged( "SelectedAddress" );

                // set the potential government address
                SelectedGovAddress = _selectedAddress.GovernmentAddress;
            }
        }

        public GovAddress SelectedGovAddress
        {
            get { return _addressToApply; }
            set
            {
                _addressToApply = value;
                OnPropertyChanged( "SelectedGovAddress" );
            }
        }

        public bool HasMatches
        {
            get { return _hasMatches; }
            set
            {
                _hasMatches = value;
                OnPropertyChanged( "HasMatches" );
            }
        }

        public bool SearchAttempted
        {
            get;
            set;
        }

        public bool NoMatches
        {
            // True only after a search has run and found nothing; the setter writes the inverse
            // into HasMatches.
            get { return !HasMatches && SearchAttempted; }
            set
            {
                HasMatches = !value;
                OnPropertyChanged( "NoMatches" );
            }
        }

        public ICommand FindMatchesCommand
        {
            get;
            private set;
        }

        public ICommand ApplyMatchCommand
        {
            get;
            private set;
        }

        public INavigation Navigation
        {
            get;
            set;
        }

        public IInteraction Interaction
        {
            get; set;
        }

        public IAddressMatchObserver Observer
        {
            get; set;
        }

        public AddressMatchViewModel( Core.Address address, IAddressMatchObserver observer, INavigation navigation, IInteraction interaction )
        {
            AddressToMatch = address;
            Navigation = navigation;
            Interaction = interaction;
            Observer = observer;

            HasMatches = true;
            SearchResults = new List<Core.Sync.Address>();

            FindMatchesCommand = new Command( async () =>
            {
                await OnFindMatches();
            } );

            ApplyMatchCommand = new Command( async () =>
            {
                await OnApplyMatch();
            } );
        }

        protected async Task<bool> OnFindMatches()
        {
            ResetErrorState();

            IsBusy = true;

            try
            {
                Core.Sync.Address[] results = await new Core.Sync.Sync().AddressSearch( AddressToMatch.Postcode, AddressToMatch.Address1 );

                // A null result leaves the previous results in place, while the flags below are
                // still updated from them.
                if ( results != null )
                {
                    SearchResults.Clear();
                    SearchResults = new List<Core.Sync.Address>();
                    foreach ( var address in results )
                    {
                        SearchResults.Add( address );
                    }
                }

                SearchAttempted = true;
                HasMatches = SearchResults.Count > 0;
                // NoMatches is computed, so its change is raised here, after both flags it reads
                // have been set.
                OnPropertyChanged( "NoMatches" );
                OnPropertyChanged( "SearchResults" );
            }
            catch ( SyncException se )
            {
                // A sync failure shows its message and clears HasMatches. SearchAttempted keeps
                // its earlier value, so NoMatches becomes true only if a search had already been
                // attempted.
                SetErrorState( se.Message );
                HasMatches = false;
            }

            IsBusy = false;
            return HasMatches;
        }

        /// <summary>
        /// Returns false on every path; the outcome shows through the saved address, the observer
        /// and navigation.
        /// </summary>
        protected async Task<bool> OnApplyMatch()
        {
            string result = await Interaction.ShowConfirmation(
                confirmTitle: "Update Address",
                confirmText: "Are you sure you want to update the address using the selected matched address details?",
                actions: new string[] { "Yes", "Cancel" }
            );

            if ( result == "Yes" )
            {
                // This check comes after the confirmation, so the user confirms before learning
                // that nothing is selected.
                if ( SelectedGovAddress == null )
                {
                    Interaction.DisplayAlert( "No Address Selected", "Please select one of the address results that you want to update the current address details with.", "OK" );
                    return false;
                }

                Log.Debug( string.Format( "Updating address '{0}' ({1}) with Government address UPRN '{2}'", AddressToMatch.Id, AddressToMatch.UPRN, SelectedGovAddress.UPRN ) );

                // Order matters here: details are copied onto the address before Lock and
                // SaveOrUpdate, so the saved record carries the matched details.
                SelectedGovAddress.ApplyTo( AddressToMatch );
                AddressToMatch.Lock();
                AddressToMatch.SaveOrUpdate();
                // The observer is optional, and it is told before the page is popped.
                if ( Observer != null ) Observer.AddressMatchComplete();
                await Navigation.PopAsync();
            }
            else if ( result == "No" )
            {
                await Navigation.PopAsync();
            }
            else
            {
                return false;
            }
            return false;
        }
    }
}
