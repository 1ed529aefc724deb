/*
 * Backs an address list screen by holding the addresses that Core.Addresses.Current returns for
 * the current filter text, keeping the HasAddresses and IsEmpty flags in step with that list, and
 * tracking the selected address. Refresh reloads the whole list. RefreshSelectedAddress re-reads
 * only the property whose id is in Common.UserInterface.SelectedPropertyId and copies its address,
 * statistics and appointment values into the matching list item in place. When that property can't
 * be found in the loaded list, the shared selected id is reset to 0.
 */
using System;
using System.Collections.Generic;

using Core = DralaVio.Core;
using Common = DralaVio.Common;

namespace DralaVio.ViewModels
{
    class AddressListViewModel : ViewModelBase
    {
        private IList<Core.Address> _allAddresses = null;
        private Core.Address _selectedAddress = null;
        private bool _hasAddresses = false;
        private bool _isEmpty = false;
        /// <summary>
        /// Starts empty, so the Refresh called from the constructor passes an empty filter to
        /// GetAll.
        /// </summary>
        private string mFilterText = string.Empty;

        public AddressListViewModel()
        {
            mFilterText = string.Empty;
            Refresh();
        }

        public string FilterText
        {
            get { return mFilterText; }
            set
            {
                // Setting the filter only raises the change; the list is reloaded only when
                // Refresh is called.
                mFilterText = value;
                OnPropertyChanged( "FilterText" );
            }
        }

        public bool IsEmpty
        {
            get { return _isEmpty; }
            set
            {
                _isEmpty = value;
                OnPropertyChanged( "IsEmpty" );
            }
        }

        public bool HasAddresses
        {
            get { return _hasAddresses; }
            set
            {
                _hasAddresses = value;
                OnPropertyChanged( "HasAddresses" );
            }
        }

        public IList<Core.Address> AllAddresses
        {
            get { return _allAddresses; }
            set
            {
                _allAddresses = value;
                OnPropertyChanged( "AllAddresses" );

                // The two flags are always set as opposites: a null list or one with Count 0 gives
                // HasAddresses false and IsEmpty true, while any item gives the reverse.
                if ( _allAddresses == null || _allAddresses.Count < 1 )
                {
                    HasAddresses = false;
                    IsEmpty = true;
                }
                else
                {
                    HasAddresses = true;
                    IsEmpty = false;
                }
            }
        }

        public Core.Address SelectedAddress
        {
            get { return _selectedAddress; }
            set
            {
                _selectedAddress = value;
                OnPropertyChanged( "SelectedAddress" );
            }
        }

        public void Refresh()
        {
            // Assigns through the property rather than the field, so the empty flags and the
            // AllAddresses change notification follow each reload.
            AllAddresses = Core.Addresses.Current.GetAll( mFilterText );
        }

        public void RefreshSelectedAddress()
        {
            // Ids of 0 or below count as no selection and go straight to resetting the shared id.
            int selectedId = Common.UserInterface.SelectedPropertyId;

            bool _foundIt = false;
            string statistics = "";
            string statistics_Energy = "";
            string statistics_OA = "";
            string statistics_MPS = "";
            string statistics_PA = "";
            string statistics_HHSRS = "";
            string statistics_DH = "";
            string statistics_WHQS = "";
            string statistics_SHQS = "";
            string statistics_FRA = "";
            string statistics_ARA = "";
            string statistics_Photos = "";

            if ( selectedId > 0 )
            {
                // A null result means the store has no record for this id, which ends with the
                // shared id being reset.
                var sel = Core.Addresses.Current.GetSelected(selectedId);
                if ( sel != null )
                {
                    // AllAddresses must be non-null here, since the loop enumerates it directly;
                    // the constructor sets it through Refresh.
                    foreach ( var a in AllAddresses )
                    {
                        if ( a.Id == selectedId )
                        {
                            _foundIt = true;

                            // The item is updated in place rather than replaced, so the list and
                            // its AllAddresses reference stay the same and no list change is
                            // raised.
                            a.UPRN = sel.UPRN;
                            a.Address1 = sel.Address1;
                            a.Address2 = sel.Address2;
                            a.Address3 = sel.Address3;
                            a.Address4 = sel.Address4;
                            a.Postcode = sel.Postcode;
                            a.FormattedAddress = sel.FormattedAddress;

                            if (Core.Modules.General.AddressListShowStats)
                            {
                                // ComputeStatistics returns the overall summary and fills each
                                // per-module string through its ref argument. The locals start
                                // empty, so any module it leaves untouched stays empty.
                                a.Statistics = Core.Addresses.Current.ComputeStatistics(
                                                    selectedId,
                                                    ref statistics_Energy, 
                                                    ref statistics_OA,
                                                    ref statistics_MPS,
                                                    ref statistics_PA,
                                                    ref statistics_HHSRS,
                                                    ref statistics_DH,
                                                    ref statistics_WHQS,
                                                    ref statistics_SHQS,
                                                    ref statistics_FRA,
                                                    ref statistics_ARA,
                                                    ref statistics_Photos
                                                );

                                a.Statistics_Energy = statistics_Energy;
                                a.Statistics_OA = statistics_OA;
                                a.Statistics_MPS = statistics_MPS;
                                a.Statistics_PA = statistics_PA;
                                a.Statistics_HHSRS = statistics_HHSRS;
                                a.Statistics_DH = statistics_DH;
                                a.Statistics_WHQS = statistics_WHQS;
                                a.Statistics_SHQS = statistics_SHQS;
                                a.Statistics_FRA = statistics_FRA;
                                a.Statistics_ARA = statistics_ARA;
                                a.Statistics_Photos = statistics_Photos;

                                // A module's section is shown only when its string is non-empty;
                                // for example, an empty statistics_FRA gives IsVisible_FRA false.
                                a.IsVisible_Energy = (statistics_Energy != "");
                                a.IsVisible_OA = (statistics_OA != "");
                                a.IsVisible_MPS = (statistics_MPS != "");
                                a.IsVisible_PA = (statistics_PA != "");
                                a.IsVisible_HHSRS = (statistics_HHSRS != "");
                                a.IsVisible_DH = (statistics_DH != "");
                                a.IsVisible_WHQS = (statistics_WHQS != "");
                                a.IsVisible_SHQS = (statistics_SHQS != "");
                                a.IsVisible_FRA = (statistics_FRA != "");
                                a.IsVisible_ARA = (statistics_ARA != "");
                                a.IsVisible_Photos = (statistics_Photos != "");
                            }
                            else
                            {
                                // With statistics turned off, every value is cleared and hidden,
                                // so figures set by an earlier refresh don't stay on screen.
                                a.Statistics = "";
                                a.Statistics_Energy = "";
                                a.Statistics_OA = "";
                                a.Statistics_MPS = "";
                                a.Statistics_PA = "";
                                a.Statistics_HHSRS = "";
                                a.Statistics_DH = "";
                                a.Statistics_WHQS = "";
                                a.Statistics_SHQS = "";
                                a.Statistics_FRA = "";
                                a.Statistics_ARA = "";
                                a.Statistics_Photos = "";

                                a.IsVisible_Energy = false;
                                a.IsVisible_OA = false;
                                a.IsVisible_MPS = false;
                                a.IsVisible_PA = false;
                                a.IsVisible_HHSRS = false;
                                a.IsVisible_DH = false;
                                a.IsVisible_WHQS = false;
                                a.IsVisible_SHQS = false;
                                a.IsVisible_FRA = false;
                                a.IsVisible_ARA = false;
                                a.IsVisible_Photos = false;
                            }

                            // Appointment and visit values are computed when either appointments
                            // or schedule display is on, and cleared otherwise.
                            if ( Core.Modules.General.AddressListShowAppointments || Core.Modules.General.AddressListShowSchedule )
                            {
                                a.AppointmentTime_Scheduled = Core.Addresses.Current.ComputeAppointmentTime_Scheduled( selectedId );
                                a.AppointmentTime_NotScheduled = Core.Addresses.Current.ComputeAppointmentTime_NotScheduled( selectedId );
                                a.Visited = Core.Addresses.Current.ComputeVisited( selectedId );
                                a.NotVisited = Core.Addresses.Current.ComputeNotVisited( selectedId );
                            }
                            else
                            {
                                a.AppointmentTime_Scheduled = "";
                                a.AppointmentTime_NotScheduled = "";
                                a.Visited = "";
                                a.NotVisited = "";
                            }

                            // The setter has no equality check, so the change is raised even when
                            // this item was already selected, letting bindings re-read its updated
                            // fields.
                            SelectedAddress = a;

                            // Only the first item with the matching id is updated.
                            break;
                        }
                    }
                }
            }

            // Reached with no match when the id is 0 or less, when the store has no record, or
            // when the current filter hides the item. For example, a filter that excludes the
            // selected property sets the shared id to 0.
            if ( !_foundIt )
            {
                Common.UserInterface.SelectedPropertyId = 0;
            }
        }
    }
}
