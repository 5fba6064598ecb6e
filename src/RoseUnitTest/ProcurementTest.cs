/*
 * Each test builds one procurement object through a factory method on a new ProcurementManager,
 * fills its properties with literal values, and calls its Save, passing a fresh ServerError list
 * by reference. Save returns a bool, and only AddMeasureTest asserts on it.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using Rose.Common.BusinessLayer.Exceptions;
using Rose.Procurement.BusinessLayer;
using Rose.Procurement.DataAccessLayer;
using System.Collections.Generic;

namespace RoseUnitTest
{
    [TestClass]
    public class ProcurementTest
    {
        [TestMethod]
        public void AddVendorTest()
        {
            var pm = new ProcurementManager();
            List<ServerError> se = new List<ServerError>();
            var pv = pm.MakeVendorInstance();
            pv.Address = "Sample St. No.3";
            pv.ContactName = "Contact Person";
            pv.Email = "contact.vendor.example";
            pv.Fax = "12345";
            pv.Name = "store12";
            pv.ShortName = "MRT";
            pv.Tel = "02100000000";
            pv.VendorManager = "manager";
            pv.WebSite = "www.vendor.example";
            // The vendor item comes from the vendor instance rather than the manager; it is
            // pointed at item ID 1, marked New, and then added to the vendor's VendorItems.
            var pvitem = pv.MakeVendorItemInstance();
            pvitem.ItemInfo.ID = 1;
            pvitem.State = States.New;
            pv.VendorItems.Add(pvitem);
            bool Result = pv.Save(ref se);
        }
        [TestMethod]
        public void DeleteVendorTest()
        {
        }
        [TestMethod]
        public void AddMeasureTest()
        {
            var pm = new ProcurementManager();
            List<ServerError> se = new List<ServerError>();
            var pu = pm.MakeUnitOfMeasureInstance();
            pu.Title = "Number";
            pu.MeasureType = MeasureType.Integer;
            // The error list passed by reference stays available after Save returns.
            bool Result = pu.Save(ref se);
            // This is the only assertion in the class.
            Assert.IsTrue(Result);
        }

        [TestMethod]
        public void AddItemTest()
        {
            var pm = new ProcurementManager();
            List<ServerError> se = new List<ServerError>();
            var pi = pm.MakeItemInstance();
            pi.Title = "Test";
            // The unit of measure is given by the literal ID 1, the same literal used for the
            // vendor item's ItemInfo.ID.
            pi.UnitOfMeasureID = 1;
            pi.Description = "Description";
            bool Result = pi.Save(ref se);
        }
    }
}
