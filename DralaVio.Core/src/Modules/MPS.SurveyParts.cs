/*
 * Picks which survey-part and attribute lookup rows apply to a survey, as part of the MPS module
 * class. Each survey-part finder walks the whole survey-part lookup in ListOrder. It keeps a part
 * only when the selected-survey-part lookup links that part to the given survey type id. The room
 * and elevation variants first turn a count text into a number, then drop parts whose name carries
 * a room or elevation marker above that number. FindLookupAttributes sends a survey type string to
 * one of five attribute finders and passes the elevation text and filter flags through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class MPS : ModuleBase<EntityMPS_DT_Attribute>
    {
        /// <summary>
        /// Returns the linked survey parts in ListOrder, leaving out any part whose name carries a
        /// room marker higher than the room count given in strRooms. Parts with no room marker are
        /// judged only by their link to intSurveyTypeId.
        /// </summary>
        public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts_EEM_FTCH(string strRooms, int intSurveyTypeId)
        {
            IList<EntityMPS_LUT_SurveyPart> objSelectedSurveyParts =
                new List<EntityMPS_LUT_SurveyPart>();

            // Turns the room text into the highest allowed room number by exact string match. Any
            // text that matches none of the cases gives 12, and 12 filters no room part out,
            // because the highest marker tested is (Room 12).
            int intMaxRooms;
            if (strRooms == strRooms0)
                intMaxRooms = 0;
            else if (strRooms == strRooms1)
                intMaxRooms = 1;
            else if (strRooms == strRooms2)
                intMaxRooms = 2;
            else if (strRooms == strRooms3)
                intMaxRooms = 3;
            else if (strRooms == strRooms4)
                intMaxRooms = 4;
            else if (strRooms == strRooms5)
                intMaxRooms = 5;
            else if (strRooms == strRooms6)
                intMaxRooms = 6;
            else if (strRooms == strRooms7)
                intMaxRooms = 7;
            else if (strRooms == "Rooms = 8")
                intMaxRooms = 8;
            else if (strRooms == strRooms9)
                intMaxRooms = 9;
            else if (strRooms == strRooms10)
                intMaxRooms = 10;
            else if (strRooms == strRooms11)
                intMaxRooms = 11;
            else
                intMaxRooms = 12;

            // The parts are ordered by ListOrder and copied to a list before the loop, so the
            // result keeps that order. Each part is then checked on its own.
            foreach (var objPart in objEntityMPS_LUT_SurveyPart.GetAll().OrderBy(o => o.ListOrder).ToList())
            {
                // Despite its name, blnSkip being true means the part stays a candidate; only a
                // room marker above intMaxRooms sets it false. The closing bracket in each marker
                // keeps (Room 1) from matching inside (Room 10) to (Room 12). Example: strRooms
                // equal to strRooms3 gives 3. A name with (Room 5) fails 3 < 5 and is dropped,
                // while a name with (Room 2) passes every test and stays.
                bool blnSkip = true;
                //Test for Room
                if (objPart.Name.Contains("(Room 1)") && intMaxRooms < 1)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 2)") && intMaxRooms < 2)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 3)") && intMaxRooms < 3)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 4)") && intMaxRooms < 4)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 5)") && intMaxRooms < 5)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 6)") && intMaxRooms < 6)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 7)") && intMaxRooms < 7)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 8)") && intMaxRooms < 8)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 9)") && intMaxRooms < 9)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 10)") && intMaxRooms < 10)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 11)") && intMaxRooms < 11)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Room 12)") && intMaxRooms < 12)
                {
                    blnSkip = false;
                }

                if (blnSkip)
                {
                    // A candidate is kept only when at least one selected-survey-part row pairs it
                    // with intSurveyTypeId. Several matching rows still add the part just once,
                    // since each part is visited once. One Find query runs per candidate part.
                    if (objEntityMPS_LUT_SelectedSurveyPart.Find(f =>
                       f.SurveyTypeId == intSurveyTypeId && f.SurveyPartId == objPart.SurveyPartId).Count > 0)
                    {
                        objSelectedSurveyParts.Add(objPart);
                    }
                }
            }

            // The list is empty when no part is linked to the survey type or when every linked
            // part was filtered out by its room marker.
            return objSelectedSurveyParts;
        }

        /// <summary>
        /// Uses the same scheme as the room filter, but reads an elevation count text and tests the
        /// markers (Elevation 1) to (Elevation 10).
        /// </summary>
        public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts_HRB_EWM(string strElevations, int intSurveyTypeId)
        {
            IList<EntityMPS_LUT_SurveyPart> objSelectedSurveyParts =
                new List<EntityMPS_LUT_SurveyPart>();

            // Counts 0 to 6 are matched against literal texts and 7 to 9 against the HRB fields.
            // Any other text gives 10, under which no tested elevation marker is above the limit,
            // so every elevation part passes.
            int intMaxElevations;
            if (strElevations == "Elevations = None")
                intMaxElevations = 0;
            else if (strElevations == "Elevations = 1")
                intMaxElevations = 1;
            else if (strElevations == "Elevations = 2")
                intMaxElevations = 2;
            else if (strElevations == "Elevations = 3")
                intMaxElevations = 3;
            else if (strElevations == "Elevations = 4")
                intMaxElevations = 4;
            else if (strElevations == "Elevations = 5")
                intMaxElevations = 5;
            else if (strElevations == "Elevations = 6")
                intMaxElevations = 6;
            else if (strElevations == strElevationsHRB7)
                intMaxElevations = 7;
            else if (strElevations == strElevationsHRB8)
                intMaxElevations = 8;
            else if (strElevations == strElevationsHRB9)
                intMaxElevations = 9;
            else
                intMaxElevations = 10;//All lookups



            foreach (var objPart in objEntityMPS_LUT_SurveyPart.GetAll().OrderBy(o => o.ListOrder).ToList())
            {
                // blnSkip true keeps the part as a candidate. Example: "Elevations = 2" gives 2,
                // so a part named with (Elevation 4) fails 2 < 4 and is dropped, while one with
                // (Elevation 1) stays. The closing bracket keeps (Elevation 1) from matching
                // (Elevation 10).
                bool blnSkip = true;
                //Test for Elevation
                if (objPart.Name.Contains("(Elevation 1)") && intMaxElevations < 1)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 2)") && intMaxElevations < 2)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 3)") && intMaxElevations < 3)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 4)") && intMaxElevations < 4)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 5)") && intMaxElevations < 5)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 6)") && intMaxElevations < 6)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 7)") && intMaxElevations < 7)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 8)") && intMaxElevations < 8)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 9)") && intMaxElevations < 9)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 10)") && intMaxElevations < 10)
                {
                    blnSkip = false;
                }

                if (blnSkip)
                {
                    // As in the room version, the part is added only if a selected-survey-part row
                    // links it to intSurveyTypeId.
                    if (objEntityMPS_LUT_SelectedSurveyPart.Find(f =>
                       f.SurveyTypeId == intSurveyTypeId && f.SurveyPartId == objPart.SurveyPartId).Count > 0)
                    {
                        objSelectedSurveyParts.Add(objPart);
                    }
                }
            }

            return objSelectedSurveyParts;
        }

        /// <summary>
        /// Elevation filter for a smaller range. Only the markers (Elevation 1) to (Elevation 6)
        /// are tested, so a part named with a higher elevation marker is never dropped by the
        /// elevation test.
        /// </summary>
        public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts_PAS2035_WHA(string strElevations, int intSurveyTypeId)
        {
            IList<EntityMPS_LUT_SurveyPart> objSelectedSurveyParts =
                new List<EntityMPS_LUT_SurveyPart>();

            int intMaxElevations;
            // Any text other than None or 1 to 5 gives 6, which lets every tested marker through.
            // Example: "Elevations = None" gives 0, so every part marked (Elevation 1) to
            // (Elevation 6) is dropped.
            if (strElevations == "Elevations = None")
                intMaxElevations = 0;
            else if (strElevations == "Elevations = 1")
                intMaxElevations = 1;
            else if (strElevations == "Elevations = 2")
                intMaxElevations = 2;
            else if (strElevations == "Elevations = 3")
                intMaxElevations = 3;
            else if (strElevations == "Elevations = 4")
                intMaxElevations = 4;
            else if (strElevations == "Elevations = 5")
                intMaxElevations = 5;
            else
                intMaxElevations = 6;//All lookups



            foreach (var objPart in objEntityMPS_LUT_SurveyPart.GetAll().OrderBy(o => o.ListOrder).ToList())
            {
                // blnSkip true keeps the part. Example: "Elevations = 3" drops (Elevation 4),
                // (Elevation 5) and (Elevation 6) parts, because 3 is below each of those limits.
                bool blnSkip = true;
                //Test for Elevation
                if (objPart.Name.Contains("(Elevation 1)") && intMaxElevations < 1)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 2)") && intMaxElevations < 2)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 3)") && intMaxElevations < 3)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 4)") && intMaxElevations < 4)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 5)") && intMaxElevations < 5)
                {
                    blnSkip = false;
                }
                else if (objPart.Name.Contains("(Elevation 6)") && intMaxElevations < 6)
                {
                    blnSkip = false;
                }

                if (blnSkip)
                {
                    // A part that passed the elevation test is still returned only when a
                    // selected-survey-part row ties it to intSurveyTypeId.
                    if (objEntityMPS_LUT_SelectedSurveyPart.Find(f =>
                       f.SurveyTypeId == intSurveyTypeId && f.SurveyPartId == objPart.SurveyPartId).Count > 0)
                    {
                        objSelectedSurveyParts.Add(objPart);
                    }
                }
            }

            return objSelectedSurveyParts;
        }

        /// <summary>
        /// Applies no name filtering. Every part linked to intSurveyTypeId is returned, in
        /// ListOrder.
        /// </summary>
        public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts_Housing(int intSurveyTypeId)
        {
            IList<EntityMPS_LUT_SurveyPart> objSelectedSurveyParts =
                new List<EntityMPS_LUT_SurveyPart>();


            foreach (var objPart in objEntityMPS_LUT_SurveyPart.GetAll().OrderBy(o => o.ListOrder).ToList())
            {
                // The same link check as in the other finders decides alone whether a part is
                // included.
                if (objEntityMPS_LUT_SelectedSurveyPart.Find(f =>
                        f.SurveyTypeId == intSurveyTypeId && f.SurveyPartId == objPart.SurveyPartId).Count > 0)
                {
                    objSelectedSurveyParts.Add(objPart);
                }

            }

            return objSelectedSurveyParts;
        }

        /// <summary>
        /// Returns the parts whose SurveyPartId equals the given id, ordered by ListOrder. The list
        /// is empty when no part has that id.
        /// </summary>
        public IList<EntityMPS_LUT_SurveyPart> FindLookupSurveyParts(int intLookupSurveyPartId)
        {
            return objEntityMPS_LUT_SurveyPart.Find(f =>
                        f.SurveyPartId == intLookupSurveyPartId).OrderBy(o => o.ListOrder).ToList();
        }

        /// <summary>
        /// Chooses the attribute finder by exact match of strSurveyType against the survey type
        /// fields. bShowNonCore and bShowLinkedFieldsOnly go unchanged to whichever finder runs,
        /// and bShowLinkedFieldsOnly is false unless given.
        /// </summary>
        public IList<EntityMPS_LUT_Attribute> FindLookupAttributes(string strSurveyType, int intSurveyTypeId,
            string strElevations, bool bShowNonCore, bool bShowLinkedFieldsOnly = false)
        {
            IList<EntityMPS_LUT_Attribute> objAttributes;
            // External EEM goes to the EWI finder and internal EEM goes to the FTCH finder. Both
            // of them receive the elevation text.
            if (strSurveyType == strMPSSurveyType_EEM_External)
            {
                objAttributes = FindLookupAttributes_EEM_EWI(strElevations, intSurveyTypeId, bShowNonCore, bShowLinkedFieldsOnly);
            }
            else if (strSurveyType == strMPSSurveyType_EEM_Internal)
            {
                objAttributes = FindLookupAttributes_EEM_FTCH(strElevations, intSurveyTypeId, bShowNonCore, bShowLinkedFieldsOnly);
            }
            else if (strSurveyType == strMPSSurveyType_HRB_EWM)
            {
                objAttributes = FindLookupAttributes_HRB_EWM(strElevations, intSurveyTypeId, bShowNonCore, bShowLinkedFieldsOnly);
            }
            else if (strSurveyType == strMPSSurveyType_PAS2035_WHA)
            {
                objAttributes = FindLookupAttributes_PAS2035_WHA(strElevations, intSurveyTypeId, bShowNonCore, bShowLinkedFieldsOnly);
			}
			else
            {
                // Any survey type that matches none of the four named ones falls through to this
                // branch. This finder gets the survey type text itself in place of the elevation
                // text.
                objAttributes = FindLookupAttributes_Housing(strSurveyType, intSurveyTypeId, bShowNonCore, bShowLinkedFieldsOnly);
            }
            return objAttributes;
        }
    }
}
