/*
 * Holds one property's survey answers for windows, doors, floors and roofs as a sqlite-net mapped
 * row in the P_Data_RDSAP_992_2 table. Each public get/set property becomes a column of the same
 * name, and the nullable types let a column stay NULL until a value is entered. The row is keyed
 * by PropertyCode, so a property has at most one row here. Repeated items are spread over numbered
 * or suffixed columns instead of child tables, so a whole set of windows or building parts loads
 * and saves as one row.
 */
namespace DralaVio.Access.Entities
{
    using SQLite;

    /// <summary>
    /// The table name is fixed here rather than taken from the class name. Renaming the class
    /// leaves the stored table as it is, but editing this string points the class at a different
    /// table.
    /// </summary>
    [TableAttribute("P_Data_RDSAP_992_2")]
    public class EntityRdSAPData_992_2 : EntityModifiableBase
    {
        /// <summary>
        /// There is no AutoIncrement, so the caller must set PropertyCode before saving. A plain
        /// insert of a code that is already stored fails on the key, while an insert-or-replace
        /// deletes the old row and writes this one whole, so any column left null here becomes
        /// NULL.
        /// </summary>
        [PrimaryKey]
        public int PropertyCode { get; set; }

        #region Windows
        /// <summary>
        /// This main-window area is a string, while the per-window areas further down are double?.
        /// Code that compares or totals them has to parse this one, for example turning "12.5" into
        /// 12.5, and must cope with text that does not parse.
        /// </summary>
        public string WindowAreaMain { get; set; }
        public bool? DoubleGlazingMultipleMain { get; set; }
        /// <summary>
        /// A short? column accepts -32768 to 32767. A value such as 150 is stored without
        /// complaint, because nothing in this record holds it to a percentage range.
        /// </summary>
        public short? DoubleGlazingPercentageMain { get; set; }
        /// <summary>
        /// This is a three-state flag: null means unanswered, and false and true are the two
        /// answers. SQLite stores these as NULL, 0 and 1. It sits beside the main U-value, g-value
        /// and source columns, which the per-window sets below repeat.
        /// </summary>
        public bool? DoubleGlazingValuesKnown { get; set; }
        public double? DoubleGlazingUValue { get; set; }
        public double? DoubleGlazingGValue { get; set; }
        public string DoubleGlazingSource { get; set; }
        public string DoubleGlazingTypeMain { get; set; }
        public string DoubleGlazingInstalledMain { get; set; }
        public bool? DoubleGlazingFrameTypePVCMain { get; set; }
        public string DoubleGlazingAirGapMain { get; set; }

        /// <summary>
        /// The twelve window slots are flattened into sets of columns with suffixes 1 to 12. Slot n
        /// is read from WindowLocationn, WindowOrientationn, DoubleGlazingValuesKnownn,
        /// DoubleGlazingUValuen, DoubleGlazingGValuen, DoubleGlazingSourcen, WindowTypen,
        /// FrameTypePVCn, AirGapn, WindowAream and Rooflightn, with m equal to n. That gives eleven
        /// columns per slot and 132 in all. Adding a thirteenth slot means adding one column to
        /// every set.
        /// </summary>
        public string WindowLocation1 { get; set; }
        public string WindowLocation2 { get; set; }
        public string WindowLocation3 { get; set; }
        public string WindowLocation4 { get; set; }
        public string WindowLocation5 { get; set; }
        public string WindowLocation6 { get; set; }
        public string WindowLocation7 { get; set; }
        public string WindowLocation8 { get; set; }
        public string WindowLocation9 { get; set; }
        public string WindowLocation10 { get; set; }
        public string WindowLocation11 { get; set; }
        public string WindowLocation12 { get; set; }

        /// <summary>
        /// Orientation is kept as free text, so its values are whatever the writer stored and are
        /// not checked against a fixed list here.
        /// </summary>
        public string WindowOrientation1 { get; set; }
        public string WindowOrientation2 { get; set; }
        public string WindowOrientation3 { get; set; }
        public string WindowOrientation4 { get; set; }
        public string WindowOrientation5 { get; set; }
        public string WindowOrientation6 { get; set; }
        public string WindowOrientation7 { get; set; }
        public string WindowOrientation8 { get; set; }
        public string WindowOrientation9 { get; set; }
        public string WindowOrientation10 { get; set; }
        public string WindowOrientation11 { get; set; }
        public string WindowOrientation12 { get; set; }

        /// <summary>
        /// For slot 4, the flag DoubleGlazingValuesKnown4 goes with DoubleGlazingUValue4,
        /// DoubleGlazingGValue4 and DoubleGlazingSource4. Reading the values of one slot under
        /// another slot's flag would mix two windows.
        /// </summary>
        public bool? DoubleGlazingValuesKnown1 { get; set; }
        public bool? DoubleGlazingValuesKnown2 { get; set; }
        public bool? DoubleGlazingValuesKnown3 { get; set; }
        public bool? DoubleGlazingValuesKnown4 { get; set; }
        public bool? DoubleGlazingValuesKnown5 { get; set; }
        public bool? DoubleGlazingValuesKnown6 { get; set; }
        public bool? DoubleGlazingValuesKnown7 { get; set; }
        public bool? DoubleGlazingValuesKnown8 { get; set; }
        public bool? DoubleGlazingValuesKnown9 { get; set; }
        public bool? DoubleGlazingValuesKnown10 { get; set; }
        public bool? DoubleGlazingValuesKnown11 { get; set; }
        public bool? DoubleGlazingValuesKnown12 { get; set; }

        public double? DoubleGlazingUValue1 { get; set; }
        public double? DoubleGlazingUValue2 { get; set; }
        public double? DoubleGlazingUValue3 { get; set; }
        public double? DoubleGlazingUValue4 { get; set; }
        public double? DoubleGlazingUValue5 { get; set; }
        public double? DoubleGlazingUValue6 { get; set; }
        public double? DoubleGlazingUValue7 { get; set; }
        public double? DoubleGlazingUValue8 { get; set; }
        public double? DoubleGlazingUValue9 { get; set; }
        public double? DoubleGlazingUValue10 { get; set; }
        public double? DoubleGlazingUValue11 { get; set; }
        public double? DoubleGlazingUValue12 { get; set; }

        public double? DoubleGlazingGValue1 { get; set; }
        public double? DoubleGlazingGValue2 { get; set; }
        public double? DoubleGlazingGValue3 { get; set; }
        public double? DoubleGlazingGValue4 { get; set; }
        public double? DoubleGlazingGValue5 { get; set; }
        public double? DoubleGlazingGValue6 { get; set; }
        public double? DoubleGlazingGValue7 { get; set; }
        public double? DoubleGlazingGValue8 { get; set; }
        public double? DoubleGlazingGValue9 { get; set; }
        public double? DoubleGlazingGValue10 { get; set; }
        public double? DoubleGlazingGValue11 { get; set; }
        public double? DoubleGlazingGValue12 { get; set; }

        public string DoubleGlazingSource1 { get; set; }
        public string DoubleGlazingSource2 { get; set; }
        public string DoubleGlazingSource3 { get; set; }
        public string DoubleGlazingSource4 { get; set; }
        public string DoubleGlazingSource5 { get; set; }
        public string DoubleGlazingSource6 { get; set; }
        public string DoubleGlazingSource7 { get; set; }
        public string DoubleGlazingSource8 { get; set; }
        public string DoubleGlazingSource9 { get; set; }
        public string DoubleGlazingSource10 { get; set; }
        public string DoubleGlazingSource11 { get; set; }
        public string DoubleGlazingSource12 { get; set; }

        public string WindowType1 { get; set; }
        public string WindowType2 { get; set; }
        public string WindowType3 { get; set; }
        public string WindowType4 { get; set; }
        public string WindowType5 { get; set; }
        public string WindowType6 { get; set; }
        public string WindowType7 { get; set; }
        public string WindowType8 { get; set; }
        public string WindowType9 { get; set; }
        public string WindowType10 { get; set; }
        public string WindowType11 { get; set; }
        public string WindowType12 { get; set; }

        /// <summary>
        /// This nullable bool separates "not answered" (null) from "answered no" (false) for each
        /// slot's frame.
        /// </summary>
        public bool? FrameTypePVC1 { get; set; }
        public bool? FrameTypePVC2 { get; set; }
        public bool? FrameTypePVC3 { get; set; }
        public bool? FrameTypePVC4 { get; set; }
        public bool? FrameTypePVC5 { get; set; }
        public bool? FrameTypePVC6 { get; set; }
        public bool? FrameTypePVC7 { get; set; }
        public bool? FrameTypePVC8 { get; set; }
        public bool? FrameTypePVC9 { get; set; }
        public bool? FrameTypePVC10 { get; set; }
        public bool? FrameTypePVC11 { get; set; }
        public bool? FrameTypePVC12 { get; set; }

        public string AirGap1 { get; set; }
        public string AirGap2 { get; set; }
        public string AirGap3 { get; set; }
        public string AirGap4 { get; set; }
        public string AirGap5 { get; set; }
        public string AirGap6 { get; set; }
        public string AirGap7 { get; set; }
        public string AirGap8 { get; set; }
        public string AirGap9 { get; set; }
        public string AirGap10 { get; set; }
        public string AirGap11 { get; set; }
        public string AirGap12 { get; set; }

        /// <summary>
        /// Unlike WindowAreaMain, the per-slot areas are numeric, so totals over slots can add them
        /// directly once nulls are skipped or treated as zero.
        /// </summary>
        public double? WindowArea1 { get; set; }
        public double? WindowArea2 { get; set; }
        public double? WindowArea3 { get; set; }
        public double? WindowArea4 { get; set; }
        public double? WindowArea5 { get; set; }
        public double? WindowArea6 { get; set; }
        public double? WindowArea7 { get; set; }
        public double? WindowArea8 { get; set; }
        public double? WindowArea9 { get; set; }
        public double? WindowArea10 { get; set; }
        public double? WindowArea11 { get; set; }
        public double? WindowArea12 { get; set; }

        /// <summary>
        /// A rooflight flag is stored per slot, so a slot can stand for either a wall window or a
        /// rooflight under the same set of columns.
        /// </summary>
        public bool? Rooflight1 { get; set; }
        public bool? Rooflight2 { get; set; }
        public bool? Rooflight3 { get; set; }
        public bool? Rooflight4 { get; set; }
        public bool? Rooflight5 { get; set; }
        public bool? Rooflight6 { get; set; }
        public bool? Rooflight7 { get; set; }
        public bool? Rooflight8 { get; set; }
        public bool? Rooflight9 { get; set; }
        public bool? Rooflight10 { get; set; }
        public bool? Rooflight11 { get; set; }
        public bool? Rooflight12 { get; set; }
        #endregion

        /// <summary>
        /// The doors fields are single values rather than per-door slots. NoOfDoors and
        /// NoOfInsulatedDoors are separate nullable counts, and this record does not require the
        /// insulated count to stay within the total.
        /// </summary>
        public int? PercentDraughtStripped { get; set; }
        public int? NoOfDoors { get; set; }
        public double? UninsulatedDoorsUValue { get; set; }
        public int? NoOfInsulatedDoors { get; set; }
        public double? InsulatedDoorsUValue { get; set; }
        public string DoorsInsulationEvidence { get; set; }

        /// <summary>
        /// The basement floor has only this one pair of columns, with no extension counterparts,
        /// unlike the ground and exposed floor groups.
        /// </summary>
        public string BasementFloorInsulation { get; set; }
        public string BasementFloorInsulationEvidence { get; set; }

        /// <summary>
        /// The main ground floor group has eight columns. The same eight repeat with the suffixes
        /// Extension, Extension2, Extension3 and Extension4, giving five building parts.
        /// </summary>
        public string GroundFloorType { get; set; }
        public string GroundFloorConstruction { get; set; }
        public string GroundFloorInsulation { get; set; }
        /// <summary>
        /// The known flag, U-value and evidence columns work together: the double? holds the number
        /// and the string records its evidence. Insulation thickness is a string, not a number, so
        /// it has to be parsed before any arithmetic.
        /// </summary>
        public bool? GroundFloorUValueKnown { get; set; }
        public double? GroundFloorUValue { get; set; }
        public string GroundFloorUValueEvidence { get; set; }
        public string GroundFloorInsulationThickness { get; set; }
        public string GroundFloorInsulationEvidence { get; set; }

        /// <summary>
        /// The exposed floor group has seven columns and repeats with the same five suffixes as the
        /// ground floor group. Its level is the only integer column in the group.
        /// </summary>
        public int? ExposedFloorLevel { get; set; }
        public string ExposedFloorType { get; set; }
        public string ExposedFloorInsulation { get; set; }
        public string ExposedFloorInsulationEvidence { get; set; }
        public bool? ExposedFloorUValueKnown { get; set; }
        public double? ExposedFloorUValue { get; set; }
        public string ExposedFloorUValueEvidence { get; set; }

        /// <summary>
        /// The first extension uses the bare suffix "Extension", not "Extension1". Code that builds
        /// a column name from a part number must treat part 1 differently from parts 2 to 4; for
        /// example, part 3 maps to GroundFloorTypeExtension3, but part 1 maps to
        /// GroundFloorTypeExtension.
        /// </summary>
        public string GroundFloorTypeExtension { get; set; }
        public string GroundFloorConstructionExtension { get; set; }
        public string GroundFloorInsulationExtension { get; set; }
        public bool? GroundFloorUValueKnownExtension { get; set; }
        public double? GroundFloorUValueExtension { get; set; }
        public string GroundFloorUValueEvidenceExtension { get; set; }
        public string GroundFloorInsulationThicknessExtension { get; set; }
        public string GroundFloorInsulationEvidenceExtension { get; set; }

        /// <summary>
        /// This exposed floor set belongs to the first extension. It pairs with the ground floor
        /// set just above through the shared "Extension" suffix.
        /// </summary>
        public int? ExposedFloorLevelExtension { get; set; }
        public string ExposedFloorTypeExtension { get; set; }
        public string ExposedFloorInsulationExtension { get; set; }
        public string ExposedFloorInsulationEvidenceExtension { get; set; }
        public bool? ExposedFloorUValueKnownExtension { get; set; }
        public double? ExposedFloorUValueExtension { get; set; }
        public string ExposedFloorUValueEvidenceExtension { get; set; }

        public string GroundFloorTypeExtension2 { get; set; }
        public string GroundFloorConstructionExtension2 { get; set; }
        public string GroundFloorInsulationExtension2 { get; set; }
        public bool? GroundFloorUValueKnownExtension2 { get; set; }
        public double? GroundFloorUValueExtension2 { get; set; }
        public string GroundFloorUValueEvidenceExtension2 { get; set; }
        public string GroundFloorInsulationThicknessExtension2 { get; set; }
        public string GroundFloorInsulationEvidenceExtension2 { get; set; }

        public int? ExposedFloorLevelExtension2 { get; set; }
        public string ExposedFloorTypeExtension2 { get; set; }
        public string ExposedFloorInsulationExtension2 { get; set; }
        public string ExposedFloorInsulationEvidenceExtension2 { get; set; }
        public bool? ExposedFloorUValueKnownExtension2 { get; set; }
        public double? ExposedFloorUValueExtension2 { get; set; }
        public string ExposedFloorUValueEvidenceExtension2 { get; set; }

        public string GroundFloorTypeExtension3 { get; set; }
        public string GroundFloorConstructionExtension3 { get; set; }
        public string GroundFloorInsulationExtension3 { get; set; }
        public bool? GroundFloorUValueKnownExtension3 { get; set; }
        public double? GroundFloorUValueExtension3 { get; set; }
        public string GroundFloorUValueEvidenceExtension3 { get; set; }
        public string GroundFloorInsulationThicknessExtension3 { get; set; }
        public string GroundFloorInsulationEvidenceExtension3 { get; set; }

        public int? ExposedFloorLevelExtension3 { get; set; }
        public string ExposedFloorTypeExtension3 { get; set; }
        public string ExposedFloorInsulationExtension3 { get; set; }
        public string ExposedFloorInsulationEvidenceExtension3 { get; set; }
        public bool? ExposedFloorUValueKnownExtension3 { get; set; }
        public double? ExposedFloorUValueExtension3 { get; set; }
        public string ExposedFloorUValueEvidenceExtension3 { get; set; }

        /// <summary>
        /// Extension4 is the highest suffix for floors and roofs alike, so five building parts in
        /// total can be recorded for a property.
        /// </summary>
        public string GroundFloorTypeExtension4 { get; set; }
        public string GroundFloorConstructionExtension4 { get; set; }
        public string GroundFloorInsulationExtension4 { get; set; }
        public bool? GroundFloorUValueKnownExtension4 { get; set; }
        public double? GroundFloorUValueExtension4 { get; set; }
        public string GroundFloorUValueEvidenceExtension4 { get; set; }
        public string GroundFloorInsulationThicknessExtension4 { get; set; }
        public string GroundFloorInsulationEvidenceExtension4 { get; set; }

        /// <summary>
        /// This is the last exposed floor set. Like the others it stores its U-value under the
        /// known flag's three states, so a null flag leaves the value unanswered.
        /// </summary>
        public int? ExposedFloorLevelExtension4 { get; set; }
        public string ExposedFloorTypeExtension4 { get; set; }
        public string ExposedFloorInsulationExtension4 { get; set; }
        public string ExposedFloorInsulationEvidenceExtension4 { get; set; }
        public bool? ExposedFloorUValueKnownExtension4 { get; set; }
        public double? ExposedFloorUValueExtension4 { get; set; }
        public string ExposedFloorUValueEvidenceExtension4 { get; set; }

        #region Roof
        /// <summary>
        /// Each roof part has nine columns: construction, access, insulation type, U-value known,
        /// U-value, U-value evidence, insulation thickness, extra-insulation flag and insulation
        /// evidence. The main part plus four extensions gives 45 roof columns.
        /// </summary>
        public string RoofConstructionMain { get; set; }
        public bool? RoofAccessMain { get; set; }
        public string RoofInsulationTypeMain { get; set; }
        public bool? RoofUValueKnownMain { get; set; }
        public double? RoofUValueMain { get; set; }
        public string RoofUValueEvidenceMain { get; set; }
        public string RoofInsulationThicknessMain { get; set; }
        /// <summary>
        /// The extra-insulation flag is a nullable bool kept apart from the thickness string, so a
        /// thickness can be recorded with this flag still unanswered.
        /// </summary>
        public bool? RoofInsulationExtraMain { get; set; }
        public string RoofInsulationEvidenceMain { get; set; }

        /// <summary>
        /// The roof extensions follow the floor naming, with "Extension" for the first and
        /// "Extension2" to "Extension4" after it. A roof part and a floor part with the same suffix
        /// can be matched by that suffix.
        /// </summary>
        public string RoofConstructionExtension { get; set; }
        public bool? RoofAccessExtension { get; set; }
        public string RoofInsulationTypeExtension { get; set; }
        public bool? RoofUValueKnownExtension { get; set; }
        public double? RoofUValueExtension { get; set; }
        public string RoofUValueEvidenceExtension { get; set; }
        public string RoofInsulationThicknessExtension { get; set; }
        public bool? RoofInsulationExtraExtension { get; set; }
        public string RoofInsulationEvidenceExtension { get; set; }

        public string RoofConstructionExtension2 { get; set; }
        public bool? RoofAccessExtension2 { get; set; }
        public string RoofInsulationTypeExtension2 { get; set; }
        public bool? RoofUValueKnownExtension2 { get; set; }
        public double? RoofUValueExtension2 { get; set; }
        public string RoofUValueEvidenceExtension2 { get; set; }
        public string RoofInsulationThicknessExtension2 { get; set; }
        public bool? RoofInsulationExtraExtension2 { get; set; }
        public string RoofInsulationEvidenceExtension2 { get; set; }

        public string RoofConstructionExtension3 { get; set; }
        public bool? RoofAccessExtension3 { get; set; }
        public string RoofInsulationTypeExtension3 { get; set; }
        public bool? RoofUValueKnownExtension3 { get; set; }
        public double? RoofUValueExtension3 { get; set; }
        public string RoofUValueEvidenceExtension3 { get; set; }
        public string RoofInsulationThicknessExtension3 { get; set; }
        public bool? RoofInsulationExtraExtension3 { get; set; }
        public string RoofInsulationEvidenceExtension3 { get; set; }

        /// <summary>
        /// This is the last roof set. Adding a sixth building part would need new columns in the
        /// floor and roof groups alike.
        /// </summary>
        public string RoofConstructionExtension4 { get; set; }
        public bool? RoofAccessExtension4 { get; set; }
        public string RoofInsulationTypeExtension4 { get; set; }
        public bool? RoofUValueKnownExtension4 { get; set; }
        public double? RoofUValueExtension4 { get; set; }
        public string RoofUValueEvidenceExtension4 { get; set; }
        public string RoofInsulationThicknessExtension4 { get; set; }
        public bool? RoofInsulationExtraExtension4 { get; set; }
        public string RoofInsulationEvidenceExtension4 { get; set; }
        #endregion
    }
}
