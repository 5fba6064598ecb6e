/*
 * Provides a shared save routine that business objects use to persist themselves to a local SQLite
 * file. Save opens a connection through Database.Open, which first creates any missing tables,
 * then inserts the object's own writable properties, lets subclasses add detail rows, and commits.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Common.DataAccessLayer;
using Rose.Procurement.DataAccessLayer;
using Rose.Task.DataAccessLayer;
using System.Collections.Generic;
using System.Linq;

namespace Rose.Common.BusinessLayer
{
    public abstract class BusinessObject
    {
        public int ID { get; set; }

        public bool Save(ref List<ServerError> errors)
        {
            try
            {
                using var connection = Database.Open();
                using var transaction = connection.BeginTransaction();
                // Only writable properties declared directly on the concrete class are columns, so
                // the inherited ID and get-only lists are excluded; for UnitOfMeasure this yields
                // Title and MeasureType.
                var columns = GetType().GetProperties().Where(p => p.DeclaringType == GetType() && p.CanWrite).Select(p => p.Name).ToList();
                ID = connection.ExecuteScalar<int>($"INSERT INTO {GetType().Name}({string.Join(", ", columns)}) VALUES(@{string.Join(", @", columns)}) RETURNING ID", this, transaction);
                SaveDetails(connection);
                transaction.Commit();
                return true;
            }
            catch (SqliteException ex)
            {
                errors.Add(new ServerError { Message = ex.Message });
                return false;
            }
        }

        protected virtual void SaveDetails(SqliteConnection connection) { }
    }
}

namespace Rose.Common.BusinessLayer.Enums
{
    public enum States { Unchanged, New }

    public enum MeasureType { Integer }
}

namespace Rose.Common.BusinessLayer.Exceptions
{
    public class ServerError
    {
        public string Message { get; set; }
    }
}

namespace Rose.Common.DataAccessLayer
{
    public static class Database
    {
        public static SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=Rose.db;Foreign Keys=True");
            connection.Open();
            // The schema runs on every open; CREATE TABLE IF NOT EXISTS leaves existing tables and
            // rows untouched.
            connection.Execute(ProcurementData.Schema + TaskData.Schema);
            return connection;
        }
    }
}
