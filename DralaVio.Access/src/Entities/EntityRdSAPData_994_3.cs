/*
 * Declares the sqlite-net row type for table P_Data_RDSAP_994_3: a flat list of public
 * auto-properties, each mapped to a column of the same name. The class declares no methods or
 * logic, so values pass unchanged between the table and the caller. PropertyCode is the primary
 * key without AutoIncrement, so the caller supplies it, and two inserts left at the default 0
 * collide. Repeated groups, such as the Main to Extension4 blocks or the unsuffixed and _2 heating
 * columns, are separate columns told apart only by their name suffix. Value-type columns cannot
 * hold null, so an unset number reads as zero and an unset flag as false.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// Entity class that maps onto table: P_Data_RDSAP_994_3.
    /// </summary>    
    [Table("P_Data_RDSAP_994_3")]
    public class EntityRdSAPData_994_3 : EntityModifiableBase
    {
        /// <summary>
        /// Gets or sets the property code.
        /// </summary>
        [PrimaryKeyAttribute]
        public Int32 PropertyCode { get; set; }

        /// <summary>
        /// Opens the Main block of 24 roof-room columns. The blocks suffixed Extension, Extension2,
        /// Extension3 and Extension4 repeat the same 24 in the same order, so a column added to one
        /// block exists in the others only if it is added five times.
        /// </summary>
        public String RoomsInRoofInsulationTypeMain { get; set; }

        /// <summary>
        /// Thickness is held as text rather than a number, so any arithmetic on it needs a parse
        /// first, and that parse can fail on content that is not numeric.
        /// </summary>
        public String RoomsInRoofInsulationThicknessMain { get; set; }

        public String RoomsInRoofWallInsulationThicknessMain { get; set; }

        public String RoomsInRoofInsulationEvidenceMain { get; set; }

        /// <summary>
        /// This is the only member of the Main block without the Main suffix. Its counterparts are
        /// RoofFloorAreaExtension through RoofFloorAreaExtension4, so code that pairs columns
        /// across blocks by suffix has to treat this name as a special case.
        /// </summary>
        public Double RoofFloorArea { get; set; }

        /// <summary>
        /// sqlite-net stores Boolean columns as SQLite integers 0 and 1. False is also what a newly
        /// constructed instance holds, so "never set" and "set to false" look the same once saved.
        /// </summary>
        public Boolean RoomsInRoofConnectedMain { get; set; }

        public Boolean RoomsInRoofKnownMain { get; set; }

        /// <summary>
        /// Evidence columns are free text. The class attaches no list of allowed values, so
        /// whatever string the caller sets is written as is, including null.
        /// </summary>
        public String RoomsInRoofUValueEvidenceMain { get; set; }

        /// <summary>
        /// Each surface (ceiling, slope, stud, gable) gets an Area1/Area2 pair here and a matching
        /// UValue1/UValue2 pair further down. The class does not link them, so the digit in the
        /// name is the only thing pairing an area with its U-value.
        /// </summary>
        public Double RoomsInRoofCeilingArea1Main { get; set; }

        public Double RoomsInRoofCeilingArea2Main { get; set; }

        public Double RoomsInRoofSlopeArea1Main { get; set; }

        public Double RoomsInRoofSlopeArea2Main { get; set; }

        public Double RoomsInRoofStudArea1Main { get; set; }

        public Double RoomsInRoofStudArea2Main { get; set; }

        public Double RoomsInRoofGableArea1Main { get; set; }

        public Double RoomsInRoofGableArea2Main { get; set; }

        /// <summary>
        /// A U-value of 0.0 cannot be told apart from one never filled in, because Double defaults
        /// to 0.0 and this non-nullable column has no null state.
        /// </summary>
        public Double RoomsInRoofCeilingUValue1Main { get; set; }

        public Double RoomsInRoofCeilingUValue2Main { get; set; }

        public Double RoomsInRoofSlopeUValue1Main { get; set; }

        public Double RoomsInRoofSlopeUValue2Main { get; set; }

        public Double RoomsInRoofStudUValue1Main { get; set; }

        public Double RoomsInRoofStudUValue2Main { get; set; }

        public Double RoomsInRoofGableUValue1Main { get; set; }

        public Double RoomsInRoofGableUValue2Main { get; set; }
                
        /// <summary>
        /// Same 24-column layout as the Main block, in the same order, for the Extension suffix.
        /// The Main block's unsuffixed RoofFloorArea corresponds to RoofFloorAreaExtension here.
        /// </summary>
        public String RoomsInRoofInsulationTypeExtension { get; set; }

        public String RoomsInRoofInsulationThicknessExtension { get; set; }

        public String RoomsInRoofWallInsulationThicknessExtension { get; set; }

        public String RoomsInRoofInsulationEvidenceExtension { get; set; }

        /// <summary>
        /// Like every Double in this block, it starts at 0.0 on a new instance. A row saved without
        /// touching the extension block therefore carries zero areas and U-values rather than
        /// nulls.
        /// </summary>
        public Double RoofFloorAreaExtension { get; set; }

        public Boolean RoomsInRoofConnectedExtension { get; set; }

        public Boolean RoomsInRoofKnownExtension { get; set; }

        public String RoomsInRoofUValueEvidenceExtension { get; set; }

        public Double RoomsInRoofCeilingArea1Extension { get; set; }
        
        public Double RoomsInRoofCeilingArea2Extension { get; set; }

        public Double RoomsInRoofSlopeArea1Extension { get; set; }

        public Double RoomsInRoofSlopeArea2Extension { get; set; }

        public Double RoomsInRoofStudArea1Extension { get; set; }

        public Double RoomsInRoofStudArea2Extension { get; set; }

        public Double RoomsInRoofGableArea1Extension { get; set; }

        public Double RoomsInRoofGableArea2Extension { get; set; }

        public Double RoomsInRoofCeilingUValue1Extension { get; set; }

        public Double RoomsInRoofCeilingUValue2Extension { get; set; }

        public Double RoomsInRoofSlopeUValue1Extension { get; set; }

        public Double RoomsInRoofSlopeUValue2Extension { get; set; }

        public Double RoomsInRoofStudUValue1Extension { get; set; }

        public Double RoomsInRoofStudUValue2Extension { get; set; }

        public Double RoomsInRoofGableUValue1Extension { get; set; }

        public Double RoomsInRoofGableUValue2Extension { get; set; }

        /// <summary>
        /// Third repetition of the 24-column roof-room layout, suffixed Extension2.
        /// </summary>
        public String RoomsInRoofInsulationTypeExtension2 { get; set; }

        public String RoomsInRoofInsulationThicknessExtension2 { get; set; }

        public String RoomsInRoofWallInsulationThicknessExtension2 { get; set; }

        public String RoomsInRoofInsulationEvidenceExtension2 { get; set; }

        public Double RoofFloorAreaExtension2 { get; set; }

        public Boolean RoomsInRoofConnectedExtension2 { get; set; }

        public Boolean RoomsInRoofKnownExtension2 { get; set; }

        public String RoomsInRoofUValueEvidenceExtension2 { get; set; }

        public Double RoomsInRoofCeilingArea1Extension2 { get; set; }

        public Double RoomsInRoofCeilingArea2Extension2 { get; set; }

        public Double RoomsInRoofSlopeArea1Extension2 { get; set; }

        public Double RoomsInRoofSlopeArea2Extension2 { get; set; }

        public Double RoomsInRoofStudArea1Extension2 { get; set; }

        public Double RoomsInRoofStudArea2Extension2 { get; set; }

        public Double RoomsInRoofGableArea1Extension2 { get; set; }

        public Double RoomsInRoofGableArea2Extension2 { get; set; }

        public Double RoomsInRoofCeilingUValue1Extension2 { get; set; }

        public Double RoomsInRoofCeilingUValue2Extension2 { get; set; }

        public Double RoomsInRoofSlopeUValue1Extension2 { get; set; }

        public Double RoomsInRoofSlopeUValue2Extension2 { get; set; }

        public Double RoomsInRoofStudUValue1Extension2 { get; set; }

        public Double RoomsInRoofStudUValue2Extension2 { get; set; }

        public Double RoomsInRoofGableUValue1Extension2 { get; set; }

        public Double RoomsInRoofGableUValue2Extension2 { get; set; }
        
        /// <summary>
        /// Fourth repetition of the roof-room layout, suffixed Extension3.
        /// </summary>
        public String RoomsInRoofInsulationTypeExtension3 { get; set; }

        public String RoomsInRoofInsulationThicknessExtension3 { get; set; }

        public String RoomsInRoofWallInsulationThicknessExtension3 { get; set; }

        public String RoomsInRoofInsulationEvidenceExtension3 { get; set; }

        public Double RoofFloorAreaExtension3 { get; set; }

        public Boolean RoomsInRoofConnectedExtension3 { get; set; }

        public Boolean RoomsInRoofKnownExtension3 { get; set; }

        public String RoomsInRoofUValueEvidenceExtension3 { get; set; }

        public Double RoomsInRoofCeilingArea1Extension3 { get; set; }

        public Double RoomsInRoofCeilingArea2Extension3 { get; set; }

        public Double RoomsInRoofSlopeArea1Extension3 { get; set; }

        public Double RoomsInRoofSlopeArea2Extension3 { get; set; }

        public Double RoomsInRoofStudArea1Extension3 { get; set; }

        public Double RoomsInRoofStudArea2Extension3 { get; set; }

        public Double RoomsInRoofGableArea1Extension3 { get; set; }

        public Double RoomsInRoofGableArea2Extension3 { get; set; }

        public Double RoomsInRoofCeilingUValue1Extension3 { get; set; }

        public Double RoomsInRoofCeilingUValue2Extension3 { get; set; }

        public Double RoomsInRoofSlopeUValue1Extension3 { get; set; }

        public Double RoomsInRoofSlopeUValue2Extension3 { get; set; }

        public Double RoomsInRoofStudUValue1Extension3 { get; set; }

        public Double RoomsInRoofStudUValue2Extension3 { get; set; }

        public Double RoomsInRoofGableUValue1Extension3 { get; set; }

        public Double RoomsInRoofGableUValue2Extension3 { get; set; }

        /// <summary>
        /// Fifth and last repetition of the roof-room layout, suffixed Extension4. No Extension5
        /// set exists, so a sixth part has no columns to go to.
        /// </summary>
        public String RoomsInRoofInsulationTypeExtension4 { get; set; }

        public String RoomsInRoofInsulationThicknessExtension4 { get; set; }

        public String RoomsInRoofWallInsulationThicknessExtension4 { get; set; }

        public String RoomsInRoofInsulationEvidenceExtension4 { get; set; }

        public Double RoofFloorAreaExtension4 { get; set; }

        public Boolean RoomsInRoofConnectedExtension4 { get; set; }

        public Boolean RoomsInRoofKnownExtension4 { get; set; }

        public String RoomsInRoofUValueEvidenceExtension4 { get; set; }

        public Double RoomsInRoofCeilingArea1Extension4 { get; set; }

        public Double RoomsInRoofCeilingArea2Extension4 { get; set; }

        public Double RoomsInRoofSlopeArea1Extension4 { get; set; }

        public Double RoomsInRoofSlopeArea2Extension4 { get; set; }

        public Double RoomsInRoofStudArea1Extension4 { get; set; }

        public Double RoomsInRoofStudArea2Extension4 { get; set; }

        public Double RoomsInRoofGableArea1Extension4 { get; set; }

        public Double RoomsInRoofGableArea2Extension4 { get; set; }

        public Double RoomsInRoofCeilingUValue1Extension4 { get; set; }

        public Double RoomsInRoofCeilingUValue2Extension4 { get; set; }

        public Double RoomsInRoofSlopeUValue1Extension4 { get; set; }

        public Double RoomsInRoofSlopeUValue2Extension4 { get; set; }

        public Double RoomsInRoofStudUValue1Extension4 { get; set; }

        public Double RoomsInRoofStudUValue2Extension4 { get; set; }

        public Double RoomsInRoofGableUValue1Extension4 { get; set; }

        public Double RoomsInRoofGableUValue2Extension4 { get; set; }

        /// <summary>
        /// Text stored next to the numeric dimensions below. The class converts nothing, so the
        /// Double values are kept exactly as set, whatever this column says about them.
        /// </summary>
        public String DimensionType { get; set; }

        /// <summary>
        /// The basement level has area, height and perimeter, but it appears only in this
        /// unsuffixed set, not in the Extension sets, and it has no PWLength column, unlike the
        /// eight levels from ground upward.
        /// </summary>
        public Double BasementFloorArea { get; set; }

        public Double BasementFloorHeight { get; set; }

        public Double BasementFloorPerimeter { get; set; }

        /// <summary>
        /// Eight levels, Ground through Seventh, each take an Area/Height/Perimeter triple, which
        /// gives 24 columns. Their PWLength values do not sit beside each triple: they are gathered
        /// in a run of eight after SeventhFloorPerimeter.
        /// </summary>
        public Double GroundFloorArea { get; set; }

        public Double GroundFloorHeight { get; set; }

        public Double GroundFloorPerimeter { get; set; }

        public Double FirstFloorArea { get; set; }

        public Double FirstFloorHeight { get; set; }

        public Double FirstFloorPerimeter { get; set; }

        public Double SecondFloorArea { get; set; }

        public Double SecondFloorHeight { get; set; }

        public Double SecondFloorPerimeter { get; set; }

        public Double ThirdFloorArea { get; set; }

        public Double ThirdFloorHeight { get; set; }

        public Double ThirdFloorPerimeter { get; set; }

        public Double FourthFloorArea { get; set; }

        public Double FourthFloorHeight { get; set; }

        public Double FourthFloorPerimeter { get; set; }

        public Double FifthFloorArea { get; set; }

        public Double FifthFloorHeight { get; set; }

        public Double FifthFloorPerimeter { get; set; }

        public Double SixthFloorArea { get; set; }

        public Double SixthFloorHeight { get; set; }

        public Double SixthFloorPerimeter { get; set; }

        public Double SeventhFloorArea { get; set; }

        public Double SeventhFloorHeight { get; set; }

        public Double SeventhFloorPerimeter { get; set; }

        /// <summary>
        /// One PWLength per level, in the same Ground-to-Seventh order as the triples above. A
        /// level's triple and its PWLength are linked only by the level word in the name.
        /// </summary>
        public Double GroundFloorPWLength { get; set; }

        public Double FirstFloorPWLength { get; set; }

        public Double SecondFloorPWLength { get; set; }

        public Double ThirdFloorPWLength { get; set; }

        public Double FourthFloorPWLength { get; set; }

        public Double FifthFloorPWLength { get; set; }

        public Double SixthFloorPWLength { get; set; }

        public Double SeventhFloorPWLength { get; set; }

        /// <summary>
        /// First extension floor set: the 24 Area/Height/Perimeter columns for Ground through
        /// Seventh, then 8 PWLength columns, 32 in all, with no basement. Extension2, Extension3
        /// and Extension4 repeat this 32-column layout exactly.
        /// </summary>
        public Double GroundFloorAreaExtension { get; set; }

        public Double GroundFloorHeightExtension { get; set; }

        public Double GroundFloorPerimeterExtension { get; set; }

        public Double FirstFloorAreaExtension { get; set; }

        public Double FirstFloorHeightExtension { get; set; }

        public Double FirstFloorPerimeterExtension { get; set; }

        public Double SecondFloorAreaExtension { get; set; }

        public Double SecondFloorHeightExtension { get; set; }

        public Double SecondFloorPerimeterExtension { get; set; }

        public Double ThirdFloorAreaExtension { get; set; }

        public Double ThirdFloorHeightExtension { get; set; }

        public Double ThirdFloorPerimeterExtension { get; set; }

        public Double FourthFloorAreaExtension { get; set; }

        public Double FourthFloorHeightExtension { get; set; }

        public Double FourthFloorPerimeterExtension { get; set; }

        public Double FifthFloorAreaExtension { get; set; }

        public Double FifthFloorHeightExtension { get; set; }

        public Double FifthFloorPerimeterExtension { get; set; }

        public Double SixthFloorAreaExtension { get; set; }

        public Double SixthFloorHeightExtension { get; set; }

        public Double SixthFloorPerimeterExtension { get; set; }

        public Double SeventhFloorAreaExtension { get; set; }

        public Double SeventhFloorHeightExtension { get; set; }

        public Double SeventhFloorPerimeterExtension { get; set; }

        /// <summary>
        /// PWLength run for the Extension set. As in the unsuffixed set, it comes after all eight
        /// triples rather than beside them.
        /// </summary>
        public Double GroundFloorPWLengthExtension { get; set; }

        public Double FirstFloorPWLengthExtension { get; set; }

        public Double SecondFloorPWLengthExtension { get; set; }

        public Double ThirdFloorPWLengthExtension { get; set; }

        public Double FourthFloorPWLengthExtension { get; set; }

        public Double FifthFloorPWLengthExtension { get; set; }

        public Double SixthFloorPWLengthExtension { get; set; }

        public Double SeventhFloorPWLengthExtension { get; set; }

        /// <summary>
        /// Second repetition of the 32-column floor layout, suffixed Extension2.
        /// </summary>
        public Double GroundFloorAreaExtension2 { get; set; }

        public Double GroundFloorHeightExtension2 { get; set; }

        public Double GroundFloorPerimeterExtension2 { get; set; }

        public Double FirstFloorAreaExtension2 { get; set; }

        public Double FirstFloorHeightExtension2 { get; set; }

        public Double FirstFloorPerimeterExtension2 { get; set; }

        public Double SecondFloorAreaExtension2 { get; set; }

        public Double SecondFloorHeightExtension2 { get; set; }

        public Double SecondFloorPerimeterExtension2 { get; set; }

        public Double ThirdFloorAreaExtension2 { get; set; }

        public Double ThirdFloorHeightExtension2 { get; set; }

        public Double ThirdFloorPerimeterExtension2 { get; set; }

        public Double FourthFloorAreaExtension2 { get; set; }

        public Double FourthFloorHeightExtension2 { get; set; }

        public Double FourthFloorPerimeterExtension2 { get; set; }

        public Double FifthFloorAreaExtension2 { get; set; }

        public Double FifthFloorHeightExtension2 { get; set; }

        public Double FifthFloorPerimeterExtension2 { get; set; }

        public Double SixthFloorAreaExtension2 { get; set; }

        public Double SixthFloorHeightExtension2 { get; set; }

        public Double SixthFloorPerimeterExtension2 { get; set; }

        public Double SeventhFloorAreaExtension2 { get; set; }

        public Double SeventhFloorHeightExtension2 { get; set; }

        public Double SeventhFloorPerimeterExtension2 { get; set; }

        public Double GroundFloorPWLengthExtension2 { get; set; }

        public Double FirstFloorPWLengthExtension2 { get; set; }

        public Double SecondFloorPWLengthExtension2 { get; set; }

        public Double ThirdFloorPWLengthExtension2 { get; set; }

        public Double FourthFloorPWLengthExtension2 { get; set; }

        public Double FifthFloorPWLengthExtension2 { get; set; }

        public Double SixthFloorPWLengthExtension2 { get; set; }

        public Double SeventhFloorPWLengthExtension2 { get; set; }

        /// <summary>
        /// Third repetition of the 32-column floor layout, suffixed Extension3.
        /// </summary>
        public Double GroundFloorAreaExtension3 { get; set; }

        public Double GroundFloorHeightExtension3 { get; set; }

        public Double GroundFloorPerimeterExtension3 { get; set; }

        public Double FirstFloorAreaExtension3 { get; set; }

        public Double FirstFloorHeightExtension3 { get; set; }

        public Double FirstFloorPerimeterExtension3 { get; set; }

        public Double SecondFloorAreaExtension3 { get; set; }

        public Double SecondFloorHeightExtension3 { get; set; }

        public Double SecondFloorPerimeterExtension3 { get; set; }

        public Double ThirdFloorAreaExtension3 { get; set; }

        public Double ThirdFloorHeightExtension3 { get; set; }

        public Double ThirdFloorPerimeterExtension3 { get; set; }

        public Double FourthFloorAreaExtension3 { get; set; }

        public Double FourthFloorHeightExtension3 { get; set; }

        public Double FourthFloorPerimeterExtension3 { get; set; }

        public Double FifthFloorAreaExtension3 { get; set; }

        public Double FifthFloorHeightExtension3 { get; set; }

        public Double FifthFloorPerimeterExtension3 { get; set; }

        public Double SixthFloorAreaExtension3 { get; set; }

        public Double SixthFloorHeightExtension3 { get; set; }

        public Double SixthFloorPerimeterExtension3 { get; set; }

        public Double SeventhFloorAreaExtension3 { get; set; }

        public Double SeventhFloorHeightExtension3 { get; set; }

        public Double SeventhFloorPerimeterExtension3 { get; set; }

        public Double GroundFloorPWLengthExtension3 { get; set; }

        public Double FirstFloorPWLengthExtension3 { get; set; }

        public Double SecondFloorPWLengthExtension3 { get; set; }

        public Double ThirdFloorPWLengthExtension3 { get; set; }

        public Double FourthFloorPWLengthExtension3 { get; set; }

        public Double FifthFloorPWLengthExtension3 { get; set; }

        public Double SixthFloorPWLengthExtension3 { get; set; }

        public Double SeventhFloorPWLengthExtension3 { get; set; }

        /// <summary>
        /// Fourth and last repetition of the 32-column floor layout, suffixed Extension4. It
        /// matches the five roof-room blocks: one unsuffixed set plus four extensions.
        /// </summary>
        public Double GroundFloorAreaExtension4 { get; set; }

        public Double GroundFloorHeightExtension4 { get; set; }

        public Double GroundFloorPerimeterExtension4 { get; set; }

        public Double FirstFloorAreaExtension4 { get; set; }

        public Double FirstFloorHeightExtension4 { get; set; }

        public Double FirstFloorPerimeterExtension4 { get; set; }

        public Double SecondFloorAreaExtension4 { get; set; }

        public Double SecondFloorHeightExtension4 { get; set; }

        public Double SecondFloorPerimeterExtension4 { get; set; }

        public Double ThirdFloorAreaExtension4 { get; set; }

        public Double ThirdFloorHeightExtension4 { get; set; }

        public Double ThirdFloorPerimeterExtension4 { get; set; }

        public Double FourthFloorAreaExtension4 { get; set; }

        public Double FourthFloorHeightExtension4 { get; set; }

        public Double FourthFloorPerimeterExtension4 { get; set; }

        public Double FifthFloorAreaExtension4 { get; set; }

        public Double FifthFloorHeightExtension4 { get; set; }

        public Double FifthFloorPerimeterExtension4 { get; set; }

        public Double SixthFloorAreaExtension4 { get; set; }

        public Double SixthFloorHeightExtension4 { get; set; }

        public Double SixthFloorPerimeterExtension4 { get; set; }

        public Double SeventhFloorAreaExtension4 { get; set; }

        public Double SeventhFloorHeightExtension4 { get; set; }

        public Double SeventhFloorPerimeterExtension4 { get; set; }

        public Double GroundFloorPWLengthExtension4 { get; set; }

        public Double FirstFloorPWLengthExtension4 { get; set; }

        public Double SecondFloorPWLengthExtension4 { get; set; }

        public Double ThirdFloorPWLengthExtension4 { get; set; }

        public Double FourthFloorPWLengthExtension4 { get; set; }

        public Double FifthFloorPWLengthExtension4 { get; set; }

        public Double SixthFloorPWLengthExtension4 { get; set; }

        public Double SeventhFloorPWLengthExtension4 { get; set; }

        /// <summary>
        /// Area and perimeter are Double, but ConservatoryHeight below is String, so the three
        /// cannot be combined numerically without parsing the height first.
        /// </summary>
        public Double ConservatoryArea { get; set; }

        public String ConservatoryHeight { get; set; }

        public Double ConservatoryPerimeter { get; set; }

        public Boolean ConservatoryDoubleGlazed { get; set; }

        /// <summary>
        /// Presence is a separate flag. The other conservatory columns keep whatever values were
        /// set even when this is false, because nothing in the class clears them.
        /// </summary>
        public Boolean ConservatoryPresent { get; set; }

        /// <summary>
        /// Walls and roof each get a U-value and a g-value as plain Doubles. The class applies no
        /// range or unit check, so a negative number is stored as given.
        /// </summary>
        public Double ConservatoryWallsUValue { get; set; }

        public Double ConservatoryWallsGValue { get; set; }

        public Double ConservatoryRoofUValue { get; set; }

        public Double ConservatoryRoofGValue { get; set; }

        public String BlockCorridorType { get; set; }

        public Double BlockWallLength { get; set; }

        /// <summary>
        /// BlockFloorLevel and BlockNoOfStoreys are Int16, limited to -32768..32767. Nothing here
        /// checks that the level lies within the storey count; for example, a level of 5 in a
        /// 3-storey block is stored without complaint.
        /// </summary>
        public Int16 BlockFloorLevel { get; set; }

        public Int16 BlockNoOfStoreys { get; set; }

        public String BlockFloorType { get; set; }

        /// <summary>
        /// Start of the unsuffixed heating set. From PrimaryHeatingType1_2 onward most of these
        /// columns repeat with a _2 suffix, but some second-set names end in a bare 2 instead, such
        /// as HeatingCodeTTZC2, PumpAge2 and FGHRSPresent2, so names must be matched exactly.
        /// </summary>
        public String PrimaryHeatingType1 { get; set; }

        public String PrimaryHeatingType2 { get; set; }

        public String BoilerSelect { get; set; }

        public Int32 SHTypes { get; set; }

        public Boolean SHHighHeatRetention { get; set; }

        /// <summary>
        /// Slot 1 has only this bare quantity. Slots 2 to 4 each carry six columns (code, quantity,
        /// manufacturer, model, version, efficiency), and none of those six exist for slot 1.
        /// </summary>
        public Int32 SHQuantity1 { get; set; }

        public String BoilerManufacturer { get; set; }

        public String BoilerModel { get; set; }

        public String BoilerVersion { get; set; }

        public String BoilerHeatDistributionType { get; set; }

        /// <summary>
        /// Int32 code defaulting to 0. An unused slot therefore reads code 0, quantity 0 and
        /// efficiency 0.0 rather than null.
        /// </summary>
        public Int32 SHCode2 { get; set; }

        public Int32 SHQuantity2 { get; set; }

        public String SHManufacturer2 { get; set; }

        public String SHModel2 { get; set; }

        public String SHVersion2 { get; set; }

        public Double SHEfficiency2 { get; set; }

        public Int32 SHCode3 { get; set; }

        public Int32 SHQuantity3 { get; set; }

        public String SHManufacturer3 { get; set; }

        public String SHModel3 { get; set; }

        public String SHVersion3 { get; set; }

        public Double SHEfficiency3 { get; set; }

        public Int32 SHCode4 { get; set; }

        public Int32 SHQuantity4 { get; set; }

        public String SHManufacturer4 { get; set; }

        public String SHModel4 { get; set; }

        public String SHVersion4 { get; set; }

        public Double SHEfficiency4 { get; set; }

        public String PrimaryHeatingType3 { get; set; }

        public String PrimaryHeatingType4 { get; set; }

        public String PrimaryHeatingControlType { get; set; }

        public String PrimaryHeatingEmitterType { get; set; }

        /// <summary>
        /// MeterType and MainsGasAvailable have no counterpart in the second heating set. That set
        /// instead has BoilerDHWOnly_2 and BoilerFraction_2, which this set lacks, so the two sets
        /// are not column-for-column mirrors.
        /// </summary>
        public String MeterType { get; set; }

        public String FlueType { get; set; }

        public Boolean FanAssistedPresent { get; set; }

        public Boolean MainsGasAvailable { get; set; }

        /// <summary>
        /// The TTZC and WC groups share one shape: an Int32 code, a Present flag, then
        /// manufacturer, model, version and type as text. Both repeat in the second set with a bare
        /// 2 suffix.
        /// </summary>
        public Int32 HeatingCodeTTZC { get; set; }

        public Boolean TTZCPresent { get; set; }

        public String TTZCManufacturer { get; set; }

        public String TTZCModel { get; set; }

        public String TTZCVersion { get; set; }

        public String TTZCType { get; set; }

        public Int32 HeatingCodeWC { get; set; }

        public Boolean WCPresent { get; set; }

        public String WCManufacturer { get; set; }

        public String WCModel { get; set; }

        public String WCVersion { get; set; }

        public String WCType { get; set; }

        /// <summary>
        /// Pump age and design flow temperature are text, not numbers, so comparisons on them are
        /// string comparisons unless the caller parses them first.
        /// </summary>
        public String PumpAge { get; set; }

        public Boolean MCSCertificatePresent { get; set; }

        public String DesignFlowTemperature { get; set; }

        /// <summary>
        /// The first FGHRS group ends with five PV columns (present, power, angle, orientation,
        /// shading). Power is a Double, while angle, orientation and shading are text.
        /// </summary>
        public Boolean FGHRSPresent1 { get; set; }

        public Int32 FGHRSCode1 { get; set; }

        public String FGHRSManufacturer1 { get; set; }

        public String FGHRSModel1 { get; set; }

        public String FGHRSVersion1 { get; set; }

        public Boolean FGHRSCloseCoupledStore1 { get; set; }

        public Boolean FGHRSPVPresent1 { get; set; }

        public Double FGHRSPVPower1 { get; set; }

        public String FGHRSPVAngle1 { get; set; }

        public String FGHRSPVOrientation1 { get; set; }

        public String FGHRSPVShading1 { get; set; }
        
        /// <summary>
        /// Second heating set, mostly suffixed _2. Its columns are independent of the first set's:
        /// setting one set never changes the other, because every property is a plain
        /// auto-property.
        /// </summary>
        public String PrimaryHeatingType1_2 { get; set; }

        public String PrimaryHeatingType2_2 { get; set; }

        public String BoilerSelect_2 { get; set; }

        public Int32 SHTypes_2 { get; set; }

        public Boolean SHHighHeatRetention_2 { get; set; }

        public Int32 SHQuantity1_2 { get; set; }

        public String BoilerManufacturer_2 { get; set; }

        public String BoilerModel_2 { get; set; }

        public String BoilerVersion_2 { get; set; }

        public String BoilerHeatDistributionType_2 { get; set; }

        public Int32 SHCode2_2 { get; set; }

        public Int32 SHQuantity2_2 { get; set; }

        public String SHManufacturer2_2 { get; set; }

        public String SHModel2_2 { get; set; }

        public String SHVersion2_2 { get; set; }

        public Double SHEfficiency2_2 { get; set; }

        public Int32 SHCode3_2 { get; set; }

        public Int32 SHQuantity3_2 { get; set; }

        public String SHManufacturer3_2 { get; set; }

        public String SHModel3_2 { get; set; }

        public String SHVersion3_2 { get; set; }

        public Double SHEfficiency3_2 { get; set; }

        public Int32 SHCode4_2 { get; set; }

        public Int32 SHQuantity4_2 { get; set; }

        public String SHManufacturer4_2 { get; set; }

        public String SHModel4_2 { get; set; }

        public String SHVersion4_2 { get; set; }

        public Double SHEfficiency4_2 { get; set; }

        public String PrimaryHeatingType3_2 { get; set; }

        public String PrimaryHeatingType4_2 { get; set; }

        public String PrimaryHeatingControlType_2 { get; set; }

        public String PrimaryHeatingEmitterType_2 { get; set; }

        public String FlueType_2 { get; set; }

        public Boolean FanAssistedPresent_2 { get; set; }

        public Boolean BoilerDHWOnly_2 { get; set; }

        /// <summary>
        /// A plain Double with no bound, so a fraction entered as a percentage, such as 50 instead
        /// of 0.5, is stored unchanged; the class cannot tell the two apart.
        /// </summary>
        public Double BoilerFraction_2 { get; set; }

        public Boolean HeatingSeparate { get; set; }

        /// <summary>
        /// Second-set TTZC, WC, pump, MCS and FGHRS columns use a bare 2 suffix rather than _2.
        /// FGHRSPresent2 pairs with FGHRSPresent1 in the first set, not with an unnumbered name.
        /// </summary>
        public Int32 HeatingCodeTTZC2 { get; set; }

        public Boolean TTZCPresent2 { get; set; }

        public String TTZCManufacturer2 { get; set; }

        public String TTZCModel2 { get; set; }

        public String TTZCVersion2 { get; set; }

        public String TTZCType2 { get; set; }

        public Int32 HeatingCodeWC2 { get; set; }

        public Boolean WCPresent2 { get; set; }

        public String WCManufacturer2 { get; set; }

        public String WCModel2 { get; set; }

        public String WCVersion2 { get; set; }

        public String WCType2 { get; set; }

        public String PumpAge2 { get; set; }

        public Boolean MCSCertificatePresent2 { get; set; }

        public String DesignFlowTemperature2 { get; set; }

        public Boolean FGHRSPresent2 { get; set; }

        public Int32 FGHRSCode2 { get; set; }

        public String FGHRSManufacturer2 { get; set; }

        public String FGHRSModel2 { get; set; }

        public String FGHRSVersion2 { get; set; }

        public Boolean FGHRSCloseCoupledStore2 { get; set; }

        public Boolean FGHRSPVPresent2 { get; set; }

        public Double FGHRSPVPower2 { get; set; }

        public String FGHRSPVAngle2 { get; set; }

        public String FGHRSPVOrientation2 { get; set; }

        public String FGHRSPVShading2 { get; set; }
        
        /// <summary>
        /// CHP fraction and both efficiencies are plain Doubles. The class fixes neither a 0-1 nor
        /// a percentage scale and enforces no bound.
        /// </summary>
        public String CHPFuel { get; set; }

        public Double CHPFraction { get; set; }

        public Double CHPElectricalEfficiency { get; set; }

        public Double CHPHeatEfficiency { get; set; }

        public String MainsDistributionType { get; set; }

        public Int32 CommunityHeatNetworkCode { get; set; }

        public String SecondaryHeatingType1 { get; set; }

        public String SecondaryHeatingType2 { get; set; }

        public String WaterHeatingType { get; set; }

        public Boolean ElectricImmersionSeparateCylinder { get; set; }

        public Boolean ElectricImmersionOffPeak { get; set; }

        /// <summary>
        /// CylinderSize is text while OtherCylinderSize is Int32, and nothing here links the two.
        /// The Int32 one defaults to 0 when left unset.
        /// </summary>
        public String CylinderSize { get; set; }

        public Int32 OtherCylinderSize { get; set; }
                
        public String CylinderInsulationType { get; set; }

        public String CylinderInsulationThickness { get; set; }

        public Boolean CylinderStatPresent { get; set; }

        /// <summary>
        /// This group mixes text descriptions (source, fuel, charging, distribution) with Double
        /// efficiencies and fraction and with Int32 heating and fuel codes, and each of those
        /// numbers defaults to zero.
        /// </summary>
        public String DHWOnlySource { get; set; }

        public String DHWOnlyFuel { get; set; }

        public Double DHWOnlyHeatEfficiency { get; set; }

        public Double DHWOnlyFraction { get; set; }

        public Double DHWOnlyElectricalEfficiency { get; set; }

        public Int32 DHWOnlyHeatingCode { get; set; }

        public Int32 DHWOnlyFuelCode { get; set; }

        public String DHWOnlyCharging { get; set; }

        public String DHWOnlyMainsDistributionType { get; set; }

        /// <summary>
        /// These three columns spell DHWonly with a lower-case o, unlike the DHWOnly columns above.
        /// sqlite-net takes the column name from the property name, so reflection or string lookups
        /// by name must use this exact spelling.
        /// </summary>
        public Int32 DHWonlyCommunityHeatNetworkCode { get; set; }

        public Int32 DHWonlyCommunityHeatNetworkFuelCode { get; set; }

        public String DHWonlyCommunityHeatNetworkCharging { get; set; }

        /// <summary>
        /// Three separate room counts, as Int32 columns that default to 0. WWHRSCount below is
        /// stored independently and is not derived from them.
        /// </summary>
        public Int32 WWHRSRooms { get; set; }

        public Int32 WWHRSRooms2 { get; set; }

        public Int32 WWHRSRooms3 { get; set; }

        public String WWHRSType { get; set; }

        public Int32 WWHRSCount { get; set; }

        /// <summary>
        /// Storage total and recovery exist only with suffix 1; the second WWHRS group has no
        /// storage columns.
        /// </summary>
        public Int32 WWHRSStorageTotal1 { get; set; }

        public Int32 WWHRSStorageRecovery1 { get; set; }

        /// <summary>
        /// Two WWHRS groups of seven columns each: present, code, manufacturer, model, version,
        /// showers with bath and showers without bath.
        /// </summary>
        public Boolean WWHRSPresent1 { get; set; }

        public Int32 WWHRSCode1 { get; set; }

        public String WWHRSManufacturer1 { get; set; }

        public String WWHRSModel1 { get; set; }

        public String WWHRSVersion1 { get; set; }

        public Int32 WWHRSShowersBath1 { get; set; }

        public Int32 WWHRSShowersNoBath1 { get; set; }

        public Boolean WWHRSPresent2 { get; set; }

        public Int32 WWHRSCode2 { get; set; }

        public String WWHRSManufacturer2 { get; set; }

        public String WWHRSModel2 { get; set; }

        public String WWHRSVersion2 { get; set; }

        public Int32 WWHRSShowersBath2 { get; set; }

        public Int32 WWHRSShowersNoBath2 { get; set; }

        /// <summary>
        /// Present and Known are separate flags, so every combination, including present but not
        /// known, can be stored.
        /// </summary>
        public Boolean SolarHeatingPresent { get; set; }

        public Boolean SolarHeatingKnown { get; set; }

        public String SolarHeatingEvidence1 { get; set; }

        public String SolarHeatingCollectorSource { get; set; }

        public String SolarHeatingCollectorAngle { get; set; }

        public String SolarHeatingCollectorOrientation { get; set; }

        public String SolarHeatingShading { get; set; }

        public String SolarHeatingPumpType { get; set; }

        public String SolarHeatingShowerType { get; set; }

        public Boolean SolarHeatingCollectorKnown { get; set; }

        /// <summary>
        /// A second evidence column, independent of SolarHeatingEvidence1. Each is free text, and
        /// neither overwrites the other.
        /// </summary>
        public String SolarHeatingEvidence2 { get; set; }

        public String SolarHeatingCollectorType { get; set; }

        public Double SolarHeatingArea { get; set; }

        public Double SolarHeatingZLCEfficiency { get; set; }

        /// <summary>
        /// Two heat-loss columns, HeatLoss and HeatLoss2, stored side by side. The class does not
        /// relate them or choose one.
        /// </summary>
        public Double SolarHeatingAreaCollectorHeatLoss { get; set; }

        public Double SolarHeatingAreaCollectorHeatLoss2 { get; set; }

        public Boolean SolarHeatingStorageKnown { get; set; }

        public Boolean SolarHeatingStorageCombined { get; set; }

        /// <summary>
        /// Storage volume is a Double here, and SolarHeatingCylinderSize further down is a separate
        /// Double column. Nothing keeps the two equal.
        /// </summary>
        public Double SolarHeatingStorageVolume { get; set; }

        /// <summary>
        /// Spelled PVpresent and PVpercentage with lower-case letters after PV, unlike PVKnown and
        /// PVPower. Name-based lookups must match this casing.
        /// </summary>
        public Boolean PVpresent { get; set; }

        /// <summary>
        /// Int16 with no 0-100 bound, so a value such as 150 is stored as is.
        /// </summary>
        public Int16 PVpercentage { get; set; }

        public Boolean PVKnown { get; set; }

        public String PVEvidence { get; set; }

        public Double PVPower { get; set; }

        /// <summary>
        /// Both PVConnected and PVConnected1 exist as separate columns. Groups 2 and 3 run Power,
        /// Angle, Orientation, Shading, Connected with the group digit on each name, while the
        /// first group's power, angle, orientation and shading carry no digit.
        /// </summary>
        public Boolean PVConnected { get; set; }

        public String PVAngle { get; set; }

        public String PVOrientation { get; set; }

        public String PVShading { get; set; }

        public Boolean PVConnected1 { get; set; }

        public Double PVPower2 { get; set; }

        public String PVAngle2 { get; set; }

        public String PVOrientation2 { get; set; }

        public String PVShading2 { get; set; }

        public Boolean PVConnected2 { get; set; }

        public Double PVPower3 { get; set; }

        public String PVAngle3 { get; set; }

        public String PVOrientation3 { get; set; }

        public String PVShading3 { get; set; }

        public Boolean PVConnected3 { get; set; }

        /// <summary>
        /// WTPresent and WTKnown are independent flags. Turbine count is Int32, and rotor diameter
        /// and height are Doubles, each defaulting to zero.
        /// </summary>
        public Boolean WTPresent { get; set; }

        public Boolean WTKnown { get; set; }

        public String WTEvidence { get; set; }

        public Int32 WTNoOfTurbines { get; set; }

        public Double WTRotorDiameter { get; set; }

        public Double WTTurbineHeight { get; set; }

        /// <summary>
        /// Three independent flags. The class enforces no combination among them.
        /// </summary>
        public Boolean CWAccessIssues { get; set; }

        public Boolean CWNarrowCavity { get; set; }

        public Boolean CWHighExposure { get; set; }

        /// <summary>
        /// Int32 heating and fuel codes. _2 copies exist only for the primary heating, primary fuel
        /// and controls codes, while secondary and water codes have a single set.
        /// </summary>
        public Int32 HeatingCodePrimary { get; set; }

        public Int32 FuelCodePrimary { get; set; }

        public Int32 HeatingCodeControls { get; set; }

        public Int32 HeatingCodeSecondary { get; set; }

        public Int32 FuelCodeSecondary { get; set; }

        public Int32 HeatingCodeWater { get; set; }

        public Int32 FuelCodeWater { get; set; }

        /// <summary>
        /// Text fuel name stored next to the Int32 FuelCodeWater above. Nothing here keeps the two
        /// consistent.
        /// </summary>
        public String WaterHeatingFuel { get; set; }

        public Int32 HeatingCodePrimary_2 { get; set; }

        public Int32 FuelCodePrimary_2 { get; set; }

        public Int32 HeatingCodeControls_2 { get; set; }

        public String BoilerDatabaseVersion { get; set; }

        /// <summary>
        /// A non-nullable DateTime, so an unset date holds DateTime.MinValue. Whether sqlite-net
        /// writes it as ticks or as text depends on the connection's storeDateTimeAsTicks setting,
        /// not on this class.
        /// </summary>
        public DateTime BoilerDatabaseDate { get; set; }

        public Int32 BoilerCode { get; set; }

        public Double BoilerEfficiency { get; set; }

        public Int32 PrimaryHeatingCategory { get; set; }

        public Int32 PrimaryHeatingGroup { get; set; }

        public Boolean AutoFanAssisted { get; set; }

        public Int16 NoOfWarmAir { get; set; }

        public Boolean CondensingBoiler { get; set; }

        /// <summary>
        /// ControlsCode and HeatingCodeControls are both Int32 but are separate columns that
        /// nothing in the class links. The same holds for their _2 copies.
        /// </summary>
        public Int32 ControlsCode { get; set; }

        /// <summary>
        /// Second-set boiler columns, suffixed _2. Each mirrors its unsuffixed counterpart in type
        /// but is stored independently.
        /// </summary>
        public Int32 BoilerCode_2 { get; set; }

        public Double BoilerEfficiency_2 { get; set; }

        public Int32 PrimaryHeatingCategory_2 { get; set; }

        public Int32 PrimaryHeatingGroup_2 { get; set; }

        public Boolean AutoFanAssisted_2 { get; set; }

        public Int16 NoOfWarmAir_2 { get; set; }

        public Boolean CondensingBoiler_2 { get; set; }

        public Int32 ControlsCode_2 { get; set; }

        /// <summary>
        /// Underscore-prefixed names are ordinary public read/write properties, so sqlite-net maps
        /// them like any other, keeping the leading underscore in the column name. The 15
        /// unsuffixed columns are repeated with _2 below.
        /// </summary>
        public String _StoreType { get; set; }

        public Double _StoreVolume { get; set; }

        public String _StoreInsulationType { get; set; }

        /// <summary>
        /// Int16 here, while CylinderInsulationThickness above is text. Values moved between the
        /// two need a conversion, and a parse of the text form can fail.
        /// </summary>
        public Int16 _StoreInsulationThickness { get; set; }

        public String _LastYearOfManufacture { get; set; }

        public String _MainType { get; set; }

        /// <summary>
        /// Three independent combi flags. Nothing prevents more than one from being true at once.
        /// </summary>
        public Boolean _AutoCombi { get; set; }

        public Boolean _StorageCombi { get; set; }

        public Boolean _Combi { get; set; }

        public String _FlueType { get; set; }

        public Boolean _FanAssisted { get; set; }

        public Double _BoilerECase { get; set; }

        public Double _BoilerEWater { get; set; }

        public String _ServiceProvision { get; set; }

        public String _HWVessel { get; set; }
        
        /// <summary>
        /// Second copy of the 15 underscore-prefixed columns, each with a _2 suffix, in the same
        /// order and with the same types as the first copy.
        /// </summary>
        public String _StoreType_2 { get; set; }

        public Double _StoreVolume_2 { get; set; }

        public String _StoreInsulationType_2 { get; set; }

        public Int16 _StoreInsulationThickness_2 { get; set; }

        public String _LastYearOfManufacture_2 { get; set; }

        public String _MainType_2 { get; set; }

        public Boolean _AutoCombi_2 { get; set; }

        public Boolean _StorageCombi_2 { get; set; }

        public Boolean _Combi_2 { get; set; }

        public String _FlueType_2 { get; set; }

        public Boolean _FanAssisted_2 { get; set; }

        public Double _BoilerECase_2 { get; set; }

        public Double _BoilerEWater_2 { get; set; }

        public String _ServiceProvision_2 { get; set; }

        public String _HWVessel_2 { get; set; }

        public String EDVersion { get; set; }
        
        /// <summary>
        /// Same DateTime behaviour as BoilerDatabaseDate: it reads as DateTime.MinValue when unset,
        /// and its storage format depends on the connection setting.
        /// </summary>
        public DateTime EDDate { get; set; }

        public Boolean IntegralPFGHRD1 { get; set; }

        public Boolean IntegralPFGHRD2 { get; set; }

        /// <summary>
        /// Free text with no [MaxLength] attribute, and SQLite does not enforce declared text
        /// lengths anyway, so a string of any length is stored.
        /// </summary>
        public String ConsultantName { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether double glazing has been installed.
        /// </summary>
        public String DoubleGlazingInstalledExtension { get; set; }
        
        /// <summary>
        /// Gets or sets the percentage of windows with double glaze.
        /// </summary>
        public Int16 DoubleGlazingPercentageExtension { get; set; }

        public String ImmersionType { get; set; }
        
        /// <summary>
        /// Gets or sets the combined area of windows.
        /// </summary>
        public String WindowAreaExtension2 { get; set; }
        
        /// <summary>
        /// Telephone is text, which keeps a leading zero and any symbols; as a number, "0123" would
        /// become 123.
        /// </summary>
        public String SurveyorName { get; set; }

        public String Telephone { get; set; }

        /// <summary>
        /// Like WindowAreaExtension2 above, this area is held as text, while the glazing areas
        /// further down are Doubles.
        /// </summary>
        public String WindowAreaExtension { get; set; }

        /// <summary>
        /// Counts stored as Int16, defaulting to 0 when unset.
        /// </summary>
        public Int16 NoOfOpenFlues { get; set; }

        public Int16 NoOfGasFires { get; set; }

        public Double SolarHeatingCylinderSize { get; set; }

        public Boolean CommunityHeatingKnown { get; set; }
        
        /// <summary>
        /// Gets or sets the percentage of windows with double glaze.
        /// </summary>
        public Int16 DoubleGlazingPercentageExtension2 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether double glazing has been installed.
        /// </summary>
        public String DoubleGlazingInstalledExtension2 { get; set; }

        /// <summary>
        /// These four glazing areas are Doubles, independent of the text and percentage glazing
        /// columns above. Nothing keeps double plus single glazing equal to any window total.
        /// </summary>
        public Double DoubleGlazingAreaMain { get; set; }

        public Double SingleGlazingAreaMain { get; set; }

        public Double DoubleGlazingAreaExtension { get; set; }

        public Double SingleGlazingAreaExtension { get; set; }

        /// <summary>
        /// Separate text columns from PrimaryHeatingType2 and WaterHeatingType. Setting one never
        /// changes the other.
        /// </summary>
        public String PrimaryHeatingType2RDSAP { get; set; }

        public String WaterHeatingTypeRDSAP { get; set; }

        /// <summary>
        /// Stored results held as plain Doubles. The class never recomputes them.
        /// </summary>
        public Double SAPValueOld { get; set; }

        public Double EIValueOld { get; set; }

        /// <summary>
        /// A plain Int32 with no enumeration attached here, defaulting to 0.
        /// </summary>
        public Int32 CloneType { get; set; }

        public String Comments { get; set; }

        /// <summary>
        /// An ordinary stored flag. Setting it has no side effect in this class, because the
        /// property has no logic.
        /// </summary>
        public Boolean Updated { get; set; }
        
        /// <summary>
        /// First of six groups of eight columns: type, description, energy saved, CO2 saved, fuel
        /// saved, energy used, CO2 used, fuel used. Fuels are text, and energy and CO2 values are
        /// Doubles. Groups 2 to 6 repeat this order with their own digit.
        /// </summary>
        public String NTType1 { get; set; }

        public String NTDescription1 { get; set; }

        public Double NTEnergySaved1 { get; set; }

        public Double NTCO2Saved1 { get; set; }

        public String NTFuelSaved1 { get; set; }

        public Double NTEnergyUsed1 { get; set; }

        public Double NTCO2Used1 { get; set; }

        public String NTFuelUsed1 { get; set; }

        /// <summary>
        /// Second group, same eight-column order as group 1.
        /// </summary>
        public String NTType2 { get; set; }

        public String NTDescription2 { get; set; }

        public Double NTEnergySaved2 { get; set; }

        public Double NTCO2Saved2 { get; set; }

        public String NTFuelSaved2 { get; set; }

        public Double NTEnergyUsed2 { get; set; }

        public Double NTCO2Used2 { get; set; }

        public String NTFuelUsed2 { get; set; }

        /// <summary>
        /// Third group, same layout.
        /// </summary>
        public String NTType3 { get; set; }

        public String NTDescription3 { get; set; }

        public Double NTEnergySaved3 { get; set; }

        public Double NTCO2Saved3 { get; set; }

        public String NTFuelSaved3 { get; set; }

        public Double NTEnergyUsed3 { get; set; }

        public Double NTCO2Used3 { get; set; }

        public String NTFuelUsed3 { get; set; }

        /// <summary>
        /// Fourth group, same layout.
        /// </summary>
        public String NTType4 { get; set; }

        public String NTDescription4 { get; set; }

        public Double NTEnergySaved4 { get; set; }

        public Double NTCO2Saved4 { get; set; }

        public String NTFuelSaved4 { get; set; }

        public Double NTEnergyUsed4 { get; set; }

        public Double NTCO2Used4 { get; set; }

        public String NTFuelUsed4 { get; set; }

        /// <summary>
        /// Fifth group, same layout.
        /// </summary>
        public String NTType5 { get; set; }

        public String NTDescription5 { get; set; }

        public Double NTEnergySaved5 { get; set; }

        public Double NTCO2Saved5 { get; set; }

        public String NTFuelSaved5 { get; set; }

        public Double NTEnergyUsed5 { get; set; }

        public Double NTCO2Used5 { get; set; }

        public String NTFuelUsed5 { get; set; }

        /// <summary>
        /// Sixth and last group. No seventh set of columns exists.
        /// </summary>
        public String NTType6 { get; set; }

        public String NTDescription6 { get; set; }

        public Double NTEnergySaved6 { get; set; }

        public Double NTCO2Saved6 { get; set; }

        public String NTFuelSaved6 { get; set; }

        public Double NTEnergyUsed6 { get; set; }

        public Double NTCO2Used6 { get; set; }

        public String NTFuelUsed6 { get; set; }

        /// <summary>
        /// Presence flag and a text number for the twelve ACR values below. The class does not
        /// check that they agree.
        /// </summary>
        public Boolean NTACRPresent { get; set; }

        public String NTACRNumber { get; set; }

        /// <summary>
        /// Twelve Doubles, NTACR1 to NTACR12, kept as separate columns rather than an array, so
        /// each value is reached only by its numbered property.
        /// </summary>
        public Double NTACR1 { get; set; }

        public Double NTACR2 { get; set; }

        public Double NTACR3 { get; set; }

        public Double NTACR4 { get; set; }

        public Double NTACR5 { get; set; }

        public Double NTACR6 { get; set; }

        public Double NTACR7 { get; set; }

        public Double NTACR8 { get; set; }

        public Double NTACR9 { get; set; }

        public Double NTACR10 { get; set; }

        public Double NTACR11 { get; set; }

        public Double NTACR12 { get; set; }
        
        /// <summary>
        /// Stored directly. The class does not derive it from the per-level or extension floor
        /// areas above, so it keeps whatever value was set.
        /// </summary>
        public Double TotalFloorArea { get; set; }

        public Double TotalVolume { get; set; }

        /// <summary>
        /// Assumed and actual values are separate Double columns. Neither is derived from the
        /// other.
        /// </summary>
        public Double OccupancyAssumed { get; set; }

        public Double OccupancyActual { get; set; }

        public Double LivingAreaTemperatureAssumed { get; set; }

        public Double LivingAreaTemperatureActual { get; set; }

        /// <summary>
        /// Each energy figure is its own stored column. Nothing in the class adds them up, so
        /// EnergyUsed_Total below holds whatever was set and can differ from the sum of these
        /// entries.
        /// </summary>
        public Double EnergyUsed_MH1 { get; set; }

        public Double EnergyUsed_MH2 { get; set; }

        public Double EnergyUsed_SH { get; set; }

        public Double EnergyUsed_WH { get; set; }

        public Double EnergyUsed_PumpsAndFans { get; set; }

        public Double EnergyUsed_Lighting { get; set; }

        public Double EnergyUsed_Community_MH { get; set; }

        public Double EnergyUsed_Community_WH { get; set; }

        /// <summary>
        /// Saved figures for PV and WT are stored apart from the used figures, and the class does
        /// not subtract them from any total.
        /// </summary>
        public Double EnergySaved_PV { get; set; }

        public Double EnergySaved_WT { get; set; }

        public Double EnergyUsed_Total { get; set; }

        /// <summary>
        /// Text boiler type for the first set, with BoilerType_2 holding the second set's. The two
        /// are independent columns.
        /// </summary>
        public String BoilerType { get; set; }

        public String BoilerType_2 { get; set; }        
    }
}
