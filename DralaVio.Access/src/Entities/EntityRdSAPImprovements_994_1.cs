/*
 * Holds one sqlite-net row per PropertyId as a flat record of figures. It starts with four summary
 * blocks of value, rating, band, emissions, cost and primary-energy fields. After them come many
 * prefixed groups that each repeat the same per-group result fields, and then extra settings,
 * flags and before/after pairs keyed by the same prefixes. sqlite-net maps each public read/write
 * property to a column of the same name in the table named by the attribute. Nothing here keeps
 * related fields in step, so a group's value, rating and band change only when a caller writes
 * each of them.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// sqlite-net takes the table name from this attribute rather than from the class name. Raw SQL
    /// passed to Query or Execute must use this exact name, and renaming the class leaves the
    /// stored table unchanged. Changing the string instead points the mapping at a different table,
    /// and rows saved under the old name are no longer read through this class.
    /// </summary>
    [Table("P_Improvements_RDSAP_994_1")]
    public class EntityRdSAPImprovements_994_1 : EntityBase
    {
        /// <summary>
        /// The row key. No AutoIncrement is declared, so sqlite-net does not assign it and the
        /// caller must set it before Insert. A fresh instance holds 0, so inserting two instances
        /// without setting it collides on key 0: the second Insert fails with a constraint error,
        /// while InsertOrReplace would overwrite the first row instead. Update and Delete find the
        /// row by this value alone. Update writes every mapped column, so saving a partly filled
        /// instance overwrites stored columns with that instance's defaults.
        /// </summary>
        [PrimaryKey]
        public int PropertyId { get; set; }
        /// <summary>
        /// A single text column; whatever structure its content has is built and parsed by callers,
        /// and a null here is stored as SQL NULL rather than as an empty string.
        /// </summary>
        public string SelectedImprovementsEPC { get; set; }
        /// <summary>
        /// The Current_ block and the three blocks after it share one shape: SAPvalue and EIvalue
        /// as double, SAPrating and EIrating as int, SAPband and EIband as string, then
        /// CO2emissions, EnergyCost and PrimaryEnergy as double. Value, rating and band are three
        /// independent columns. Writing Current_SAPvalue = 68.6 leaves Current_SAPrating at its old
        /// value (0 on a new instance) until a caller sets it too. Converting 68.6 with an int cast
        /// gives 68, while Math.Round gives 69, so the caller's choice decides the stored rating.
        /// </summary>
        public double Current_SAPvalue { get; set; }
        public int Current_SAPrating { get; set; }
        public string Current_SAPband { get; set; }
        public double Current_EIvalue { get; set; }
        public int Current_EIrating { get; set; }
        public string Current_EIband { get; set; }
        public double Current_CO2emissions { get; set; }
        public double Current_EnergyCost { get; set; }
        public double Current_PrimaryEnergy { get; set; }
        /// <summary>
        /// The S_Potential_ block repeats the Current_ shape column for column under its own
        /// prefix; nothing in the class copies or compares figures between blocks, so filling one
        /// block leaves every other block as it was.
        /// </summary>
        public double S_Potential_SAPvalue { get; set; }
        public int S_Potential_SAPrating { get; set; }
        public string S_Potential_SAPband { get; set; }
        public double S_Potential_EIvalue { get; set; }
        public int S_Potential_EIrating { get; set; }
        public string S_Potential_EIband { get; set; }
        public double S_Potential_CO2emissions { get; set; }
        public double S_Potential_EnergyCost { get; set; }
        public double S_Potential_PrimaryEnergy { get; set; }
        /// <summary>
        /// Potential_ is a separate set of columns from S_Potential_ despite the overlapping name;
        /// writing Potential_SAPband has no effect on S_Potential_SAPband, and queries must name
        /// the exact prefix they mean.
        /// </summary>
        public double Potential_SAPvalue { get; set; }
        public int Potential_SAPrating { get; set; }
        public string Potential_SAPband { get; set; }
        public double Potential_EIvalue { get; set; }
        public int Potential_EIrating { get; set; }
        public string Potential_EIband { get; set; }
        public double Potential_CO2emissions { get; set; }
        public double Potential_EnergyCost { get; set; }
        public double Potential_PrimaryEnergy { get; set; }
        /// <summary>
        /// Enhanced_ closes the summary section and is the last block with a PrimaryEnergy column;
        /// the prefixed groups below carry emissions, cost and reduction figures but no
        /// PrimaryEnergy field.
        /// </summary>
        public double Enhanced_SAPvalue { get; set; }
        public int Enhanced_SAPrating { get; set; }
        public string Enhanced_SAPband { get; set; }
        public double Enhanced_EIvalue { get; set; }
        public int Enhanced_EIrating { get; set; }
        public string Enhanced_EIband { get; set; }
        public double Enhanced_CO2emissions { get; set; }
        public double Enhanced_EnergyCost { get; set; }
        public double Enhanced_PrimaryEnergy { get; set; }

        /// <summary>
        /// Each prefixed group from here to the settings section declares the same run of fields.
        /// These are a RecNumber, then SAP and EI value, rating and band fields, CO2emissions and
        /// EnergyCost, then IndicativeCost, two cost-saving figures, CO2 and energy reductions, and
        /// SAP and EI changes. Each run ends with a Selected flag, Status and Cancelled text, and a
        /// GDFinance and GDRepayment pair. Here the order is value, value, rating, rating, band,
        /// band, unlike the summary blocks, but sqlite-net matches columns by name, so declaration
        /// order does not affect reading or writing.
        /// </summary>
        public int A_RecNumber { get; set; }
        public double A_SAPvalue { get; set; }
        public double A_EIvalue { get; set; }
        public int A_SAPrating { get; set; }
        public int A_EIrating { get; set; }
        public string A_SAPband{ get; set; }
        public string A_EIband { get; set; }
        public double A_CO2emissions { get; set; }
        public double A_EnergyCost { get; set; }
        /// <summary>
        /// IndicativeCost is the one cost field stored as text, so it holds whatever a caller
        /// writes and cannot be summed or compared numerically in SQL without conversion. In an
        /// ORDER BY on it, "1000" sorts before "500" because SQLite compares the strings character
        /// by character.
        /// </summary>
        public string A_IndicativeCost { get; set; }
        /// <summary>
        /// CostSaving and CostSavingStd are two independent doubles; neither is computed from the
        /// other or from EnergyCost here, so a caller changing one must set the other itself if the
        /// two are expected to agree.
        /// </summary>
        public double A_CostSaving { get; set; }
        public double A_CostSavingStd { get; set; }
        public double A_CO2reduction { get; set; }
        public double A_EnergyReduction { get; set; }
        /// <summary>
        /// The change and reduction figures are stored, not derived: A_SAPchange is not recomputed
        /// from A_SAPvalue and Current_SAPvalue. With A_SAPvalue 72.0 over Current_SAPvalue 68.6,
        /// the column shows a change only if a caller writes it, and the double subtraction gives a
        /// value close to, but not exactly, 3.4. As a double, the change can hold fractions that
        /// the int rating fields cannot.
        /// </summary>
        public double A_SAPchange { get; set; }
        public double A_EIchange { get; set; }
        /// <summary>
        /// Selected is a bool, which sqlite-net stores as the integer 1 or 0, so raw SQL sees
        /// numbers in this column; a new instance starts unselected.
        /// </summary>
        public bool A_Selected { get; set; }
        /// <summary>
        /// Status and Cancelled are free text even though Cancelled sits beside a bool flag; no
        /// code here restricts their values, and a null stays NULL in the table.
        /// </summary>
        public string A_Status { get; set; }
        public string A_Cancelled { get; set; }
        /// <summary>
        /// GDFinance is text while GDRepayment is a double, so the two are written separately and
        /// no rule here requires a repayment figure only when the finance text is set.
        /// </summary>
        public string A_GDFinance { get; set; }
        public double A_GDRepayment { get; set; }
        /// <summary>
        /// Only the A, A2, A3, B, B4, Q, W1, W2, I, X and U groups declare an Affects column. Code
        /// that builds a name from a group prefix plus _Affects finds no such property or column
        /// for the other groups, such as C or Z1.
        /// </summary>
        public string A_Affects { get; set; }
        
        /// <summary>
        /// A2 is a full second copy of the field run in its own columns and shares no RecNumber,
        /// flag or figure with A. Its only companion settings below are A2_RoofInsulationThickness,
        /// A2_Conditional and the A2 UValue pair.
        /// </summary>
        public int A2_RecNumber { get; set; }
        public double A2_SAPvalue { get; set; }
        public double A2_EIvalue { get; set; }
        public int A2_SAPrating { get; set; }
        public int A2_EIrating { get; set; }
        public string A2_SAPband { get; set; }
        public string A2_EIband { get; set; }
        public double A2_CO2emissions { get; set; }
        public double A2_EnergyCost { get; set; }
        public string A2_IndicativeCost { get; set; }
        public double A2_CostSaving { get; set; }
        public double A2_CostSavingStd { get; set; }
        public double A2_CO2reduction { get; set; }
        public double A2_EnergyReduction { get; set; }
        public double A2_SAPchange { get; set; }
        public double A2_EIchange { get; set; }
        public bool A2_Selected { get; set; }
        public string A2_Status { get; set; }
        public string A2_Cancelled { get; set; }
        public string A2_GDFinance { get; set; }
        public double A2_GDRepayment { get; set; }
        public string A2_Affects { get; set; }

        /// <summary>
        /// A3's companion settings below are A3_RoomsInRoofInsulationThickness, A3_Conditional and
        /// an A3 UValue pair; no attribute or code links them to this run, so the link is by prefix
        /// only.
        /// </summary>
        public int A3_RecNumber { get; set; }
        public double A3_SAPvalue { get; set; }
        public double A3_EIvalue { get; set; }
        public int A3_SAPrating { get; set; }
        public int A3_EIrating { get; set; }
        public string A3_SAPband { get; set; }
        public string A3_EIband { get; set; }
        public double A3_CO2emissions { get; set; }
        public double A3_EnergyCost { get; set; }
        public string A3_IndicativeCost { get; set; }
        public double A3_CostSaving { get; set; }
        public double A3_CostSavingStd { get; set; }
        public double A3_CO2reduction { get; set; }
        public double A3_EnergyReduction { get; set; }
        public double A3_SAPchange { get; set; }
        public double A3_EIchange { get; set; }
        public bool A3_Selected { get; set; }
        public string A3_Status { get; set; }
        public string A3_Cancelled { get; set; }
        public string A3_GDFinance { get; set; }
        public double A3_GDRepayment { get; set; }
        public string A3_Affects { get; set; }

        /// <summary>
        /// B's prefix is shared by ten B_Selected flags, seven B_Conditional flags and the B UValue
        /// pair further down. Those flags are plain booleans and do not change B_Selected, which
        /// callers must set on its own.
        /// </summary>
        public int B_RecNumber { get; set; }
        public double B_SAPvalue { get; set; }
        public double B_EIvalue { get; set; }
        public int B_SAPrating { get; set; }
        public int B_EIrating { get; set; }
        public string B_SAPband { get; set; }
        public string B_EIband { get; set; }
        public double B_CO2emissions { get; set; }
        public double B_EnergyCost { get; set; }
        public string B_IndicativeCost { get; set; }
        public double B_CostSaving { get; set; }
        public double B_CostSavingStd { get; set; }
        public double B_CO2reduction { get; set; }
        public double B_EnergyReduction { get; set; }
        public double B_SAPchange { get; set; }
        public double B_EIchange { get; set; }
        public bool B_Selected { get; set; }
        public string B_Status { get; set; }
        public string B_Cancelled { get; set; }
        public string B_GDFinance { get; set; }
        public double B_GDRepayment { get; set; }
        public string B_Affects { get; set; }

        /// <summary>
        /// B4 is a separate group from B, with distinct columns and no selection, conditional or
        /// before/after fields of its own below, only the Affects column it declares here.
        /// </summary>
        public int B4_RecNumber { get; set; }
        public double B4_SAPvalue { get; set; }
        public double B4_EIvalue { get; set; }
        public int B4_SAPrating { get; set; }
        public int B4_EIrating { get; set; }
        public string B4_SAPband { get; set; }
        public string B4_EIband { get; set; }
        public double B4_CO2emissions { get; set; }
        public double B4_EnergyCost { get; set; }
        public string B4_IndicativeCost { get; set; }
        public double B4_CostSaving { get; set; }
        public double B4_CostSavingStd { get; set; }
        public double B4_CO2reduction { get; set; }
        public double B4_EnergyReduction { get; set; }
        public double B4_SAPchange { get; set; }
        public double B4_EIchange { get; set; }
        public bool B4_Selected { get; set; }
        public string B4_Status { get; set; }
        public string B4_Cancelled { get; set; }
        public string B4_GDFinance { get; set; }
        public double B4_GDRepayment { get; set; }
        public string B4_Affects { get; set; }

        /// <summary>
        /// Q is one of three groups starting with Q, along with Q2 and Q1, and each keeps its own
        /// columns. Q's extra settings below are Q_WallInsulationType, Q_WallInsulationThickness,
        /// Q_Percentage, Q_Conditional and a UValue pair.
        /// </summary>
        public int Q_RecNumber { get; set; }
        public double Q_SAPvalue { get; set; }
        public double Q_EIvalue { get; set; }
        public int Q_SAPrating { get; set; }
        public int Q_EIrating { get; set; }
        public string Q_SAPband { get; set; }
        public string Q_EIband { get; set; }
        public double Q_CO2emissions { get; set; }
        public double Q_EnergyCost { get; set; }
        public string Q_IndicativeCost { get; set; }
        public double Q_CostSaving { get; set; }
        public double Q_CostSavingStd { get; set; }
        public double Q_CO2reduction { get; set; }
        public double Q_EnergyReduction { get; set; }
        public double Q_SAPchange { get; set; }
        public double Q_EIchange { get; set; }
        public bool Q_Selected { get; set; }
        public string Q_Status { get; set; }
        public string Q_Cancelled { get; set; }
        public string Q_GDFinance { get; set; }
        public double Q_GDRepayment { get; set; }
        public string Q_Affects { get; set; }

        /// <summary>
        /// W1 and W2 are two full groups, each with its own UValue pair below. The later
        /// W_FloorInsulationThickness and W_Conditional use the bare W prefix, which no result
        /// group declares, and nothing here links them to either group.
        /// </summary>
        public int W1_RecNumber { get; set; }
        public double W1_SAPvalue { get; set; }
        public double W1_EIvalue { get; set; }
        public int W1_SAPrating { get; set; }
        public int W1_EIrating { get; set; }
        public string W1_SAPband { get; set; }
        public string W1_EIband { get; set; }
        public double W1_CO2emissions { get; set; }
        public double W1_EnergyCost { get; set; }
        public string W1_IndicativeCost { get; set; }
        public double W1_CostSaving { get; set; }
        public double W1_CostSavingStd { get; set; }
        public double W1_CO2reduction { get; set; }
        public double W1_EnergyReduction { get; set; }
        public double W1_SAPchange { get; set; }
        public double W1_EIchange { get; set; }
        public bool W1_Selected { get; set; }
        public string W1_Status { get; set; }
        public string W1_Cancelled { get; set; }
        public string W1_GDFinance { get; set; }
        public double W1_GDRepayment { get; set; }
        public string W1_Affects { get; set; }

        /// <summary>
        /// W2 mirrors W1 column for column, including an Affects field and, further down, its own
        /// UValueBefore and UValueAfter pair.
        /// </summary>
        public int W2_RecNumber { get; set; }
        public double W2_SAPvalue { get; set; }
        public double W2_EIvalue { get; set; }
        public int W2_SAPrating { get; set; }
        public int W2_EIrating { get; set; }
        public string W2_SAPband { get; set; }
        public string W2_EIband { get; set; }
        public double W2_CO2emissions { get; set; }
        public double W2_EnergyCost { get; set; }
        public string W2_IndicativeCost { get; set; }
        public double W2_CostSaving { get; set; }
        public double W2_CostSavingStd { get; set; }
        public double W2_CO2reduction { get; set; }
        public double W2_EnergyReduction { get; set; }
        public double W2_SAPchange { get; set; }
        public double W2_EIchange { get; set; }
        public bool W2_Selected { get; set; }
        public string W2_Status { get; set; }
        public string W2_Cancelled { get; set; }
        public string W2_GDFinance { get; set; }
        public double W2_GDRepayment { get; set; }
        public string W2_Affects { get; set; }

        /// <summary>
        /// From C onward most groups stop at GDRepayment and have no Affects column; the exceptions
        /// are I, X and U. C also has a cylinder-insulation before/after text pair and a
        /// C_Conditional flag further down.
        /// </summary>
        public int C_RecNumber { get; set; }
        public double C_SAPvalue { get; set; }
        public double C_EIvalue { get; set; }
        public int C_SAPrating { get; set; }
        public int C_EIrating { get; set; }
        public string C_SAPband { get; set; }
        public string C_EIband { get; set; }
        public double C_CO2emissions { get; set; }
        public double C_EnergyCost { get; set; }
        public string C_IndicativeCost { get; set; }
        public double C_CostSaving { get; set; }
        public double C_CostSavingStd { get; set; }
        public double C_CO2reduction { get; set; }
        public double C_EnergyReduction { get; set; }
        public double C_SAPchange { get; set; }
        public double C_EIchange { get; set; }
        public bool C_Selected { get; set; }
        public string C_Status { get; set; }
        public string C_Cancelled { get; set; }
        public string C_GDFinance { get; set; }
        public double C_GDRepayment { get; set; }

        /// <summary>
        /// D's only extra data below is a before/after pair of draught-stripping percentages,
        /// stored as text rather than numbers.
        /// </summary>
        public int D_RecNumber { get; set; }
        public double D_SAPvalue { get; set; }
        public double D_EIvalue { get; set; }
        public int D_SAPrating { get; set; }
        public int D_EIrating { get; set; }
        public string D_SAPband { get; set; }
        public string D_EIband { get; set; }
        public double D_CO2emissions { get; set; }
        public double D_EnergyCost { get; set; }
        public string D_IndicativeCost { get; set; }
        public double D_CostSaving { get; set; }
        public double D_CostSavingStd { get; set; }
        public double D_CO2reduction { get; set; }
        public double D_EnergyReduction { get; set; }
        public double D_SAPchange { get; set; }
        public double D_EIchange { get; set; }
        public bool D_Selected { get; set; }
        public string D_Status { get; set; }
        public string D_Cancelled { get; set; }
        public string D_GDFinance { get; set; }
        public double D_GDRepayment { get; set; }

        /// <summary>
        /// E's companion E_LELpercentageBefore and E_LELpercentageAfter form the only before/after
        /// pair held as int; every other pair uses double or string.
        /// </summary>
        public int E_RecNumber { get; set; }
        public double E_SAPvalue { get; set; }
        public double E_EIvalue { get; set; }
        public int E_SAPrating { get; set; }
        public int E_EIrating { get; set; }
        public string E_SAPband { get; set; }
        public string E_EIband { get; set; }
        public double E_CO2emissions { get; set; }
        public double E_EnergyCost { get; set; }
        public string E_IndicativeCost { get; set; }
        public double E_CostSaving { get; set; }
        public double E_CostSavingStd { get; set; }
        public double E_CO2reduction { get; set; }
        public double E_EnergyReduction { get; set; }
        public double E_SAPchange { get; set; }
        public double E_EIchange { get; set; }
        public bool E_Selected { get; set; }
        public string E_Status { get; set; }
        public string E_Cancelled { get; set; }
        public string E_GDFinance { get; set; }
        public double E_GDRepayment { get; set; }

        /// <summary>
        /// F has no before/after pair, only the F_Conditional flag below alongside these result
        /// fields.
        /// </summary>
        public int F_RecNumber { get; set; }
        public double F_SAPvalue { get; set; }
        public double F_EIvalue { get; set; }
        public int F_SAPrating { get; set; }
        public int F_EIrating { get; set; }
        public string F_SAPband { get; set; }
        public string F_EIband { get; set; }
        public double F_CO2emissions { get; set; }
        public double F_EnergyCost { get; set; }
        public string F_IndicativeCost { get; set; }
        public double F_CostSaving { get; set; }
        public double F_CostSavingStd { get; set; }
        public double F_CO2reduction { get; set; }
        public double F_EnergyReduction { get; set; }
        public double F_SAPchange { get; set; }
        public double F_EIchange { get; set; }
        public bool F_Selected { get; set; }
        public string F_Status { get; set; }
        public string F_Cancelled { get; set; }
        public string F_GDFinance { get; set; }
        public double F_GDRepayment { get; set; }

        /// <summary>
        /// G has two extra text settings further down, G_ControlType and the G_HeatingControlType
        /// before/after pair; they are separate columns, and writing one leaves the others
        /// unchanged.
        /// </summary>
        public int G_RecNumber { get; set; }
        public double G_SAPvalue { get; set; }
        public double G_EIvalue { get; set; }
        public int G_SAPrating { get; set; }
        public int G_EIrating { get; set; }
        public string G_SAPband { get; set; }
        public string G_EIband { get; set; }
        public double G_CO2emissions { get; set; }
        public double G_EnergyCost { get; set; }
        public string G_IndicativeCost { get; set; }
        public double G_CostSaving { get; set; }
        public double G_CostSavingStd { get; set; }
        public double G_CO2reduction { get; set; }
        public double G_EnergyReduction { get; set; }
        public double G_SAPchange { get; set; }
        public double G_EIchange { get; set; }
        public bool G_Selected { get; set; }
        public string G_Status { get; set; }
        public string G_Cancelled { get; set; }
        public string G_GDFinance { get; set; }
        public double G_GDRepayment { get; set; }

        /// <summary>
        /// H has only a before/after pair of heating control type text further down, and no
        /// ControlType column of its own.
        /// </summary>
        public int H_RecNumber { get; set; }
        public double H_SAPvalue { get; set; }
        public double H_EIvalue { get; set; }
        public int H_SAPrating { get; set; }
        public int H_EIrating { get; set; }
        public string H_SAPband { get; set; }
        public string H_EIband { get; set; }
        public double H_CO2emissions { get; set; }
        public double H_EnergyCost { get; set; }
        public string H_IndicativeCost { get; set; }
        public double H_CostSaving { get; set; }
        public double H_CostSavingStd { get; set; }
        public double H_CO2reduction { get; set; }
        public double H_EnergyReduction { get; set; }
        public double H_SAPchange { get; set; }
        public double H_EIchange { get; set; }
        public bool H_Selected { get; set; }
        public string H_Status { get; set; }
        public string H_Cancelled { get; set; }
        public string H_GDFinance { get; set; }
        public double H_GDRepayment { get; set; }

        /// <summary>
        /// J and K each add a HeatingSystems text and a BoilerEfficiency before/after pair of
        /// doubles further down. J2, declared later, has its own BoilerEfficiency pair but no
        /// HeatingSystems column.
        /// </summary>
        public int J_RecNumber { get; set; }
        public double J_SAPvalue { get; set; }
        public double J_EIvalue { get; set; }
        public int J_SAPrating { get; set; }
        public int J_EIrating { get; set; }
        public string J_SAPband { get; set; }
        public string J_EIband { get; set; }
        public double J_CO2emissions { get; set; }
        public double J_EnergyCost { get; set; }
        public string J_IndicativeCost { get; set; }
        public double J_CostSaving { get; set; }
        public double J_CostSavingStd { get; set; }
        public double J_CO2reduction { get; set; }
        public double J_EnergyReduction { get; set; }
        public double J_SAPchange { get; set; }
        public double J_EIchange { get; set; }
        public bool J_Selected { get; set; }
        public string J_Status { get; set; }
        public string J_Cancelled { get; set; }
        public string J_GDFinance { get; set; }
        public double J_GDRepayment { get; set; }

        public int K_RecNumber { get; set; }
        public double K_SAPvalue { get; set; }
        public double K_EIvalue { get; set; }
        public int K_SAPrating { get; set; }
        public int K_EIrating { get; set; }
        public string K_SAPband { get; set; }
        public string K_EIband { get; set; }
        public double K_CO2emissions { get; set; }
        public double K_EnergyCost { get; set; }
        public string K_IndicativeCost { get; set; }
        public double K_CostSaving { get; set; }
        public double K_CostSavingStd { get; set; }
        public double K_CO2reduction { get; set; }
        public double K_EnergyReduction { get; set; }
        public double K_SAPchange { get; set; }
        public double K_EIchange { get; set; }
        public bool K_Selected { get; set; }
        public string K_Status { get; set; }
        public string K_Cancelled { get; set; }
        public string K_GDFinance { get; set; }
        public double K_GDRepayment { get; set; }

        public int I_RecNumber { get; set; }
        public double I_SAPvalue { get; set; }
        public double I_EIvalue { get; set; }
        public int I_SAPrating { get; set; }
        public int I_EIrating { get; set; }
        public string I_SAPband { get; set; }
        public string I_EIband { get; set; }
        public double I_CO2emissions { get; set; }
        public double I_EnergyCost { get; set; }
        public string I_IndicativeCost { get; set; }
        public double I_CostSaving { get; set; }
        public double I_CostSavingStd { get; set; }
        public double I_CO2reduction { get; set; }
        public double I_EnergyReduction { get; set; }
        public double I_SAPchange { get; set; }
        public double I_EIchange { get; set; }
        public bool I_Selected { get; set; }
        public string I_Status { get; set; }
        public string I_Cancelled { get; set; }
        public string I_GDFinance { get; set; }
        public double I_GDRepayment { get; set; }
        public string I_Affects { get; set; }

        /// <summary>
        /// R, S and T each add a HeatingSystems text and a BoilerEfficiency pair below; T also has
        /// a T_Conditional flag, while T2 has neither extra.
        /// </summary>
        public int R_RecNumber { get; set; }
        public double R_SAPvalue { get; set; }
        public double R_EIvalue { get; set; }
        public int R_SAPrating { get; set; }
        public int R_EIrating { get; set; }
        public string R_SAPband { get; set; }
        public string R_EIband { get; set; }
        public double R_CO2emissions { get; set; }
        public double R_EnergyCost { get; set; }
        public string R_IndicativeCost { get; set; }
        public double R_CostSaving { get; set; }
        public double R_CostSavingStd { get; set; }
        public double R_CO2reduction { get; set; }
        public double R_EnergyReduction { get; set; }
        public double R_SAPchange { get; set; }
        public double R_EIchange { get; set; }
        public bool R_Selected { get; set; }
        public string R_Status { get; set; }
        public string R_Cancelled { get; set; }
        public string R_GDFinance { get; set; }
        public double R_GDRepayment { get; set; }
        
        /// <summary>
        /// The S_ prefix of this group is distinct from the S_Potential_ summary block at the top,
        /// so S_SAPvalue and S_Potential_SAPvalue are unrelated columns.
        /// </summary>
        public int S_RecNumber { get; set; }
        public double S_SAPvalue { get; set; }
        public double S_EIvalue { get; set; }
        public int S_SAPrating { get; set; }
        public int S_EIrating { get; set; }
        public string S_SAPband { get; set; }
        public string S_EIband { get; set; }
        public double S_CO2emissions { get; set; }
        public double S_EnergyCost { get; set; }
        public string S_IndicativeCost { get; set; }
        public double S_CostSaving { get; set; }
        public double S_CostSavingStd { get; set; }
        public double S_CO2reduction { get; set; }
        public double S_EnergyReduction { get; set; }
        public double S_SAPchange { get; set; }
        public double S_EIchange { get; set; }
        public bool S_Selected { get; set; }
        public string S_Status { get; set; }
        public string S_Cancelled { get; set; }
        public string S_GDFinance { get; set; }
        public double S_GDRepayment { get; set; }

        public int T_RecNumber { get; set; }
        public double T_SAPvalue { get; set; }
        public double T_EIvalue { get; set; }
        public int T_SAPrating { get; set; }
        public int T_EIrating { get; set; }
        public string T_SAPband { get; set; }
        public string T_EIband { get; set; }
        public double T_CO2emissions { get; set; }
        public double T_EnergyCost { get; set; }
        public string T_IndicativeCost { get; set; }
        public double T_CostSaving { get; set; }
        public double T_CostSavingStd { get; set; }
        public double T_CO2reduction { get; set; }
        public double T_EnergyReduction { get; set; }
        public double T_SAPchange { get; set; }
        public double T_EIchange { get; set; }
        public bool T_Selected { get; set; }
        public string T_Status { get; set; }
        public string T_Cancelled { get; set; }
        public string T_GDFinance { get; set; }
        public double T_GDRepayment { get; set; }

        public int T2_RecNumber { get; set; }
        public double T2_SAPvalue { get; set; }
        public double T2_EIvalue { get; set; }
        public int T2_SAPrating { get; set; }
        public int T2_EIrating { get; set; }
        public string T2_SAPband { get; set; }
        public string T2_EIband { get; set; }
        public double T2_CO2emissions { get; set; }
        public double T2_EnergyCost { get; set; }
        public string T2_IndicativeCost { get; set; }
        public double T2_CostSaving { get; set; }
        public double T2_CostSavingStd { get; set; }
        public double T2_CO2reduction { get; set; }
        public double T2_EnergyReduction { get; set; }
        public double T2_SAPchange { get; set; }
        public double T2_EIchange { get; set; }
        public bool T2_Selected { get; set; }
        public string T2_Status { get; set; }
        public string T2_Cancelled { get; set; }
        public string T2_GDFinance { get; set; }
        public double T2_GDRepayment { get; set; }

        /// <summary>
        /// L2 and M each have a BoilerEfficiency pair below. The HeatingSystems text is declared as
        /// L_HeatingSystems under the bare L prefix and as M_HeatingSystems, and the class has no L
        /// group of result fields.
        /// </summary>
        public int L2_RecNumber { get; set; }
        public double L2_SAPvalue { get; set; }
        public double L2_EIvalue { get; set; }
        public int L2_SAPrating { get; set; }
        public int L2_EIrating { get; set; }
        public string L2_SAPband { get; set; }
        public string L2_EIband { get; set; }
        public double L2_CO2emissions { get; set; }
        public double L2_EnergyCost { get; set; }
        public string L2_IndicativeCost { get; set; }
        public double L2_CostSaving { get; set; }
        public double L2_CostSavingStd { get; set; }
        public double L2_CO2reduction { get; set; }
        public double L2_EnergyReduction { get; set; }
        public double L2_SAPchange { get; set; }
        public double L2_EIchange { get; set; }
        public bool L2_Selected { get; set; }
        public string L2_Status { get; set; }
        public string L2_Cancelled { get; set; }
        public string L2_GDFinance { get; set; }
        public double L2_GDRepayment { get; set; }

        public int M_RecNumber { get; set; }
        public double M_SAPvalue { get; set; }
        public double M_EIvalue { get; set; }
        public int M_SAPrating { get; set; }
        public int M_EIrating { get; set; }
        public string M_SAPband { get; set; }
        public string M_EIband { get; set; }
        public double M_CO2emissions { get; set; }
        public double M_EnergyCost { get; set; }
        public string M_IndicativeCost { get; set; }
        public double M_CostSaving { get; set; }
        public double M_CostSavingStd { get; set; }
        public double M_CO2reduction { get; set; }
        public double M_EnergyReduction { get; set; }
        public double M_SAPchange { get; set; }
        public double M_EIchange { get; set; }
        public bool M_Selected { get; set; }
        public string M_Status { get; set; }
        public string M_Cancelled { get; set; }
        public string M_GDFinance { get; set; }
        public double M_GDRepayment { get; set; }

        /// <summary>
        /// N adds two text settings further down, a solar heating area and orientation, both stored
        /// as strings.
        /// </summary>
        public int N_RecNumber { get; set; }
        public double N_SAPvalue { get; set; }
        public double N_EIvalue { get; set; }
        public int N_SAPrating { get; set; }
        public int N_EIrating { get; set; }
        public string N_SAPband { get; set; }
        public string N_EIband { get; set; }
        public double N_CO2emissions { get; set; }
        public double N_EnergyCost { get; set; }
        public string N_IndicativeCost { get; set; }
        public double N_CostSaving { get; set; }
        public double N_CostSavingStd { get; set; }
        public double N_CO2reduction { get; set; }
        public double N_EnergyReduction { get; set; }
        public double N_SAPchange { get; set; }
        public double N_EIchange { get; set; }
        public bool N_Selected { get; set; }
        public string N_Status { get; set; }
        public string N_Cancelled { get; set; }
        public string N_GDFinance { get; set; }
        public double N_GDRepayment { get; set; }

        /// <summary>
        /// Y has no extra settings anywhere else in the class; all of its data lives in this run.
        /// </summary>
        public int Y_RecNumber { get; set; }
        public double Y_SAPvalue { get; set; }
        public double Y_EIvalue { get; set; }
        public int Y_SAPrating { get; set; }
        public int Y_EIrating { get; set; }
        public string Y_SAPband { get; set; }
        public string Y_EIband { get; set; }
        public double Y_CO2emissions { get; set; }
        public double Y_EnergyCost { get; set; }
        public string Y_IndicativeCost { get; set; }
        public double Y_CostSaving { get; set; }
        public double Y_CostSavingStd { get; set; }
        public double Y_CO2reduction { get; set; }
        public double Y_EnergyReduction { get; set; }
        public double Y_SAPchange { get; set; }
        public double Y_EIchange { get; set; }
        public bool Y_Selected { get; set; }
        public string Y_Status { get; set; }
        public string Y_Cancelled { get; set; }
        public string Y_GDFinance { get; set; }
        public double Y_GDRepayment { get; set; }

        /// <summary>
        /// O, O2 and P each have a Percentage text setting below, while O3 has none. O, P and X
        /// have UValue pairs, and O2 and O3 do not.
        /// </summary>
        public int O_RecNumber { get; set; }
        public double O_SAPvalue { get; set; }
        public double O_EIvalue { get; set; }
        public int O_SAPrating { get; set; }
        public int O_EIrating { get; set; }
        public string O_SAPband { get; set; }
        public string O_EIband { get; set; }
        public double O_CO2emissions { get; set; }
        public double O_EnergyCost { get; set; }
        public string O_IndicativeCost { get; set; }
        public double O_CostSaving { get; set; }
        public double O_CostSavingStd { get; set; }
        public double O_CO2reduction { get; set; }
        public double O_EnergyReduction { get; set; }
        public double O_SAPchange { get; set; }
        public double O_EIchange { get; set; }
        public bool O_Selected { get; set; }
        public string O_Status { get; set; }
        public string O_Cancelled { get; set; }
        public string O_GDFinance { get; set; }
        public double O_GDRepayment { get; set; }

        public int O2_RecNumber { get; set; }
        public double O2_SAPvalue { get; set; }
        public double O2_EIvalue { get; set; }
        public int O2_SAPrating { get; set; }
        public int O2_EIrating { get; set; }
        public string O2_SAPband { get; set; }
        public string O2_EIband { get; set; }
        public double O2_CO2emissions { get; set; }
        public double O2_EnergyCost { get; set; }
        public string O2_IndicativeCost { get; set; }
        public double O2_CostSaving { get; set; }
        public double O2_CostSavingStd { get; set; }
        public double O2_CO2reduction { get; set; }
        public double O2_EnergyReduction { get; set; }
        public double O2_SAPchange { get; set; }
        public double O2_EIchange { get; set; }
        public bool O2_Selected { get; set; }
        public string O2_Status { get; set; }
        public string O2_Cancelled { get; set; }
        public string O2_GDFinance { get; set; }
        public double O2_GDRepayment { get; set; }

        public int O3_RecNumber { get; set; }
        public double O3_SAPvalue { get; set; }
        public double O3_EIvalue { get; set; }
        public int O3_SAPrating { get; set; }
        public int O3_EIrating { get; set; }
        public string O3_SAPband { get; set; }
        public string O3_EIband { get; set; }
        public double O3_CO2emissions { get; set; }
        public double O3_EnergyCost { get; set; }
        public string O3_IndicativeCost { get; set; }
        public double O3_CostSaving { get; set; }
        public double O3_CostSavingStd { get; set; }
        public double O3_CO2reduction { get; set; }
        public double O3_EnergyReduction { get; set; }
        public double O3_SAPchange { get; set; }
        public double O3_EIchange { get; set; }
        public bool O3_Selected { get; set; }
        public string O3_Status { get; set; }
        public string O3_Cancelled { get; set; }
        public string O3_GDFinance { get; set; }
        public double O3_GDRepayment { get; set; }

        public int P_RecNumber { get; set; }
        public double P_SAPvalue { get; set; }
        public double P_EIvalue { get; set; }
        public int P_SAPrating { get; set; }
        public int P_EIrating { get; set; }
        public string P_SAPband { get; set; }
        public string P_EIband { get; set; }
        public double P_CO2emissions { get; set; }
        public double P_EnergyCost { get; set; }
        public string P_IndicativeCost { get; set; }
        public double P_CostSaving { get; set; }
        public double P_CostSavingStd { get; set; }
        public double P_CO2reduction { get; set; }
        public double P_EnergyReduction { get; set; }
        public double P_SAPchange { get; set; }
        public double P_EIchange { get; set; }
        public bool P_Selected { get; set; }
        public string P_Status { get; set; }
        public string P_Cancelled { get; set; }
        public string P_GDFinance { get; set; }
        public double P_GDRepayment { get; set; }

        /// <summary>
        /// X pairs an Affects column with a UValue before/after pair further down and has no
        /// percentage text.
        /// </summary>
        public int X_RecNumber { get; set; }
        public double X_SAPvalue { get; set; }
        public double X_EIvalue { get; set; }
        public int X_SAPrating { get; set; }
        public int X_EIrating { get; set; }
        public string X_SAPband { get; set; }
        public string X_EIband { get; set; }
        public double X_CO2emissions { get; set; }
        public double X_EnergyCost { get; set; }
        public string X_IndicativeCost { get; set; }
        public double X_CostSaving { get; set; }
        public double X_CostSavingStd { get; set; }
        public double X_CO2reduction { get; set; }
        public double X_EnergyReduction { get; set; }
        public double X_SAPchange { get; set; }
        public double X_EIchange { get; set; }
        public bool X_Selected { get; set; }
        public string X_Status { get; set; }
        public string X_Cancelled { get; set; }
        public string X_GDFinance { get; set; }
        public double X_GDRepayment { get; set; }
        public string X_Affects { get; set; }

        /// <summary>
        /// U's result run carries an Affects column, and its extra settings below are two PV text
        /// fields, power and orientation, held as strings.
        /// </summary>
        public int U_RecNumber { get; set; }
        public double U_SAPvalue { get; set; }
        public double U_EIvalue { get; set; }
        public int U_SAPrating { get; set; }
        public int U_EIrating { get; set; }
        public string U_SAPband { get; set; }
        public string U_EIband { get; set; }
        public double U_CO2emissions { get; set; }
        public double U_EnergyCost { get; set; }
        public string U_IndicativeCost { get; set; }
        public double U_CostSaving { get; set; }
        public double U_CostSavingStd { get; set; }
        public double U_CO2reduction { get; set; }
        public double U_EnergyReduction { get; set; }
        public double U_SAPchange { get; set; }
        public double U_EIchange { get; set; }
        public bool U_Selected { get; set; }
        public string U_Status { get; set; }
        public string U_Cancelled { get; set; }
        public string U_GDFinance { get; set; }
        public double U_GDRepayment { get; set; }
        public string U_Affects { get; set; }

        /// <summary>
        /// V and V2 have no companion settings below; their data is limited to these runs.
        /// </summary>
        public int V_RecNumber { get; set; }
        public double V_SAPvalue { get; set; }
        public double V_EIvalue { get; set; }
        public int V_SAPrating { get; set; }
        public int V_EIrating { get; set; }
        public string V_SAPband { get; set; }
        public string V_EIband { get; set; }
        public double V_CO2emissions { get; set; }
        public double V_EnergyCost { get; set; }
        public string V_IndicativeCost { get; set; }
        public double V_CostSaving { get; set; }
        public double V_CostSavingStd { get; set; }
        public double V_CO2reduction { get; set; }
        public double V_EnergyReduction { get; set; }
        public double V_SAPchange { get; set; }
        public double V_EIchange { get; set; }
        public bool V_Selected { get; set; }
        public string V_Status { get; set; }
        public string V_Cancelled { get; set; }
        public string V_GDFinance { get; set; }
        public double V_GDRepayment { get; set; }

        public int V2_RecNumber { get; set; }
        public double V2_SAPvalue { get; set; }
        public double V2_EIvalue { get; set; }
        public int V2_SAPrating { get; set; }
        public int V2_EIrating { get; set; }
        public string V2_SAPband { get; set; }
        public string V2_EIband { get; set; }
        public double V2_CO2emissions { get; set; }
        public double V2_EnergyCost { get; set; }
        public string V2_IndicativeCost { get; set; }
        public double V2_CostSaving { get; set; }
        public double V2_CostSavingStd { get; set; }
        public double V2_CO2reduction { get; set; }
        public double V2_EnergyReduction { get; set; }
        public double V2_SAPchange { get; set; }
        public double V2_EIchange { get; set; }
        public bool V2_Selected { get; set; }
        public string V2_Status { get; set; }
        public string V2_Cancelled { get; set; }
        public string V2_GDFinance { get; set; }
        public double V2_GDRepayment { get; set; }

        /// <summary>
        /// Q2 has a wall insulation thickness text and a UValue pair below but, unlike Q and Q1, no
        /// WallInsulationType, Percentage or Conditional column.
        /// </summary>
        public int Q2_RecNumber { get; set; }
        public double Q2_SAPvalue { get; set; }
        public double Q2_EIvalue { get; set; }
        public int Q2_SAPrating { get; set; }
        public int Q2_EIrating { get; set; }
        public string Q2_SAPband { get; set; }
        public string Q2_EIband { get; set; }
        public double Q2_CO2emissions { get; set; }
        public double Q2_EnergyCost { get; set; }
        public string Q2_IndicativeCost { get; set; }
        public double Q2_CostSaving { get; set; }
        public double Q2_CostSavingStd { get; set; }
        public double Q2_CO2reduction { get; set; }
        public double Q2_EnergyReduction { get; set; }
        public double Q2_SAPchange { get; set; }
        public double Q2_EIchange { get; set; }
        public bool Q2_Selected { get; set; }
        public string Q2_Status { get; set; }
        public string Q2_Cancelled { get; set; }
        public string Q2_GDFinance { get; set; }
        public double Q2_GDRepayment { get; set; }

        public int J2_RecNumber { get; set; }
        public double J2_SAPvalue { get; set; }
        public double J2_EIvalue { get; set; }
        public int J2_SAPrating { get; set; }
        public int J2_EIrating { get; set; }
        public string J2_SAPband { get; set; }
        public string J2_EIband { get; set; }
        public double J2_CO2emissions { get; set; }
        public double J2_EnergyCost { get; set; }
        public string J2_IndicativeCost { get; set; }
        public double J2_CostSaving { get; set; }
        public double J2_CostSavingStd { get; set; }
        public double J2_CO2reduction { get; set; }
        public double J2_EnergyReduction { get; set; }
        public double J2_SAPchange { get; set; }
        public double J2_EIchange { get; set; }
        public bool J2_Selected { get; set; }
        public string J2_Status { get; set; }
        public string J2_Cancelled { get; set; }
        public string J2_GDFinance { get; set; }
        public double J2_GDRepayment { get; set; }

        /// <summary>
        /// The five Z groups are separate column runs. Z1 to Z5 each have a HeatingSystems text
        /// below, and Z1 to Z3 also have a BoilerEfficiency pair, while Z4 and Z5 do not.
        /// </summary>
        public int Z1_RecNumber { get; set; }
        public double Z1_SAPvalue { get; set; }
        public double Z1_EIvalue { get; set; }
        public int Z1_SAPrating { get; set; }
        public int Z1_EIrating { get; set; }
        public string Z1_SAPband { get; set; }
        public string Z1_EIband { get; set; }
        public double Z1_CO2emissions { get; set; }
        public double Z1_EnergyCost { get; set; }
        public string Z1_IndicativeCost { get; set; }
        public double Z1_CostSaving { get; set; }
        public double Z1_CostSavingStd { get; set; }
        public double Z1_CO2reduction { get; set; }
        public double Z1_EnergyReduction { get; set; }
        public double Z1_SAPchange { get; set; }
        public double Z1_EIchange { get; set; }
        public bool Z1_Selected { get; set; }
        public string Z1_Status { get; set; }
        public string Z1_Cancelled { get; set; }
        public string Z1_GDFinance { get; set; }
        public double Z1_GDRepayment { get; set; }

        public int Z2_RecNumber { get; set; }
        public double Z2_SAPvalue { get; set; }
        public double Z2_EIvalue { get; set; }
        public int Z2_SAPrating { get; set; }
        public int Z2_EIrating { get; set; }
        public string Z2_SAPband { get; set; }
        public string Z2_EIband { get; set; }
        public double Z2_CO2emissions { get; set; }
        public double Z2_EnergyCost { get; set; }
        public string Z2_IndicativeCost { get; set; }
        public double Z2_CostSaving { get; set; }
        public double Z2_CostSavingStd { get; set; }
        public double Z2_CO2reduction { get; set; }
        public double Z2_EnergyReduction { get; set; }
        public double Z2_SAPchange { get; set; }
        public double Z2_EIchange { get; set; }
        public bool Z2_Selected { get; set; }
        public string Z2_Status { get; set; }
        public string Z2_Cancelled { get; set; }
        public string Z2_GDFinance { get; set; }
        public double Z2_GDRepayment { get; set; }

        public int Z3_RecNumber { get; set; }
        public double Z3_SAPvalue { get; set; }
        public double Z3_EIvalue { get; set; }
        public int Z3_SAPrating { get; set; }
        public int Z3_EIrating { get; set; }
        public string Z3_SAPband { get; set; }
        public string Z3_EIband { get; set; }
        public double Z3_CO2emissions { get; set; }
        public double Z3_EnergyCost { get; set; }
        public string Z3_IndicativeCost { get; set; }
        public double Z3_CostSaving { get; set; }
        public double Z3_CostSavingStd { get; set; }
        public double Z3_CO2reduction { get; set; }
        public double Z3_EnergyReduction { get; set; }
        public double Z3_SAPchange { get; set; }
        public double Z3_EIchange { get; set; }
        public bool Z3_Selected { get; set; }
        public string Z3_Status { get; set; }
        public string Z3_Cancelled { get; set; }
        public string Z3_GDFinance { get; set; }
        public double Z3_GDRepayment { get; set; }

        public int Z4_RecNumber { get; set; }
        public double Z4_SAPvalue { get; set; }
        public double Z4_EIvalue { get; set; }
        public int Z4_SAPrating { get; set; }
        public int Z4_EIrating { get; set; }
        public string Z4_SAPband { get; set; }
        public string Z4_EIband { get; set; }
        public double Z4_CO2emissions { get; set; }
        public double Z4_EnergyCost { get; set; }
        public string Z4_IndicativeCost { get; set; }
        public double Z4_CostSaving { get; set; }
        public double Z4_CostSavingStd { get; set; }
        public double Z4_CO2reduction { get; set; }
        public double Z4_EnergyReduction { get; set; }
        public double Z4_SAPchange { get; set; }
        public double Z4_EIchange { get; set; }
        public bool Z4_Selected { get; set; }
        public string Z4_Status { get; set; }
        public string Z4_Cancelled { get; set; }
        public string Z4_GDFinance { get; set; }
        public double Z4_GDRepayment { get; set; }

        public int Z5_RecNumber { get; set; }
        public double Z5_SAPvalue { get; set; }
        public double Z5_EIvalue { get; set; }
        public int Z5_SAPrating { get; set; }
        public int Z5_EIrating { get; set; }
        public string Z5_SAPband { get; set; }
        public string Z5_EIband { get; set; }
        public double Z5_CO2emissions { get; set; }
        public double Z5_EnergyCost { get; set; }
        public string Z5_IndicativeCost { get; set; }
        public double Z5_CostSaving { get; set; }
        public double Z5_CostSavingStd { get; set; }
        public double Z5_CO2reduction { get; set; }
        public double Z5_EnergyReduction { get; set; }
        public double Z5_SAPchange { get; set; }
        public double Z5_EIchange { get; set; }
        public bool Z5_Selected { get; set; }
        public string Z5_Status { get; set; }
        public string Z5_Cancelled { get; set; }
        public string Z5_GDFinance { get; set; }
        public double Z5_GDRepayment { get; set; }

        /// <summary>
        /// Q1 is declared last among the groups but is independent of Q and Q2. Its companion
        /// settings below are a wall insulation type, thickness and percentage as text, plus
        /// Q1_Conditional.
        /// </summary>
        public int Q1_RecNumber { get; set; }
        public double Q1_SAPvalue { get; set; }
        public double Q1_EIvalue { get; set; }
        public int Q1_SAPrating { get; set; }
        public int Q1_EIrating { get; set; }
        public string Q1_SAPband { get; set; }
        public string Q1_EIband { get; set; }
        public double Q1_CO2emissions { get; set; }
        public double Q1_EnergyCost { get; set; }
        public string Q1_IndicativeCost { get; set; }
        public double Q1_CostSaving { get; set; }
        public double Q1_CostSavingStd { get; set; }
        public double Q1_CO2reduction { get; set; }
        public double Q1_EnergyReduction { get; set; }
        public double Q1_SAPchange { get; set; }
        public double Q1_EIchange { get; set; }
        public bool Q1_Selected { get; set; }
        public string Q1_Status { get; set; }
        public string Q1_Cancelled { get; set; }
        public string Q1_GDFinance { get; set; }
        public double Q1_GDRepayment { get; set; }

        /// <summary>
        /// Roof and rooms-in-roof thicknesses are kept as text, so a caller storing a number must
        /// format it and a reader must parse it; a null or unparsable value can be stored because
        /// nothing here validates the string.
        /// </summary>
        public string A_RoofInsulationThickness { get; set; }
        public string A2_RoofInsulationThickness { get; set; }
        public string A3_RoomsInRoofInsulationThickness { get; set; }

        /// <summary>
        /// Ten independent flags share the B prefix, each stored as its own 0/1 column. None is
        /// derived from B_Selected, and no rule makes any combination, such as B_SelectedMain
        /// together with B_SelectedAlt, exclusive.
        /// </summary>
        public bool B_SelectedMain { get; set; }
        public bool B_SelectedExtension { get; set; }
        public bool B_SelectedExtension2{ get; set; }
        public bool B_SelectedExtension3 { get; set; }
        public bool B_SelectedExtension4 { get; set; }
        public bool B_SelectedAlt { get; set; }
        public bool B_SelectedExtensionAlt { get; set; }
        public bool B_SelectedExtension2Alt { get; set; }
        public bool B_SelectedExtension3Alt { get; set; }
        public bool B_SelectedExtension4Alt { get; set; }

        /// <summary>
        /// Insulation thickness and percentage values here are strings, so comparing them in SQL
        /// sorts as text and "100" orders before "50"; a caller needing a number must parse the
        /// stored text.
        /// </summary>
        public string Q2_WallInsulationThickness { get; set; }
        public string Q_WallInsulationType { get; set; }
        public string Q_WallInsulationThickness { get; set; }
        public string Q_Percentage { get; set; }
        public string Q1_WallInsulationType { get; set; }
        public string Q1_WallInsulationThickness { get; set; }
        public string Q1_Percentage { get; set; }
        /// <summary>
        /// Uses the bare W prefix rather than W1 or W2, so it is its own column and not part of
        /// either group's run.
        /// </summary>
        public string W_FloorInsulationThickness { get; set; }

        /// <summary>
        /// G_ControlType is a separate column from the G_HeatingControlType before/after pair
        /// declared further down, and the class keeps no rule between them.
        /// </summary>
        public string G_ControlType { get; set; }
        /// <summary>
        /// Each HeatingSystems setting is one free-text column per prefix; the class stores
        /// whatever string the caller writes, including null, and draws no link to the group fields
        /// of the same prefix.
        /// </summary>
        public string I_HeatingSystems { get; set; }
        public string S_HeatingSystems { get; set; }
        public string T_HeatingSystems { get; set; }
        public string R_HeatingSystems { get; set; }
        public string J_HeatingSystems { get; set; }
        public string K_HeatingSystems { get; set; }
        public string L_HeatingSystems { get; set; }
        public string M_HeatingSystems { get; set; }
        
        /// <summary>
        /// The Z HeatingSystems columns are declared in the order Z1, Z4, Z2, Z5, Z3; sqlite-net
        /// maps by name, so this order changes nothing when rows are read or written.
        /// </summary>
        public string Z1_HeatingSystems { get; set; }
        public string Z4_HeatingSystems { get; set; }
        public string Z2_HeatingSystems { get; set; }
        public string Z5_HeatingSystems { get; set; }
        public string Z3_HeatingSystems { get; set; }

        /// <summary>
        /// Both solar settings are text, so an area such as 4.5 is stored as the characters the
        /// caller supplies and must be parsed before any arithmetic.
        /// </summary>
        public string N_SolarHeatingArea { get; set; }
        public string N_SolarHeatingOrientation { get; set; }

        /// <summary>
        /// These percentages are strings like Q_Percentage and Q1_Percentage, unlike the int
        /// E_LELpercentage pair, so text ordering and parsing rules apply to them.
        /// </summary>
        public string O_Percentage { get; set; }
        public string O2_Percentage { get; set; }
        public string P_Percentage { get; set; }
        
        /// <summary>
        /// Both PV settings are strings, so a power figure is not numeric in the table until a
        /// caller parses it.
        /// </summary>
        public string U_PVPower { get; set; }
        public string U_PVOrientation { get; set; }

        /// <summary>
        /// Sixteen separate conditional booleans follow, all false on a new instance. Seven carry
        /// the B prefix with a suffix, and code in this class sets or clears none of them.
        /// </summary>
        public bool A_Conditional { get; set; }
        public bool A2_Conditional { get; set; }
        public bool A3_Conditional { get; set; }
        public bool B_Conditional_CavityUnknown { get; set; }
        public bool B_Conditional_CavityAsBuilt { get; set; }
        public bool B_Conditional_NarrowCavity { get; set; }
        public bool B_Conditional_AccessIssues { get; set; }
        public bool B_Conditional_HighExposure { get; set; }
        public bool B_Conditional_SystemBuild { get; set; }
        public bool B_Conditional_Stone { get; set; }
        public bool Q_Conditional { get; set; }
        public bool Q1_Conditional { get; set; }
        public bool C_Conditional { get; set; }
        public bool F_Conditional { get; set; }
        public bool W_Conditional { get; set; }
        public bool T_Conditional { get; set; }


        /// <summary>
        /// Each before/after pair is two independent columns: no After is computed from its Before,
        /// and no order between them is checked. A_UValueBefore 2.3 with A_UValueAfter 0.0 is
        /// stored exactly as written, and a new instance has 0 in both.
        /// </summary>
        public double A_UValueBefore { get; set; }
        public double A_UValueAfter { get; set; }
        public double A2_UValueBefore { get; set; }
        public double A2_UValueAfter { get; set; }
        public double A3_UValueBefore { get; set; }
        public double A3_UValueAfter { get; set; }
        public double B_UValueBefore { get; set; }
        public double B_UValueAfter { get; set; }
        public double Q_UValueBefore { get; set; }
        public double Q_UValueAfter { get; set; }
        public double W1_UValueBefore { get; set; }
        public double W1_UValueAfter { get; set; }
        public double W2_UValueBefore { get; set; }
        public double W2_UValueAfter { get; set; }
        /// <summary>
        /// The cylinder insulation, draught-stripping and heating control pairs are text, unlike
        /// the numeric UValue and BoilerEfficiency pairs around them, so their contents are
        /// whatever callers format.
        /// </summary>
        public string C_CylinderInsulationBefore { get; set; }
        public string C_CylinderInsulationAfter { get; set; }
        public string D_PercentDraughtStrippedBefore { get; set; }
        public string D_PercentDraughtStrippedAfter { get; set; }
        /// <summary>
        /// An int pair: a caller holding a fractional percentage must convert it, and an explicit
        /// C# cast truncates, so (int)66.7 is stored as 66 while (int)Math.Round(66.7) stores 67.
        /// </summary>
        public int E_LELpercentageBefore { get; set; }
        public int E_LELpercentageAfter { get; set; }
        public string G_HeatingControlTypeBefore { get; set; }
        public string G_HeatingControlTypeAfter { get; set; }
        public string H_HeatingControlTypeBefore  { get; set; }
        public string H_HeatingControlTypeAfter { get; set; }
        /// <summary>
        /// BoilerEfficiency pairs are doubles with no range check, so whatever scale callers use is
        /// stored unchanged; 0.0 is also what a pair holds if it was never written.
        /// </summary>
        public double J_BoilerEfficiencyBefore { get; set; }
        public double J_BoilerEfficiencyAfter { get; set; }
        public double K_BoilerEfficiencyBefore { get; set; }
        public double K_BoilerEfficiencyAfter { get; set; }
        public double I_BoilerEfficiencyBefore { get; set; }
        public double I_BoilerEfficiencyAfter { get; set; }
        public double R_BoilerEfficiencyBefore { get; set; }
        public double R_BoilerEfficiencyAfter { get; set; }
        public double S_BoilerEfficiencyBefore { get; set; }
        public double S_BoilerEfficiencyAfter { get; set; }
        public double T_BoilerEfficiencyBefore { get; set; }
        public double T_BoilerEfficiencyAfter { get; set; }
        public double L2_BoilerEfficiencyBefore { get; set; }
        public double L2_BoilerEfficiencyAfter { get; set; }
        public double M_BoilerEfficiencyBefore { get; set; }
        public double M_BoilerEfficiencyAfter { get; set; }
        /// <summary>
        /// O, P and X hold UValue pairs in the same double form as the A, A2, A3, B, Q, W1 and W2
        /// pairs earlier in this section.
        /// </summary>
        public double O_UValueBefore { get; set; }
        public double O_UValueAfter { get; set; }
        public double P_UValueBefore { get; set; }
        public double P_UValueAfter { get; set; }
        public double X_UValueBefore { get; set; }
        public double X_UValueAfter { get; set; }
        public double Q2_UValueBefore { get; set; }
        public double Q2_UValueAfter { get; set; }
        /// <summary>
        /// The section ends with the J2 and Z1 to Z3 BoilerEfficiency pairs; Z4 and Z5 have
        /// HeatingSystems text but no pair here.
        /// </summary>
        public double J2_BoilerEfficiencyBefore { get; set; }
        public double J2_BoilerEfficiencyAfter { get; set; }
        public double Z1_BoilerEfficiencyBefore { get; set; }
        public double Z1_BoilerEfficiencyAfter { get; set; }
        public double Z2_BoilerEfficiencyBefore { get; set; }
        public double Z2_BoilerEfficiencyAfter { get; set; }
        public double Z3_BoilerEfficiencyBefore { get; set; }
        public double Z3_BoilerEfficiencyAfter { get; set; }
    }
}
