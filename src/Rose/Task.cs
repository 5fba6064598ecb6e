/*
 * Reads planned times for a given set of task IDs from the Task table that Database.Open creates.
 */
using Dapper;
using Rose.Common.DataAccessLayer;
using System.Collections.Generic;

namespace Rose.Task.BusinessLayer
{
    public class TimeReportManager
    {
        public IEnumerable<dynamic> PlannedTimeReport(List<int> taskIds)
        {
            using var connection = Database.Open();
            // Dapper buffers the rows by default, so they stay readable after the connection is
            // disposed on return.
            return connection.Query("SELECT ID, PlannedTime FROM Task WHERE ID IN @taskIds", new { taskIds });
        }
    }
}

namespace Rose.Task.DataAccessLayer
{
    public static class TaskData
    {
        public const string Schema = "CREATE TABLE IF NOT EXISTS Task(ID INTEGER PRIMARY KEY, PlannedTime);";
    }
}
