/*
 * Gives typed and raw-SQL access to the SQLite table mapped from entity type T, running every
 * statement through the Database.Connection inherited from LifespanSimpleDatabaseAccess. Instances
 * come from the two Create factories: one hands a LifespanSharedConnection to the base, the other
 * leaves the base to supply the connection. The typed methods pass T objects or LINQ expressions
 * straight to sqlite-net. The string overloads build SQL text from a table name, an optional SET
 * list and an optional WHERE criterion, and map any rows they read onto T.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DralaVio.Access.Entities;
using SQLite;

namespace DralaVio.Access
{
    public class LifespanDatabaseAccess<T> : LifespanSimpleDatabaseAccess where T: EntityBase, new()
    {
        internal LifespanDatabaseAccess()
            : base()
        {
        }

        internal LifespanDatabaseAccess(LifespanSharedConnection db)
           : base(db)
        {

        }

        /// <summary>
        /// Uses the base's parameterless constructor, so the connection is whatever that base sets
        /// up.
        /// </summary>
        public static LifespanDatabaseAccess<T> Create()
        {
            return new LifespanDatabaseAccess<T>();
        }

        /// <summary>
        /// Binds the new instance to con, so several accessors can work over one connection.
        /// </summary>
        public static LifespanDatabaseAccess<T> Create(LifespanSharedConnection con)
        {
            return new LifespanDatabaseAccess<T>(con);
        }

        

        public void Insert(T obj)
        {
            Database.Connection.Insert(obj);
        }

        public void Update(T obj)
        {
            Database.Connection.Update(obj);
        }

        public void InsertOrReplace(T obj)
        {
            Database.Connection.InsertOrReplace(obj);
        }
        

        /// <summary>
        /// When false, Delete(T) leaves the row in place; the table-wide deletes are not affected.
        /// </summary>
        public bool CanDelete { get; set; } = true;

        public void Delete(T obj)
        {
            if (CanDelete)
            {
                Database.Connection.Delete(obj);
            }
        }

        /// <summary>
        /// Updates the row with obj's primary key, or inserts obj when there is none; returns the
        /// number of rows written.
        /// </summary>
        public int InsertOrUpdate(T obj)
        {
            // Update matches on T's primary key and returns 0 when no stored row has it; only then
            // is Insert tried. For example, an obj whose key is already stored gets 1 from Update,
            // and Insert is skipped.
            int intRows = Database.Connection.Update(obj);
            if (intRows == 0)
            {
                intRows = Database.Connection.Insert(obj);
            }
            return intRows;
        }

        /// <summary>
        /// The table as a query, for filters the other methods don't cover.
        /// </summary>
        public TableQuery<T> GetQuery()
        {
            return Database.Connection.Table<T>();
        }

        public IList<T> Find(System.Linq.Expressions.Expression<Func<T, bool>> query)
        {

             return Database.Connection.Table<T>().Where(query).ToList();
        }

        public bool Exists(System.Linq.Expressions.Expression<Func<T, bool>> query)
        {
            // The count runs in SQL, so no rows are loaded to answer the check.
            return Database.Connection.Table<T>().Count(query) > 0;
        }

        public IList<T> Select(string strSQL)
        {

            return Database.Connection.Query<T>(strSQL);


        }

        /// <summary>
        /// strTableName goes into the SQL text as given, and the rows are mapped onto T's columns
        /// whichever table it names.
        /// </summary>
        public IList<T> Select(string strTableName, string strWhereCriteria = null)
        {
            IList<T> results = null;


            string sql = "SELECT * FROM " + strTableName;

            if (strWhereCriteria != null)
            {
                // The parentheses keep an OR inside the criterion grouped as a single condition.
                sql += " WHERE (" + strWhereCriteria + ")";



            }

            results = Select(sql);

            return results;
        }

        public bool HasRecords(string strTableName, string strWhereCriteria = null)
        {
            IList<T> results = null;



            bool bHasRecords = false;
            string sql = "SELECT * FROM " + strTableName;

            if (strWhereCriteria != null)
            {
                sql += " WHERE (" + strWhereCriteria + ")";



            }

            // Every matching row is loaded and mapped before the count is taken. Count or Exists
            // answer the same question without building the rows.
            results = Select(sql);

            if (results != null)
            {

                bHasRecords = (results.Count() > 0);
            }

            return bHasRecords;
        }

        public int Count(string strTableName, string strWhereCriteria = null)
        {

            string sql = "SELECT COUNT(*) FROM " + strTableName;

            if (strWhereCriteria != null)
            {
                sql += " WHERE (" + strWhereCriteria + ")";



            }

            // COUNT(*) returns a single value, which ExecuteScalar reads as an Int32.
            return Database.Connection.ExecuteScalar<Int32>(sql);


        }

        /// <summary>
        /// When strWhereCriteria is null, no WHERE clause is added, so every row of the table is
        /// removed. The return value is the row count reported by Execute.
        /// </summary>
        public int Delete(string strTableName, string strWhereCriteria = null)
        {

            string sql = "DELETE FROM " + strTableName;

            if (strWhereCriteria != null)
            {
                sql += " WHERE (" + strWhereCriteria + ")";

            }

            return Database.Connection.Execute(sql);


        }

        /// <summary>
        /// strFieldList is placed after SET as raw text, for example "Name = 'x', Age = 3". When
        /// the criterion is null, every row is updated.
        /// </summary>
        public int Update(string strTableName, string strFieldList, string strWhereCriteria = null)
        {


            string sql = "UPDATE " + strTableName;
            sql += " SET " + strFieldList;

            if (strWhereCriteria != null)
            {
                sql += " WHERE (" + strWhereCriteria + ")";
            }

            return Database.Connection.Execute(sql);


        }

        public T Get(object id)
        {
            // Looks the row up by T's primary key.
            return Database.Connection.Find<T>(id);
        }

        public IList<T> GetAll()
        {

            return Database.Connection.Table<T>().ToList();
        }


        public void DeleteAll()
        {

            // Removes every row of T's mapped table in one call.
            Database.Connection.DeleteAll<T>();

        }



    }
}
