/*
 * Calls PlannedTimeReport on a new TimeReportManager with a fixed list of three task IDs and keeps
 * the result in a local variable.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Rose.Task.BusinessLayer;
using Rose.Task.DataAccessLayer;
using System.Collections.Generic;

namespace RosePrcUnitTest
{
    [TestClass]
    public class TaskTest
    {
        [TestMethod]
        public void TimeReportTest()
        {
            TimeReportManager tmanager = new TimeReportManager();
            // The IDs are literal values written into the list initializer.
            List<int> taskIds = new List<int>(){
                2040,1907,1908
            };
            var report = tmanager.PlannedTimeReport(taskIds);
        }
    }
}
