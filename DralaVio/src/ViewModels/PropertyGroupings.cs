/*
 * Builds a list row showing an item number, a group name and a button holding the current location
 * name, all bound to PropertyGroupingsCellData. Tapping the button finds the group by the name
 * stored in the button's ClassId, loads that group's locations ordered by name from the local
 * database and offers them in an action sheet. A valid choice becomes the button text and has its
 * group and location Ids resolved by name. The selection is then published through static
 * UserInterface properties while the list is briefly disabled and re-enabled. When the group has
 * no locations, an alert is shown instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using DralaVio.Common;
using DralaVio.Access.Entities;
using DralaVio.Access;

namespace DralaVio.ViewModels
{
    public class PropertyGroupingsCell : ViewCell
    {
        public PropertyGroupingsCell()
        {
            // One platform medium size is shared by both labels and the button, so the row's text
            // sizes match.
            var font_size = Device.GetNamedSize(NamedSize.Medium, typeof(Label));

            var lblCount = new Label
            {
                FontSize = font_size,
                FontAttributes = FontAttributes.Bold,
                TextColor = UserInterface.objColorDralaVio,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 40
            };
            lblCount.SetBinding(Label.TextProperty, "ItemIndex");

            var lblGroupName = new Label
            {
                FontSize = font_size,
                FontAttributes = FontAttributes.None,
                TextColor = UserInterface.objColorLabelEnabled,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 200
            };

            lblGroupName.SetBinding(Label.TextProperty, "GroupName");

            var btnLocationName = new ButtonEx
            {
                Capitals = "false",
                TextAlign = "left",
                FontSize = font_size,
                FontAttributes = FontAttributes.None,
                BackgroundColor = UserInterface.objColorBgButton,
                TextColor = UserInterface.objColorFgButton,
                BorderColor = UserInterface.objColorBorderButton,
                BorderWidth = 2,
                BorderRadius = 8,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 46
            };

            // ClassId carries the group name, so the click handler can read it from the sender
            // without reaching the bound data.
            btnLocationName.SetBinding(ClassIdProperty, "GroupName");
            btnLocationName.SetBinding(Button.TextProperty, "LocationName");
            // Clicked passes the sender as object, so it is cast back to ButtonEx before the
            // handler reads its ClassId and Text.
            btnLocationName.Clicked += (object sender, EventArgs e) =>
            {
                var cmd = (ButtonEx)sender;
                btnLocationName_ButtonClicked(cmd);
            };

            var cell = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5, 5, 5, 5),
                Spacing = 0,
                Children =
                {
                    lblCount,
                    lblGroupName,
                    btnLocationName
                }
            };
            cell.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundColor");
            View = cell;
        }

        //***********
        // Events
        //***********

        private async void btnLocationName_ButtonClicked(ButtonEx btnLocationName)
        {
            // The group name is taken from the button's ClassId, which is bound to GroupName.
            var strGroupName = btnLocationName.ClassId;

            //
            // Get Locations for Group
            //
            IList<EntityLocation> objLocations = FindLocations(strGroupName);
            int intCount = objLocations.Count;
            // The two extra slots hold the delete entry and the separator ahead of the names. For
            // 3 locations the array has 5 entries, with the names at positions 2 to 4.
            var actions = new string[intCount + 2];

            int idx = 0;

            if (intCount > 0)
            {
                // These entries are only added when locations exist; with none, no sheet is shown
                // and the alert below is raised.
                actions[idx++] = "(DELETE EXISTING)";
                actions[idx++] = "────────────────────────────";

                foreach (EntityLocation o in objLocations)
                {
                    actions[idx++] = o.Name;
                }

                string strData;
                string strAction;

                var strOriginalLocationName = btnLocationName.Text;

                // The sheet receives the group name and the current button text alongside the
                // choices, and only a result that passes IsActionValid is applied.
                strAction = await UserInterface.ActionSheet_SelectBulleted(strGroupName, strOriginalLocationName, actions);
                if (UserInterface.IsActionValid(strAction))
                {
                    int intId;

                    strData = strAction;
                    // This text maps to Id 0 without a database lookup. Any other text, including
                    // the delete entry or the separator, goes through FindGroupId and
                    // FindLocationId, which return 0 when nothing matches by name.
                    if (strData == "(NOT RECORDED)")
                    {
                        intId = 0;
                    }
                    else
                    {
                        //
                        // Get Group Id
                        //
                        int intGroupId = FindGroupId(strGroupName);

                        //
                        // Get Location Id
                        //
                        intId = FindLocationId(intGroupId, strData);
                    }

                    // The button text is set directly. The OnPropertyChanged calls after it notify
                    // on the cell itself, not on the bound PropertyGroupingsCellData.
                    btnLocationName.Text = strData;
                    OnPropertyChanged("LocationId");
                    OnPropertyChanged("LocationName");

                    // The result is handed out through static UserInterface properties, so only
                    // the latest selection from any row is held there.
                    UserInterface.SelectedGroupName = strGroupName;
                    UserInterface.SelectedLocationId = intId;
                    UserInterface.SelectedLocationName = strData;
                    // The clicked flag is true only while the list's IsEnabled is switched off,
                    // and it is reset before the list is re-enabled.
                    UserInterface.PropertyGroupingsList_ItemClicked = true;
                    UserInterface.PropertyGroupingsList.IsEnabled = false;
                    UserInterface.PropertyGroupingsList_ItemClicked = false;
                    UserInterface.PropertyGroupingsList.IsEnabled = true;
                }
            }
            else
            {
                UserInterface.Alert("No Matching Items Found for the Selected Group.\n\nYou MUST Configure your 'Property Groupings' Correctly in Lifespan Housing Web Software.", true);
            }
        }

        //***********
        // Helpers
        //***********

        private int FindGroupId(string strGroupName)
        {
            // Returns the Id of the first group with exactly this name, or 0 when none matches.
            var objDBSGroup = LifespanDatabaseAccess<EntityLocationGroup>.Create();
            IList<EntityLocationGroup> objGroups;

            int intGroupId = 0;
            objGroups = objDBSGroup.Find(f => f.Name == strGroupName);
            if (objGroups.Count > 0)
            {
                intGroupId = objGroups.First<EntityLocationGroup>().Id;
            }
            return intGroupId;
        }

        /// <summary>
        /// Matches the name only within the given group, so equal names in other groups are
        /// ignored. Returns the first match's Id, or 0.
        /// </summary>
        private int FindLocationId(int intGroupId, string strLocationName)
        {
            var objDBSLocation = LifespanDatabaseAccess<EntityLocation>.Create();
            IList<EntityLocation> objLocations = null;
            int intLocationId = 0;

            objLocations = objDBSLocation.Find(f => f.Group_Id == intGroupId && f.Name == strLocationName);
            if (objLocations.Count > 0)
            {
                intLocationId = objLocations.First<EntityLocation>().Id;
            }
            return intLocationId;
        }

        private IList<EntityLocation> FindLocations(string strGroupName)
        {
            var objDBSGroup = LifespanDatabaseAccess<EntityLocationGroup>.Create();
            var objDBSLocation = LifespanDatabaseAccess<EntityLocation>.Create();
            EntityLocationGroup objGroup;
            IList<EntityLocationGroup> objGroups;
            var objGroupList = new List<EntityLocationGroup>();
            IList<EntityLocation> objLocations = null;
            var objLocationList = new List<EntityLocation>();

            //
            // Find the Group
            //
            objGroups = objDBSGroup.Find(f => f.Name == strGroupName);
            // Every group found shares the searched name, and a stable sort on equal keys keeps
            // the found order, so the first found group is the one used.
            objGroupList = objGroups.OrderBy(o => o.Name).ToList<EntityLocationGroup>();
            if (objGroupList.Count > 0)
            {
                //
                // Find the Locations for the Group
                //
                objGroup = objGroupList.First<EntityLocationGroup>();
                // Only that first group's locations are returned, ordered by name. An unknown
                // group name yields an empty list rather than null.
                objLocations = objDBSLocation.Find(f => f.Group_Id == objGroup.Id);
                objLocationList = objLocations.OrderBy(o => o.Name).ToList<EntityLocation>();
            }
            return objLocationList;
        }
    }

    public class PropertyGroupingsCellData : ObservableObject
    {
        public string ItemIndex { get; set; }
        public int GroupId { get; set; }

        /// <summary>
        /// Both name fields start as empty strings rather than null, and each setter raises its
        /// notification even when the value is unchanged.
        /// </summary>
        private string strGroupName = "";
        public string GroupName
        {
            get { return strGroupName; }
            set
            {
                strGroupName = value;
                OnPropertyChanged("GroupName");
            }
        }

        /// <summary>
        /// The original Id and name are kept apart from the current ones. Only GroupName and
        /// LocationName raise notifications; the Id properties do not.
        /// </summary>
        public int LocationId_Original { get; set; }
        public string LocationName_Original { get; set; }
        public int LocationId { get; set; }

        private string strLocationName = "";
        public string LocationName
        {
            get { return strLocationName; }
            set
            {
                strLocationName = value;
                OnPropertyChanged("LocationName");
            }
        }
        public int PropertyLocationId { get; set; }

        /// <summary>
        /// The cell binds this to the row background. As a plain auto property it raises no
        /// notification, so changes made after the row is bound are not shown.
        /// </summary>
        public Color BackgroundColor { get; set; }
    }
}
