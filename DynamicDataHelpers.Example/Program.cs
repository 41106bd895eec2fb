/*
 * Runs the site's Dynamic Data setup as a console program over InventoryEntities and prints what
 * it produces. Main registers the context with every table scaffolded and adds any missing example
 * rows. For each of four tables it builds a list GridView and insert and edit DetailsViews through
 * SitePage.Show, then prints their generated fields, the edit view's read-only fields and the list
 * page's filters. Finally it prints the items of the Company Country filter and loads the example
 * warehouse with its status through Include.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.DynamicData;
using System.Web.UI.WebControls;
using DynamicDataEntityProvider;
using DynamicDataHelpers.Extensions;
using Inventory.DAL;

namespace DynamicDataHelpers.Example
{
    // The site's part over InventoryEntities: the data model, then for some tables the fields of a list page's GridView
    // and of a DetailsView, the list page's filters, the items of a filter drop-down, and a warehouse with its status.
    public class Program
    {
        /// <summary>
        /// Country names that AddMissingRows inserts when no country of that name exists.
        /// </summary>
        private static readonly string[] Countries = { "Japan", "Brazil", "Canada" };
        /// <summary>
        /// AddMissingRows creates the warehouse with this code and Main later reads it back by the
        /// same code.
        /// </summary>
        private const string WarehouseCode = "EX-01";

        public static void Main()
        {
            // Global.asax
            MetaModel model = new MetaModel();
            // ScaffoldAllTables makes every entity set of the context a table of the model, so
            // each name looked up below can be found.
            model.RegisterContext(new EFDataModelProvider(() => new InventoryEntities()), new ContextConfiguration { ScaffoldAllTables = true });

            // Runs before any table is read, so the Country filter list and the warehouse lookup
            // at the end find their rows.
            AddMissingRows();

            foreach (string name in new[] { "Company", "Material", "WorkingItemCategory", "WorkingItem" })
            {
                MetaTable table = model.GetTable(name);
                GridView grid = SitePage.Show(new GridView(), table);
                DetailsView insert = SitePage.Show(new DetailsView { DefaultMode = DetailsViewMode.Insert }, table);
                DetailsView edit = SitePage.Show(new DetailsView { DefaultMode = DetailsViewMode.Edit }, table);

                Console.WriteLine(table.Name);
                // Alignment appends the field's horizontal alignment in lower case, and nothing
                // when the alignment is NotSet.
                Console.WriteLine("  GridView            " + Join(Fields(grid).Select(f => f.HeaderText + Alignment(f))));
                Console.WriteLine("  DetailsView insert  " + Join(Fields(insert).Select(f => f.HeaderText + (f.OutCascade ? " (parent selector)" : ""))));
                // EditMode builds each field's edit cell and reads the mode of its DynamicControl,
                // so only fields shown read-only in edit mode are listed.
                Console.WriteLine("  DetailsView edit    read-only: " + Join(Fields(edit).Where(f => EditMode(f, edit) == DataBoundControlMode.ReadOnly).Select(f => f.HeaderText)));
                Console.WriteLine("  filters             " + Join(new PageFilters(grid).Columns.Select(c => LocalizedDynamicDataManagerExtension.GetLocalizedDisplayName(c))));
            }

            // the drop-down of the Country filter on the Company list page
            MetaColumn country = model.GetTable("Company").GetColumn("Country");
            // The filter's items come from the table of the column's type, in the order of that
            // table's sorted query.
            MetaTable countries = model.GetTable(country.ColumnType);
            ListItemCollection items = new ListItemCollection();
            countries.FillListItemCollection(countries.GetSortedQuery(), items);
            Console.WriteLine();
            Console.WriteLine("Country filter items: " + Join(items.Cast<ListItem>().Select(i => i.Text + " [" + i.Value + "]")));

            using (InventoryEntities context = new InventoryEntities())
            {
                // Include loads the status together with the warehouse, so the printed IsLoaded
                // comes from that query. First throws if no warehouse has the code, but
                // AddMissingRows has created it by then.
                Warehouse warehouse = context.Warehouse.Include(w => w.WarehouseStatus).First(w => w.Code == WarehouseCode);
                Console.WriteLine("Warehouse " + warehouse.Code + " with Include(w => w.WarehouseStatus): " + warehouse.Name
                    + ", status " + warehouse.WarehouseStatus.Name + " (loaded: " + warehouse.WarehouseStatusReference.IsLoaded + ")");
            }
        }

        private static IEnumerable<LocalizedDynamicField> Fields(DataBoundControl control)
        {
            return new LocalizedFieldGenerator().GenerateFields(control).Cast<LocalizedDynamicField>();
        }

        private static string Alignment(LocalizedDynamicField field)
        {
            return field.ItemStyle.HorizontalAlign == HorizontalAlign.NotSet ? "" : " (" + field.ItemStyle.HorizontalAlign.ToString().ToLower() + ")";
        }

        // The mode of the control that the field puts in a data cell of the DetailsView's row
        private static DataBoundControlMode EditMode(LocalizedDynamicField field, DetailsView view)
        {
            // The field is initialized against the view, then the cell is filled in the Edit row
            // state. First takes the cell's first DynamicControl and throws if the field added
            // none.
            DataControlFieldCell cell = new DataControlFieldCell(field);
            field.Initialize(false, view);
            field.InitializeCell(cell, DataControlCellType.DataCell, DataControlRowState.Edit, 0);
            return cell.Controls.OfType<DynamicControl>().First().Mode;
        }

        private static string Join(IEnumerable<string> texts)
        {
            return string.Join(" | ", texts.ToArray());
        }

        private static void AddMissingRows()
        {
            using (InventoryEntities context = new InventoryEntities())
            {
                foreach (string name in Countries)
                {
                    // Each name is checked on its own, so a later run adds only the names that are
                    // still missing.
                    if (!context.Country.Any(c => c.Name == name))
                    {
                        context.AddToCountry(new Country { Name = name });
                    }
                }

                if (!context.Warehouse.Any(w => w.Code == WarehouseCode))
                {
                    // The status is looked up by name, and First throws if no status is named
                    // "Active", before anything is saved.
                    context.AddToWarehouse(new Warehouse
                    {
                        Code = WarehouseCode,
                        Name = "Example warehouse",
                        CurrentInCode = "00-00000",
                        CurrentOutCode = "00-00000",
                        WarehouseStatus = context.WarehouseStatus.First(s => s.Name == "Active")
                    });
                }

                // One SaveChanges stores every row added above; when nothing was added there is
                // nothing to save.
                context.SaveChanges();
            }
        }
    }
}
