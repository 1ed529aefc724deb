/*
 * Maps one row of the SQLite table named Address through sqlite-net attributes. Each row holds an
 * address, its coordinates, validation states, a lock flag and current and potential rating,
 * emission, cost and energy figures, with a Government-prefixed set of address fields beside the
 * plain ones. Every public property declared here except DataValidated_OA becomes a column, and
 * the class also inherits whatever EntityModifiableBase declares.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [SQLite.Table("Address")]
    public class EntityAddress : EntityModifiableBase
    {

        /// <summary>
        /// AutoIncrement lets SQLite pick the key on insert, so a new object should keep 0 here and
        /// take its Id from the insert.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id
        {
            get;
            set;
        }

        public string UPRN
        {
            get;
            set;
        }

        public string Address1
        {
            get;
            set;
        }

        public string Address2
        {
            get;
            set;
        }

        public string Address3
        {
            get;
            set;
        }

        public string Address4
        {
            get;
            set;
        }

        public string Postcode
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a row with no coordinates stores NULL instead of 0, which would be a real
        /// point on the map.
        /// </summary>
        public double? Longitude
        {
            get;
            set;
        }

        public double? Latitude
        {
            get;
            set;
        }

        public DataValidated DataValidated_EEMPreDesign
        {
            get;
            set;
        }

        public DataValidated DataValidated_Energy
        {
            get;
            set;
        }

        /// <summary>
        /// Ignore keeps this out of the table, so its value lives only in memory and comes back as
        /// the default when a row is read, unlike the two DataValidated values above.
        /// </summary>
        [Ignore]
        public DataValidated DataValidated_OA
        {
            get;
            set;
        }

        public bool IsLocked
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so a row with no project stores NULL rather than 0.
        /// </summary>
        public int? RdSAPProjectID
        {
            get;
            set;
        }

        public string RRN
        {
            get;
            set;
        }

        /// <summary>
        /// Not nullable, so a date never set is stored as DateTime.MinValue rather than NULL.
        /// </summary>
        public DateTime CertificateDate
        {
            get;
            set;
        }

        public string GovernmentUPRN
        {
            get;
            set;
        }

        public string GovernmentAddress1
        {
            get;
            set;
        }

        public string GovernmentAddress2
        {
            get;
            set;
        }

        public string GovernmentAddress3
        {
            get;
            set;
        }

        public string GovernmentTown
        {
            get;
            set;
        }

        public string GovernmentPostcode
        {
            get;
            set;
        }

        public string SAPRatingCurrent
        {
            get;
            set;
        }

        public string EIRatingCurrent
        {
            get;
            set;
        }

        /// <summary>
        /// These doubles default to 0, so a stored 0 looks the same as a figure that was never
        /// filled in, while the rating strings stay null.
        /// </summary>
        public double CO2EmissionsCurrent
        {
            get;
            set;
        }

        public double EnergyCostCurrent
        {
            get;
            set;
        }

        public double PrimaryEnergyCurrent
        {
            get;
            set;
        }

        public string SAPRatingPotential
        {
            get;
            set;
        }

        public string EIRatingPotential
        {
            get;
            set;
        }

        public double CO2EmissionsPotential
        {
            get;
            set;
        }

        public double EnergyCostPotential
        {
            get;
            set;
        }

        public double PrimaryEnergyPotential
        {
            get;
            set;
        }

    }
}
