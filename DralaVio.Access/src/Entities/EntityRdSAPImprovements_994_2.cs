/*
 * Maps one row of the SQLite table named in the Table attribute to a plain object through the
 * sqlite-net attributes, keyed by PropertyId, so each property can hold at most one row. Apart
 * from three overall CO2 totals and a U-value pair, the columns come in 41 blocks, each named by a
 * prefix and repeating the same measures. Most blocks have eight measures, but A, B, B4, Q, O and
 * O3 add an Area column, and M has Area but no Payback. Each column is a non-nullable double, so
 * any value left unset is saved and read back as 0.0.
 */
using SQLite;

namespace DralaVio.Access.Entities
{
    /// <summary>
    /// sqlite-net uses this string, not the class name, as the table name. Changing it points reads
    /// and writes at a different table, and rows already saved stay in the old one.
    /// </summary>
    [Table("P_Improvements_RDSAP_994_2")]
    public class EntityRdSAPImprovements_994_2 : EntityBase
    {
        /// <summary>
        /// The key has no AutoIncrement, so the caller must set PropertyId before saving. The blank
        /// line below does not separate the attribute from the property; it applies to the next
        /// declaration, so inserting another property above PropertyId would move the key.
        /// </summary>
        [PrimaryKey]

        public int PropertyId { get; set; }


        /// <summary>
        /// These three totals have no prefix and belong to no block. Like every column here they
        /// hold 0.0 until set, so a zero that was never computed looks the same as a computed zero.
        /// </summary>
        public double Current_CO2emissionsKG { get; set; }
        public double Potential_CO2emissionsKG { get; set; }
        public double Enhanced_CO2emissionsKG { get; set; }

        /// <summary>
        /// This pair carries the B4 prefix but sits apart from the B4 block below. It is the only
        /// Before/After pair in the class, and code that gathers B4 columns by name should include
        /// both.
        /// </summary>
        public double B4_UValueBefore { get; set; }
        public double B4_UValueAfter { get; set; }


        /// <summary>
        /// The A block has nine measures, the full set, and includes Area. With no Column
        /// attributes, each property name is also its column name. sqlite-net's CreateTable adds
        /// columns for new properties but does not rename existing ones, so renaming a property
        /// leaves old data under the old column name.
        /// </summary>
        public double A_PrimaryEnergy { get; set; }
        public double A_CarbonSavingCERO { get; set; }
        public double A_CarbonSavingCSCO { get; set; }
        public double A_CarbonSavingHHCRO { get; set; }
        public double A_Payback { get; set; }
        public double A_ImprovementCost { get; set; }
        public double A_Area { get; set; }
        public double A_CO2emissionsKG { get; set; }
        public double A_CO2reductionKG { get; set; }


        /// <summary>
        /// A2 has the same measures as A but no Area column, so code that copies blocks by pattern
        /// must not expect A2_Area.
        /// </summary>
        public double A2_PrimaryEnergy { get; set; }
        public double A2_CarbonSavingCERO { get; set; }
        public double A2_CarbonSavingCSCO { get; set; }
        public double A2_CarbonSavingHHCRO { get; set; }
        public double A2_Payback { get; set; }
        public double A2_ImprovementCost { get; set; }
        public double A2_CO2emissionsKG { get; set; }
        public double A2_CO2reductionKG { get; set; }


        /// <summary>
        /// A3 has the same eight columns as A2, again without Area.
        /// </summary>
        public double A3_PrimaryEnergy { get; set; }
        public double A3_CarbonSavingCERO { get; set; }
        public double A3_CarbonSavingCSCO { get; set; }
        public double A3_CarbonSavingHHCRO { get; set; }
        public double A3_Payback { get; set; }
        public double A3_ImprovementCost { get; set; }
        public double A3_CO2emissionsKG { get; set; }
        public double A3_CO2reductionKG { get; set; }


        /// <summary>
        /// The B block includes Area, like A, for nine columns in all.
        /// </summary>
        public double B_PrimaryEnergy { get; set; }
        public double B_CarbonSavingCERO { get; set; }
        public double B_CarbonSavingCSCO { get; set; }
        public double B_CarbonSavingHHCRO { get; set; }
        public double B_Payback { get; set; }
        public double B_ImprovementCost { get; set; }
        public double B_Area { get; set; }
        public double B_CO2emissionsKG { get; set; }
        public double B_CO2reductionKG { get; set; }


        /// <summary>
        /// B4 has nine columns here, including Area. With the U-value pair above it, eleven columns
        /// start with the B4 prefix.
        /// </summary>
        public double B4_PrimaryEnergy { get; set; }
        public double B4_CarbonSavingCERO { get; set; }
        public double B4_CarbonSavingCSCO { get; set; }
        public double B4_CarbonSavingHHCRO { get; set; }
        public double B4_Payback { get; set; }
        public double B4_ImprovementCost { get; set; }
        public double B4_Area { get; set; }
        public double B4_CO2emissionsKG { get; set; }
        public double B4_CO2reductionKG { get; set; }


        /// <summary>
        /// Q is one of the blocks with Area. Q, Q1 and Q2 are separate prefixes with their own
        /// columns, and only Q has an Area column.
        /// </summary>
        public double Q_PrimaryEnergy { get; set; }
        public double Q_CarbonSavingCERO { get; set; }
        public double Q_CarbonSavingCSCO { get; set; }
        public double Q_CarbonSavingHHCRO { get; set; }
        public double Q_Payback { get; set; }
        public double Q_ImprovementCost { get; set; }
        public double Q_Area { get; set; }
        public double Q_CO2emissionsKG { get; set; }
        public double Q_CO2reductionKG { get; set; }


        /// <summary>
        /// W1 and W2 each have the eight-column form without Area.
        /// </summary>
        public double W1_PrimaryEnergy { get; set; }
        public double W1_CarbonSavingCERO { get; set; }
        public double W1_CarbonSavingCSCO { get; set; }
        public double W1_CarbonSavingHHCRO { get; set; }
        public double W1_Payback { get; set; }
        public double W1_ImprovementCost { get; set; }
        public double W1_CO2emissionsKG { get; set; }
        public double W1_CO2reductionKG { get; set; }


        /// <summary>
        /// W2 has the same eight columns as W1, none of them shared.
        /// </summary>
        public double W2_PrimaryEnergy { get; set; }
        public double W2_CarbonSavingCERO { get; set; }
        public double W2_CarbonSavingCSCO { get; set; }
        public double W2_CarbonSavingHHCRO { get; set; }
        public double W2_Payback { get; set; }
        public double W2_ImprovementCost { get; set; }
        public double W2_CO2emissionsKG { get; set; }
        public double W2_CO2reductionKG { get; set; }



        /// <summary>
        /// From C through H each block has the same eight columns as A2. Order of declaration does
        /// not affect lookup, since sqlite-net matches columns by name.
        /// </summary>
        public double C_PrimaryEnergy { get; set; }
        public double C_CarbonSavingCERO { get; set; }
        public double C_CarbonSavingCSCO { get; set; }
        public double C_CarbonSavingHHCRO { get; set; }
        public double C_Payback { get; set; }
        public double C_ImprovementCost { get; set; }
        public double C_CO2emissionsKG { get; set; }
        public double C_CO2reductionKG { get; set; }



        /// <summary>
        /// D repeats the eight-column form.
        /// </summary>
        public double D_PrimaryEnergy { get; set; }
        public double D_CarbonSavingCERO { get; set; }
        public double D_CarbonSavingCSCO { get; set; }
        public double D_CarbonSavingHHCRO { get; set; }
        public double D_Payback { get; set; }
        public double D_ImprovementCost { get; set; }
        public double D_CO2emissionsKG { get; set; }
        public double D_CO2reductionKG { get; set; }



        /// <summary>
        /// E repeats the eight-column form.
        /// </summary>
        public double E_PrimaryEnergy { get; set; }
        public double E_CarbonSavingCERO { get; set; }
        public double E_CarbonSavingCSCO { get; set; }
        public double E_CarbonSavingHHCRO { get; set; }
        public double E_Payback { get; set; }
        public double E_ImprovementCost { get; set; }
        public double E_CO2emissionsKG { get; set; }
        public double E_CO2reductionKG { get; set; }



        /// <summary>
        /// F repeats the eight-column form.
        /// </summary>
        public double F_PrimaryEnergy { get; set; }
        public double F_CarbonSavingCERO { get; set; }
        public double F_CarbonSavingCSCO { get; set; }
        public double F_CarbonSavingHHCRO { get; set; }
        public double F_Payback { get; set; }
        public double F_ImprovementCost { get; set; }
        public double F_CO2emissionsKG { get; set; }
        public double F_CO2reductionKG { get; set; }



        /// <summary>
        /// G repeats the eight-column form.
        /// </summary>
        public double G_PrimaryEnergy { get; set; }
        public double G_CarbonSavingCERO { get; set; }
        public double G_CarbonSavingCSCO { get; set; }
        public double G_CarbonSavingHHCRO { get; set; }
        public double G_Payback { get; set; }
        public double G_ImprovementCost { get; set; }
        public double G_CO2emissionsKG { get; set; }
        public double G_CO2reductionKG { get; set; }



        /// <summary>
        /// H repeats the eight-column form.
        /// </summary>
        public double H_PrimaryEnergy { get; set; }
        public double H_CarbonSavingCERO { get; set; }
        public double H_CarbonSavingCSCO { get; set; }
        public double H_CarbonSavingHHCRO { get; set; }
        public double H_Payback { get; set; }
        public double H_ImprovementCost { get; set; }
        public double H_CO2emissionsKG { get; set; }
        public double H_CO2reductionKG { get; set; }




        /// <summary>
        /// J has the eight-column form and is separate from the J2 block further down.
        /// </summary>
        public double J_PrimaryEnergy { get; set; }
        public double J_CarbonSavingCERO { get; set; }
        public double J_CarbonSavingCSCO { get; set; }
        public double J_CarbonSavingHHCRO { get; set; }
        public double J_Payback { get; set; }
        public double J_ImprovementCost { get; set; }
        public double J_CO2emissionsKG { get; set; }
        public double J_CO2reductionKG { get; set; }



        /// <summary>
        /// K repeats the eight-column form. In the class it is declared before I, which does not
        /// affect lookup by name.
        /// </summary>
        public double K_PrimaryEnergy { get; set; }
        public double K_CarbonSavingCERO { get; set; }
        public double K_CarbonSavingCSCO { get; set; }
        public double K_CarbonSavingHHCRO { get; set; }
        public double K_Payback { get; set; }
        public double K_ImprovementCost { get; set; }
        public double K_CO2emissionsKG { get; set; }
        public double K_CO2reductionKG { get; set; }



        public double I_PrimaryEnergy { get; set; }
        public double I_CarbonSavingCERO { get; set; }
        public double I_CarbonSavingCSCO { get; set; }
        public double I_CarbonSavingHHCRO { get; set; }
        public double I_Payback { get; set; }
        public double I_ImprovementCost { get; set; }
        public double I_CO2emissionsKG { get; set; }
        public double I_CO2reductionKG { get; set; }




        /// <summary>
        /// R has the eight-column form without Area.
        /// </summary>
        public double R_PrimaryEnergy { get; set; }
        public double R_CarbonSavingCERO { get; set; }
        public double R_CarbonSavingCSCO { get; set; }
        public double R_CarbonSavingHHCRO { get; set; }
        public double R_Payback { get; set; }
        public double R_ImprovementCost { get; set; }
        public double R_CO2emissionsKG { get; set; }
        public double R_CO2reductionKG { get; set; }




        /// <summary>
        /// S has the eight-column form without Area.
        /// </summary>
        public double S_PrimaryEnergy { get; set; }
        public double S_CarbonSavingCERO { get; set; }
        public double S_CarbonSavingCSCO { get; set; }
        public double S_CarbonSavingHHCRO { get; set; }
        public double S_Payback { get; set; }
        public double S_ImprovementCost { get; set; }
        public double S_CO2emissionsKG { get; set; }
        public double S_CO2reductionKG { get; set; }




        /// <summary>
        /// T and T2 are separate prefixes, each with eight columns of its own.
        /// </summary>
        public double T_PrimaryEnergy { get; set; }
        public double T_CarbonSavingCERO { get; set; }
        public double T_CarbonSavingCSCO { get; set; }
        public double T_CarbonSavingHHCRO { get; set; }
        public double T_Payback { get; set; }
        public double T_ImprovementCost { get; set; }
        public double T_CO2emissionsKG { get; set; }
        public double T_CO2reductionKG { get; set; }



        /// <summary>
        /// T2 mirrors T column for column, with no values shared between them.
        /// </summary>
        public double T2_PrimaryEnergy { get; set; }
        public double T2_CarbonSavingCERO { get; set; }
        public double T2_CarbonSavingCSCO { get; set; }
        public double T2_CarbonSavingHHCRO { get; set; }
        public double T2_Payback { get; set; }
        public double T2_ImprovementCost { get; set; }
        public double T2_CO2emissionsKG { get; set; }
        public double T2_CO2reductionKG { get; set; }




        /// <summary>
        /// L2 is the only block whose prefix starts with L, and it has the eight-column form.
        /// </summary>
        public double L2_PrimaryEnergy { get; set; }
        public double L2_CarbonSavingCERO { get; set; }
        public double L2_CarbonSavingCSCO { get; set; }
        public double L2_CarbonSavingHHCRO { get; set; }
        public double L2_Payback { get; set; }
        public double L2_ImprovementCost { get; set; }
        public double L2_CO2emissionsKG { get; set; }
        public double L2_CO2reductionKG { get; set; }




        /// <summary>
        /// M is the only block without a Payback column, though it has Area. Code that reads
        /// Payback for every prefix finds no M_Payback property, so a lookup by built-up name fails
        /// for M.
        /// </summary>
        public double M_PrimaryEnergy { get; set; }
        public double M_CarbonSavingCERO { get; set; }
        public double M_CarbonSavingCSCO { get; set; }
        public double M_CarbonSavingHHCRO { get; set; }
        public double M_ImprovementCost { get; set; }
        public double M_Area { get; set; }
        public double M_CO2emissionsKG { get; set; }
        public double M_CO2reductionKG { get; set; }



        /// <summary>
        /// N has the eight-column form, with Payback and without Area.
        /// </summary>
        public double N_PrimaryEnergy { get; set; }
        public double N_CarbonSavingCERO { get; set; }
        public double N_CarbonSavingCSCO { get; set; }
        public double N_CarbonSavingHHCRO { get; set; }
        public double N_Payback { get; set; }
        public double N_ImprovementCost { get; set; }
        public double N_CO2emissionsKG { get; set; }
        public double N_CO2reductionKG { get; set; }




        /// <summary>
        /// Y has the eight-column form without Area.
        /// </summary>
        public double Y_PrimaryEnergy { get; set; }
        public double Y_CarbonSavingCERO { get; set; }
        public double Y_CarbonSavingCSCO { get; set; }
        public double Y_CarbonSavingHHCRO { get; set; }
        public double Y_Payback { get; set; }
        public double Y_ImprovementCost { get; set; }
        public double Y_CO2emissionsKG { get; set; }
        public double Y_CO2reductionKG { get; set; }




        /// <summary>
        /// O has Area, O2 does not, and O3 has it again. Each of the three prefixes keeps its own
        /// columns.
        /// </summary>
        public double O_PrimaryEnergy { get; set; }
        public double O_CarbonSavingCERO { get; set; }
        public double O_CarbonSavingCSCO { get; set; }
        public double O_CarbonSavingHHCRO { get; set; }
        public double O_Payback { get; set; }
        public double O_ImprovementCost { get; set; }
        public double O_Area { get; set; }
        public double O_CO2emissionsKG { get; set; }
        public double O_CO2reductionKG { get; set; }



        /// <summary>
        /// O2 has the eight-column form, with no Area, unlike O and O3 on either side.
        /// </summary>
        public double O2_PrimaryEnergy { get; set; }
        public double O2_CarbonSavingCERO { get; set; }
        public double O2_CarbonSavingCSCO { get; set; }
        public double O2_CarbonSavingHHCRO { get; set; }
        public double O2_Payback { get; set; }
        public double O2_ImprovementCost { get; set; }
        public double O2_CO2emissionsKG { get; set; }
        public double O2_CO2reductionKG { get; set; }




        /// <summary>
        /// O3 has nine columns including Area, the same form as O.
        /// </summary>
        public double O3_PrimaryEnergy { get; set; }
        public double O3_CarbonSavingCERO { get; set; }
        public double O3_CarbonSavingCSCO { get; set; }
        public double O3_CarbonSavingHHCRO { get; set; }
        public double O3_Payback { get; set; }
        public double O3_ImprovementCost { get; set; }
        public double O3_Area { get; set; }
        public double O3_CO2emissionsKG { get; set; }
        public double O3_CO2reductionKG { get; set; }




        /// <summary>
        /// P has the eight-column form.
        /// </summary>
        public double P_PrimaryEnergy { get; set; }
        public double P_CarbonSavingCERO { get; set; }
        public double P_CarbonSavingCSCO { get; set; }
        public double P_CarbonSavingHHCRO { get; set; }
        public double P_Payback { get; set; }
        public double P_ImprovementCost { get; set; }
        public double P_CO2emissionsKG { get; set; }
        public double P_CO2reductionKG { get; set; }




        /// <summary>
        /// X has the eight-column form.
        /// </summary>
        public double X_PrimaryEnergy { get; set; }
        public double X_CarbonSavingCERO { get; set; }
        public double X_CarbonSavingCSCO { get; set; }
        public double X_CarbonSavingHHCRO { get; set; }
        public double X_Payback { get; set; }
        public double X_ImprovementCost { get; set; }
        public double X_CO2emissionsKG { get; set; }
        public double X_CO2reductionKG { get; set; }



        /// <summary>
        /// U has the eight-column form. It is a separate prefix from the B4_UValue pair near the
        /// top.
        /// </summary>
        public double U_PrimaryEnergy { get; set; }
        public double U_CarbonSavingCERO { get; set; }
        public double U_CarbonSavingCSCO { get; set; }
        public double U_CarbonSavingHHCRO { get; set; }
        public double U_Payback { get; set; }
        public double U_ImprovementCost { get; set; }
        public double U_CO2emissionsKG { get; set; }
        public double U_CO2reductionKG { get; set; }




        /// <summary>
        /// V and V2 are separate prefixes, each with eight columns.
        /// </summary>
        public double V_PrimaryEnergy { get; set; }
        public double V_CarbonSavingCERO { get; set; }
        public double V_CarbonSavingCSCO { get; set; }
        public double V_CarbonSavingHHCRO { get; set; }
        public double V_Payback { get; set; }
        public double V_ImprovementCost { get; set; }
        public double V_CO2emissionsKG { get; set; }
        public double V_CO2reductionKG { get; set; }



        /// <summary>
        /// V2 mirrors V without Area.
        /// </summary>
        public double V2_PrimaryEnergy { get; set; }
        public double V2_CarbonSavingCERO { get; set; }
        public double V2_CarbonSavingCSCO { get; set; }
        public double V2_CarbonSavingHHCRO { get; set; }
        public double V2_Payback { get; set; }
        public double V2_ImprovementCost { get; set; }
        public double V2_CO2emissionsKG { get; set; }
        public double V2_CO2reductionKG { get; set; }




        /// <summary>
        /// Q2 has no Area, unlike Q, and shares no columns with Q or Q1.
        /// </summary>
        public double Q2_PrimaryEnergy { get; set; }
        public double Q2_CarbonSavingCERO { get; set; }
        public double Q2_CarbonSavingCSCO { get; set; }
        public double Q2_CarbonSavingHHCRO { get; set; }
        public double Q2_Payback { get; set; }
        public double Q2_ImprovementCost { get; set; }
        public double Q2_CO2emissionsKG { get; set; }
        public double Q2_CO2reductionKG { get; set; }




        /// <summary>
        /// J2 mirrors J, with eight columns of its own.
        /// </summary>
        public double J2_PrimaryEnergy { get; set; }
        public double J2_CarbonSavingCERO { get; set; }
        public double J2_CarbonSavingCSCO { get; set; }
        public double J2_CarbonSavingHHCRO { get; set; }
        public double J2_Payback { get; set; }
        public double J2_ImprovementCost { get; set; }
        public double J2_CO2emissionsKG { get; set; }
        public double J2_CO2reductionKG { get; set; }




        /// <summary>
        /// Z1 through Z5 are five blocks with the same eight columns each, and none has Area.
        /// </summary>
        public double Z1_PrimaryEnergy { get; set; }
        public double Z1_CarbonSavingCERO { get; set; }
        public double Z1_CarbonSavingCSCO { get; set; }
        public double Z1_CarbonSavingHHCRO { get; set; }
        public double Z1_Payback { get; set; }
        public double Z1_ImprovementCost { get; set; }
        public double Z1_CO2emissionsKG { get; set; }
        public double Z1_CO2reductionKG { get; set; }




        /// <summary>
        /// Z2 repeats the Z1 form.
        /// </summary>
        public double Z2_PrimaryEnergy { get; set; }
        public double Z2_CarbonSavingCERO { get; set; }
        public double Z2_CarbonSavingCSCO { get; set; }
        public double Z2_CarbonSavingHHCRO { get; set; }
        public double Z2_Payback { get; set; }
        public double Z2_ImprovementCost { get; set; }
        public double Z2_CO2emissionsKG { get; set; }
        public double Z2_CO2reductionKG { get; set; }




        /// <summary>
        /// Z3 repeats the Z1 form.
        /// </summary>
        public double Z3_PrimaryEnergy { get; set; }
        public double Z3_CarbonSavingCERO { get; set; }
        public double Z3_CarbonSavingCSCO { get; set; }
        public double Z3_CarbonSavingHHCRO { get; set; }
        public double Z3_Payback { get; set; }
        public double Z3_ImprovementCost { get; set; }
        public double Z3_CO2emissionsKG { get; set; }
        public double Z3_CO2reductionKG { get; set; }




        /// <summary>
        /// Z4 repeats the Z1 form.
        /// </summary>
        public double Z4_PrimaryEnergy { get; set; }
        public double Z4_CarbonSavingCERO { get; set; }
        public double Z4_CarbonSavingCSCO { get; set; }
        public double Z4_CarbonSavingHHCRO { get; set; }
        public double Z4_Payback { get; set; }
        public double Z4_ImprovementCost { get; set; }
        public double Z4_CO2emissionsKG { get; set; }
        public double Z4_CO2reductionKG { get; set; }




        /// <summary>
        /// Z5 repeats the Z1 form and ends the Z run.
        /// </summary>
        public double Z5_PrimaryEnergy { get; set; }
        public double Z5_CarbonSavingCERO { get; set; }
        public double Z5_CarbonSavingCSCO { get; set; }
        public double Z5_CarbonSavingHHCRO { get; set; }
        public double Z5_Payback { get; set; }
        public double Z5_ImprovementCost { get; set; }
        public double Z5_CO2emissionsKG { get; set; }
        public double Z5_CO2reductionKG { get; set; }



        /// <summary>
        /// Q1 is the last block declared, with the eight-column form and no Area, unlike Q.
        /// </summary>
        public double Q1_PrimaryEnergy { get; set; }
        public double Q1_CarbonSavingCERO { get; set; }
        public double Q1_CarbonSavingCSCO { get; set; }
        public double Q1_CarbonSavingHHCRO { get; set; }
        public double Q1_Payback { get; set; }
        public double Q1_ImprovementCost { get; set; }
        public double Q1_CO2emissionsKG { get; set; }
        public double Q1_CO2reductionKG { get; set; }


        /// <summary>
        /// sqlite-net's Table&lt;T&gt; and Query&lt;T&gt; need a public parameterless constructor
        /// so they can build an object per row before setting its properties. Removing this
        /// constructor, or adding another constructor without it, breaks reads of this table. The
        /// body is empty, so every column of a new instance starts at 0.
        /// </summary>
        public EntityRdSAPImprovements_994_2()
        {
           
        }




    }
}
