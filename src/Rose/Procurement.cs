/*
 * Defines the procurement objects (units of measure, items, vendors) and the SQLite tables they
 * are stored in. Each class's property names must match its table's columns, because the inherited
 * Save builds its INSERT from them. A vendor additionally writes link rows for its newly added
 * vendor items, after its own row receives an ID. ProcurementManager and Vendor hand out fresh,
 * unsaved instances.
 */
using Dapper;
using Microsoft.Data.Sqlite;
using Rose.Common.BusinessLayer;
using Rose.Common.BusinessLayer.Enums;
using System.Collections.Generic;
using System.Linq;

namespace Rose.Procurement.BusinessLayer
{
    public class ProcurementManager
    {
        public Vendor MakeVendorInstance() => new Vendor();

        public UnitOfMeasure MakeUnitOfMeasureInstance() => new UnitOfMeasure();

        public Item MakeItemInstance() => new Item();
    }

    public class UnitOfMeasure : BusinessObject
    {
        public string Title { get; set; }
        public MeasureType MeasureType { get; set; }
    }

    public class Item : BusinessObject
    {
        public string Title { get; set; }
        public int UnitOfMeasureID { get; set; }
        public string Description { get; set; }
    }

    public class Vendor : BusinessObject
    {
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string Address { get; set; }
        public string ContactName { get; set; }
        public string Email { get; set; }
        public string Fax { get; set; }
        public string Tel { get; set; }
        public string VendorManager { get; set; }
        public string WebSite { get; set; }
        public List<VendorItem> VendorItems { get; } = new List<VendorItem>();

        public VendorItem MakeVendorItemInstance() => new VendorItem();

        /// <summary>
        /// Runs after the vendor row is inserted, so ID already holds the new vendor key; Dapper
        /// executes the statement once per new item, pairing that ID with the item's ID.
        /// </summary>
        protected override void SaveDetails(SqliteConnection connection) =>
            connection.Execute("INSERT INTO VendorItem VALUES(@ID, @ItemID)", VendorItems.Where(i => i.State == States.New).Select(i => new { ID, ItemID = i.ItemInfo.ID }));
    }

    public class VendorItem
    {
        public Item ItemInfo { get; } = new Item();
        public States State { get; set; }
    }
}

namespace Rose.Procurement.DataAccessLayer
{
    public static class ProcurementData
    {
        /// <summary>
        /// With foreign keys switched on at open, an Item whose UnitOfMeasureID, or a VendorItem
        /// whose ItemID, matches no existing row fails with a SqliteException.
        /// </summary>
        public const string Schema =
            "CREATE TABLE IF NOT EXISTS UnitOfMeasure(ID INTEGER PRIMARY KEY, Title, MeasureType);" +
            "CREATE TABLE IF NOT EXISTS Item(ID INTEGER PRIMARY KEY, Title, UnitOfMeasureID REFERENCES UnitOfMeasure, Description);" +
            "CREATE TABLE IF NOT EXISTS Vendor(ID INTEGER PRIMARY KEY, Name, ShortName, Address, ContactName, Email, Fax, Tel, VendorManager, WebSite);" +
            "CREATE TABLE IF NOT EXISTS VendorItem(VendorID REFERENCES Vendor, ItemID REFERENCES Item);";
    }
}
