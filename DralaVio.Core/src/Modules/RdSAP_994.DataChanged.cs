/*
 * Decides whether the three in-memory entity objects held by RdSAP_994 differ from a baseline for
 * the current Property.Id. HasDataChanged builds the baseline first. When HasData(0) is true, it
 * calls OpenData, reads one record from each of objAccessData1, objAccessData2 and objAccessData3
 * by Property.Id, then calls CloseData. Otherwise InitData fills three fresh records. A single
 * else-if chain then compares named properties pairwise: objEntityData1 with the first record,
 * objEntityData2 with the second and objEntityData3 with the third. The first inequality ends the
 * walk with true; false means every listed pair matched.
 */
using Xamarin.Forms;
using DralaVio.Access.Entities;

namespace DralaVio.Core.Modules
{
    public partial class RdSAP_994 : ModuleBase
    {
        /// <summary>
        /// Returns true as soon as one compared property differs from its baseline, and false only
        /// when every compared pair is equal. Properties that have no branch in the chain are not
        /// looked at, so a change limited to them gives false. There are no parameters: the inputs
        /// are the class fields objEntityData1 to objEntityData3, the access objects and
        /// Property.Id. The method returns only a flag and keeps nothing from the comparison.
        /// </summary>
        public bool HasDataChanged()
        {
            // Baseline records, one per entity type, start as null. Either the load branch or
            // InitData must fill all three, because the chain reads members of each one without a
            // null test.
            EntityRdSAPData_994_1 entityRdSAPData_994_1 = null;
            // The second baseline is compared only against objEntityData2. That covers the window,
            // draught-stripping, door, floor and roof tests further down.
            EntityRdSAPData_994_2 entityRdSAPData_994_2 = null;
            // The third baseline is compared only against objEntityData3. That covers the block,
            // dimension, rooms-in-roof, conservatory, heating, water, WWHRS, Solar, PV, WT, NT, CW
            // and Comments tests.
            EntityRdSAPData_994_3 entityRdSAPData_994_3 = null;
            // Starts false. At most one branch body can set it, because an else-if chain enters a
            // single body at most. Its value is returned unchanged after the chain.
            bool dataChanged = false;

            // The HasData(0) result picks the baseline source. True means saved records are read
            // back for Property.Id; false means InitData supplies the values to compare against.
            if (HasData(0))
            {
                // OpenData comes before the three Get calls and CloseData after them, so every
                // read happens between that pair. If a Get throws, control leaves the method
                // before CloseData is reached.
                OpenData();
                // All three reads use the same Property.Id, so the baselines describe one
                // property. The chain assumes each Get returns an object, because it dereferences
                // the results directly.
                entityRdSAPData_994_1 = objAccessData1.Get(Property.Id);
                // Read through objAccessData2. This record's members are compared only with those
                // of objEntityData2.
                entityRdSAPData_994_2 = objAccessData2.Get(Property.Id);
                // Read through objAccessData3. This record's members are compared only with those
                // of objEntityData3.
                entityRdSAPData_994_3 = objAccessData3.Get(Property.Id);

                // CloseData runs before any comparison. The long chain below therefore works only
                // on the three in-memory baselines and makes no further reads through the access
                // objects.
                CloseData();
            }
            else
            {
                // InitData receives the three locals by ref and has to assign all of them, since
                // the chain reads their members. Whatever it writes becomes the baseline. The
                // method returns false for a property with no saved data only when the in-memory
                // objects match those values in every listed field.
                InitData(ref entityRdSAPData_994_1, ref entityRdSAPData_994_2, ref entityRdSAPData_994_3);
            }

            // Tests run in a fixed order and stop at the first inequality. Reordering them changes
            // which reads happen, not the true or false outcome, provided the property reads have
            // no side effects. For example, stored TERValue 40 against current 45 ends the walk at
            // this first test. If only Comments differs, every earlier test is evaluated before
            // the last one fires.
            if (objEntityData1.TERValue != entityRdSAPData_994_1.TERValue)  
            {
                // Reached when TERValue is the first differing property, which costs a single
                // comparison because it heads the chain. The tests that follow cover the TER, DER,
                // EI and SAP value, rating and band properties, all on the first entity pair.
                dataChanged = true;
            }
            else if (objEntityData1.TERRating != entityRdSAPData_994_1.TERRating)  
            {
                // TERRating is compared only when TERValue matched. The same holds for each later
                // test: a branch's condition is evaluated only if every condition above it was
                // false. A property tested here must exist on both objEntityData1 and the
                // EntityRdSAPData_994_1 baseline.
                dataChanged = true;
            }
            else if (objEntityData1.DERValue != entityRdSAPData_994_1.DERValue)  
            {
                // With stored and current DERValue both 60, the walk moves on to DERRating. With
                // 60 against 61 it stops here with a true result, and no later pair is read.
                dataChanged = true;
            }
            else if (objEntityData1.DERRating != entityRdSAPData_994_1.DERRating)  
            {
                // DERRating and DERValue are separate tests. A changed rating with an unchanged
                // value still ends the walk here, and no consistency between the two is checked.
                dataChanged = true;
            }
            else if (objEntityData1.EIValue != entityRdSAPData_994_1.EIValue)  
            {
                // If EIValue is a floating-point type, != applies no tolerance, so 85.0 against
                // 85.00001 counts as a change. Only an exact match lets the walk continue.
                dataChanged = true;
            }
            else if (objEntityData1.EIRating != entityRdSAPData_994_1.EIRating)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.EIBand != entityRdSAPData_994_1.EIBand)  
            {
                // If EIBand is a string, != compares its characters ordinally. A stored lower-case
                // letter against the same letter in upper case then counts as a change.
                dataChanged = true;
            }
            else if (objEntityData1.SAPValue != entityRdSAPData_994_1.SAPValue)  
            {
                // The SAP value, rating and band follow the EI fields in the same three-part
                // pattern. A difference in any one of them alone is enough to return true.
                dataChanged = true;
            }
            else if (objEntityData1.SAPRating != entityRdSAPData_994_1.SAPRating)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.SAPBand != entityRdSAPData_994_1.SAPBand)  
            {
                // SAPBand closes the rating block. Any difference in this block reports a change
                // even if none of the survey inputs further down changed.
                dataChanged = true;
            }
            else if (objEntityData1.RHISpaceHeating != entityRdSAPData_994_1.RHISpaceHeating)  
            {
                // RHISpaceHeating and RHIWaterHeating are compared as stored, with no rounding.
                // Stored 9500 against current 9501 ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData1.RHIWaterHeating != entityRdSAPData_994_1.RHIWaterHeating)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.CO2Emissions != entityRdSAPData_994_1.CO2Emissions)  
            {
                // The CO2Emissions test starts a run of result totals, each paired with an M2
                // form. Primary energy, energy cost and GDEnergyUse follow in the same way, all on
                // objEntityData1.
                dataChanged = true;
            }
            else if (objEntityData1.CO2EmissionsM2 != entityRdSAPData_994_1.CO2EmissionsM2)  
            {
                // CO2EmissionsM2 and CO2EmissionsKG are tested independently of CO2Emissions.
                // Equal totals with M2 values 42 and 43 still return true from this branch.
                dataChanged = true;
            }
            else if (objEntityData1.CO2EmissionsKG != entityRdSAPData_994_1.CO2EmissionsKG)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PrimaryEnergy != entityRdSAPData_994_1.PrimaryEnergy)  
            {
                // PrimaryEnergy and PrimaryEnergyM2 are separate properties and are tested
                // separately. A difference in either one alone reports a change.
                dataChanged = true;
            }
            else if (objEntityData1.PrimaryEnergyM2 != entityRdSAPData_994_1.PrimaryEnergyM2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.EnergyCost != entityRdSAPData_994_1.EnergyCost)  
            {
                // EnergyCost and EnergyCostM2 follow the same total-then-M2 order. With the total
                // unchanged at 900 and the M2 value moved from 10 to 11, the walk ends at the M2
                // test.
                dataChanged = true;
            }
            else if (objEntityData1.EnergyCostM2 != entityRdSAPData_994_1.EnergyCostM2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.GDEnergyUse != entityRdSAPData_994_1.GDEnergyUse)  
            {
                // GDEnergyUse and its M2 form end the result properties of the first pair. From
                // Region onward, the first-pair tests cover descriptive inputs held on the same
                // object.
                dataChanged = true;
            }
            else if (objEntityData1.GDEnergyUseM2 != entityRdSAPData_994_1.GDEnergyUseM2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Region != entityRdSAPData_994_1.Region)  
            {
                // Region and Region2 are independent tests, so a change in either alone counts. If
                // they are nullable, a null baseline against a set current value is unequal, while
                // null against null is equal.
                dataChanged = true;
            }
            else if (objEntityData1.Region2 != entityRdSAPData_994_1.Region2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AnalysisType != entityRdSAPData_994_1.AnalysisType)  
            {
                // AnalysisType is compared like any other property. No later test depends on its
                // value, so the same properties are checked whatever it holds.
                dataChanged = true;
            }
            else if (objEntityData1.PreviousEPC_Checked != entityRdSAPData_994_1.PreviousEPC_Checked)  
            {
                // The three PreviousEPC properties are tested in turn. With Checked and Exists
                // unchanged but Reason edited, the first two pass and the Reason test ends the
                // walk.
                dataChanged = true;
            }
            else if (objEntityData1.PreviousEPC_Exists != entityRdSAPData_994_1.PreviousEPC_Exists)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PreviousEPC_Reason != entityRdSAPData_994_1.PreviousEPC_Reason)  
            {
                // PreviousEPC_Reason is compared even when PreviousEPC_Exists is unchanged and
                // says there is none. The chain has no conditional skipping, so a stored reason
                // left over in either object still counts.
                dataChanged = true;
            }
            else if (objEntityData1.SurveyDate != entityRdSAPData_994_1.SurveyDate)  
            {
                // If SurveyDate is a DateTime, != compares the full value. Two values on the same
                // day with different times of day then count as a change.
                dataChanged = true;
            }
            else if (objEntityData1.Competency != entityRdSAPData_994_1.Competency)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.RPD != entityRdSAPData_994_1.RPD)  
            {
                // RPD, WelshEPC, Pre992 and NotifyLodgement are single properties of the first
                // pair. Each is compared on its own, with no dependence on the others.
                dataChanged = true;
            }
            else if (objEntityData1.WelshEPC != entityRdSAPData_994_1.WelshEPC)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Pre992 != entityRdSAPData_994_1.Pre992)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NotifyLodgement != entityRdSAPData_994_1.NotifyLodgement)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.TransactionType != entityRdSAPData_994_1.TransactionType)  
            {
                // TransactionType and TenureType are independent tests. A current TenureType of 2
                // against a stored 1 returns true even though TransactionType matched just above.
                dataChanged = true;
            }
            else if (objEntityData1.TenureType != entityRdSAPData_994_1.TenureType)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.DwellingType1 != entityRdSAPData_994_1.DwellingType1)  
            {
                // The three DwellingType properties are compared in numeric order. Only the first
                // differing one is evaluated as true; those after it are never read.
                dataChanged = true;
            }
            else if (objEntityData1.DwellingType2 != entityRdSAPData_994_1.DwellingType2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.DwellingType3 != entityRdSAPData_994_1.DwellingType3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfExtensions != entityRdSAPData_994_1.NoOfExtensions)  
            {
                // NoOfExtensions is compared here, but the extension properties further down are
                // tested whatever its value. Changing it from 2 to 1 returns true at this branch.
                // When it is equal, edits in unused extension slots are still checked later.
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandMain != entityRdSAPData_994_1.AgeBandMain)  
            {
                // Age bands for walls run AgeBandMain, AgeBandExtension, then Extension2 to
                // Extension4. The roof age bands repeat that order right after.
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandExtension != entityRdSAPData_994_1.AgeBandExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandExtension2 != entityRdSAPData_994_1.AgeBandExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandExtension3 != entityRdSAPData_994_1.AgeBandExtension3)  
            {
                // Each numbered extension slot is its own property. Editing AgeBandExtension3
                // while the lower slots match still ends the walk at that slot.
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandExtension4 != entityRdSAPData_994_1.AgeBandExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandRoof != entityRdSAPData_994_1.AgeBandRoof)  
            {
                // AgeBandRoof leads the roof age bands, followed by AgeBandRoofExtension and its 2
                // to 4 variants. They are compared exactly like the wall age bands.
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandRoofExtension != entityRdSAPData_994_1.AgeBandRoofExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandRoofExtension2 != entityRdSAPData_994_1.AgeBandRoofExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandRoofExtension3 != entityRdSAPData_994_1.AgeBandRoofExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.AgeBandRoofExtension4 != entityRdSAPData_994_1.AgeBandRoofExtension4)  
            {
                // AgeBandRoofExtension4 is the last age band tested. A change in it is found only
                // after every wall and roof age band before it matched.
                dataChanged = true;
            }
            else if (objEntityData1.NoOfRooms != entityRdSAPData_994_1.NoOfRooms)  
            {
                // NoOfRooms and NoOfHeatedRooms are compared separately, and the chain does not
                // check one against the other. Six rooms with seven heated passes here as long as
                // both match their stored values.
                dataChanged = true;
            }
            else if (objEntityData1.NoOfHeatedRooms != entityRdSAPData_994_1.NoOfHeatedRooms)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.ConservatoryType != entityRdSAPData_994_1.ConservatoryType)  
            {
                // ConservatoryType is a first-pair property. The conservatory measurements are
                // compared much later on the third pair, so a conservatory change can be caught at
                // either point.
                dataChanged = true;
            }
            else if (objEntityData1.VentilationType != entityRdSAPData_994_1.VentilationType)  
            {
                // VentilationType and TerrainType are single values. Stored 1 against current 2 in
                // either one ends the walk at that test.
                dataChanged = true;
            }
            else if (objEntityData1.TerrainType != entityRdSAPData_994_1.TerrainType)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfStoreys != entityRdSAPData_994_1.NoOfStoreys)  
            {
                // Storey counts run for the main part first, then extension slots 1 to 4. With
                // stored NoOfStoreys 2 and current 3, this test ends the walk and the extension
                // counts are not read.
                dataChanged = true;
            }
            else if (objEntityData1.NoOfStoreysExtension != entityRdSAPData_994_1.NoOfStoreysExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfStoreysExtension2 != entityRdSAPData_994_1.NoOfStoreysExtension2)  
            {
                // NoOfStoreysExtension2 is tested even when NoOfExtensions is below 2, since
                // nothing in the chain ties the two together.
                dataChanged = true;
            }
            else if (objEntityData1.NoOfStoreysExtension3 != entityRdSAPData_994_1.NoOfStoreysExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfStoreysExtension4 != entityRdSAPData_994_1.NoOfStoreysExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfLights != entityRdSAPData_994_1.NoOfLights)  
            {
                // NoOfLights and NoOfLEL close this run of first-pair tests. The next four tests
                // switch to the third pair before the chain returns to objEntityData1 for walls.
                dataChanged = true;
            }
            else if (objEntityData1.NoOfLEL != entityRdSAPData_994_1.NoOfLEL)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BlockCorridorType != entityRdSAPData_994_3.BlockCorridorType)  
            {
                // The Block properties belong to objEntityData3 and its baseline, even though they
                // sit among first-pair tests. A new test placed near them must still pair
                // objEntityData3 with entityRdSAPData_994_3.
                dataChanged = true;
            }
            else if (objEntityData3.BlockWallLength != entityRdSAPData_994_3.BlockWallLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BlockFloorLevel != entityRdSAPData_994_3.BlockFloorLevel)  
            {
                // BlockFloorLevel and BlockNoOfStoreys are compared independently. A stored level
                // of 3 against current 4 returns true here, even if the storey count is unchanged.
                dataChanged = true;
            }
            else if (objEntityData3.BlockNoOfStoreys != entityRdSAPData_994_3.BlockNoOfStoreys)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionMain != entityRdSAPData_994_1.WallConstructionMain)  
            {
                // The main wall set has ten properties in this order: construction, insulation,
                // the UValueKnown, UValue and UValueEvidence properties, insulation thickness and
                // evidence, ThicknessKnown, thickness and dry lining.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationMain != entityRdSAPData_994_1.WallInsulationMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownMain != entityRdSAPData_994_1.WallUValueKnownMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueMain != entityRdSAPData_994_1.WallUValueMain)  
            {
                // WallUValueMain is tested whether or not WallUValueKnownMain changed, because no
                // test is guarded by another. Equal flags with U-values 0.35 and 0.30 still return
                // true here.
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceMain != entityRdSAPData_994_1.WallUValueEvidenceMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessMain != entityRdSAPData_994_1.WallInsulationThicknessMain)  
            {
                // WallInsulationThicknessMain follows the U-value properties. Stored 50 against
                // current 100 ends the walk here once everything above it matched.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceMain != entityRdSAPData_994_1.WallInsulationEvidenceMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownMain != entityRdSAPData_994_1.WallThicknessKnownMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessMain != entityRdSAPData_994_1.WallThicknessMain)  
            {
                // WallThicknessMain comes after WallThicknessKnownMain. With both flags equal, a
                // thickness of 250 against 300 returns true from this test.
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentMain != entityRdSAPData_994_1.WallDryLiningPresentMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionAlt != entityRdSAPData_994_1.WallConstructionAlt)  
            {
                // The Alt wall set repeats the ten main properties and then adds WallAreaAlt and
                // WallShelteredAlt. The main set has no area or sheltered test in this chain.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationAlt != entityRdSAPData_994_1.WallInsulationAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownAlt != entityRdSAPData_994_1.WallUValueKnownAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueAlt != entityRdSAPData_994_1.WallUValueAlt)  
            {
                // WallUValueAlt is separate from WallUValueMain. A change in the Alt U-value alone
                // is found here after the whole main set compared equal.
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceAlt != entityRdSAPData_994_1.WallUValueEvidenceAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessAlt != entityRdSAPData_994_1.WallInsulationThicknessAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceAlt != entityRdSAPData_994_1.WallInsulationEvidenceAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownAlt != entityRdSAPData_994_1.WallThicknessKnownAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessAlt != entityRdSAPData_994_1.WallThicknessAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentAlt != entityRdSAPData_994_1.WallDryLiningPresentAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallAreaAlt != entityRdSAPData_994_1.WallAreaAlt)  
            {
                // WallAreaAlt has no main counterpart here. Stored 12.5 against current 12.5 lets
                // the walk continue; 12.5 against 13 stops it.
                dataChanged = true;
            }
            else if (objEntityData1.WallShelteredAlt != entityRdSAPData_994_1.WallShelteredAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallConstructionMain != entityRdSAPData_994_1.PartyWallConstructionMain)  
            {
                // Main party wall properties follow the Alt set. Only construction and the
                // UValueKnown, UValue and UValueEvidence properties are tested; there are no
                // insulation or thickness tests.
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueKnownMain != entityRdSAPData_994_1.PartyWallUValueKnownMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueMain != entityRdSAPData_994_1.PartyWallUValueMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueEvidenceMain != entityRdSAPData_994_1.PartyWallUValueEvidenceMain)  
            {
                // PartyWallUValueEvidenceMain ends the main-part wall block. From here the same
                // three-part layout of plain, Alt and PartyWall tests repeats for each extension
                // slot.
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension != entityRdSAPData_994_1.WallConstructionExtension)  
            {
                // The first extension's wall set carries the suffix Extension and repeats the ten
                // main properties in the same order.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension != entityRdSAPData_994_1.WallInsulationExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension != entityRdSAPData_994_1.WallUValueKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension != entityRdSAPData_994_1.WallUValueExtension)  
            {
                // WallUValueExtension is tested independently of WallUValueKnownExtension. Equal
                // flags with U-values 1.5 and 0.6 return true here.
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension != entityRdSAPData_994_1.WallUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension != entityRdSAPData_994_1.WallInsulationThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension != entityRdSAPData_994_1.WallInsulationEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension != entityRdSAPData_994_1.WallThicknessKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension != entityRdSAPData_994_1.WallThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension != entityRdSAPData_994_1.WallDryLiningPresentExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtensionAlt != entityRdSAPData_994_1.WallConstructionExtensionAlt)  
            {
                // ExtensionAlt mirrors the Alt set, including area and sheltered properties. Each
                // name carries both the slot suffix and Alt, so it does not clash with the main
                // Alt names.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtensionAlt != entityRdSAPData_994_1.WallInsulationExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtensionAlt != entityRdSAPData_994_1.WallUValueKnownExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtensionAlt != entityRdSAPData_994_1.WallUValueExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtensionAlt != entityRdSAPData_994_1.WallUValueEvidenceExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtensionAlt != entityRdSAPData_994_1.WallInsulationThicknessExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtensionAlt != entityRdSAPData_994_1.WallInsulationEvidenceExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtensionAlt != entityRdSAPData_994_1.WallThicknessKnownExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtensionAlt != entityRdSAPData_994_1.WallThicknessExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtensionAlt != entityRdSAPData_994_1.WallDryLiningPresentExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallAreaExtensionAlt != entityRdSAPData_994_1.WallAreaExtensionAlt)  
            {
                // WallAreaExtensionAlt and WallShelteredExtensionAlt end the first extension's Alt
                // tests. Only exact matches let the walk reach the party wall properties.
                dataChanged = true;
            }
            else if (objEntityData1.WallShelteredExtensionAlt != entityRdSAPData_994_1.WallShelteredExtensionAlt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallConstructionExtension != entityRdSAPData_994_1.PartyWallConstructionExtension)  
            {
                // PartyWall tests for the first extension end its wall block. A new extension slot
                // would be tracked only for those of the plain, Alt and PartyWall parts that get
                // branches in this chain.
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueKnownExtension != entityRdSAPData_994_1.PartyWallUValueKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueExtension != entityRdSAPData_994_1.PartyWallUValueExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueEvidenceExtension != entityRdSAPData_994_1.PartyWallUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension2 != entityRdSAPData_994_1.WallConstructionExtension2)  
            {
                // Extension2 begins its plain wall set. A thickness edit here is found only after
                // every main, Alt and first-extension wall test compared equal.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension2 != entityRdSAPData_994_1.WallInsulationExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension2 != entityRdSAPData_994_1.WallUValueKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension2 != entityRdSAPData_994_1.WallUValueExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension2 != entityRdSAPData_994_1.WallUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension2 != entityRdSAPData_994_1.WallInsulationThicknessExtension2)  
            {
                // WallInsulationThicknessExtension2 is compared as stored. Stored 0 against
                // current 100 ends the walk at this branch.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension2 != entityRdSAPData_994_1.WallInsulationEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension2 != entityRdSAPData_994_1.WallThicknessKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension2 != entityRdSAPData_994_1.WallThicknessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension2 != entityRdSAPData_994_1.WallDryLiningPresentExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension2Alt != entityRdSAPData_994_1.WallConstructionExtension2Alt)  
            {
                // The Extension2Alt set repeats the Alt layout, with WallAreaExtension2Alt and
                // WallShelteredExtension2Alt at its end.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension2Alt != entityRdSAPData_994_1.WallInsulationExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension2Alt != entityRdSAPData_994_1.WallUValueKnownExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension2Alt != entityRdSAPData_994_1.WallUValueExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension2Alt != entityRdSAPData_994_1.WallUValueEvidenceExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension2Alt != entityRdSAPData_994_1.WallInsulationThicknessExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension2Alt != entityRdSAPData_994_1.WallInsulationEvidenceExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension2Alt != entityRdSAPData_994_1.WallThicknessKnownExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension2Alt != entityRdSAPData_994_1.WallThicknessExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension2Alt != entityRdSAPData_994_1.WallDryLiningPresentExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallAreaExtension2Alt != entityRdSAPData_994_1.WallAreaExtension2Alt)  
            {
                // WallAreaExtension2Alt is the only area property in the second extension's wall
                // tests. A change from 8 to 9 is enough to return true.
                dataChanged = true;
            }
            else if (objEntityData1.WallShelteredExtension2Alt != entityRdSAPData_994_1.WallShelteredExtension2Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallConstructionExtension2 != entityRdSAPData_994_1.PartyWallConstructionExtension2)  
            {
                // Party wall properties for Extension2 follow the same four-property pattern as
                // the main party wall.
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueKnownExtension2 != entityRdSAPData_994_1.PartyWallUValueKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueExtension2 != entityRdSAPData_994_1.PartyWallUValueExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueEvidenceExtension2 != entityRdSAPData_994_1.PartyWallUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension3 != entityRdSAPData_994_1.WallConstructionExtension3)  
            {
                // Extension3 begins. Its ten plain wall properties use the suffix Extension3 and
                // keep the main-set order.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension3 != entityRdSAPData_994_1.WallInsulationExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension3 != entityRdSAPData_994_1.WallUValueKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension3 != entityRdSAPData_994_1.WallUValueExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension3 != entityRdSAPData_994_1.WallUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension3 != entityRdSAPData_994_1.WallInsulationThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension3 != entityRdSAPData_994_1.WallInsulationEvidenceExtension3)  
            {
                // WallInsulationEvidenceExtension3 is tested whether or not the insulation
                // thickness above it changed, so an evidence edit alone reports a change.
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension3 != entityRdSAPData_994_1.WallThicknessKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension3 != entityRdSAPData_994_1.WallThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension3 != entityRdSAPData_994_1.WallDryLiningPresentExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension3Alt != entityRdSAPData_994_1.WallConstructionExtension3Alt)  
            {
                // The Extension3Alt set adds WallAreaExtension3Alt and WallShelteredExtension3Alt
                // after the ten mirrored properties.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension3Alt != entityRdSAPData_994_1.WallInsulationExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension3Alt != entityRdSAPData_994_1.WallUValueKnownExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension3Alt != entityRdSAPData_994_1.WallUValueExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension3Alt != entityRdSAPData_994_1.WallUValueEvidenceExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension3Alt != entityRdSAPData_994_1.WallInsulationThicknessExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension3Alt != entityRdSAPData_994_1.WallInsulationEvidenceExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension3Alt != entityRdSAPData_994_1.WallThicknessKnownExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension3Alt != entityRdSAPData_994_1.WallThicknessExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension3Alt != entityRdSAPData_994_1.WallDryLiningPresentExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallAreaExtension3Alt != entityRdSAPData_994_1.WallAreaExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallShelteredExtension3Alt != entityRdSAPData_994_1.WallShelteredExtension3Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallConstructionExtension3 != entityRdSAPData_994_1.PartyWallConstructionExtension3)  
            {
                // The third extension's party wall tests close its block. The fourth extension
                // follows in the same layout.
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueKnownExtension3 != entityRdSAPData_994_1.PartyWallUValueKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueExtension3 != entityRdSAPData_994_1.PartyWallUValueExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueEvidenceExtension3 != entityRdSAPData_994_1.PartyWallUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension4 != entityRdSAPData_994_1.WallConstructionExtension4)  
            {
                // Extension4 is the last wall slot tested. Its plain set uses the suffix
                // Extension4.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension4 != entityRdSAPData_994_1.WallInsulationExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension4 != entityRdSAPData_994_1.WallUValueKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension4 != entityRdSAPData_994_1.WallUValueExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension4 != entityRdSAPData_994_1.WallUValueEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension4 != entityRdSAPData_994_1.WallInsulationThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension4 != entityRdSAPData_994_1.WallInsulationEvidenceExtension4)  
            {
                // WallInsulationEvidenceExtension4 compares like its counterparts in the other
                // slots. Stored 1 against current 2 ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension4 != entityRdSAPData_994_1.WallThicknessKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension4 != entityRdSAPData_994_1.WallThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension4 != entityRdSAPData_994_1.WallDryLiningPresentExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallConstructionExtension4Alt != entityRdSAPData_994_1.WallConstructionExtension4Alt)  
            {
                // The Extension4Alt set is the last Alt wall set in the chain. It also ends with
                // area and sheltered tests.
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationExtension4Alt != entityRdSAPData_994_1.WallInsulationExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueKnownExtension4Alt != entityRdSAPData_994_1.WallUValueKnownExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueExtension4Alt != entityRdSAPData_994_1.WallUValueExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallUValueEvidenceExtension4Alt != entityRdSAPData_994_1.WallUValueEvidenceExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationThicknessExtension4Alt != entityRdSAPData_994_1.WallInsulationThicknessExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallInsulationEvidenceExtension4Alt != entityRdSAPData_994_1.WallInsulationEvidenceExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessKnownExtension4Alt != entityRdSAPData_994_1.WallThicknessKnownExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallThicknessExtension4Alt != entityRdSAPData_994_1.WallThicknessExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallDryLiningPresentExtension4Alt != entityRdSAPData_994_1.WallDryLiningPresentExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.WallAreaExtension4Alt != entityRdSAPData_994_1.WallAreaExtension4Alt)  
            {
                // WallAreaExtension4Alt is compared even if NoOfExtensions is below 4, because no
                // test here depends on that count.
                dataChanged = true;
            }
            else if (objEntityData1.WallShelteredExtension4Alt != entityRdSAPData_994_1.WallShelteredExtension4Alt)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallConstructionExtension4 != entityRdSAPData_994_1.PartyWallConstructionExtension4)  
            {
                // PartyWall tests for Extension4 end the wall properties of objEntityData1. The
                // chain then moves to third-pair dimensions.
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueKnownExtension4 != entityRdSAPData_994_1.PartyWallUValueKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueExtension4 != entityRdSAPData_994_1.PartyWallUValueExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.PartyWallUValueEvidenceExtension4 != entityRdSAPData_994_1.PartyWallUValueEvidenceExtension4)  
            {
                // Reached when PartyWallUValueEvidenceExtension4 is the first difference. Every
                // earlier test back to TERValue was equal by then.
                dataChanged = true;
            }
            else if (objEntityData3.DimensionType != entityRdSAPData_994_3.DimensionType)  
            {
                // DimensionType opens the third-pair dimension block. The floor values that follow
                // are compared whatever DimensionType holds.
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorArea != entityRdSAPData_994_3.GroundFloorArea)  
            {
                // Main-part floor areas run from GroundFloorArea to SeventhFloorArea, eight
                // properties in all. Any one differing alone is enough to return true.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorArea != entityRdSAPData_994_3.FirstFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorArea != entityRdSAPData_994_3.SecondFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorArea != entityRdSAPData_994_3.ThirdFloorArea)  
            {
                // ThirdFloorArea is compared even for a two-storey property, since nothing ties
                // these tests to NoOfStoreys. Stored 0 against current 0 passes.
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorArea != entityRdSAPData_994_3.FourthFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorArea != entityRdSAPData_994_3.FifthFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorArea != entityRdSAPData_994_3.SixthFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorArea != entityRdSAPData_994_3.SeventhFloorArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorHeight != entityRdSAPData_994_3.GroundFloorHeight)  
            {
                // Heights follow the areas in the same ground-to-seventh order. Perimeters and
                // PWLength values come next, so each floor has four measurements tested.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorHeight != entityRdSAPData_994_3.FirstFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorHeight != entityRdSAPData_994_3.SecondFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorHeight != entityRdSAPData_994_3.ThirdFloorHeight)  
            {
                // If the heights are floating-point, 2.45 against 2.450001 counts as a change,
                // because != applies no tolerance.
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorHeight != entityRdSAPData_994_3.FourthFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorHeight != entityRdSAPData_994_3.FifthFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorHeight != entityRdSAPData_994_3.SixthFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorHeight != entityRdSAPData_994_3.SeventhFloorHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPerimeter != entityRdSAPData_994_3.GroundFloorPerimeter)  
            {
                // Perimeters for the main part run ground to seventh floor. A perimeter of 36
                // against 38 on the ground floor ends the walk at this first perimeter test.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPerimeter != entityRdSAPData_994_3.FirstFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPerimeter != entityRdSAPData_994_3.SecondFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPerimeter != entityRdSAPData_994_3.ThirdFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPerimeter != entityRdSAPData_994_3.FourthFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPerimeter != entityRdSAPData_994_3.FifthFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPerimeter != entityRdSAPData_994_3.SixthFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPerimeter != entityRdSAPData_994_3.SeventhFloorPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPWLength != entityRdSAPData_994_3.GroundFloorPWLength)  
            {
                // PWLength values for the main part run ground to seventh floor and are the last
                // per-floor main measurement.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPWLength != entityRdSAPData_994_3.FirstFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPWLength != entityRdSAPData_994_3.SecondFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPWLength != entityRdSAPData_994_3.ThirdFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPWLength != entityRdSAPData_994_3.FourthFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPWLength != entityRdSAPData_994_3.FifthFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPWLength != entityRdSAPData_994_3.SixthFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPWLength != entityRdSAPData_994_3.SeventhFloorPWLength)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoofFloorArea != entityRdSAPData_994_3.RoofFloorArea)  
            {
                // RoofFloorArea closes the main-part dimensions. Each extension slot then repeats
                // the area, height, perimeter, PWLength and RoofFloorArea layout.
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorAreaExtension != entityRdSAPData_994_3.GroundFloorAreaExtension)  
            {
                // First extension dimensions start here, with the suffix Extension. Changing
                // FirstFloorAreaExtension from 20 to 22 is found only after all main-part
                // dimensions matched.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorAreaExtension != entityRdSAPData_994_3.FirstFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorAreaExtension != entityRdSAPData_994_3.SecondFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorAreaExtension != entityRdSAPData_994_3.ThirdFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorAreaExtension != entityRdSAPData_994_3.FourthFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorAreaExtension != entityRdSAPData_994_3.FifthFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorAreaExtension != entityRdSAPData_994_3.SixthFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorAreaExtension != entityRdSAPData_994_3.SeventhFloorAreaExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorHeightExtension != entityRdSAPData_994_3.GroundFloorHeightExtension)  
            {
                // Extension heights follow the extension areas in floor order, from
                // GroundFloorHeightExtension to SeventhFloorHeightExtension.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorHeightExtension != entityRdSAPData_994_3.FirstFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorHeightExtension != entityRdSAPData_994_3.SecondFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorHeightExtension != entityRdSAPData_994_3.ThirdFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorHeightExtension != entityRdSAPData_994_3.FourthFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorHeightExtension != entityRdSAPData_994_3.FifthFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorHeightExtension != entityRdSAPData_994_3.SixthFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorHeightExtension != entityRdSAPData_994_3.SeventhFloorHeightExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPerimeterExtension != entityRdSAPData_994_3.GroundFloorPerimeterExtension)  
            {
                // Extension perimeters are compared independently of the extension areas. A
                // perimeter edit alone reports a change.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPerimeterExtension != entityRdSAPData_994_3.FirstFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPerimeterExtension != entityRdSAPData_994_3.SecondFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPerimeterExtension != entityRdSAPData_994_3.ThirdFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPerimeterExtension != entityRdSAPData_994_3.FourthFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPerimeterExtension != entityRdSAPData_994_3.FifthFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPerimeterExtension != entityRdSAPData_994_3.SixthFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPerimeterExtension != entityRdSAPData_994_3.SeventhFloorPerimeterExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPWLengthExtension != entityRdSAPData_994_3.GroundFloorPWLengthExtension)  
            {
                // Extension PWLength values follow the perimeters and end the first extension's
                // per-floor tests.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPWLengthExtension != entityRdSAPData_994_3.FirstFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPWLengthExtension != entityRdSAPData_994_3.SecondFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPWLengthExtension != entityRdSAPData_994_3.ThirdFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPWLengthExtension != entityRdSAPData_994_3.FourthFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPWLengthExtension != entityRdSAPData_994_3.FifthFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPWLengthExtension != entityRdSAPData_994_3.SixthFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPWLengthExtension != entityRdSAPData_994_3.SeventhFloorPWLengthExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoofFloorAreaExtension != entityRdSAPData_994_3.RoofFloorAreaExtension)  
            {
                // RoofFloorAreaExtension closes the first extension's dimensions. Extension2
                // follows in the same order.
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorAreaExtension2 != entityRdSAPData_994_3.GroundFloorAreaExtension2)  
            {
                // Extension2 dimensions start with eight floor areas, using the suffix Extension2.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorAreaExtension2 != entityRdSAPData_994_3.FirstFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorAreaExtension2 != entityRdSAPData_994_3.SecondFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorAreaExtension2 != entityRdSAPData_994_3.ThirdFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorAreaExtension2 != entityRdSAPData_994_3.FourthFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorAreaExtension2 != entityRdSAPData_994_3.FifthFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorAreaExtension2 != entityRdSAPData_994_3.SixthFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorAreaExtension2 != entityRdSAPData_994_3.SeventhFloorAreaExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorHeightExtension2 != entityRdSAPData_994_3.GroundFloorHeightExtension2)  
            {
                // Extension2 heights follow in floor order. A stored 2.4 against a current 2.5 on
                // any floor ends the walk at that floor's test.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorHeightExtension2 != entityRdSAPData_994_3.FirstFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorHeightExtension2 != entityRdSAPData_994_3.SecondFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorHeightExtension2 != entityRdSAPData_994_3.ThirdFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorHeightExtension2 != entityRdSAPData_994_3.FourthFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorHeightExtension2 != entityRdSAPData_994_3.FifthFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorHeightExtension2 != entityRdSAPData_994_3.SixthFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorHeightExtension2 != entityRdSAPData_994_3.SeventhFloorHeightExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPerimeterExtension2 != entityRdSAPData_994_3.GroundFloorPerimeterExtension2)  
            {
                // Extension2 perimeters follow its heights, then its PWLength values.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPerimeterExtension2 != entityRdSAPData_994_3.FirstFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPerimeterExtension2 != entityRdSAPData_994_3.SecondFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPerimeterExtension2 != entityRdSAPData_994_3.ThirdFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPerimeterExtension2 != entityRdSAPData_994_3.FourthFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPerimeterExtension2 != entityRdSAPData_994_3.FifthFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPerimeterExtension2 != entityRdSAPData_994_3.SixthFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPerimeterExtension2 != entityRdSAPData_994_3.SeventhFloorPerimeterExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPWLengthExtension2 != entityRdSAPData_994_3.GroundFloorPWLengthExtension2)  
            {
                // Extension2 PWLength values are the last per-floor measurements for this slot.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPWLengthExtension2 != entityRdSAPData_994_3.FirstFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPWLengthExtension2 != entityRdSAPData_994_3.SecondFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPWLengthExtension2 != entityRdSAPData_994_3.ThirdFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPWLengthExtension2 != entityRdSAPData_994_3.FourthFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPWLengthExtension2 != entityRdSAPData_994_3.FifthFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPWLengthExtension2 != entityRdSAPData_994_3.SixthFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPWLengthExtension2 != entityRdSAPData_994_3.SeventhFloorPWLengthExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoofFloorAreaExtension2 != entityRdSAPData_994_3.RoofFloorAreaExtension2)  
            {
                // RoofFloorAreaExtension2 ends the second extension's dimensions.
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorAreaExtension3 != entityRdSAPData_994_3.GroundFloorAreaExtension3)  
            {
                // Extension3 dimensions start with eight floor areas, using the suffix Extension3.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorAreaExtension3 != entityRdSAPData_994_3.FirstFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorAreaExtension3 != entityRdSAPData_994_3.SecondFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorAreaExtension3 != entityRdSAPData_994_3.ThirdFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorAreaExtension3 != entityRdSAPData_994_3.FourthFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorAreaExtension3 != entityRdSAPData_994_3.FifthFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorAreaExtension3 != entityRdSAPData_994_3.SixthFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorAreaExtension3 != entityRdSAPData_994_3.SeventhFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorHeightExtension3 != entityRdSAPData_994_3.GroundFloorHeightExtension3)  
            {
                // Extension3 heights follow its areas in ground-to-seventh order.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorHeightExtension3 != entityRdSAPData_994_3.FirstFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorHeightExtension3 != entityRdSAPData_994_3.SecondFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorHeightExtension3 != entityRdSAPData_994_3.ThirdFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorHeightExtension3 != entityRdSAPData_994_3.FourthFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorHeightExtension3 != entityRdSAPData_994_3.FifthFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorHeightExtension3 != entityRdSAPData_994_3.SixthFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorHeightExtension3 != entityRdSAPData_994_3.SeventhFloorHeightExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPerimeterExtension3 != entityRdSAPData_994_3.GroundFloorPerimeterExtension3)  
            {
                // Extension3 perimeters are compared after its heights, each floor on its own.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPerimeterExtension3 != entityRdSAPData_994_3.FirstFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPerimeterExtension3 != entityRdSAPData_994_3.SecondFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPerimeterExtension3 != entityRdSAPData_994_3.ThirdFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPerimeterExtension3 != entityRdSAPData_994_3.FourthFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPerimeterExtension3 != entityRdSAPData_994_3.FifthFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPerimeterExtension3 != entityRdSAPData_994_3.SixthFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPerimeterExtension3 != entityRdSAPData_994_3.SeventhFloorPerimeterExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPWLengthExtension3 != entityRdSAPData_994_3.GroundFloorPWLengthExtension3)  
            {
                // Extension3 PWLength values end this slot's per-floor tests;
                // RoofFloorAreaExtension3 follows them.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPWLengthExtension3 != entityRdSAPData_994_3.FirstFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPWLengthExtension3 != entityRdSAPData_994_3.SecondFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPWLengthExtension3 != entityRdSAPData_994_3.ThirdFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPWLengthExtension3 != entityRdSAPData_994_3.FourthFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPWLengthExtension3 != entityRdSAPData_994_3.FifthFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPWLengthExtension3 != entityRdSAPData_994_3.SixthFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPWLengthExtension3 != entityRdSAPData_994_3.SeventhFloorPWLengthExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoofFloorAreaExtension3 != entityRdSAPData_994_3.RoofFloorAreaExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorAreaExtension4 != entityRdSAPData_994_3.GroundFloorAreaExtension4)  
            {
                // Extension4 dimensions start here and are the last dimension slot in the chain.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorAreaExtension4 != entityRdSAPData_994_3.FirstFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorAreaExtension4 != entityRdSAPData_994_3.SecondFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorAreaExtension4 != entityRdSAPData_994_3.ThirdFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorAreaExtension4 != entityRdSAPData_994_3.FourthFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorAreaExtension4 != entityRdSAPData_994_3.FifthFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorAreaExtension4 != entityRdSAPData_994_3.SixthFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorAreaExtension4 != entityRdSAPData_994_3.SeventhFloorAreaExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorHeightExtension4 != entityRdSAPData_994_3.GroundFloorHeightExtension4)  
            {
                // Extension4 heights follow its areas. They are compared even when NoOfExtensions
                // is below 4, because no test here is conditional.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorHeightExtension4 != entityRdSAPData_994_3.FirstFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorHeightExtension4 != entityRdSAPData_994_3.SecondFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorHeightExtension4 != entityRdSAPData_994_3.ThirdFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorHeightExtension4 != entityRdSAPData_994_3.FourthFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorHeightExtension4 != entityRdSAPData_994_3.FifthFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorHeightExtension4 != entityRdSAPData_994_3.SixthFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorHeightExtension4 != entityRdSAPData_994_3.SeventhFloorHeightExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPerimeterExtension4 != entityRdSAPData_994_3.GroundFloorPerimeterExtension4)  
            {
                // Extension4 perimeters follow its heights in the same floor order.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPerimeterExtension4 != entityRdSAPData_994_3.FirstFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPerimeterExtension4 != entityRdSAPData_994_3.SecondFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPerimeterExtension4 != entityRdSAPData_994_3.ThirdFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPerimeterExtension4 != entityRdSAPData_994_3.FourthFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPerimeterExtension4 != entityRdSAPData_994_3.FifthFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPerimeterExtension4 != entityRdSAPData_994_3.SixthFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPerimeterExtension4 != entityRdSAPData_994_3.SeventhFloorPerimeterExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.GroundFloorPWLengthExtension4 != entityRdSAPData_994_3.GroundFloorPWLengthExtension4)  
            {
                // Extension4 PWLength values are the last per-floor measurements tested.
                dataChanged = true;
            }
            else if (objEntityData3.FirstFloorPWLengthExtension4 != entityRdSAPData_994_3.FirstFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondFloorPWLengthExtension4 != entityRdSAPData_994_3.SecondFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ThirdFloorPWLengthExtension4 != entityRdSAPData_994_3.ThirdFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FourthFloorPWLengthExtension4 != entityRdSAPData_994_3.FourthFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FifthFloorPWLengthExtension4 != entityRdSAPData_994_3.FifthFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SixthFloorPWLengthExtension4 != entityRdSAPData_994_3.SixthFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SeventhFloorPWLengthExtension4 != entityRdSAPData_994_3.SeventhFloorPWLengthExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoofFloorAreaExtension4 != entityRdSAPData_994_3.RoofFloorAreaExtension4)  
            {
                // RoofFloorAreaExtension4 ends the third-pair dimension block. The chain then
                // switches to objEntityData2 for glazing.
                dataChanged = true;
            }
            else if (objEntityData2.WindowAreaMain != entityRdSAPData_994_2.WindowAreaMain)  
            {
                // Glazing properties belong to the second pair. The main glazing tests cover
                // WindowAreaMain and the DoubleGlazing Multiple and Percentage properties, then
                // the unnumbered known, U, G and source properties, then type, installed, PVC
                // frame and air gap.
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingMultipleMain != entityRdSAPData_994_2.DoubleGlazingMultipleMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingPercentageMain != entityRdSAPData_994_2.DoubleGlazingPercentageMain)  
            {
                // DoubleGlazingPercentageMain is compared as stored. Stored 100 against current 90
                // ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown != entityRdSAPData_994_2.DoubleGlazingValuesKnown)  
            {
                // The unnumbered DoubleGlazingValuesKnown, UValue, GValue and Source properties
                // are distinct from their numbered forms further down. Each is compared only with
                // its same-named baseline property.
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue != entityRdSAPData_994_2.DoubleGlazingUValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue != entityRdSAPData_994_2.DoubleGlazingGValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource != entityRdSAPData_994_2.DoubleGlazingSource)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingTypeMain != entityRdSAPData_994_2.DoubleGlazingTypeMain)  
            {
                // The main DoubleGlazing type, installed, PVC frame and air gap properties close
                // the main glazing tests.
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingInstalledMain != entityRdSAPData_994_2.DoubleGlazingInstalledMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingFrameTypePVCMain != entityRdSAPData_994_2.DoubleGlazingFrameTypePVCMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingAirGapMain != entityRdSAPData_994_2.DoubleGlazingAirGapMain)  
            {
                // DoubleGlazingAirGapMain ends the main glazing block. Window slots 1 to 12
                // follow.
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation1 != entityRdSAPData_994_2.WindowLocation1)  
            {
                // Window slots 1 to 12 follow. Each has eleven tests: location, orientation, the
                // DoubleGlazing ValuesKnown, UValue, GValue and Source properties, WindowType,
                // FrameTypePVC, AirGap, WindowArea and Rooflight, all with the slot number as
                // suffix.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation1 != entityRdSAPData_994_2.WindowOrientation1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown1 != entityRdSAPData_994_2.DoubleGlazingValuesKnown1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue1 != entityRdSAPData_994_2.DoubleGlazingUValue1)  
            {
                // DoubleGlazingUValue1 is compared whether or not DoubleGlazingValuesKnown1
                // changed. Equal flags with U-values 2.0 and 1.4 return true here.
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue1 != entityRdSAPData_994_2.DoubleGlazingGValue1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource1 != entityRdSAPData_994_2.DoubleGlazingSource1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType1 != entityRdSAPData_994_2.WindowType1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC1 != entityRdSAPData_994_2.FrameTypePVC1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap1 != entityRdSAPData_994_2.AirGap1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea1 != entityRdSAPData_994_2.WindowArea1)  
            {
                // WindowArea1 is compared as stored. If it is floating-point, 1.2 against 1.20001
                // counts as a change.
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight1 != entityRdSAPData_994_2.Rooflight1)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation2 != entityRdSAPData_994_2.WindowLocation2)  
            {
                // Slot 2 starts. It is reached only when every slot 1 property matched its
                // baseline.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation2 != entityRdSAPData_994_2.WindowOrientation2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown2 != entityRdSAPData_994_2.DoubleGlazingValuesKnown2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue2 != entityRdSAPData_994_2.DoubleGlazingUValue2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue2 != entityRdSAPData_994_2.DoubleGlazingGValue2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource2 != entityRdSAPData_994_2.DoubleGlazingSource2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType2 != entityRdSAPData_994_2.WindowType2)  
            {
                // WindowType2 alone changing, for example from 1 to 3, ends the walk here while
                // the remaining slot 2 tests are skipped.
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC2 != entityRdSAPData_994_2.FrameTypePVC2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap2 != entityRdSAPData_994_2.AirGap2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea2 != entityRdSAPData_994_2.WindowArea2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight2 != entityRdSAPData_994_2.Rooflight2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation3 != entityRdSAPData_994_2.WindowLocation3)  
            {
                // Slot 3 starts with the same eleven tests as slot 1.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation3 != entityRdSAPData_994_2.WindowOrientation3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown3 != entityRdSAPData_994_2.DoubleGlazingValuesKnown3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue3 != entityRdSAPData_994_2.DoubleGlazingUValue3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue3 != entityRdSAPData_994_2.DoubleGlazingGValue3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource3 != entityRdSAPData_994_2.DoubleGlazingSource3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType3 != entityRdSAPData_994_2.WindowType3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC3 != entityRdSAPData_994_2.FrameTypePVC3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap3 != entityRdSAPData_994_2.AirGap3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea3 != entityRdSAPData_994_2.WindowArea3)  
            {
                // WindowArea3 and Rooflight3 close slot 3. A rooflight flag edit alone is enough
                // to return true.
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight3 != entityRdSAPData_994_2.Rooflight3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation4 != entityRdSAPData_994_2.WindowLocation4)  
            {
                // Slot 4 starts. Empty or unused slots are compared too, so they only pass when
                // both sides hold the same values.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation4 != entityRdSAPData_994_2.WindowOrientation4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown4 != entityRdSAPData_994_2.DoubleGlazingValuesKnown4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue4 != entityRdSAPData_994_2.DoubleGlazingUValue4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue4 != entityRdSAPData_994_2.DoubleGlazingGValue4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource4 != entityRdSAPData_994_2.DoubleGlazingSource4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType4 != entityRdSAPData_994_2.WindowType4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC4 != entityRdSAPData_994_2.FrameTypePVC4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap4 != entityRdSAPData_994_2.AirGap4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea4 != entityRdSAPData_994_2.WindowArea4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight4 != entityRdSAPData_994_2.Rooflight4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation5 != entityRdSAPData_994_2.WindowLocation5)  
            {
                // Slot 5 starts and keeps the same eleven-test order.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation5 != entityRdSAPData_994_2.WindowOrientation5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown5 != entityRdSAPData_994_2.DoubleGlazingValuesKnown5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue5 != entityRdSAPData_994_2.DoubleGlazingUValue5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue5 != entityRdSAPData_994_2.DoubleGlazingGValue5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource5 != entityRdSAPData_994_2.DoubleGlazingSource5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType5 != entityRdSAPData_994_2.WindowType5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC5 != entityRdSAPData_994_2.FrameTypePVC5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap5 != entityRdSAPData_994_2.AirGap5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea5 != entityRdSAPData_994_2.WindowArea5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight5 != entityRdSAPData_994_2.Rooflight5)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation6 != entityRdSAPData_994_2.WindowLocation6)  
            {
                // Slot 6 starts. Its properties carry the suffix 6 and pair only with their
                // same-named baseline properties.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation6 != entityRdSAPData_994_2.WindowOrientation6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown6 != entityRdSAPData_994_2.DoubleGlazingValuesKnown6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue6 != entityRdSAPData_994_2.DoubleGlazingUValue6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue6 != entityRdSAPData_994_2.DoubleGlazingGValue6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource6 != entityRdSAPData_994_2.DoubleGlazingSource6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType6 != entityRdSAPData_994_2.WindowType6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC6 != entityRdSAPData_994_2.FrameTypePVC6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap6 != entityRdSAPData_994_2.AirGap6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea6 != entityRdSAPData_994_2.WindowArea6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight6 != entityRdSAPData_994_2.Rooflight6)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation7 != entityRdSAPData_994_2.WindowLocation7)  
            {
                // Slot 7 starts. An AirGap7 change is found only after all six earlier slots
                // compared equal.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation7 != entityRdSAPData_994_2.WindowOrientation7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown7 != entityRdSAPData_994_2.DoubleGlazingValuesKnown7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue7 != entityRdSAPData_994_2.DoubleGlazingUValue7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue7 != entityRdSAPData_994_2.DoubleGlazingGValue7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource7 != entityRdSAPData_994_2.DoubleGlazingSource7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType7 != entityRdSAPData_994_2.WindowType7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC7 != entityRdSAPData_994_2.FrameTypePVC7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap7 != entityRdSAPData_994_2.AirGap7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea7 != entityRdSAPData_994_2.WindowArea7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight7 != entityRdSAPData_994_2.Rooflight7)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation8 != entityRdSAPData_994_2.WindowLocation8)  
            {
                // Slot 8 starts with its location test.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation8 != entityRdSAPData_994_2.WindowOrientation8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown8 != entityRdSAPData_994_2.DoubleGlazingValuesKnown8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue8 != entityRdSAPData_994_2.DoubleGlazingUValue8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue8 != entityRdSAPData_994_2.DoubleGlazingGValue8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource8 != entityRdSAPData_994_2.DoubleGlazingSource8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType8 != entityRdSAPData_994_2.WindowType8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC8 != entityRdSAPData_994_2.FrameTypePVC8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap8 != entityRdSAPData_994_2.AirGap8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea8 != entityRdSAPData_994_2.WindowArea8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight8 != entityRdSAPData_994_2.Rooflight8)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation9 != entityRdSAPData_994_2.WindowLocation9)  
            {
                // Slot 9 starts. Each test in this slot is independent of the slot's own location
                // and type values.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation9 != entityRdSAPData_994_2.WindowOrientation9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown9 != entityRdSAPData_994_2.DoubleGlazingValuesKnown9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue9 != entityRdSAPData_994_2.DoubleGlazingUValue9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue9 != entityRdSAPData_994_2.DoubleGlazingGValue9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource9 != entityRdSAPData_994_2.DoubleGlazingSource9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType9 != entityRdSAPData_994_2.WindowType9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC9 != entityRdSAPData_994_2.FrameTypePVC9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap9 != entityRdSAPData_994_2.AirGap9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea9 != entityRdSAPData_994_2.WindowArea9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight9 != entityRdSAPData_994_2.Rooflight9)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation10 != entityRdSAPData_994_2.WindowLocation10)  
            {
                // Slot 10 starts. The numbered suffix grows to two digits from here but follows
                // the same naming.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation10 != entityRdSAPData_994_2.WindowOrientation10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown10 != entityRdSAPData_994_2.DoubleGlazingValuesKnown10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue10 != entityRdSAPData_994_2.DoubleGlazingUValue10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue10 != entityRdSAPData_994_2.DoubleGlazingGValue10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource10 != entityRdSAPData_994_2.DoubleGlazingSource10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType10 != entityRdSAPData_994_2.WindowType10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC10 != entityRdSAPData_994_2.FrameTypePVC10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap10 != entityRdSAPData_994_2.AirGap10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea10 != entityRdSAPData_994_2.WindowArea10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight10 != entityRdSAPData_994_2.Rooflight10)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation11 != entityRdSAPData_994_2.WindowLocation11)  
            {
                // Slot 11 starts and repeats the eleven-test layout.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation11 != entityRdSAPData_994_2.WindowOrientation11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown11 != entityRdSAPData_994_2.DoubleGlazingValuesKnown11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue11 != entityRdSAPData_994_2.DoubleGlazingUValue11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue11 != entityRdSAPData_994_2.DoubleGlazingGValue11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource11 != entityRdSAPData_994_2.DoubleGlazingSource11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType11 != entityRdSAPData_994_2.WindowType11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC11 != entityRdSAPData_994_2.FrameTypePVC11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap11 != entityRdSAPData_994_2.AirGap11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea11 != entityRdSAPData_994_2.WindowArea11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight11 != entityRdSAPData_994_2.Rooflight11)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowLocation12 != entityRdSAPData_994_2.WindowLocation12)  
            {
                // Slot 12 is the last window slot tested. A window property numbered above 12
                // would not be tracked by this method.
                dataChanged = true;
            }
            else if (objEntityData2.WindowOrientation12 != entityRdSAPData_994_2.WindowOrientation12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingValuesKnown12 != entityRdSAPData_994_2.DoubleGlazingValuesKnown12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingUValue12 != entityRdSAPData_994_2.DoubleGlazingUValue12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingGValue12 != entityRdSAPData_994_2.DoubleGlazingGValue12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoubleGlazingSource12 != entityRdSAPData_994_2.DoubleGlazingSource12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowType12 != entityRdSAPData_994_2.WindowType12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.FrameTypePVC12 != entityRdSAPData_994_2.FrameTypePVC12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.AirGap12 != entityRdSAPData_994_2.AirGap12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.WindowArea12 != entityRdSAPData_994_2.WindowArea12)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.Rooflight12 != entityRdSAPData_994_2.Rooflight12)  
            {
                // Rooflight12 is the final window test. Draught stripping and doors follow, still
                // on the second pair.
                dataChanged = true;
            }
            else if (objEntityData2.PercentDraughtStripped != entityRdSAPData_994_2.PercentDraughtStripped)  
            {
                // PercentDraughtStripped is a single second-pair property between windows and
                // doors. Stored 80 against current 100 stops the walk here.
                dataChanged = true;
            }
            else if (objEntityData2.NoOfDoors != entityRdSAPData_994_2.NoOfDoors)  
            {
                // Door tests compare the door count, the U-value for uninsulated doors, the
                // insulated door count and U-value, and insulation evidence. The two counts are
                // compared separately and no total is checked.
                dataChanged = true;
            }
            else if (objEntityData2.UninsulatedDoorsUValue != entityRdSAPData_994_2.UninsulatedDoorsUValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.NoOfInsulatedDoors != entityRdSAPData_994_2.NoOfInsulatedDoors)  
            {
                // NoOfInsulatedDoors is tested independently of NoOfDoors. Two doors with one
                // insulated against two with two insulated returns true here.
                dataChanged = true;
            }
            else if (objEntityData2.InsulatedDoorsUValue != entityRdSAPData_994_2.InsulatedDoorsUValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.DoorsInsulationEvidence != entityRdSAPData_994_2.DoorsInsulationEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorType != entityRdSAPData_994_2.GroundFloorType)  
            {
                // Main ground floor tests run type, construction, insulation, the UValueKnown,
                // UValue and UValueEvidence properties, then insulation thickness and evidence.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorConstruction != entityRdSAPData_994_2.GroundFloorConstruction)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulation != entityRdSAPData_994_2.GroundFloorInsulation)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueKnown != entityRdSAPData_994_2.GroundFloorUValueKnown)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValue != entityRdSAPData_994_2.GroundFloorUValue)  
            {
                // GroundFloorUValue is compared whether or not GroundFloorUValueKnown changed.
                // Equal flags with 0.25 against 0.45 return true here.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueEvidence != entityRdSAPData_994_2.GroundFloorUValueEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationThickness != entityRdSAPData_994_2.GroundFloorInsulationThickness)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationEvidence != entityRdSAPData_994_2.GroundFloorInsulationEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorLevel != entityRdSAPData_994_2.ExposedFloorLevel)  
            {
                // The main exposed floor tests come next: level, type, insulation, insulation
                // evidence, then the UValueKnown, UValue and UValueEvidence properties.
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorType != entityRdSAPData_994_2.ExposedFloorType)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulation != entityRdSAPData_994_2.ExposedFloorInsulation)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationEvidence != entityRdSAPData_994_2.ExposedFloorInsulationEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueKnown != entityRdSAPData_994_2.ExposedFloorUValueKnown)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValue != entityRdSAPData_994_2.ExposedFloorUValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueEvidence != entityRdSAPData_994_2.ExposedFloorUValueEvidence)  
            {
                // ExposedFloorUValueEvidence ends the main floor tests. The per-extension floor
                // sets follow with the same fifteen properties.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorTypeExtension != entityRdSAPData_994_2.GroundFloorTypeExtension)  
            {
                // Floor tests for the first extension use the suffix Extension. They repeat the
                // ground floor and exposed floor order of the main set.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorConstructionExtension != entityRdSAPData_994_2.GroundFloorConstructionExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationExtension != entityRdSAPData_994_2.GroundFloorInsulationExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueKnownExtension != entityRdSAPData_994_2.GroundFloorUValueKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueExtension != entityRdSAPData_994_2.GroundFloorUValueExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueEvidenceExtension != entityRdSAPData_994_2.GroundFloorUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationThicknessExtension != entityRdSAPData_994_2.GroundFloorInsulationThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationEvidenceExtension != entityRdSAPData_994_2.GroundFloorInsulationEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorLevelExtension != entityRdSAPData_994_2.ExposedFloorLevelExtension)  
            {
                // Exposed floor tests for the first extension start with
                // ExposedFloorLevelExtension. Stored 1 against current 2 ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorTypeExtension != entityRdSAPData_994_2.ExposedFloorTypeExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationExtension != entityRdSAPData_994_2.ExposedFloorInsulationExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationEvidenceExtension != entityRdSAPData_994_2.ExposedFloorInsulationEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueKnownExtension != entityRdSAPData_994_2.ExposedFloorUValueKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueExtension != entityRdSAPData_994_2.ExposedFloorUValueExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueEvidenceExtension != entityRdSAPData_994_2.ExposedFloorUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorTypeExtension2 != entityRdSAPData_994_2.GroundFloorTypeExtension2)  
            {
                // Floor tests for Extension2 start with GroundFloorTypeExtension2.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorConstructionExtension2 != entityRdSAPData_994_2.GroundFloorConstructionExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationExtension2 != entityRdSAPData_994_2.GroundFloorInsulationExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueKnownExtension2 != entityRdSAPData_994_2.GroundFloorUValueKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueExtension2 != entityRdSAPData_994_2.GroundFloorUValueExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueEvidenceExtension2 != entityRdSAPData_994_2.GroundFloorUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationThicknessExtension2 != entityRdSAPData_994_2.GroundFloorInsulationThicknessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationEvidenceExtension2 != entityRdSAPData_994_2.GroundFloorInsulationEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorLevelExtension2 != entityRdSAPData_994_2.ExposedFloorLevelExtension2)  
            {
                // Exposed floor tests for Extension2 follow its ground floor tests in the same
                // order as the main set.
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorTypeExtension2 != entityRdSAPData_994_2.ExposedFloorTypeExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationExtension2 != entityRdSAPData_994_2.ExposedFloorInsulationExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationEvidenceExtension2 != entityRdSAPData_994_2.ExposedFloorInsulationEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueKnownExtension2 != entityRdSAPData_994_2.ExposedFloorUValueKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueExtension2 != entityRdSAPData_994_2.ExposedFloorUValueExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueEvidenceExtension2 != entityRdSAPData_994_2.ExposedFloorUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorTypeExtension3 != entityRdSAPData_994_2.GroundFloorTypeExtension3)  
            {
                // Floor tests for Extension3 start. They are compared even when NoOfExtensions is
                // below 3.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorConstructionExtension3 != entityRdSAPData_994_2.GroundFloorConstructionExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationExtension3 != entityRdSAPData_994_2.GroundFloorInsulationExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueKnownExtension3 != entityRdSAPData_994_2.GroundFloorUValueKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueExtension3 != entityRdSAPData_994_2.GroundFloorUValueExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueEvidenceExtension3 != entityRdSAPData_994_2.GroundFloorUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationThicknessExtension3 != entityRdSAPData_994_2.GroundFloorInsulationThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationEvidenceExtension3 != entityRdSAPData_994_2.GroundFloorInsulationEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorLevelExtension3 != entityRdSAPData_994_2.ExposedFloorLevelExtension3)  
            {
                // Exposed floor tests for Extension3 follow its ground floor properties.
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorTypeExtension3 != entityRdSAPData_994_2.ExposedFloorTypeExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationExtension3 != entityRdSAPData_994_2.ExposedFloorInsulationExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationEvidenceExtension3 != entityRdSAPData_994_2.ExposedFloorInsulationEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueKnownExtension3 != entityRdSAPData_994_2.ExposedFloorUValueKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueExtension3 != entityRdSAPData_994_2.ExposedFloorUValueExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueEvidenceExtension3 != entityRdSAPData_994_2.ExposedFloorUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorTypeExtension4 != entityRdSAPData_994_2.GroundFloorTypeExtension4)  
            {
                // Floor tests for Extension4 are the last floor slot in the chain.
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorConstructionExtension4 != entityRdSAPData_994_2.GroundFloorConstructionExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationExtension4 != entityRdSAPData_994_2.GroundFloorInsulationExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueKnownExtension4 != entityRdSAPData_994_2.GroundFloorUValueKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueExtension4 != entityRdSAPData_994_2.GroundFloorUValueExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorUValueEvidenceExtension4 != entityRdSAPData_994_2.GroundFloorUValueEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationThicknessExtension4 != entityRdSAPData_994_2.GroundFloorInsulationThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.GroundFloorInsulationEvidenceExtension4 != entityRdSAPData_994_2.GroundFloorInsulationEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorLevelExtension4 != entityRdSAPData_994_2.ExposedFloorLevelExtension4)  
            {
                // Exposed floor tests for Extension4 end the floor properties. Roofs follow on the
                // same second pair.
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorTypeExtension4 != entityRdSAPData_994_2.ExposedFloorTypeExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationExtension4 != entityRdSAPData_994_2.ExposedFloorInsulationExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorInsulationEvidenceExtension4 != entityRdSAPData_994_2.ExposedFloorInsulationEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueKnownExtension4 != entityRdSAPData_994_2.ExposedFloorUValueKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueExtension4 != entityRdSAPData_994_2.ExposedFloorUValueExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.ExposedFloorUValueEvidenceExtension4 != entityRdSAPData_994_2.ExposedFloorUValueEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofConstructionMain != entityRdSAPData_994_2.RoofConstructionMain)  
            {
                // Main roof tests run construction, access, insulation type, the UValueKnown,
                // UValue and UValueEvidence properties, then insulation thickness, the
                // RoofInsulationExtra property and insulation evidence.
                dataChanged = true;
            }
            else if (objEntityData2.RoofAccessMain != entityRdSAPData_994_2.RoofAccessMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationTypeMain != entityRdSAPData_994_2.RoofInsulationTypeMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueKnownMain != entityRdSAPData_994_2.RoofUValueKnownMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueMain != entityRdSAPData_994_2.RoofUValueMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueEvidenceMain != entityRdSAPData_994_2.RoofUValueEvidenceMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationThicknessMain != entityRdSAPData_994_2.RoofInsulationThicknessMain)  
            {
                // RoofInsulationThicknessMain is compared as stored. A stored 100 against a
                // current 270 ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationExtraMain != entityRdSAPData_994_2.RoofInsulationExtraMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationEvidenceMain != entityRdSAPData_994_2.RoofInsulationEvidenceMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofConstructionExtension != entityRdSAPData_994_2.RoofConstructionExtension)  
            {
                // Roof tests for the first extension use the suffix Extension and repeat the nine
                // main roof properties in order.
                dataChanged = true;
            }
            else if (objEntityData2.RoofAccessExtension != entityRdSAPData_994_2.RoofAccessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationTypeExtension != entityRdSAPData_994_2.RoofInsulationTypeExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueKnownExtension != entityRdSAPData_994_2.RoofUValueKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueExtension != entityRdSAPData_994_2.RoofUValueExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueEvidenceExtension != entityRdSAPData_994_2.RoofUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationThicknessExtension != entityRdSAPData_994_2.RoofInsulationThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationExtraExtension != entityRdSAPData_994_2.RoofInsulationExtraExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationEvidenceExtension != entityRdSAPData_994_2.RoofInsulationEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofConstructionExtension2 != entityRdSAPData_994_2.RoofConstructionExtension2)  
            {
                // Roof tests for Extension2 follow the same nine-property order.
                dataChanged = true;
            }
            else if (objEntityData2.RoofAccessExtension2 != entityRdSAPData_994_2.RoofAccessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationTypeExtension2 != entityRdSAPData_994_2.RoofInsulationTypeExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueKnownExtension2 != entityRdSAPData_994_2.RoofUValueKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueExtension2 != entityRdSAPData_994_2.RoofUValueExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueEvidenceExtension2 != entityRdSAPData_994_2.RoofUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationThicknessExtension2 != entityRdSAPData_994_2.RoofInsulationThicknessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationExtraExtension2 != entityRdSAPData_994_2.RoofInsulationExtraExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationEvidenceExtension2 != entityRdSAPData_994_2.RoofInsulationEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofConstructionExtension3 != entityRdSAPData_994_2.RoofConstructionExtension3)  
            {
                // Roof tests for Extension3 follow. Each property is compared only with its
                // same-named baseline property.
                dataChanged = true;
            }
            else if (objEntityData2.RoofAccessExtension3 != entityRdSAPData_994_2.RoofAccessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationTypeExtension3 != entityRdSAPData_994_2.RoofInsulationTypeExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueKnownExtension3 != entityRdSAPData_994_2.RoofUValueKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueExtension3 != entityRdSAPData_994_2.RoofUValueExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueEvidenceExtension3 != entityRdSAPData_994_2.RoofUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationThicknessExtension3 != entityRdSAPData_994_2.RoofInsulationThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationExtraExtension3 != entityRdSAPData_994_2.RoofInsulationExtraExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationEvidenceExtension3 != entityRdSAPData_994_2.RoofInsulationEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofConstructionExtension4 != entityRdSAPData_994_2.RoofConstructionExtension4)  
            {
                // Roof tests for Extension4 are the last roof slot.
                dataChanged = true;
            }
            else if (objEntityData2.RoofAccessExtension4 != entityRdSAPData_994_2.RoofAccessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationTypeExtension4 != entityRdSAPData_994_2.RoofInsulationTypeExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueKnownExtension4 != entityRdSAPData_994_2.RoofUValueKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueExtension4 != entityRdSAPData_994_2.RoofUValueExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofUValueEvidenceExtension4 != entityRdSAPData_994_2.RoofUValueEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationThicknessExtension4 != entityRdSAPData_994_2.RoofInsulationThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationExtraExtension4 != entityRdSAPData_994_2.RoofInsulationExtraExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData2.RoofInsulationEvidenceExtension4 != entityRdSAPData_994_2.RoofInsulationEvidenceExtension4)  
            {
                // RoofInsulationEvidenceExtension4 ends the second-pair tests. The chain now
                // switches to objEntityData3 for rooms in roof.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationTypeMain != entityRdSAPData_994_3.RoomsInRoofInsulationTypeMain)  
            {
                // Main rooms-in-roof tests run insulation type, insulation thickness, wall
                // insulation thickness, insulation evidence, connected, known and U-value
                // evidence, then the area and U-value pairs.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationThicknessMain != entityRdSAPData_994_3.RoomsInRoofInsulationThicknessMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofWallInsulationThicknessMain != entityRdSAPData_994_3.RoomsInRoofWallInsulationThicknessMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationEvidenceMain != entityRdSAPData_994_3.RoomsInRoofInsulationEvidenceMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofConnectedMain != entityRdSAPData_994_3.RoomsInRoofConnectedMain)
            {
                // RoomsInRoofConnectedMain and RoomsInRoofKnownMain are independent tests. Neither
                // one causes the area or U-value tests below to be skipped.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofKnownMain != entityRdSAPData_994_3.RoomsInRoofKnownMain)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofUValueEvidenceMain != entityRdSAPData_994_3.RoomsInRoofUValueEvidenceMain)
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea1Main != entityRdSAPData_994_3.RoomsInRoofCeilingArea1Main)  
            {
                // Ceiling, slope, stud and gable areas come in pairs numbered 1 and 2. Each is
                // compared on its own, so stored 10 against current 12 for
                // RoomsInRoofSlopeArea1Main returns true at that test.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea2Main != entityRdSAPData_994_3.RoomsInRoofCeilingArea2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea1Main != entityRdSAPData_994_3.RoomsInRoofSlopeArea1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea2Main != entityRdSAPData_994_3.RoomsInRoofSlopeArea2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea1Main != entityRdSAPData_994_3.RoomsInRoofStudArea1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea2Main != entityRdSAPData_994_3.RoomsInRoofStudArea2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea1Main != entityRdSAPData_994_3.RoomsInRoofGableArea1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea2Main != entityRdSAPData_994_3.RoomsInRoofGableArea2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue1Main != entityRdSAPData_994_3.RoomsInRoofCeilingUValue1Main)  
            {
                // The matching U-value pairs follow the areas in the same ceiling, slope, stud and
                // gable order.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue2Main != entityRdSAPData_994_3.RoomsInRoofCeilingUValue2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue1Main != entityRdSAPData_994_3.RoomsInRoofSlopeUValue1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue2Main != entityRdSAPData_994_3.RoomsInRoofSlopeUValue2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue1Main != entityRdSAPData_994_3.RoomsInRoofStudUValue1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue2Main != entityRdSAPData_994_3.RoomsInRoofStudUValue2Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue1Main != entityRdSAPData_994_3.RoomsInRoofGableUValue1Main)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue2Main != entityRdSAPData_994_3.RoomsInRoofGableUValue2Main)  
            {
                // RoomsInRoofGableUValue2Main ends the main rooms-in-roof tests. The extension
                // slots repeat the same twenty-three properties with a slot suffix.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationTypeExtension != entityRdSAPData_994_3.RoomsInRoofInsulationTypeExtension)  
            {
                // Rooms-in-roof tests for the first extension start here with the suffix
                // Extension.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationThicknessExtension != entityRdSAPData_994_3.RoomsInRoofInsulationThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofWallInsulationThicknessExtension != entityRdSAPData_994_3.RoomsInRoofWallInsulationThicknessExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationEvidenceExtension != entityRdSAPData_994_3.RoomsInRoofInsulationEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofConnectedExtension != entityRdSAPData_994_3.RoomsInRoofConnectedExtension)
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofKnownExtension != entityRdSAPData_994_3.RoomsInRoofKnownExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofUValueEvidenceExtension != entityRdSAPData_994_3.RoomsInRoofUValueEvidenceExtension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea1Extension != entityRdSAPData_994_3.RoomsInRoofCeilingArea1Extension)  
            {
                // The first extension's area pairs start here, ceiling first.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea2Extension != entityRdSAPData_994_3.RoomsInRoofCeilingArea2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea1Extension != entityRdSAPData_994_3.RoomsInRoofSlopeArea1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea2Extension != entityRdSAPData_994_3.RoomsInRoofSlopeArea2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea1Extension != entityRdSAPData_994_3.RoomsInRoofStudArea1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea2Extension != entityRdSAPData_994_3.RoomsInRoofStudArea2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea1Extension != entityRdSAPData_994_3.RoomsInRoofGableArea1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea2Extension != entityRdSAPData_994_3.RoomsInRoofGableArea2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue1Extension != entityRdSAPData_994_3.RoomsInRoofCeilingUValue1Extension)  
            {
                // The first extension's U-value pairs follow its areas.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue2Extension != entityRdSAPData_994_3.RoomsInRoofCeilingUValue2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue1Extension != entityRdSAPData_994_3.RoomsInRoofSlopeUValue1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue2Extension != entityRdSAPData_994_3.RoomsInRoofSlopeUValue2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue1Extension != entityRdSAPData_994_3.RoomsInRoofStudUValue1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue2Extension != entityRdSAPData_994_3.RoomsInRoofStudUValue2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue1Extension != entityRdSAPData_994_3.RoomsInRoofGableUValue1Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue2Extension != entityRdSAPData_994_3.RoomsInRoofGableUValue2Extension)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationTypeExtension2 != entityRdSAPData_994_3.RoomsInRoofInsulationTypeExtension2)  
            {
                // Rooms-in-roof tests for Extension2 start. They are compared whatever
                // NoOfExtensions holds.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationThicknessExtension2 != entityRdSAPData_994_3.RoomsInRoofInsulationThicknessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofWallInsulationThicknessExtension2 != entityRdSAPData_994_3.RoomsInRoofWallInsulationThicknessExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationEvidenceExtension2 != entityRdSAPData_994_3.RoomsInRoofInsulationEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofConnectedExtension2 != entityRdSAPData_994_3.RoomsInRoofConnectedExtension2)
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofKnownExtension2 != entityRdSAPData_994_3.RoomsInRoofKnownExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofUValueEvidenceExtension2 != entityRdSAPData_994_3.RoomsInRoofUValueEvidenceExtension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea1Extension2 != entityRdSAPData_994_3.RoomsInRoofCeilingArea1Extension2)  
            {
                // Extension2 area pairs follow its insulation and evidence properties.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea2Extension2 != entityRdSAPData_994_3.RoomsInRoofCeilingArea2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea1Extension2 != entityRdSAPData_994_3.RoomsInRoofSlopeArea1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea2Extension2 != entityRdSAPData_994_3.RoomsInRoofSlopeArea2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea1Extension2 != entityRdSAPData_994_3.RoomsInRoofStudArea1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea2Extension2 != entityRdSAPData_994_3.RoomsInRoofStudArea2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea1Extension2 != entityRdSAPData_994_3.RoomsInRoofGableArea1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea2Extension2 != entityRdSAPData_994_3.RoomsInRoofGableArea2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue1Extension2 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue1Extension2)  
            {
                // Extension2 U-value pairs end this slot's rooms-in-roof tests.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue2Extension2 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue1Extension2 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue2Extension2 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue1Extension2 != entityRdSAPData_994_3.RoomsInRoofStudUValue1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue2Extension2 != entityRdSAPData_994_3.RoomsInRoofStudUValue2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue1Extension2 != entityRdSAPData_994_3.RoomsInRoofGableUValue1Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue2Extension2 != entityRdSAPData_994_3.RoomsInRoofGableUValue2Extension2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationTypeExtension3 != entityRdSAPData_994_3.RoomsInRoofInsulationTypeExtension3)  
            {
                // Rooms-in-roof tests for Extension3 start.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationThicknessExtension3 != entityRdSAPData_994_3.RoomsInRoofInsulationThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofWallInsulationThicknessExtension3 != entityRdSAPData_994_3.RoomsInRoofWallInsulationThicknessExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationEvidenceExtension3 != entityRdSAPData_994_3.RoomsInRoofInsulationEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofConnectedExtension3 != entityRdSAPData_994_3.RoomsInRoofConnectedExtension3)
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofKnownExtension3 != entityRdSAPData_994_3.RoomsInRoofKnownExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofUValueEvidenceExtension3 != entityRdSAPData_994_3.RoomsInRoofUValueEvidenceExtension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea1Extension3 != entityRdSAPData_994_3.RoomsInRoofCeilingArea1Extension3)  
            {
                // Extension3 area pairs start with RoomsInRoofCeilingArea1Extension3.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea2Extension3 != entityRdSAPData_994_3.RoomsInRoofCeilingArea2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea1Extension3 != entityRdSAPData_994_3.RoomsInRoofSlopeArea1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea2Extension3 != entityRdSAPData_994_3.RoomsInRoofSlopeArea2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea1Extension3 != entityRdSAPData_994_3.RoomsInRoofStudArea1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea2Extension3 != entityRdSAPData_994_3.RoomsInRoofStudArea2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea1Extension3 != entityRdSAPData_994_3.RoomsInRoofGableArea1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea2Extension3 != entityRdSAPData_994_3.RoomsInRoofGableArea2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue1Extension3 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue1Extension3)  
            {
                // Extension3 U-value pairs follow its areas in the same order.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue2Extension3 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue1Extension3 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue2Extension3 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue1Extension3 != entityRdSAPData_994_3.RoomsInRoofStudUValue1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue2Extension3 != entityRdSAPData_994_3.RoomsInRoofStudUValue2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue1Extension3 != entityRdSAPData_994_3.RoomsInRoofGableUValue1Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue2Extension3 != entityRdSAPData_994_3.RoomsInRoofGableUValue2Extension3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationTypeExtension4 != entityRdSAPData_994_3.RoomsInRoofInsulationTypeExtension4)  
            {
                // Rooms-in-roof tests for Extension4 are the last slot of this group.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationThicknessExtension4 != entityRdSAPData_994_3.RoomsInRoofInsulationThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofWallInsulationThicknessExtension4 != entityRdSAPData_994_3.RoomsInRoofWallInsulationThicknessExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofInsulationEvidenceExtension4 != entityRdSAPData_994_3.RoomsInRoofInsulationEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofConnectedExtension4 != entityRdSAPData_994_3.RoomsInRoofConnectedExtension4)
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofKnownExtension4 != entityRdSAPData_994_3.RoomsInRoofKnownExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofUValueEvidenceExtension4 != entityRdSAPData_994_3.RoomsInRoofUValueEvidenceExtension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea1Extension4 != entityRdSAPData_994_3.RoomsInRoofCeilingArea1Extension4)  
            {
                // Extension4 area pairs start here.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingArea2Extension4 != entityRdSAPData_994_3.RoomsInRoofCeilingArea2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea1Extension4 != entityRdSAPData_994_3.RoomsInRoofSlopeArea1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeArea2Extension4 != entityRdSAPData_994_3.RoomsInRoofSlopeArea2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea1Extension4 != entityRdSAPData_994_3.RoomsInRoofStudArea1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudArea2Extension4 != entityRdSAPData_994_3.RoomsInRoofStudArea2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea1Extension4 != entityRdSAPData_994_3.RoomsInRoofGableArea1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableArea2Extension4 != entityRdSAPData_994_3.RoomsInRoofGableArea2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue1Extension4 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue1Extension4)  
            {
                // Extension4 U-value pairs close the rooms-in-roof tests.
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofCeilingUValue2Extension4 != entityRdSAPData_994_3.RoomsInRoofCeilingUValue2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue1Extension4 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofSlopeUValue2Extension4 != entityRdSAPData_994_3.RoomsInRoofSlopeUValue2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue1Extension4 != entityRdSAPData_994_3.RoomsInRoofStudUValue1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofStudUValue2Extension4 != entityRdSAPData_994_3.RoomsInRoofStudUValue2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue1Extension4 != entityRdSAPData_994_3.RoomsInRoofGableUValue1Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.RoomsInRoofGableUValue2Extension4 != entityRdSAPData_994_3.RoomsInRoofGableUValue2Extension4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryArea != entityRdSAPData_994_3.ConservatoryArea)  
            {
                // Conservatory measurements and glazing values are compared on the third pair,
                // separately from ConservatoryType on the first pair. Either test alone can end
                // the walk.
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryPerimeter != entityRdSAPData_994_3.ConservatoryPerimeter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryHeight != entityRdSAPData_994_3.ConservatoryHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryDoubleGlazed != entityRdSAPData_994_3.ConservatoryDoubleGlazed)  
            {
                // ConservatoryDoubleGlazed is compared independently of the conservatory U and G
                // values that follow it.
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryWallsUValue != entityRdSAPData_994_3.ConservatoryWallsUValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryWallsGValue != entityRdSAPData_994_3.ConservatoryWallsGValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryRoofUValue != entityRdSAPData_994_3.ConservatoryRoofUValue)  
            {
                // The roof U and G values close the conservatory tests. Stored 3.0 against current
                // 2.8 for ConservatoryRoofUValue returns true.
                dataChanged = true;
            }
            else if (objEntityData3.ConservatoryRoofGValue != entityRdSAPData_994_3.ConservatoryRoofGValue)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.NoOfOpenChimneys != entityRdSAPData_994_1.NoOfOpenChimneys)  
            {
                // NoOfOpenChimneys is a first-pair property placed among third-pair tests. Its
                // branch must keep pairing objEntityData1 with entityRdSAPData_994_1.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType1 != entityRdSAPData_994_3.PrimaryHeatingType1)  
            {
                // The main heating tests begin with the PrimaryHeatingType1 and 2 properties.
                // BoilerSelect, the SH type and retention properties and SHQuantity1 follow.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType2 != entityRdSAPData_994_3.PrimaryHeatingType2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerSelect != entityRdSAPData_994_3.BoilerSelect)  
            {
                // BoilerSelect is compared like the rest. The boiler manufacturer, model and
                // version tests below run whatever its value.
                dataChanged = true;
            }
            else if (objEntityData3.SHTypes != entityRdSAPData_994_3.SHTypes)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHHighHeatRetention != entityRdSAPData_994_3.SHHighHeatRetention)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity1 != entityRdSAPData_994_3.SHQuantity1)  
            {
                // SHQuantity1 is a count compared as stored. Stored 2 against current 3 ends the
                // walk here.
                dataChanged = true;
            }
            else if (objEntityData3.BoilerManufacturer != entityRdSAPData_994_3.BoilerManufacturer)  
            {
                // Boiler manufacturer, model, version, heat distribution type and efficiency are
                // compared one by one. A model edit alone is enough to return true.
                dataChanged = true;
            }
            else if (objEntityData3.BoilerModel != entityRdSAPData_994_3.BoilerModel)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerVersion != entityRdSAPData_994_3.BoilerVersion)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerHeatDistributionType != entityRdSAPData_994_3.BoilerHeatDistributionType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerEfficiency != entityRdSAPData_994_3.BoilerEfficiency)  
            {
                // If BoilerEfficiency is floating-point, 89.5 against 89.50001 counts as a change,
                // because != applies no tolerance.
                dataChanged = true;
            }
            else if (objEntityData3.SHCode2 != entityRdSAPData_994_3.SHCode2)  
            {
                // The SH code, quantity, manufacturer, model, version and efficiency properties
                // repeat for numbers 2, 3 and 4. Each is compared only with its same-named
                // baseline property.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity2 != entityRdSAPData_994_3.SHQuantity2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer2 != entityRdSAPData_994_3.SHManufacturer2)  
            {
                dataChanged = true;
            }

            else if (objEntityData3.SHModel2 != entityRdSAPData_994_3.SHModel2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion2 != entityRdSAPData_994_3.SHVersion2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency2 != entityRdSAPData_994_3.SHEfficiency2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHCode3 != entityRdSAPData_994_3.SHCode3)  
            {
                // The SH properties numbered 3 start here in the same six-test order.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity3 != entityRdSAPData_994_3.SHQuantity3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer3 != entityRdSAPData_994_3.SHManufacturer3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHModel3 != entityRdSAPData_994_3.SHModel3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion3 != entityRdSAPData_994_3.SHVersion3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency3 != entityRdSAPData_994_3.SHEfficiency3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHCode4 != entityRdSAPData_994_3.SHCode4)  
            {
                // The SH properties numbered 4 end the numbered SH group.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity4 != entityRdSAPData_994_3.SHQuantity4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer4 != entityRdSAPData_994_3.SHManufacturer4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHModel4 != entityRdSAPData_994_3.SHModel4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion4 != entityRdSAPData_994_3.SHVersion4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency4 != entityRdSAPData_994_3.SHEfficiency4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType3 != entityRdSAPData_994_3.PrimaryHeatingType3)  
            {
                // PrimaryHeatingType3 and 4 are tested after the SH groups, apart from types 1 and
                // 2 at the start of this block.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType4 != entityRdSAPData_994_3.PrimaryHeatingType4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingControlType != entityRdSAPData_994_3.PrimaryHeatingControlType)
            {
                // PrimaryHeatingControlType and PrimaryHeatingEmitterType follow. MeterType,
                // FlueType, FanAssistedPresent and MainsGasAvailable come after them.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingEmitterType != entityRdSAPData_994_3.PrimaryHeatingEmitterType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.MeterType != entityRdSAPData_994_3.MeterType)  
            {
                // MeterType and MainsGasAvailable have no _2 forms in this chain. The second
                // heating set below is not an exact mirror of this one.
                dataChanged = true;
            }
            else if (objEntityData3.FlueType != entityRdSAPData_994_3.FlueType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FanAssistedPresent != entityRdSAPData_994_3.FanAssistedPresent)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.MainsGasAvailable != entityRdSAPData_994_3.MainsGasAvailable)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.HeatingCodeTTZC != entityRdSAPData_994_3.HeatingCodeTTZC)  
            {
                // HeatingCodeTTZC, TTZCPresent and the TTZC manufacturer, model, version and type
                // are tested in turn. A TTZCType edit alone returns true once the earlier ones
                // match.
                dataChanged = true;
            }
            else if (objEntityData3.TTZCPresent != entityRdSAPData_994_3.TTZCPresent)  
            {
                dataChanged = true;
            }

            else if (objEntityData3.TTZCManufacturer != entityRdSAPData_994_3.TTZCManufacturer)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCModel != entityRdSAPData_994_3.TTZCModel)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCVersion != entityRdSAPData_994_3.TTZCVersion)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCType != entityRdSAPData_994_3.TTZCType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.HeatingCodeWC != entityRdSAPData_994_3.HeatingCodeWC)  
            {
                // The WC properties follow the TTZC ones in the same order: code, present,
                // manufacturer, model, version, type.
                dataChanged = true;
            }
            else if (objEntityData3.WCPresent != entityRdSAPData_994_3.WCPresent)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCManufacturer != entityRdSAPData_994_3.WCManufacturer)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCModel != entityRdSAPData_994_3.WCModel)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCVersion != entityRdSAPData_994_3.WCVersion)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCType != entityRdSAPData_994_3.WCType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PumpAge != entityRdSAPData_994_3.PumpAge)  
            {
                // PumpAge, MCSCertificatePresent and DesignFlowTemperature are single properties.
                // Stored 45 against current 55 for DesignFlowTemperature ends the walk at that
                // test.
                dataChanged = true;
            }
            else if (objEntityData3.MCSCertificatePresent != entityRdSAPData_994_3.MCSCertificatePresent)
            {
                dataChanged = true;
            }
            else if (objEntityData3.DesignFlowTemperature != entityRdSAPData_994_3.DesignFlowTemperature)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPresent1 != entityRdSAPData_994_3.FGHRSPresent1)  
            {
                // The FGHRS properties suffixed 1 cover present, code, manufacturer, model,
                // version and close-coupled store, then the PV present, power, angle, orientation
                // and shading properties.
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSCode1 != entityRdSAPData_994_3.FGHRSCode1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSManufacturer1 != entityRdSAPData_994_3.FGHRSManufacturer1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSModel1 != entityRdSAPData_994_3.FGHRSModel1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSVersion1 != entityRdSAPData_994_3.FGHRSVersion1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSCloseCoupledStore1 != entityRdSAPData_994_3.FGHRSCloseCoupledStore1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVPresent1 != entityRdSAPData_994_3.FGHRSPVPresent1)  
            {
                // FGHRSPVPresent1 is tested on its own. The FGHRS PV power, angle, orientation and
                // shading tests after it run whatever it holds.
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVPower1 != entityRdSAPData_994_3.FGHRSPVPower1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVAngle1 != entityRdSAPData_994_3.FGHRSPVAngle1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVOrientation1 != entityRdSAPData_994_3.FGHRSPVOrientation1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVShading1 != entityRdSAPData_994_3.FGHRSPVShading1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType1_2 != entityRdSAPData_994_3.PrimaryHeatingType1_2)  
            {
                // The second heating set uses a _2 suffix and starts with the
                // PrimaryHeatingType1_2 and 2_2 properties. It follows the first set's order,
                // apart from the differences noted here and below.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType2_2 != entityRdSAPData_994_3.PrimaryHeatingType2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerSelect_2 != entityRdSAPData_994_3.BoilerSelect_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHTypes_2 != entityRdSAPData_994_3.SHTypes_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHHighHeatRetention_2 != entityRdSAPData_994_3.SHHighHeatRetention_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity1_2 != entityRdSAPData_994_3.SHQuantity1_2)  
            {
                // SHQuantity1_2 and the boiler _2 properties are compared with their own _2
                // baselines only, never with the unsuffixed ones.
                dataChanged = true;
            }
            else if (objEntityData3.BoilerManufacturer_2 != entityRdSAPData_994_3.BoilerManufacturer_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerModel_2 != entityRdSAPData_994_3.BoilerModel_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerVersion_2 != entityRdSAPData_994_3.BoilerVersion_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerHeatDistributionType_2 != entityRdSAPData_994_3.BoilerHeatDistributionType_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerEfficiency_2 != entityRdSAPData_994_3.BoilerEfficiency_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHCode2_2 != entityRdSAPData_994_3.SHCode2_2)  
            {
                // The SH groups numbered 2 to 4 repeat with the _2 suffix, so SHCode2_2 pairs with
                // SHCode2_2 and not with SHCode2.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity2_2 != entityRdSAPData_994_3.SHQuantity2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer2_2 != entityRdSAPData_994_3.SHManufacturer2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHModel2_2 != entityRdSAPData_994_3.SHModel2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion2_2 != entityRdSAPData_994_3.SHVersion2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency2_2 != entityRdSAPData_994_3.SHEfficiency2_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHCode3_2 != entityRdSAPData_994_3.SHCode3_2)  
            {
                // The _2 SH properties numbered 3 start here.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity3_2 != entityRdSAPData_994_3.SHQuantity3_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer3_2 != entityRdSAPData_994_3.SHManufacturer3_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHModel3_2 != entityRdSAPData_994_3.SHModel3_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion3_2 != entityRdSAPData_994_3.SHVersion3_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency3_2 != entityRdSAPData_994_3.SHEfficiency3_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHCode4_2 != entityRdSAPData_994_3.SHCode4_2)  
            {
                // The _2 SH properties numbered 4 close the numbered SH tests of the second set.
                dataChanged = true;
            }
            else if (objEntityData3.SHQuantity4_2 != entityRdSAPData_994_3.SHQuantity4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHManufacturer4_2 != entityRdSAPData_994_3.SHManufacturer4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHModel4_2 != entityRdSAPData_994_3.SHModel4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHVersion4_2 != entityRdSAPData_994_3.SHVersion4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SHEfficiency4_2 != entityRdSAPData_994_3.SHEfficiency4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType3_2 != entityRdSAPData_994_3.PrimaryHeatingType3_2)  
            {
                // PrimaryHeatingType3_2 and 4_2, then the control and emitter _2 properties,
                // follow as in the first set.
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingType4_2 != entityRdSAPData_994_3.PrimaryHeatingType4_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingControlType_2 != entityRdSAPData_994_3.PrimaryHeatingControlType_2)
            {
                dataChanged = true;
            }
            else if (objEntityData3.PrimaryHeatingEmitterType_2 != entityRdSAPData_994_3.PrimaryHeatingEmitterType_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FlueType_2 != entityRdSAPData_994_3.FlueType_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FanAssistedPresent_2 != entityRdSAPData_994_3.FanAssistedPresent_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.BoilerDHWOnly_2 != entityRdSAPData_994_3.BoilerDHWOnly_2)  
            {
                // BoilerDHWOnly_2 and BoilerFraction_2 have no unsuffixed forms in this chain. A
                // stored fraction of 0.5 against a current 0.6 returns true here.
                dataChanged = true;
            }
            else if (objEntityData3.BoilerFraction_2 != entityRdSAPData_994_3.BoilerFraction_2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.HeatingSeparate != entityRdSAPData_994_3.HeatingSeparate)  
            {
                // HeatingSeparate has no suffix and sits between the second set's boiler
                // properties and its TTZC properties.
                dataChanged = true;
            }
            else if (objEntityData3.HeatingCodeTTZC2 != entityRdSAPData_994_3.HeatingCodeTTZC2)  
            {
                // The second-set TTZC and WC properties use a plain 2 suffix, not _2, for example
                // TTZCPresent2. A new test must copy the exact property name.
                dataChanged = true;
            }
            else if (objEntityData3.TTZCPresent2 != entityRdSAPData_994_3.TTZCPresent2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCManufacturer2 != entityRdSAPData_994_3.TTZCManufacturer2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCModel2 != entityRdSAPData_994_3.TTZCModel2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCVersion2 != entityRdSAPData_994_3.TTZCVersion2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.TTZCType2 != entityRdSAPData_994_3.TTZCType2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.HeatingCodeWC2 != entityRdSAPData_994_3.HeatingCodeWC2)  
            {
                // HeatingCodeWC2 and the WC properties ending in 2 repeat the first set's WC
                // order.
                dataChanged = true;
            }
            else if (objEntityData3.WCPresent2 != entityRdSAPData_994_3.WCPresent2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCManufacturer2 != entityRdSAPData_994_3.WCManufacturer2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCModel2 != entityRdSAPData_994_3.WCModel2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCVersion2 != entityRdSAPData_994_3.WCVersion2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WCType2 != entityRdSAPData_994_3.WCType2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PumpAge2 != entityRdSAPData_994_3.PumpAge2)  
            {
                // PumpAge2, MCSCertificatePresent2 and DesignFlowTemperature2 mirror their
                // first-set forms.
                dataChanged = true;
            }
            else if (objEntityData3.MCSCertificatePresent2 != entityRdSAPData_994_3.MCSCertificatePresent2)
            {
                dataChanged = true;
            }
            else if (objEntityData3.DesignFlowTemperature2 != entityRdSAPData_994_3.DesignFlowTemperature2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPresent2 != entityRdSAPData_994_3.FGHRSPresent2)  
            {
                // The FGHRS properties suffixed 2 mirror the suffix-1 group, including the PV
                // power, angle, orientation and shading tests.
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSCode2 != entityRdSAPData_994_3.FGHRSCode2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSManufacturer2 != entityRdSAPData_994_3.FGHRSManufacturer2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSModel2 != entityRdSAPData_994_3.FGHRSModel2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSVersion2 != entityRdSAPData_994_3.FGHRSVersion2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSCloseCoupledStore2 != entityRdSAPData_994_3.FGHRSCloseCoupledStore2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVPresent2 != entityRdSAPData_994_3.FGHRSPVPresent2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVPower2 != entityRdSAPData_994_3.FGHRSPVPower2)  
            {
                // FGHRSPVPower2 is compared as stored. Stored 1.5 against current 2.0 ends the
                // walk here.
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVAngle2 != entityRdSAPData_994_3.FGHRSPVAngle2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVOrientation2 != entityRdSAPData_994_3.FGHRSPVOrientation2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.FGHRSPVShading2 != entityRdSAPData_994_3.FGHRSPVShading2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CHPFuel != entityRdSAPData_994_3.CHPFuel)  
            {
                // The CHP fuel, fraction and electrical and heat efficiency properties are
                // compared one by one, with no check that they agree with one another.
                dataChanged = true;
            }
            else if (objEntityData3.CHPFraction != entityRdSAPData_994_3.CHPFraction)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CHPElectricalEfficiency != entityRdSAPData_994_3.CHPElectricalEfficiency)
            {
                dataChanged = true;
            }
            else if (objEntityData3.CHPHeatEfficiency != entityRdSAPData_994_3.CHPHeatEfficiency)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.MainsDistributionType != entityRdSAPData_994_3.MainsDistributionType)
            {
                // MainsDistributionType and CommunityHeatNetworkCode are single properties. A
                // change in either one alone counts.
                dataChanged = true;
            }
            else if (objEntityData3.CommunityHeatNetworkCode != entityRdSAPData_994_3.CommunityHeatNetworkCode)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SecondaryHeatingType1 != entityRdSAPData_994_3.SecondaryHeatingType1)  
            {
                // SecondaryHeatingType1 and 2 are tested independently. Stored 0 against current 1
                // for type 2 returns true even when type 1 matched.
                dataChanged = true;
            }
            else if (objEntityData3.SecondaryHeatingType2 != entityRdSAPData_994_3.SecondaryHeatingType2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WaterHeatingType != entityRdSAPData_994_3.WaterHeatingType)  
            {
                // WaterHeatingType starts the water group: the immersion properties, then cylinder
                // size, OtherCylinderSize, cylinder insulation type and thickness, and
                // CylinderStatPresent.
                dataChanged = true;
            }
            else if (objEntityData3.ElectricImmersionSeparateCylinder != entityRdSAPData_994_3.ElectricImmersionSeparateCylinder)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.ElectricImmersionOffPeak != entityRdSAPData_994_3.ElectricImmersionOffPeak)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CylinderSize != entityRdSAPData_994_3.CylinderSize)  
            {
                // CylinderSize and OtherCylinderSize are compared separately. An edit to
                // OtherCylinderSize is found even when CylinderSize is unchanged.
                dataChanged = true;
            }
            else if (objEntityData3.OtherCylinderSize != entityRdSAPData_994_3.OtherCylinderSize)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CylinderInsulationType != entityRdSAPData_994_3.CylinderInsulationType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CylinderInsulationThickness != entityRdSAPData_994_3.CylinderInsulationThickness)  
            {
                // CylinderInsulationThickness is compared as stored. Stored 25 against current 50
                // ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData3.CylinderStatPresent != entityRdSAPData_994_3.CylinderStatPresent)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlySource != entityRdSAPData_994_3.DHWOnlySource)  
            {
                // The DHWOnly properties cover source, fuel, fraction, heat and electrical
                // efficiencies, heating and fuel codes, charging and mains distribution type.
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyFuel != entityRdSAPData_994_3.DHWOnlyFuel)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyFraction != entityRdSAPData_994_3.DHWOnlyFraction)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyHeatEfficiency != entityRdSAPData_994_3.DHWOnlyHeatEfficiency)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyElectricalEfficiency != entityRdSAPData_994_3.DHWOnlyElectricalEfficiency)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyHeatingCode != entityRdSAPData_994_3.DHWOnlyHeatingCode)  
            {
                // DHWOnlyHeatingCode and DHWOnlyFuelCode are independent tests. A changed fuel
                // code with an unchanged heating code still returns true.
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyFuelCode != entityRdSAPData_994_3.DHWOnlyFuelCode)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyCharging != entityRdSAPData_994_3.DHWOnlyCharging)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWOnlyMainsDistributionType != entityRdSAPData_994_3.DHWOnlyMainsDistributionType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWonlyCommunityHeatNetworkCode != entityRdSAPData_994_3.DHWonlyCommunityHeatNetworkCode)  
            {
                // The three community heat network properties here spell DHWonly with a lower-case
                // o. Tests must use those exact names, which differ from the DHWOnly names above.
                dataChanged = true;
            }
            else if (objEntityData3.DHWonlyCommunityHeatNetworkFuelCode != entityRdSAPData_994_3.DHWonlyCommunityHeatNetworkFuelCode)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.DHWonlyCommunityHeatNetworkCharging != entityRdSAPData_994_3.DHWonlyCommunityHeatNetworkCharging)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSRooms != entityRdSAPData_994_3.WWHRSRooms)  
            {
                // The WWHRSRooms properties come first, plain, then ending in 2 and 3, followed by
                // the WWHRS type and count.
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSRooms2 != entityRdSAPData_994_3.WWHRSRooms2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSRooms3 != entityRdSAPData_994_3.WWHRSRooms3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSType != entityRdSAPData_994_3.WWHRSType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSCount != entityRdSAPData_994_3.WWHRSCount)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSStorageTotal1 != entityRdSAPData_994_3.WWHRSStorageTotal1)  
            {
                // WWHRSStorageTotal1 and WWHRSStorageRecovery1 are compared before the first WWHRS
                // code group.
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSStorageRecovery1 != entityRdSAPData_994_3.WWHRSStorageRecovery1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSCode1 != entityRdSAPData_994_3.WWHRSCode1)  
            {
                // The WWHRS group suffixed 1 covers code, manufacturer, model, version and the two
                // shower count properties.
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSManufacturer1 != entityRdSAPData_994_3.WWHRSManufacturer1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSModel1 != entityRdSAPData_994_3.WWHRSModel1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSVersion1 != entityRdSAPData_994_3.WWHRSVersion1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSShowersBath1 != entityRdSAPData_994_3.WWHRSShowersBath1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSShowersNoBath1 != entityRdSAPData_994_3.WWHRSShowersNoBath1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSCode2 != entityRdSAPData_994_3.WWHRSCode2)  
            {
                // The WWHRS group suffixed 2 repeats the suffix-1 order. It is compared whatever
                // WWHRSCount holds.
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSManufacturer2 != entityRdSAPData_994_3.WWHRSManufacturer2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSModel2 != entityRdSAPData_994_3.WWHRSModel2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSVersion2 != entityRdSAPData_994_3.WWHRSVersion2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSShowersBath2 != entityRdSAPData_994_3.WWHRSShowersBath2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WWHRSShowersNoBath2 != entityRdSAPData_994_3.WWHRSShowersNoBath2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingPresent != entityRdSAPData_994_3.SolarHeatingPresent)  
            {
                // The Solar tests cover present, known and the first evidence property, then
                // collector source, angle, orientation, shading, pump type and shower type.
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingKnown != entityRdSAPData_994_3.SolarHeatingKnown)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingEvidence1 != entityRdSAPData_994_3.SolarHeatingEvidence1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingCollectorSource != entityRdSAPData_994_3.SolarHeatingCollectorSource)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingCollectorAngle != entityRdSAPData_994_3.SolarHeatingCollectorAngle)  
            {
                // SolarHeatingCollectorAngle is compared as stored. Stored 30 against current 45
                // ends the walk here.
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingCollectorOrientation != entityRdSAPData_994_3.SolarHeatingCollectorOrientation)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingShading != entityRdSAPData_994_3.SolarHeatingShading)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingPumpType != entityRdSAPData_994_3.SolarHeatingPumpType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingShowerType != entityRdSAPData_994_3.SolarHeatingShowerType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingCollectorKnown != entityRdSAPData_994_3.SolarHeatingCollectorKnown)  
            {
                // SolarHeatingCollectorKnown, SolarHeatingEvidence2 and the collector type, area,
                // efficiency and two heat-loss properties follow. Each is compared alone.
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingEvidence2 != entityRdSAPData_994_3.SolarHeatingEvidence2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingCollectorType != entityRdSAPData_994_3.SolarHeatingCollectorType)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingArea != entityRdSAPData_994_3.SolarHeatingArea)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingZLCEfficiency != entityRdSAPData_994_3.SolarHeatingZLCEfficiency)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingAreaCollectorHeatLoss != entityRdSAPData_994_3.SolarHeatingAreaCollectorHeatLoss)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingAreaCollectorHeatLoss2 != entityRdSAPData_994_3.SolarHeatingAreaCollectorHeatLoss2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingStorageKnown != entityRdSAPData_994_3.SolarHeatingStorageKnown)  
            {
                // The Solar storage known, combined and volume properties close the Solar tests.
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingStorageCombined != entityRdSAPData_994_3.SolarHeatingStorageCombined)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.SolarHeatingStorageVolume != entityRdSAPData_994_3.SolarHeatingStorageVolume)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVpresent != entityRdSAPData_994_3.PVpresent)  
            {
                // The PV group starts with the PVpresent, PVKnown, PVEvidence, PVpercentage and
                // PVConnected properties, using the exact casing shown.
                dataChanged = true;
            }
            else if (objEntityData3.PVKnown != entityRdSAPData_994_3.PVKnown)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVEvidence != entityRdSAPData_994_3.PVEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVpercentage != entityRdSAPData_994_3.PVpercentage)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVConnected != entityRdSAPData_994_3.PVConnected)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVPower != entityRdSAPData_994_3.PVPower)  
            {
                // The array properties run PVPower, orientation, angle, shading and PVConnected1,
                // then PVPower2 to PVShading2 and PVConnected2, then the same for suffix 3 ending
                // with PVConnected3.
                dataChanged = true;
            }
            else if (objEntityData3.PVOrientation != entityRdSAPData_994_3.PVOrientation)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVAngle != entityRdSAPData_994_3.PVAngle)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVShading != entityRdSAPData_994_3.PVShading)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVConnected1 != entityRdSAPData_994_3.PVConnected1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVPower2 != entityRdSAPData_994_3.PVPower2)  
            {
                // PVPower2 is compared whatever PVpresent or PVKnown hold. Stored 0 against
                // current 2.5 returns true here.
                dataChanged = true;
            }
            else if (objEntityData3.PVOrientation2 != entityRdSAPData_994_3.PVOrientation2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVAngle2 != entityRdSAPData_994_3.PVAngle2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVShading2 != entityRdSAPData_994_3.PVShading2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVConnected2 != entityRdSAPData_994_3.PVConnected2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVPower3 != entityRdSAPData_994_3.PVPower3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVOrientation3 != entityRdSAPData_994_3.PVOrientation3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVAngle3 != entityRdSAPData_994_3.PVAngle3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVShading3 != entityRdSAPData_994_3.PVShading3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.PVConnected3 != entityRdSAPData_994_3.PVConnected3)  
            {
                // PVConnected3 ends the PV tests. The WT properties follow.
                dataChanged = true;
            }
            else if (objEntityData3.WTPresent != entityRdSAPData_994_3.WTPresent)  
            {
                // The WT tests cover present, known, evidence, number of turbines, rotor diameter
                // and turbine height.
                dataChanged = true;
            }
            else if (objEntityData3.WTKnown != entityRdSAPData_994_3.WTKnown)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WTEvidence != entityRdSAPData_994_3.WTEvidence)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WTNoOfTurbines != entityRdSAPData_994_3.WTNoOfTurbines)  
            {
                // WTNoOfTurbines is a count compared as stored. Stored 1 against current 2 ends
                // the walk here.
                dataChanged = true;
            }
            else if (objEntityData3.WTRotorDiameter != entityRdSAPData_994_3.WTRotorDiameter)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.WTTurbineHeight != entityRdSAPData_994_3.WTTurbineHeight)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType1 != entityRdSAPData_994_3.NTType1)  
            {
                // The NT groups numbered 1 to 6 each test type, description, the saved energy,
                // fuel and CO2 properties, then the used energy, fuel and CO2 properties.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription1 != entityRdSAPData_994_3.NTDescription1)  
            {
                // If NTDescription1 is a string, != compares characters ordinally. A trailing
                // space or a change of letter case then counts as a change.
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved1 != entityRdSAPData_994_3.NTEnergySaved1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved1 != entityRdSAPData_994_3.NTFuelSaved1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved1 != entityRdSAPData_994_3.NTCO2Saved1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergyUsed1 != entityRdSAPData_994_3.NTEnergyUsed1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed1 != entityRdSAPData_994_3.NTFuelUsed1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used1 != entityRdSAPData_994_3.NTCO2Used1)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType2 != entityRdSAPData_994_3.NTType2)  
            {
                // NT group 2 starts. It is reached only when all eight group 1 tests matched.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription2 != entityRdSAPData_994_3.NTDescription2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved2 != entityRdSAPData_994_3.NTEnergySaved2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved2 != entityRdSAPData_994_3.NTFuelSaved2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved2 != entityRdSAPData_994_3.NTCO2Saved2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergyUsed2 != entityRdSAPData_994_3.NTEnergyUsed2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed2 != entityRdSAPData_994_3.NTFuelUsed2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used2 != entityRdSAPData_994_3.NTCO2Used2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType3 != entityRdSAPData_994_3.NTType3)  
            {
                // NT group 3 starts with NTType3.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription3 != entityRdSAPData_994_3.NTDescription3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved3 != entityRdSAPData_994_3.NTEnergySaved3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved3 != entityRdSAPData_994_3.NTFuelSaved3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved3 != entityRdSAPData_994_3.NTCO2Saved3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergyUsed3 != entityRdSAPData_994_3.NTEnergyUsed3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed3 != entityRdSAPData_994_3.NTFuelUsed3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used3 != entityRdSAPData_994_3.NTCO2Used3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType4 != entityRdSAPData_994_3.NTType4)  
            {
                // NT group 4 starts. Its saved and used properties are compared independently.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription4 != entityRdSAPData_994_3.NTDescription4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved4 != entityRdSAPData_994_3.NTEnergySaved4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved4 != entityRdSAPData_994_3.NTFuelSaved4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved4 != entityRdSAPData_994_3.NTCO2Saved4)  
            {
                dataChanged = true;
            }

            else if (objEntityData3.NTEnergyUsed4 != entityRdSAPData_994_3.NTEnergyUsed4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed4 != entityRdSAPData_994_3.NTFuelUsed4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used4 != entityRdSAPData_994_3.NTCO2Used4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType5 != entityRdSAPData_994_3.NTType5)  
            {
                // NT group 5 starts in the same eight-test order.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription5 != entityRdSAPData_994_3.NTDescription5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved5 != entityRdSAPData_994_3.NTEnergySaved5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved5 != entityRdSAPData_994_3.NTFuelSaved5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved5 != entityRdSAPData_994_3.NTCO2Saved5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergyUsed5 != entityRdSAPData_994_3.NTEnergyUsed5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed5 != entityRdSAPData_994_3.NTFuelUsed5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used5 != entityRdSAPData_994_3.NTCO2Used5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTType6 != entityRdSAPData_994_3.NTType6)  
            {
                // NT group 6 is the last numbered NT group.
                dataChanged = true;
            }
            else if (objEntityData3.NTDescription6 != entityRdSAPData_994_3.NTDescription6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergySaved6 != entityRdSAPData_994_3.NTEnergySaved6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelSaved6 != entityRdSAPData_994_3.NTFuelSaved6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Saved6 != entityRdSAPData_994_3.NTCO2Saved6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTEnergyUsed6 != entityRdSAPData_994_3.NTEnergyUsed6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTFuelUsed6 != entityRdSAPData_994_3.NTFuelUsed6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTCO2Used6 != entityRdSAPData_994_3.NTCO2Used6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR1 != entityRdSAPData_994_3.NTACR1)  
            {
                // NTACR1 to NTACR12 follow the NT groups as twelve separate tests. A change in
                // NTACR7 alone ends the walk at that test.
                dataChanged = true;
            }
            else if (objEntityData3.NTACR2 != entityRdSAPData_994_3.NTACR2)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR3 != entityRdSAPData_994_3.NTACR3)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR4 != entityRdSAPData_994_3.NTACR4)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR5 != entityRdSAPData_994_3.NTACR5)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR6 != entityRdSAPData_994_3.NTACR6)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR7 != entityRdSAPData_994_3.NTACR7)  
            {
                // NTACR8 onward are compared even when the earlier NTACR values match. Each slot
                // stands alone.
                dataChanged = true;
            }
            else if (objEntityData3.NTACR8 != entityRdSAPData_994_3.NTACR8)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR9 != entityRdSAPData_994_3.NTACR9)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR10 != entityRdSAPData_994_3.NTACR10)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR11 != entityRdSAPData_994_3.NTACR11)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.NTACR12 != entityRdSAPData_994_3.NTACR12)  
            {
                // NTACR12 ends the third-pair tests in this stretch. The Addenda tests that follow
                // are on the first pair again.
                dataChanged = true;
            }
            else if (objEntityData1.Addenda1 != entityRdSAPData_994_1.Addenda1)  
            {
                // Addenda1 to Addenda10 belong to objEntityData1 and pair with
                // entityRdSAPData_994_1. Stored false against current true for Addenda1 returns
                // true here.
                dataChanged = true;
            }
            else if (objEntityData1.Addenda2 != entityRdSAPData_994_1.Addenda2)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda3 != entityRdSAPData_994_1.Addenda3)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda4 != entityRdSAPData_994_1.Addenda4)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda5 != entityRdSAPData_994_1.Addenda5)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda6 != entityRdSAPData_994_1.Addenda6)  
            {
                // Addenda6 onward are tested in order. A change in Addenda9 is found only after
                // Addenda1 to Addenda8 matched.
                dataChanged = true;
            }
            else if (objEntityData1.Addenda7 != entityRdSAPData_994_1.Addenda7)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda8 != entityRdSAPData_994_1.Addenda8)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda9 != entityRdSAPData_994_1.Addenda9)  
            {
                dataChanged = true;
            }
            else if (objEntityData1.Addenda10 != entityRdSAPData_994_1.Addenda10)  
            {
                // Addenda10 is the last first-pair test. The CW properties and Comments follow on
                // the third pair.
                dataChanged = true;
            }
            else if (objEntityData3.CWAccessIssues != entityRdSAPData_994_3.CWAccessIssues)  
            {
                // The three CW properties are independent tests on objEntityData3. A change in
                // CWHighExposure alone is enough.
                dataChanged = true;
            }
            else if (objEntityData3.CWNarrowCavity != entityRdSAPData_994_3.CWNarrowCavity)  
            {
                dataChanged = true;
            }
            else if (objEntityData3.CWHighExposure != entityRdSAPData_994_3.CWHighExposure)  
            {
                dataChanged = true;
            }
           else if (objEntityData3.Comments != entityRdSAPData_994_3.Comments)  
            {
                // Comments is the final test, so a change confined to it needs every earlier
                // comparison to be evaluated first. If it is a string, != compares its characters
                // ordinally.
                dataChanged = true;
            }
            // Reached after the chain in every case. The value is false only when no branch body
            // ran. Nothing from this walk is stored, so each call loads the baselines and compares
            // again.
            return dataChanged;

        }
    }
}
