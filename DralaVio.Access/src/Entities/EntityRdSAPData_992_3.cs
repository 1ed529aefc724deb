/*
 * Maps one row of the SQLite table P_Data_RDSAP_992_3 through the sqlite-net attributes: each
 * public read-write property becomes a column named exactly as the property, and PropertyCode is
 * the primary key. The class holds no logic; its values only reach or leave the database through
 * sqlite-net calls on a connection. Most fields repeat in parallel blocks: one for the main part
 * and one for each of Extension to Extension4, plus a second heating set marked with "_2" or "2".
 * Every value type is nullable, so a blank answer stays null and is never stored as zero or false.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
	/// <summary>
	/// sqlite-net takes the table name from this attribute, not from the class name, so renaming
	/// the class leaves the table unchanged. CreateTable creates the table if it is missing and
	/// adds a column for any new property, but it never drops or renames a column. Renaming a
	/// property therefore yields a fresh empty column, and rows written before the rename keep
	/// their data in the old column, which this class no longer reads.
	/// </summary>
	[Table("P_Data_RDSAP_992_3")]
	public class EntityRdSAPData_992_3 : EntityModifiableBase
	{
		/// <summary>
		/// The key has no AutoIncrement, so the caller must set it before saving; an unset int is
		/// 0, and that row would be keyed 0. Insert with a key that already exists fails with a
		/// constraint error. InsertOrReplace instead rewrites the whole row, so every property left
		/// null on the object is written back as null.
		/// </summary>
		[PrimaryKey]
		public int PropertyCode { get; set; }
		/// <summary>
		/// Starts the main part's rooms-in-roof block of 24 properties: four strings, a floor area,
		/// two nullable flags, an evidence string, eight areas and eight U-values. The blocks for
		/// Extension to Extension4 repeat the same 24 fields in the same order and with the same
		/// types, and only the suffix changes.
		/// </summary>
		public string RoomsInRoofInsulationTypeMain { get;set; }
		public string RoomsInRoofInsulationThicknessMain { get;set; }
		public string RoomsInRoofWallInsulationThicknessMain { get;set; }
		public string RoomsInRoofInsulationEvidenceMain { get;set; }
		/// <summary>
		/// Unlike its siblings in this block, this name has no Main suffix, while its counterparts
		/// are RoofFloorAreaExtension to RoofFloorAreaExtension4. Code that builds names from a
		/// part suffix must handle this one on its own.
		/// </summary>
		public double? RoofFloorArea { get;set; }
		/// <summary>
		/// A bool? is stored as an integer column, so it can hold three states: null when nothing
		/// was recorded, 0 for false and 1 for true. Treating null as false would merge "not
		/// answered" with "no".
		/// </summary>
		public bool? RoomsInRoofConnectedMain { get;set; }
		public bool? RoomsInRoofKnownMain { get;set; }
		/// <summary>
		/// Free text, like the insulation evidence string above; nothing in this class restricts
		/// which values it may hold.
		/// </summary>
		public string RoomsInRoofUValueEvidenceMain { get;set; }
		/// <summary>
		/// The areas come in numbered pairs 1 and 2 for ceiling, slope, stud and gable, so there
		/// are eight area fields. The U-value fields that follow use the same four surfaces and the
		/// same numbering, which lets each area be read alongside the U-value with the same surface
		/// and number.
		/// </summary>
		public double? RoomsInRoofCeilingArea1Main { get;set; }
		public double? RoomsInRoofCeilingArea2Main { get;set; }
		public double? RoomsInRoofSlopeArea1Main { get;set; }
		public double? RoomsInRoofSlopeArea2Main { get;set; }
		public double? RoomsInRoofStudArea1Main { get;set; }
		public double? RoomsInRoofStudArea2Main { get;set; }
		public double? RoomsInRoofGableArea1Main { get;set; }
		public double? RoomsInRoofGableArea2Main { get;set; }
		/// <summary>
		/// The first U-value, in the same surface-and-number order as the areas above;
		/// RoomsInRoofCeilingArea1Main lines up with RoomsInRoofCeilingUValue1Main.
		/// </summary>
		public double? RoomsInRoofCeilingUValue1Main { get;set; }
		public double? RoomsInRoofCeilingUValue2Main { get;set; }
		public double? RoomsInRoofSlopeUValue1Main { get;set; }
		public double? RoomsInRoofSlopeUValue2Main { get;set; }
		public double? RoomsInRoofStudUValue1Main { get;set; }
		public double? RoomsInRoofStudUValue2Main { get;set; }
		public double? RoomsInRoofGableUValue1Main { get;set; }
		public double? RoomsInRoofGableUValue2Main { get;set; }
		/// <summary>
		/// The Extension block mirrors the main block field for field. A new field added to one
		/// block has to be added to all five, or the parallel layout that lets the blocks be
		/// handled alike breaks.
		/// </summary>
		public string RoomsInRoofInsulationTypeExtension { get;set; }
		public string RoomsInRoofInsulationThicknessExtension { get;set; }
		public string RoomsInRoofWallInsulationThicknessExtension { get;set; }
		public string RoomsInRoofInsulationEvidenceExtension { get;set; }
		/// <summary>
		/// The first extension's counterpart to RoofFloorArea, and the first of the area fields to
		/// carry a part suffix.
		/// </summary>
		public double? RoofFloorAreaExtension { get;set; }
		public bool? RoomsInRoofConnectedExtension { get;set; }
		public bool? RoomsInRoofKnownExtension { get;set; }
		public string RoomsInRoofUValueEvidenceExtension { get;set; }
		public double? RoomsInRoofCeilingArea1Extension { get;set; }
		public double? RoomsInRoofCeilingArea2Extension { get;set; }
		public double? RoomsInRoofSlopeArea1Extension { get;set; }
		public double? RoomsInRoofSlopeArea2Extension { get;set; }
		public double? RoomsInRoofStudArea1Extension { get;set; }
		public double? RoomsInRoofStudArea2Extension { get;set; }
		public double? RoomsInRoofGableArea1Extension { get;set; }
		public double? RoomsInRoofGableArea2Extension { get;set; }
		public double? RoomsInRoofCeilingUValue1Extension { get;set; }
		public double? RoomsInRoofCeilingUValue2Extension { get;set; }
		public double? RoomsInRoofSlopeUValue1Extension { get;set; }
		public double? RoomsInRoofSlopeUValue2Extension { get;set; }
		public double? RoomsInRoofStudUValue1Extension { get;set; }
		public double? RoomsInRoofStudUValue2Extension { get;set; }
		public double? RoomsInRoofGableUValue1Extension { get;set; }
		public double? RoomsInRoofGableUValue2Extension { get;set; }
		/// <summary>
		/// Second extension block: the same 24 fields as above with the suffix Extension2.
		/// </summary>
		public string RoomsInRoofInsulationTypeExtension2 { get;set; }
		public string RoomsInRoofInsulationThicknessExtension2 { get;set; }
		public string RoomsInRoofWallInsulationThicknessExtension2 { get;set; }
		public string RoomsInRoofInsulationEvidenceExtension2 { get;set; }
		public double? RoofFloorAreaExtension2 { get;set; }
		public bool? RoomsInRoofConnectedExtension2 { get;set; }
		public bool? RoomsInRoofKnownExtension2 { get;set; }
		public string RoomsInRoofUValueEvidenceExtension2 { get;set; }
		public double? RoomsInRoofCeilingArea1Extension2 { get;set; }
		public double? RoomsInRoofCeilingArea2Extension2 { get;set; }
		public double? RoomsInRoofSlopeArea1Extension2 { get;set; }
		public double? RoomsInRoofSlopeArea2Extension2 { get;set; }
		public double? RoomsInRoofStudArea1Extension2 { get;set; }
		public double? RoomsInRoofStudArea2Extension2 { get;set; }
		public double? RoomsInRoofGableArea1Extension2 { get;set; }
		public double? RoomsInRoofGableArea2Extension2 { get;set; }
		public double? RoomsInRoofCeilingUValue1Extension2 { get;set; }
		public double? RoomsInRoofCeilingUValue2Extension2 { get;set; }
		public double? RoomsInRoofSlopeUValue1Extension2 { get;set; }
		public double? RoomsInRoofSlopeUValue2Extension2 { get;set; }
		public double? RoomsInRoofStudUValue1Extension2 { get;set; }
		public double? RoomsInRoofStudUValue2Extension2 { get;set; }
		public double? RoomsInRoofGableUValue1Extension2 { get;set; }
		public double? RoomsInRoofGableUValue2Extension2 { get;set; }
		/// <summary>
		/// Third extension block: the same 24 fields with the suffix Extension3.
		/// </summary>
		public string RoomsInRoofInsulationTypeExtension3 { get;set; }
		public string RoomsInRoofInsulationThicknessExtension3 { get;set; }
		public string RoomsInRoofWallInsulationThicknessExtension3 { get;set; }
		public string RoomsInRoofInsulationEvidenceExtension3 { get;set; }
		public double? RoofFloorAreaExtension3 { get;set; }
		public bool? RoomsInRoofConnectedExtension3 { get;set; }
		public bool? RoomsInRoofKnownExtension3 { get;set; }
		public string RoomsInRoofUValueEvidenceExtension3 { get;set; }
		public double? RoomsInRoofCeilingArea1Extension3 { get;set; }
		public double? RoomsInRoofCeilingArea2Extension3 { get;set; }
		public double? RoomsInRoofSlopeArea1Extension3 { get;set; }
		public double? RoomsInRoofSlopeArea2Extension3 { get;set; }
		public double? RoomsInRoofStudArea1Extension3 { get;set; }
		public double? RoomsInRoofStudArea2Extension3 { get;set; }
		public double? RoomsInRoofGableArea1Extension3 { get;set; }
		public double? RoomsInRoofGableArea2Extension3 { get;set; }
		public double? RoomsInRoofCeilingUValue1Extension3 { get;set; }
		public double? RoomsInRoofCeilingUValue2Extension3 { get;set; }
		public double? RoomsInRoofSlopeUValue1Extension3 { get;set; }
		public double? RoomsInRoofSlopeUValue2Extension3 { get;set; }
		public double? RoomsInRoofStudUValue1Extension3 { get;set; }
		public double? RoomsInRoofStudUValue2Extension3 { get;set; }
		public double? RoomsInRoofGableUValue1Extension3 { get;set; }
		public double? RoomsInRoofGableUValue2Extension3 { get;set; }
		/// <summary>
		/// Fourth and last extension block: the same 24 fields with the suffix Extension4.
		/// </summary>
		public string RoomsInRoofInsulationTypeExtension4 { get;set; }
		public string RoomsInRoofInsulationThicknessExtension4 { get;set; }
		public string RoomsInRoofWallInsulationThicknessExtension4 { get;set; }
		public string RoomsInRoofInsulationEvidenceExtension4 { get;set; }
		public double? RoofFloorAreaExtension4 { get;set; }
		public bool? RoomsInRoofConnectedExtension4 { get;set; }
		public bool? RoomsInRoofKnownExtension4 { get;set; }
		public string RoomsInRoofUValueEvidenceExtension4 { get;set; }
		public double? RoomsInRoofCeilingArea1Extension4 { get;set; }
		public double? RoomsInRoofCeilingArea2Extension4 { get;set; }
		public double? RoomsInRoofSlopeArea1Extension4 { get;set; }
		public double? RoomsInRoofSlopeArea2Extension4 { get;set; }
		public double? RoomsInRoofStudArea1Extension4 { get;set; }
		public double? RoomsInRoofStudArea2Extension4 { get;set; }
		public double? RoomsInRoofGableArea1Extension4 { get;set; }
		public double? RoomsInRoofGableArea2Extension4 { get;set; }
		public double? RoomsInRoofCeilingUValue1Extension4 { get;set; }
		public double? RoomsInRoofCeilingUValue2Extension4 { get;set; }
		public double? RoomsInRoofSlopeUValue1Extension4 { get;set; }
		public double? RoomsInRoofSlopeUValue2Extension4 { get;set; }
		public double? RoomsInRoofStudUValue1Extension4 { get;set; }
		public double? RoomsInRoofStudUValue2Extension4 { get;set; }
		public double? RoomsInRoofGableUValue1Extension4 { get;set; }
		public double? RoomsInRoofGableUValue2Extension4 { get;set; }
		/// <summary>
		/// Free text that sits ahead of every floor-dimension column for the main part and the
		/// extensions; the class does not tie its value to any of those columns.
		/// </summary>
		public string DimensionType { get;set; }
		/// <summary>
		/// Only the main part has basement fields; the extension blocks below begin at the ground
		/// floor.
		/// </summary>
		public double? BasementFloorArea { get;set; }
		public double? BasementFloorHeight { get;set; }
		public double? BasementFloorPerimeter { get;set; }
		/// <summary>
		/// The main part's floors run from ground to seventh, each with area, height and perimeter.
		/// That gives 8 × 3 = 24 fields, and with the three basement fields, 27 in all.
		/// </summary>
		public double? GroundFloorArea { get;set; }
		public double? GroundFloorHeight { get;set; }
		public double? GroundFloorPerimeter { get;set; }
		public double? FirstFloorArea { get;set; }
		public double? FirstFloorHeight { get;set; }
		public double? FirstFloorPerimeter { get;set; }
		public double? SecondFloorArea { get;set; }
		public double? SecondFloorHeight { get;set; }
		public double? SecondFloorPerimeter { get;set; }
		public double? ThirdFloorArea { get;set; }
		public double? ThirdFloorHeight { get;set; }
		public double? ThirdFloorPerimeter { get;set; }
		public double? FourthFloorArea { get;set; }
		public double? FourthFloorHeight { get;set; }
		public double? FourthFloorPerimeter { get;set; }
		public double? FifthFloorArea { get;set; }
		public double? FifthFloorHeight { get;set; }
		public double? FifthFloorPerimeter { get;set; }
		public double? SixthFloorArea { get;set; }
		public double? SixthFloorHeight { get;set; }
		public double? SixthFloorPerimeter { get;set; }
		public double? SeventhFloorArea { get;set; }
		public double? SeventhFloorHeight { get;set; }
		public double? SeventhFloorPerimeter { get;set; }
		/// <summary>
		/// One PWLength per floor from ground to seventh, so eight fields; there is no basement
		/// PWLength.
		/// </summary>
		public double? GroundFloorPWLength { get;set; }
		public double? FirstFloorPWLength { get;set; }
		public double? SecondFloorPWLength { get;set; }
		public double? ThirdFloorPWLength { get;set; }
		public double? FourthFloorPWLength { get;set; }
		public double? FifthFloorPWLength { get;set; }
		public double? SixthFloorPWLength { get;set; }
		public double? SeventhFloorPWLength { get;set; }
		/// <summary>
		/// Each extension has the main layout without the basement: 24 area, height and perimeter
		/// fields plus 8 PWLength fields, 32 in all. The four extensions take 4 × 32 = 128
		/// properties, Extension to Extension4 in turn.
		/// </summary>
		public double? GroundFloorAreaExtension { get;set; }
		public double? GroundFloorHeightExtension { get;set; }
		public double? GroundFloorPerimeterExtension { get;set; }
		public double? FirstFloorAreaExtension { get;set; }
		public double? FirstFloorHeightExtension { get;set; }
		public double? FirstFloorPerimeterExtension { get;set; }
		public double? SecondFloorAreaExtension { get;set; }
		public double? SecondFloorHeightExtension { get;set; }
		public double? SecondFloorPerimeterExtension { get;set; }
		public double? ThirdFloorAreaExtension { get;set; }
		public double? ThirdFloorHeightExtension { get;set; }
		public double? ThirdFloorPerimeterExtension { get;set; }
		public double? FourthFloorAreaExtension { get;set; }
		public double? FourthFloorHeightExtension { get;set; }
		public double? FourthFloorPerimeterExtension { get;set; }
		public double? FifthFloorAreaExtension { get;set; }
		public double? FifthFloorHeightExtension { get;set; }
		public double? FifthFloorPerimeterExtension { get;set; }
		public double? SixthFloorAreaExtension { get;set; }
		public double? SixthFloorHeightExtension { get;set; }
		public double? SixthFloorPerimeterExtension { get;set; }
		public double? SeventhFloorAreaExtension { get;set; }
		public double? SeventhFloorHeightExtension { get;set; }
		public double? SeventhFloorPerimeterExtension { get;set; }
		public double? GroundFloorPWLengthExtension { get;set; }
		public double? FirstFloorPWLengthExtension { get;set; }
		public double? SecondFloorPWLengthExtension { get;set; }
		public double? ThirdFloorPWLengthExtension { get;set; }
		public double? FourthFloorPWLengthExtension { get;set; }
		public double? FifthFloorPWLengthExtension { get;set; }
		public double? SixthFloorPWLengthExtension { get;set; }
		public double? SeventhFloorPWLengthExtension { get;set; }
		/// <summary>
		/// Second extension's floors, following the same 32-field order as the first.
		/// </summary>
		public double? GroundFloorAreaExtension2 { get;set; }
		public double? GroundFloorHeightExtension2 { get;set; }
		public double? GroundFloorPerimeterExtension2 { get;set; }
		public double? FirstFloorAreaExtension2 { get;set; }
		public double? FirstFloorHeightExtension2 { get;set; }
		public double? FirstFloorPerimeterExtension2 { get;set; }
		public double? SecondFloorAreaExtension2 { get;set; }
		public double? SecondFloorHeightExtension2 { get;set; }
		public double? SecondFloorPerimeterExtension2 { get;set; }
		public double? ThirdFloorAreaExtension2 { get;set; }
		public double? ThirdFloorHeightExtension2 { get;set; }
		public double? ThirdFloorPerimeterExtension2 { get;set; }
		public double? FourthFloorAreaExtension2 { get;set; }
		public double? FourthFloorHeightExtension2 { get;set; }
		public double? FourthFloorPerimeterExtension2 { get;set; }
		public double? FifthFloorAreaExtension2 { get;set; }
		public double? FifthFloorHeightExtension2 { get;set; }
		public double? FifthFloorPerimeterExtension2 { get;set; }
		public double? SixthFloorAreaExtension2 { get;set; }
		public double? SixthFloorHeightExtension2 { get;set; }
		public double? SixthFloorPerimeterExtension2 { get;set; }
		public double? SeventhFloorAreaExtension2 { get;set; }
		public double? SeventhFloorHeightExtension2 { get;set; }
		public double? SeventhFloorPerimeterExtension2 { get;set; }
		public double? GroundFloorPWLengthExtension2 { get;set; }
		public double? FirstFloorPWLengthExtension2 { get;set; }
		public double? SecondFloorPWLengthExtension2 { get;set; }
		public double? ThirdFloorPWLengthExtension2 { get;set; }
		public double? FourthFloorPWLengthExtension2 { get;set; }
		public double? FifthFloorPWLengthExtension2 { get;set; }
		public double? SixthFloorPWLengthExtension2 { get;set; }
		public double? SeventhFloorPWLengthExtension2 { get;set; }
		/// <summary>
		/// Third extension's floors, in the same 32-field order.
		/// </summary>
		public double? GroundFloorAreaExtension3 { get;set; }
		public double? GroundFloorHeightExtension3 { get;set; }
		public double? GroundFloorPerimeterExtension3 { get;set; }
		public double? FirstFloorAreaExtension3 { get;set; }
		public double? FirstFloorHeightExtension3 { get;set; }
		public double? FirstFloorPerimeterExtension3 { get;set; }
		public double? SecondFloorAreaExtension3 { get;set; }
		public double? SecondFloorHeightExtension3 { get;set; }
		public double? SecondFloorPerimeterExtension3 { get;set; }
		public double? ThirdFloorAreaExtension3 { get;set; }
		public double? ThirdFloorHeightExtension3 { get;set; }
		public double? ThirdFloorPerimeterExtension3 { get;set; }
		public double? FourthFloorAreaExtension3 { get;set; }
		public double? FourthFloorHeightExtension3 { get;set; }
		public double? FourthFloorPerimeterExtension3 { get;set; }
		public double? FifthFloorAreaExtension3 { get;set; }
		public double? FifthFloorHeightExtension3 { get;set; }
		public double? FifthFloorPerimeterExtension3 { get;set; }
		public double? SixthFloorAreaExtension3 { get;set; }
		public double? SixthFloorHeightExtension3 { get;set; }
		public double? SixthFloorPerimeterExtension3 { get;set; }
		public double? SeventhFloorAreaExtension3 { get;set; }
		public double? SeventhFloorHeightExtension3 { get;set; }
		public double? SeventhFloorPerimeterExtension3 { get;set; }
		public double? GroundFloorPWLengthExtension3 { get;set; }
		public double? FirstFloorPWLengthExtension3 { get;set; }
		public double? SecondFloorPWLengthExtension3 { get;set; }
		public double? ThirdFloorPWLengthExtension3 { get;set; }
		public double? FourthFloorPWLengthExtension3 { get;set; }
		public double? FifthFloorPWLengthExtension3 { get;set; }
		public double? SixthFloorPWLengthExtension3 { get;set; }
		public double? SeventhFloorPWLengthExtension3 { get;set; }
		/// <summary>
		/// Fourth extension's floors, in the same 32-field order.
		/// </summary>
		public double? GroundFloorAreaExtension4 { get;set; }
		public double? GroundFloorHeightExtension4 { get;set; }
		public double? GroundFloorPerimeterExtension4 { get;set; }
		public double? FirstFloorAreaExtension4 { get;set; }
		public double? FirstFloorHeightExtension4 { get;set; }
		public double? FirstFloorPerimeterExtension4 { get;set; }
		public double? SecondFloorAreaExtension4 { get;set; }
		public double? SecondFloorHeightExtension4 { get;set; }
		public double? SecondFloorPerimeterExtension4 { get;set; }
		public double? ThirdFloorAreaExtension4 { get;set; }
		public double? ThirdFloorHeightExtension4 { get;set; }
		public double? ThirdFloorPerimeterExtension4 { get;set; }
		public double? FourthFloorAreaExtension4 { get;set; }
		public double? FourthFloorHeightExtension4 { get;set; }
		public double? FourthFloorPerimeterExtension4 { get;set; }
		public double? FifthFloorAreaExtension4 { get;set; }
		public double? FifthFloorHeightExtension4 { get;set; }
		public double? FifthFloorPerimeterExtension4 { get;set; }
		public double? SixthFloorAreaExtension4 { get;set; }
		public double? SixthFloorHeightExtension4 { get;set; }
		public double? SixthFloorPerimeterExtension4 { get;set; }
		public double? SeventhFloorAreaExtension4 { get;set; }
		public double? SeventhFloorHeightExtension4 { get;set; }
		public double? SeventhFloorPerimeterExtension4 { get;set; }
		public double? GroundFloorPWLengthExtension4 { get;set; }
		public double? FirstFloorPWLengthExtension4 { get;set; }
		public double? SecondFloorPWLengthExtension4 { get;set; }
		public double? ThirdFloorPWLengthExtension4 { get;set; }
		public double? FourthFloorPWLengthExtension4 { get;set; }
		public double? FifthFloorPWLengthExtension4 { get;set; }
		public double? SixthFloorPWLengthExtension4 { get;set; }
		public double? SeventhFloorPWLengthExtension4 { get;set; }
		/// <summary>
		/// Area and perimeter are numbers, but the height between them is a string, so it is stored
		/// as text and is not handled as a number by this class.
		/// </summary>
		public double? ConservatoryArea { get;set; }
		public string ConservatoryHeight { get;set; }
		public double? ConservatoryPerimeter { get;set; }
		public bool? ConservatoryDoubleGlazed { get;set; }
		/// <summary>
		/// A null presence flag means the question was not answered, so it does not have to agree
		/// with the other conservatory fields; an area can be stored while this flag is null.
		/// </summary>
		public bool? ConservatoryPresent { get;set; }
		public double? ConservatoryWallsUValue { get;set; }
		public double? ConservatoryWallsGValue { get;set; }
		public double? ConservatoryRoofUValue { get;set; }
		public double? ConservatoryRoofGValue { get;set; }
		/// <summary>
		/// The floor level and storey count are short?, so each must fit from -32768 to 32767; the
		/// class sets no tighter range.
		/// </summary>
		public string BlockCorridorType { get;set; }
		public double? BlockWallLength { get;set; }
		public short? BlockFloorLevel { get;set; }
		public short? BlockNoOfStoreys { get;set; }
		public string BlockFloorType { get;set; }
		/// <summary>
		/// Starts the first heating set, running to FGHRSPVShading1. The block from
		/// PrimaryHeatingType1_2 onward mirrors much of it.
		/// </summary>
		public string PrimaryHeatingType1 { get;set; }
		public string PrimaryHeatingType2 { get;set; }
		public string BoilerSelect { get;set; }
		/// <summary>
		/// The first slot has only SHTypes and SHQuantity1, with no SHEfficiency1 or
		/// SHManufacturer1 in this class. Slots 2 to 4 are laid out in full below.
		/// </summary>
		public int? SHTypes { get;set; }
		public bool? SHHighHeatRetention { get;set; }
		public int? SHQuantity1 { get;set; }
		public string BoilerManufacturer { get;set; }
		public string BoilerModel { get;set; }
		public string BoilerVersion { get;set; }
		public string BoilerHeatDistributionType { get;set; }
		/// <summary>
		/// Slots 2, 3 and 4 each hold, in this order, a code, a quantity, a manufacturer, a model,
		/// a version and an efficiency, with the slot number as the suffix.
		/// </summary>
		public int? SHCode2 { get;set; }
		public int? SHQuantity2 { get;set; }
		public string SHManufacturer2 { get;set; }
		public string SHModel2 { get;set; }
		public string SHVersion2 { get;set; }
		public double? SHEfficiency2 { get;set; }
		public int? SHCode3 { get;set; }
		public int? SHQuantity3 { get;set; }
		public string SHManufacturer3 { get;set; }
		public string SHModel3 { get;set; }
		public string SHVersion3 { get;set; }
		public double? SHEfficiency3 { get;set; }
		public int? SHCode4 { get;set; }
		public int? SHQuantity4 { get;set; }
		public string SHManufacturer4 { get;set; }
		public string SHModel4 { get;set; }
		public string SHVersion4 { get;set; }
		public double? SHEfficiency4 { get;set; }
		/// <summary>
		/// PrimaryHeatingType3 and 4 come after the slots rather than beside types 1 and 2, so
		/// column order does not follow the numbering.
		/// </summary>
		public string PrimaryHeatingType3 { get;set; }
		public string PrimaryHeatingType4 { get;set; }
		public string PrimaryHeatingControlType { get;set; }
		public string PrimaryHeatingEmitterType { get;set; }
		/// <summary>
		/// MeterType and MainsGasAvailable have no _2 counterpart in the second set, so one value
		/// of each serves the whole row.
		/// </summary>
		public string MeterType { get;set; }
		public string FlueType { get;set; }
		public bool? FanAssistedPresent { get;set; }
		public bool? MainsGasAvailable { get;set; }
		/// <summary>
		/// The TTZC group and the WC group after it share one shape: an int? code, a present flag,
		/// then manufacturer, model, version and type strings.
		/// </summary>
		public int? HeatingCodeTTZC { get;set; }
		public bool? TTZCPresent { get;set; }
		public string TTZCManufacturer { get;set; }
		public string TTZCModel { get;set; }
		public string TTZCVersion { get;set; }
		public string TTZCType { get;set; }
		public int? HeatingCodeWC { get;set; }
		public bool? WCPresent { get;set; }
		public string WCManufacturer { get;set; }
		public string WCModel { get;set; }
		public string WCVersion { get;set; }
		public string WCType { get;set; }
		/// <summary>
		/// PumpAge and DesignFlowTemperature are strings, so any number they carry is kept as text.
		/// </summary>
		public string PumpAge { get;set; }
		public bool? MCSCertificatePresent { get;set; }
		public string DesignFlowTemperature { get;set; }
		/// <summary>
		/// First FGHRS set: a presence flag, a code, identity strings, a store flag, then its own
		/// PV fields for presence, power, angle, orientation and shading, all with the suffix 1.
		/// </summary>
		public bool? FGHRSPresent1 { get;set; }
		public int? FGHRSCode1 { get;set; }
		public string FGHRSManufacturer1 { get;set; }
		public string FGHRSModel1 { get;set; }
		public string FGHRSVersion1 { get;set; }
		public bool? FGHRSCloseCoupledStore1 { get;set; }
		public bool? FGHRSPVPresent1 { get;set; }
		public double? FGHRSPVPower1 { get;set; }
		public string FGHRSPVAngle1 { get;set; }
		public string FGHRSPVOrientation1 { get;set; }
		public string FGHRSPVShading1 { get;set; }

		/// <summary>
		/// The second heating set copies the first set's names with a "_2" suffix, in the same
		/// order up to PrimaryHeatingEmitterType_2.
		/// </summary>
		public string PrimaryHeatingType1_2 { get; set; }
		public string PrimaryHeatingType2_2 { get; set; }
		public string BoilerSelect_2 { get; set; }
		public int? SHTypes_2 { get; set; }
		public bool? SHHighHeatRetention_2 { get; set; }
		public int? SHQuantity1_2 { get; set; }
		public string BoilerManufacturer_2 { get; set; }
		public string BoilerModel_2 { get; set; }
		public string BoilerVersion_2 { get; set; }
		public string BoilerHeatDistributionType_2 { get; set; }
		public int? SHCode2_2 { get; set; }
		public int? SHQuantity2_2 { get; set; }
		public string SHManufacturer2_2 { get; set; }
		public string SHModel2_2 { get; set; }
		public string SHVersion2_2 { get; set; }
		public double? SHEfficiency2_2 { get; set; }
		public int? SHCode3_2 { get; set; }
		public int? SHQuantity3_2 { get; set; }
		public string SHManufacturer3_2 { get; set; }
		public string SHModel3_2 { get; set; }
		public string SHVersion3_2 { get; set; }
		public double? SHEfficiency3_2 { get; set; }
		public int? SHCode4_2 { get; set; }
		public int? SHQuantity4_2 { get; set; }
		public string SHManufacturer4_2 { get; set; }
		public string SHModel4_2 { get; set; }
		public string SHVersion4_2 { get; set; }
		public double? SHEfficiency4_2 { get; set; }
		public string PrimaryHeatingType3_2 { get; set; }
		public string PrimaryHeatingType4_2 { get; set; }
		public string PrimaryHeatingControlType_2 { get; set; }
		public string PrimaryHeatingEmitterType_2 { get; set; }
		public string FlueType_2 { get; set; }
		public bool? FanAssistedPresent_2 { get; set; }
		/// <summary>
		/// BoilerDHWOnly_2, BoilerFraction_2 and HeatingSeparate have no counterpart in the first
		/// set, and HeatingSeparate carries no suffix.
		/// </summary>
		public bool? BoilerDHWOnly_2 { get; set; }
		public double? BoilerFraction_2 { get; set; }
		public bool? HeatingSeparate { get; set; }
		/// <summary>
		/// From here the second-set names take a bare "2" suffix instead of "_2", as in
		/// TTZCPresent2 and WCModel2, so finding the second set by searching for "_2" alone misses
		/// these.
		/// </summary>
		public int? HeatingCodeTTZC2 { get; set; }
		public bool? TTZCPresent2 { get; set; }
		public string TTZCManufacturer2 { get; set; }
		public string TTZCModel2 { get; set; }
		public string TTZCVersion2 { get; set; }
		public string TTZCType2 { get; set; }
		public int? HeatingCodeWC2 { get; set; }
		public bool? WCPresent2 { get; set; }
		public string WCManufacturer2 { get; set; }
		public string WCModel2 { get; set; }
		public string WCVersion2 { get; set; }
		public string WCType2 { get; set; }
		public string PumpAge2 { get; set; }
		public bool? MCSCertificatePresent2 { get; set; }
		public string DesignFlowTemperature2 { get; set; }
		/// <summary>
		/// Second FGHRS set, with the same field order as FGHRSPresent1 to FGHRSPVShading1 and the
		/// suffix 2.
		/// </summary>
		public bool? FGHRSPresent2 { get; set; }
		public int? FGHRSCode2 { get; set; }
		public string FGHRSManufacturer2 { get; set; }
		public string FGHRSModel2 { get; set; }
		public string FGHRSVersion2 { get; set; }
		public bool? FGHRSCloseCoupledStore2 { get; set; }
		public bool? FGHRSPVPresent2 { get; set; }
		public double? FGHRSPVPower2 { get; set; }
		public string FGHRSPVAngle2 { get; set; }
		public string FGHRSPVOrientation2 { get; set; }
		public string FGHRSPVShading2 { get; set; }
		/// <summary>
		/// The fuel is a string and the fraction and two efficiencies are doubles; the class does
		/// not tie the fraction to any range.
		/// </summary>
		public string CHPFuel { get; set; }
		public double? CHPFraction { get; set; }
		public double? CHPElectricalEfficiency { get; set; }
		public double? CHPHeatEfficiency { get; set; }
		public string MainsDistributionType { get; set; }
		/// <summary>
		/// An integer code that stays null when not set; the DHW-only group further down has its
		/// own network code and fuel code.
		/// </summary>
		public int? CommunityHeatNetworkCode { get; set; }
		public string SecondaryHeatingType1 { get; set; }
		public string SecondaryHeatingType2 { get; set; }
		/// <summary>
		/// WaterHeatingType is a string code, separate from the numeric HeatingCodeWater and
		/// FuelCodeWater further down, and nothing here keeps the two in step.
		/// </summary>
		public string WaterHeatingType { get; set; }
		public bool? ElectricImmersionSeparateCylinder { get; set; }
		public bool? ElectricImmersionOffPeak { get; set; }
		/// <summary>
		/// CylinderSize is text while OtherCylinderSize is int?, so a numeric size lives in a
		/// different column from the text choice.
		/// </summary>
		public string CylinderSize { get; set; }
		public int? OtherCylinderSize { get; set; }
		public string CylinderInsulationType { get; set; }
		public string CylinderInsulationThickness { get; set; }
		public bool? CylinderStatPresent { get; set; }
		/// <summary>
		/// The DHW-only group holds a source, a fuel, efficiencies and a fraction, numeric heating
		/// and fuel codes, charging, a distribution type and community network codes.
		/// </summary>
		public string DHWOnlySource { get; set; }
		public string DHWOnlyFuel { get; set; }
		public double? DHWOnlyHeatEfficiency { get; set; }
		public double? DHWOnlyFraction { get; set; }
		public double? DHWOnlyElectricalEfficiency { get; set; }
		public int? DHWOnlyHeatingCode { get; set; }
		public int? DHWOnlyFuelCode { get; set; }
		public string DHWOnlyCharging { get; set; }
		public string DHWOnlyMainsDistributionType { get; set; }
		/// <summary>
		/// These three names spell "DHWonly" with a lower-case o, unlike the fields above. The
		/// column name copies the property name, so changing the spelling creates a new column.
		/// </summary>
		public int? DHWonlyCommunityHeatNetworkCode { get; set; }
		public int? DHWonlyCommunityHeatNetworkFuelCode { get; set; }
		public string DHWonlyCommunityHeatNetworkCharging { get; set; }
		/// <summary>
		/// WWHRSRooms to WWHRSRooms3 are three counts, then come a type, a count, storage values
		/// and two unit slots.
		/// </summary>
		public int? WWHRSRooms { get; set; }
		public int? WWHRSRooms2 { get; set; }
		public int? WWHRSRooms3 { get; set; }
		public string WWHRSType { get; set; }
		public int? WWHRSCount { get; set; }
		public int? WWHRSStorageTotal1 { get; set; }
		public int? WWHRSStorageRecovery1 { get; set; }
		/// <summary>
		/// Each of the two WWHRS unit slots holds a presence flag, a code, manufacturer, model and
		/// version strings, and two shower counts, with the slot number as the suffix.
		/// </summary>
		public bool? WWHRSPresent1 { get; set; }
		public int? WWHRSCode1 { get; set; }
		public string WWHRSManufacturer1 { get; set; }
		public string WWHRSModel1 { get; set; }
		public string WWHRSVersion1 { get; set; }
		public int? WWHRSShowersBath1 { get; set; }
		public int? WWHRSShowersNoBath1 { get; set; }
		public bool? WWHRSPresent2 { get; set; }
		public int? WWHRSCode2 { get; set; }
		public string WWHRSManufacturer2 { get; set; }
		public string WWHRSModel2 { get; set; }
		public string WWHRSVersion2 { get; set; }
		public int? WWHRSShowersBath2 { get; set; }
		public int? WWHRSShowersNoBath2 { get; set; }
		/// <summary>
		/// The solar heating fields cover presence and a known flag, evidence strings, collector
		/// data, storage flags and volume.
		/// </summary>
		public bool? SolarHeatingPresent { get; set; }
		public bool? SolarHeatingKnown { get; set; }
		public string SolarHeatingEvidence1 { get; set; }
		public string SolarHeatingCollectorSource { get; set; }
		public string SolarHeatingCollectorAngle { get; set; }
		public string SolarHeatingCollectorOrientation { get; set; }
		public string SolarHeatingShading { get; set; }
		public string SolarHeatingPumpType { get; set; }
		public string SolarHeatingShowerType { get; set; }
		public bool? SolarHeatingCollectorKnown { get; set; }
		public string SolarHeatingEvidence2 { get; set; }
		public string SolarHeatingCollectorType { get; set; }
		public double? SolarHeatingArea { get; set; }
		public double? SolarHeatingZLCEfficiency { get; set; }
		public double? SolarHeatingAreaCollectorHeatLoss { get; set; }
		/// <summary>
		/// This name carries a "2" with no "1" partner; the earlier field of the same name ends
		/// without a number.
		/// </summary>
		public double? SolarHeatingAreaCollectorHeatLoss2 { get; set; }
		public bool? SolarHeatingStorageKnown { get; set; }
		public bool? SolarHeatingStorageCombined { get; set; }
		public double? SolarHeatingStorageVolume { get; set; }
		/// <summary>
		/// The first PV array's power, angle, orientation and shading fields have no suffix, and
		/// arrays 2 and 3 add the suffix 2 or 3. The angle, orientation and shading values are
		/// strings.
		/// </summary>
		public bool? PVpresent { get; set; }
		/// <summary>
		/// A short? holds -32768 to 32767, and the class itself places no bound such as 0 to 100 on
		/// this value.
		/// </summary>
		public short? PVpercentage { get; set; }
		public bool? PVKnown { get; set; }
		public string PVEvidence { get; set; }
		public double? PVPower { get; set; }
		public bool? PVConnected { get; set; }
		public string PVAngle { get; set; }
		public string PVOrientation { get; set; }
		public string PVShading { get; set; }
		/// <summary>
		/// PVConnected1, PVConnected2 and PVConnected3 each follow a set of array fields, and
		/// PVConnected above comes earlier still, so there are four connection flags in this run.
		/// </summary>
		public bool? PVConnected1 { get; set; }
		public double? PVPower2 { get; set; }
		public string PVAngle2 { get; set; }
		public string PVOrientation2 { get; set; }
		public string PVShading2 { get; set; }
		public bool? PVConnected2 { get; set; }
		public double? PVPower3 { get; set; }
		public string PVAngle3 { get; set; }
		public string PVOrientation3 { get; set; }
		public string PVShading3 { get; set; }
		public bool? PVConnected3 { get; set; }
		/// <summary>
		/// The turbine fields hold presence, a known flag, evidence text, a turbine count and two
		/// double measurements.
		/// </summary>
		public bool? WTPresent { get; set; }
		public bool? WTKnown { get; set; }
		public string WTEvidence { get; set; }
		public int? WTNoOfTurbines { get; set; }
		public double? WTRotorDiameter { get; set; }
		public double? WTTurbineHeight { get; set; }
		/// <summary>
		/// Three standalone nullable flags, stored as 0 or 1 integers when set.
		/// </summary>
		public bool? CWAccessIssues { get; set; }
		public bool? CWNarrowCavity { get; set; }
		public bool? CWHighExposure { get; set; }
		/// <summary>
		/// Numeric codes for heating and fuel: primary, controls, secondary and water.
		/// WaterHeatingFuel after them is a string.
		/// </summary>
		public int? HeatingCodePrimary { get; set; }
		public int? FuelCodePrimary { get; set; }
		public int? HeatingCodeControls { get; set; }
		public int? HeatingCodeSecondary { get; set; }
		public int? FuelCodeSecondary { get; set; }
		public int? HeatingCodeWater { get; set; }
		public int? FuelCodeWater { get; set; }
		public string WaterHeatingFuel { get; set; }
		/// <summary>
		/// The second heating set's codes, limited to primary, fuel and controls; there is no
		/// secondary or water counterpart.
		/// </summary>
		public int? HeatingCodePrimary_2 { get; set; }
		public int? FuelCodePrimary_2 { get; set; }
		public int? HeatingCodeControls_2 { get; set; }
		/// <summary>
		/// A version string and a nullable date for the boiler database. EDVersion and EDDate
		/// further down follow the same pairing.
		/// </summary>
		public string BoilerDatabaseVersion { get; set; }
		/// <summary>
		/// sqlite-net stores DateTime either as ticks or as text, depending on how the connection
		/// was opened, so reading the column with other tools depends on that setting.
		/// </summary>
		public DateTime? BoilerDatabaseDate { get; set; }
		/// <summary>
		/// Holds a boiler code, an efficiency, a category, a group, flags, a warm-air count and a
		/// controls code. The same eight fields follow with a "_2" suffix.
		/// </summary>
		public int? BoilerCode { get; set; }
		public double? BoilerEfficiency { get; set; }
		public int? PrimaryHeatingCategory { get; set; }
		public int? PrimaryHeatingGroup { get; set; }
		public bool? AutoFanAssisted { get; set; }
		public short? NoOfWarmAir { get; set; }
		public bool? CondensingBoiler { get; set; }
		public int? ControlsCode { get; set; }
		/// <summary>
		/// The second heating set's copy of the eight fields above, in the same order.
		/// </summary>
		public int? BoilerCode_2 { get; set; }
		public double? BoilerEfficiency_2 { get; set; }
		public int? PrimaryHeatingCategory_2 { get; set; }
		public int? PrimaryHeatingGroup_2 { get; set; }
		public bool? AutoFanAssisted_2 { get; set; }
		public short? NoOfWarmAir_2 { get; set; }
		public bool? CondensingBoiler_2 { get; set; }
		public int? ControlsCode_2 { get; set; }
		/// <summary>
		/// Names that start with an underscore keep it in the column name. This set holds store,
		/// boiler type, flue and service fields, and a "_2" copy follows.
		/// </summary>
		public string _StoreType { get; set; }
		public double? _StoreVolume { get; set; }
		public string _StoreInsulationType { get; set; }
		public short? _StoreInsulationThickness { get; set; }
		public string _LastYearOfManufacture { get; set; }
		public string _MainType { get; set; }
		public bool? _AutoCombi { get; set; }
		public bool? _StorageCombi { get; set; }
		public bool? _Combi { get; set; }
		public string _FlueType { get; set; }
		public bool? _FanAssisted { get; set; }
		public double? _BoilerECase { get; set; }
		public double? _BoilerEWater { get; set; }
		public string _ServiceProvision { get; set; }
		public string _HWVessel { get; set; }
		/// <summary>
		/// The "_2" copy of the underscore-prefixed set above, in the same order and with the same
		/// types.
		/// </summary>
		public string _StoreType_2 { get; set; }
		public double? _StoreVolume_2 { get; set; }
		public string _StoreInsulationType_2 { get; set; }
		public short? _StoreInsulationThickness_2 { get; set; }
		public string _LastYearOfManufacture_2 {get;set; }
		public string _MainType_2 { get; set; }
		public bool? _AutoCombi_2 { get; set; }
		public bool? _StorageCombi_2 { get; set; }
		public bool? _Combi_2 { get; set; }
		public string _FlueType_2 { get; set; }
		public bool? _FanAssisted_2 { get; set; }
		public double? _BoilerECase_2 { get; set; }
		public double? _BoilerEWater_2 { get; set; }
		public string _ServiceProvision_2 { get; set; }
		public string _HWVessel_2 { get; set; }
        public string EDVersion { get; set; }
		public DateTime? EDDate { get; set; }
		/// <summary>
		/// ConsultantName, SurveyorName and Telephone are free-text strings, and the class checks
		/// neither their format nor their length.
		/// </summary>
		public string ConsultantName { get; set; }
		/// <summary>
		/// Glazing for the extensions is stored as a string plus a short? percentage, for both
		/// Extension and Extension2, and window area for those two is stored as text.
		/// </summary>
		public string DoubleGlazingInstalledExtension { get; set; }
		public short? DoubleGlazingPercentageExtension { get; set; }
		public string ImmersionType { get; set; }
		public string WindowAreaExtension2 { get; set; }
		public string SurveyorName { get; set; }
		public string Telephone { get; set; }
		public string WindowAreaExtension { get; set; }
		/// <summary>
		/// The counts of open flues and gas fires are short?; null means no count was recorded,
		/// which differs from 0.
		/// </summary>
		public short? NoOfOpenFlues { get; set; }
		public short? NoOfGasFires { get; set; }
		/// <summary>
		/// A double separate from CylinderSize and OtherCylinderSize above, so the row can hold
		/// more than one size value.
		/// </summary>
		public double? SolarHeatingCylinderSize { get; set; }
		public bool? CommunityHeatingKnown { get; set; }
		public short? DoubleGlazingPercentageExtension2 { get; set; }
		public string DoubleGlazingInstalledExtension2 { get; set; }
		/// <summary>
		/// The double- and single-glazing areas are doubles for the main part and the first
		/// extension only.
		/// </summary>
		public double? DoubleGlazingAreaMain { get; set; }
        public double? SingleGlazingAreaMain { get; set; }
		public double? DoubleGlazingAreaExtension { get; set; }
        public double? SingleGlazingAreaExtension { get; set; }
		/// <summary>
		/// These two strings sit apart from PrimaryHeatingType2 and WaterHeatingType, and nothing
		/// in the class keeps them equal.
		/// </summary>
		public string PrimaryHeatingType2RDSAP { get; set; }
		public string WaterHeatingTypeRDSAP { get; set; }
		/// <summary>
		/// Two nullable doubles with an "Old" suffix. Nothing in this class derives them from any
		/// other field or refreshes them.
		/// </summary>
		public double? SAPValueOld { get; set; }
		public double? EIValueOld { get; set; }
		/// <summary>
		/// An int? with no attached meaning in this class; null when unset.
		/// </summary>
		public int? CloneType { get; set; }
		public string Comments { get; set; }
        /// <summary>
        /// A nullable flag that nothing in this class sets; a caller must write it for it to hold
        /// true or false.
        /// </summary>
        public bool? Updated { get; set; }
        /// <summary>
        /// Two nullable flags numbered 1 and 2 and stored as integers. Like the other bool? fields
        /// they stay null until set.
        /// </summary>
        public bool? IntegralPFGHRD1 { get; set; }
        public bool? IntegralPFGHRD2 { get; set; }
	}
}
