/*
 * Maps rows of the ED_RPD table, each pairing a Code with English and Welsh text.
 */
using System;
using SQLite;

namespace DralaVio.Access.Entities
{
    [Table("ED_RPD")]
    public class EntityED_RPD : EntityBase
    {
        public Int32 Code { get; set; }
        public String EnglishText { get; set; }
        public String WelshText { get; set; }
    }
}
