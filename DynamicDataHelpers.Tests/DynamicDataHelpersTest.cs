/*
 * Tests the Dynamic Data helpers: field generation, filters, list filling, and the typed Include.
 * The model is registered once over the inventory database. Each field test places a control on a
 * SitePage page for one table, generates its fields with LocalizedFieldGenerator, then checks
 * order, headers, alignment, per-mode columns and cascade fields. The other tests write their own
 * rows to the database and delete them after the checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI.WebControls;
using DynamicDataEntityProvider;
using DynamicDataHelpers.Extensions;
using Inventory.DAL;
using DynamicDataHelpers.Example;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace DynamicDataHelpers.Tests
{
    [TestClass]
    public class DynamicDataHelpersTest
    {
        /// <summary>
        /// Shared by all tests and set in RegisterContext before any of them runs.
        /// </summary>
        private static MetaModel model;

        [ClassInitialize]
        public static void RegisterContext(TestContext testContext)
        {
            model = new MetaModel();
            // ScaffoldAllTables makes every table reachable through GetTable.
            model.RegisterContext(new EFDataModelProvider(() => new InventoryEntities()), new ContextConfiguration { ScaffoldAllTables = true });
        }

        [TestMethod]
        public void GridViewFieldsComeInDisplayOrderWithLocalizedHeaders()
        {
            // SitePage binds the grid to an EntityDataSource for the table, which lets the
            // generator find the table from the control.
            GridView grid = SitePage.Show(new GridView(), model.GetTable("Company"));

            List<LocalizedDynamicField> fields = Fields(grid);

            // The expected field order is the display order, not the table's column order.
            CollectionAssert.AreEqual(new[] { "Code", "Name", "Address", "Phone", "Website", "Country", "City", "Currency" },
                fields.Select(f => f.DataField).ToArray());
            CollectionAssert.AreEqual(new[] { GlobalResource.Company.Code, GlobalResource.Company.Name, GlobalResource.Company.Address,
                    GlobalResource.Company.Telephone, GlobalResource.Company.WebSite, GlobalResource.Company.Country,
                    GlobalResource.Company.City, GlobalResource.Company.Currency },
                fields.Select(f => f.HeaderText).ToArray());
        }

        [TestMethod]
        public void GridViewAlignsGridAlignmentColumns()
        {
            GridView grid = SitePage.Show(new GridView(), model.GetTable("Material"));

            List<LocalizedDynamicField> fields = Fields(grid);

            // Only Height, Width and Length are right-aligned; other columns, such as Name, keep
            // NotSet.
            CollectionAssert.AreEquivalent(new[] { "Height", "Width", "Length" },
                fields.Where(f => f.ItemStyle.HorizontalAlign == HorizontalAlign.Right).Select(f => f.DataField).ToArray());
            Assert.AreEqual(HorizontalAlign.NotSet, fields.Single(f => f.DataField == "Name").ItemStyle.HorizontalAlign);
        }

        [TestMethod]
        public void InsertDetailsViewDropsReadOnlyColumn()
        {
            MetaTable table = model.GetTable("Company");

            List<LocalizedDynamicField> grid = Fields(SitePage.Show(new GridView(), table));
            List<LocalizedDynamicField> insert = Fields(SitePage.Show(new DetailsView { DefaultMode = DetailsViewMode.Insert }, table));

            CollectionAssert.Contains(grid.Select(f => f.DataField).ToArray(), "Code");
            // The insert view shows the grid's fields in the same order, minus the read-only Code.
            CollectionAssert.AreEqual(grid.Select(f => f.DataField).Where(c => c != "Code").ToArray(),
                insert.Select(f => f.DataField).ToArray());
        }

        [TestMethod]
        public void InsertOnlyColumnIsReadOnlyInEditRow()
        {
            DetailsView edit = SitePage.Show(new DetailsView { DefaultMode = DetailsViewMode.Edit }, model.GetTable("WorkingItemCategory"));

            Dictionary<string, LocalizedDynamicField> fields = Fields(edit).ToDictionary(f => f.DataField);

            // WorkingItemGroup gets a read-only control in the edit row, while Name stays
            // editable.
            Assert.AreEqual(DataBoundControlMode.ReadOnly, EditCellMode(fields["WorkingItemGroup"], edit));
            Assert.AreEqual(DataBoundControlMode.Edit, EditCellMode(fields["Name"], edit));
        }

        [TestMethod]
        public void InsertDetailsViewAddsCascadeOutParentBeforeItsColumn()
        {
            DetailsView insert = SitePage.Show(new DetailsView { DefaultMode = DetailsViewMode.Insert }, model.GetTable("WorkingItem"));

            List<LocalizedDynamicField> fields = Fields(insert);
            // Exactly one generated field is the outward cascade parent.
            LocalizedDynamicField parent = fields.Single(f => f.OutCascade);

            // The parent field's column belongs to WorkingItemSubCategory, not to the WorkingItem
            // table shown.
            Assert.AreSame(model.GetTable("WorkingItemSubCategory").GetColumn("WorkingItemCategory"), parent.Column);
            // The parent comes before the WorkingItemSubCategory field it filters.
            Assert.IsTrue(fields.IndexOf(parent) < fields.FindIndex(f => f.DataField == "WorkingItemSubCategory"));
        }

        [TestMethod]
        public void FilterColumnsLeaveOutScaffoldFilterFalse()
        {
            GridView grid = SitePage.Show(new GridView(), model.GetTable("Company"));

            // Company's filters are only Name and Country, in this order.
            CollectionAssert.AreEqual(new[] { "Name", "Country" }, new PageFilters(grid).Columns.Select(c => c.Name).ToArray());
        }

        [TestMethod]
        public void FilterListItemsComeSortedFromDatabaseAfterAll()
        {
            // A unique suffix picks out this test's countries among the existing ones.
            string suffix = Guid.NewGuid().ToString("N");
            using (InventoryEntities context = new InventoryEntities())
            {
                Country second = new Country { Name = "B " + suffix };
                Country first = new Country { Name = "A " + suffix };
                // B is added before A, so an A-then-B result shows sorting, not insertion order.
                context.AddToCountry(second);
                context.AddToCountry(first);
                context.SaveChanges();
                try
                {
                    MetaTable countries = model.GetTable("Country");
                    ListItemCollection items = new ListItemCollection();

                    countries.FillListItemCollection(countries.GetSortedQuery(), items);

                    // The first item is the select-all entry, with an empty value.
                    Assert.AreEqual(GlobalResource.InventoryResources.SelectAll, items[0].Text);
                    Assert.AreEqual("", items[0].Value);
                    // Every country row appears once, plus the select-all entry.
                    Assert.AreEqual(context.Country.Count() + 1, items.Count);
                    List<ListItem> added = items.Cast<ListItem>().Where(i => i.Text.EndsWith(suffix)).ToList();
                    CollectionAssert.AreEqual(new[] { first.Name, second.Name }, added.Select(i => i.Text).ToArray());
                    // Item values are the rows' keys.
                    CollectionAssert.AreEqual(new[] { first.ID.ToString(), second.ID.ToString() }, added.Select(i => i.Value).ToArray());
                }
                finally
                {
                    // Runs even when an assertion fails, so the test's countries are removed.
                    context.DeleteObject(first);
                    context.DeleteObject(second);
                    context.SaveChanges();
                }
            }
        }

        [TestMethod]
        public void TypedIncludeLoadsNavigation()
        {
            // A unique code lets the later contexts find this warehouse.
            string code = "T-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int statusId;
            using (InventoryEntities context = new InventoryEntities())
            {
                WarehouseStatus status = context.WarehouseStatus.First();
                statusId = status.ID;
                Warehouse added = new Warehouse { Code = code, Name = code, CurrentInCode = "00-00000", CurrentOutCode = "00-00000", WarehouseStatus = status };
                context.AddToAreaMovement(new AreaMovement { Date = DateTime.Today, Warehouse = added, SourceArea = context.Area.First(a => a.ID == 2) });
                context.SaveChanges();
            }

            using (InventoryEntities context = new InventoryEntities())
            {
                Warehouse plain = context.Warehouse.First(w => w.Code == code);
                // Without Include, a fresh context leaves the status reference unloaded, which
                // makes the check below meaningful.
                Assert.IsFalse(plain.WarehouseStatusReference.IsLoaded);
            }
            using (InventoryEntities context = new InventoryEntities())
            {
                Warehouse warehouse = context.Warehouse.Include(w => w.WarehouseStatus).First(w => w.Code == code);

                Assert.IsTrue(warehouse.WarehouseStatusReference.IsLoaded);
                Assert.AreEqual(statusId, warehouse.WarehouseStatus.ID);

                // a navigation named unlike its entity type (Area)
                AreaMovement movement = context.AreaMovement.Include(a => a.SourceArea).First(a => a.Warehouse.Code == code);
                // The typed Include loaded the SourceArea navigation.
                Assert.IsTrue(movement.SourceAreaReference.IsLoaded);
                Assert.AreEqual(2, movement.SourceArea.ID);

                // The movement refers to the warehouse, so both are deleted in one SaveChanges.
                context.DeleteObject(movement);
                context.DeleteObject(warehouse);
                context.SaveChanges();
            }
        }

        private static List<LocalizedDynamicField> Fields(DataBoundControl control)
        {
            // Cast throws if any generated field is not a LocalizedDynamicField.
            return new LocalizedFieldGenerator().GenerateFields(control).Cast<LocalizedDynamicField>().ToList();
        }

        // The mode of the control that the field puts in a data cell of the DetailsView's edit row
        private static DataBoundControlMode EditCellMode(LocalizedDynamicField field, DetailsView view)
        {
            // Initialize binds the field to the DetailsView before InitializeCell builds the
            // edit-row cell, and the first DynamicControl in that cell gives the mode.
            DataControlFieldCell cell = new DataControlFieldCell(field);
            field.Initialize(false, view);
            field.InitializeCell(cell, DataControlCellType.DataCell, DataControlRowState.Edit, 0);
            return cell.Controls.OfType<DynamicControl>().First().Mode;
        }
    }
}
