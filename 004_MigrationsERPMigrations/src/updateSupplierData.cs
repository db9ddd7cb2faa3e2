/*
 * Removes the SupplierCode1 column from Inv.SupplierContactData, together with the index and the
 * foreign key to Supplier that depend on it, and can rebuild all three. Entity Framework Core
 * calls Up when migrating forward and Down when rolling this migration back, and each runs against
 * the live database through the operations it records on the MigrationBuilder. BuildTargetModel
 * describes the whole Inv model as it stands once Up has run, and the tooling compares against it
 * when it works out the next migration. In both Up and Down the steps are ordered so that nothing
 * is dropped while another object still depends on it, and nothing is created before the object it
 * needs.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// DbContext ties this migration to InventoryContext, so the migration tools apply it only for
    /// that context. The Migration id is the value stored in the migrations history table and the
    /// string EF Core sorts by to decide application order. Renaming the id would make an
    /// already-migrated database see this as a new, unapplied migration and try to drop the column
    /// again.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20200907124925_updateSupplierData")]
    public class updateSupplierData : Migration
    {
        /// <summary>
        /// Drops three objects in dependency order: the foreign key first, then the index on the
        /// column, then the column itself. SQL Server refuses to drop a column while a constraint
        /// or index still refers to it, so reordering these calls makes the migration fail at the
        /// DropColumn step.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // DropForeignKey removes the constraint by its exact name; it does not search by
            // column. If the database holds the constraint under a different name, this statement
            // fails and nothing below runs.
            migrationBuilder.DropForeignKey(
                name: "FK_SupplierContactData_Supplier_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");

            // The index must be gone before DropColumn, because SQL Server rejects dropping a
            // column that an index still covers. Like the constraint, it is found only by this
            // exact name.
            migrationBuilder.DropIndex(
                name: "IX_SupplierContactData_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");

            // Dropping the column discards every value it held. Down can recreate the column,
            // index and constraint, but not the data that was here.
            migrationBuilder.DropColumn(
                name: "SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");
        }

        /// <summary>
        /// Rebuilds what Up removed, in reverse order. The column must exist before an index can
        /// cover it, and the constraint needs both this column and the Supplier key it points at.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column comes back as a nullable int with no default. Nullability is what lets it
            // be added to a table that already has rows, and after a rollback every existing
            // SupplierContactData row holds NULL here.
            migrationBuilder.AddColumn<int>(
                name: "SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData",
                type: "int",
                nullable: true);

            // The index is recreated as non-unique and under the same name that Up drops, so
            // running Up again after a rollback finds it.
            migrationBuilder.CreateIndex(
                name: "IX_SupplierContactData_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierCode1");

            // SQL Server checks existing rows when the constraint is added, but it skips rows
            // where SupplierCode1 is NULL, so the all-NULL column from AddColumn passes. With
            // Restrict, a Supplier row still referenced through SupplierCode1 cannot be deleted.
            migrationBuilder.AddForeignKey(
                name: "FK_SupplierContactData_Supplier_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierCode1",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierCode",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Describes the full model after Up. Entities are named by strings rather than CLR types,
        /// so this description stays fixed even if the entity classes change later. It is laid out
        /// in two passes. The first gives each entity's columns, key, indexes and table. The second
        /// starts at the second BillMaterial block and adds relationships and owned Audit types, so
        /// every entity a relationship names has already been declared.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // These are model-wide settings: the tooling version that wrote this model, SQL
            // Server's 128-character identifier limit (EF Core shortens generated key, index and
            // constraint names to fit it), and identity columns as the default way keys are
            // generated.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            // BillMaterial rows reference an ItemCard, an ItemUnit and a Recipe through the three
            // int columns indexed below. The relationships that make those columns foreign keys
            // are declared in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // Every entity key in this model follows this pattern. It is an IDENTITY
                    // column, so SQL Server assigns the value on insert, and ValueGeneratedOnAdd
                    // tells EF Core not to send a value but to read the generated one back after
                    // saving.
                    b.Property<int>("BillMaterialCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // datetime, rather than datetime2, covers a narrower range and rounds to about
                    // three milliseconds. A DateTime outside that range is rejected on save, and
                    // sub-millisecond parts do not survive a round trip.
                    b.Property<DateTime>("Date")
                        .HasColumnType("datetime");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    // float is SQL Server's 8-byte binary floating point, the same representation
                    // as C# double, so values such as 0.1 are stored as the nearest binary
                    // fraction rather than exactly.
                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.Property<int>("RecipeCode")
                        .HasColumnType("int");

                    b.Property<int>("SerialNo")
                        .HasColumnType("int")
                        .HasMaxLength(100);

                    b.HasKey("BillMaterialCode");

                    // Each foreign-key column gets its own non-unique index. Finding the
                    // BillMaterial rows for one item, unit or recipe, and the database's check for
                    // dependents when a principal row is deleted, can then seek instead of
                    // scanning the table.
                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.HasIndex("RecipeCode");

                    // Every table in this model lives in the Inv schema, the same schema named in
                    // Up and Down.
                    b.ToTable("BillMaterial", "Inv");
                });

            // Each row belongs to one BillMaterial through BillMaterialCode and also names an
            // ItemCard, an ItemUnit and a Quantity. All three links are made required foreign keys
            // in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    b.Property<int>("BillMaterialItemContentCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("BillMaterialCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<double>("Quantity")
                        .HasColumnType("float");

                    b.HasKey("BillMaterialItemContentCode");

                    b.HasIndex("BillMaterialCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("BillMaterialItemContent", "Inv");
                });

            // Five entities hold an ItemCardCode that the second pass ties to this table:
            // BillMaterial, BillMaterialItemContent, ItemCardAlternative, ItemCardUnit and
            // ItemCardUnitBarCode. ItemCard in turn points to a category, a group, a type and a
            // nature.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    // The key is int? in the CLR, but as a primary key its column is still NOT
                    // NULL. EF Core treats a null value as a key that has not been set yet and
                    // lets the identity column fill it on insert.
                    b.Property<int?>("ItemCardCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // A required string with a length becomes a NOT NULL nvarchar(250). SQL Server
                    // rejects a value longer than 250 characters when it is saved.
                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // The double? columns are nullable floats, so a missing limit or period is
                    // stored as NULL rather than as 0.
                    b.Property<double?>("DemandLimit")
                        .HasColumnType("float");

                    b.Property<string>("DescriptionAr")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<string>("DescriptionEn")
                        .IsRequired()
                        .HasColumnType("nvarchar(500)")
                        .HasMaxLength(500);

                    b.Property<double?>("ExpireAlarm")
                        .HasColumnType("float");

                    // A non-nullable bool maps to a NOT NULL bit column. An entity saved without
                    // setting it stores false.
                    b.Property<bool>("HaveExpireDate")
                        .HasColumnType("bit");

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    // The column is nvarchar(450) rather than max because it carries an index. 450
                    // two-byte characters fit SQL Server's 900-byte index key limit, and
                    // nvarchar(max) columns cannot be index keys at all.
                    b.Property<string>("ItemCardSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<int>("ItemCategoryCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemGroupCode")
                        .HasColumnType("int");

                    b.Property<string>("ItemImage")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("ItemTypeCode")
                        .HasColumnType("int");

                    b.Property<double?>("MaximumUnit")
                        .HasColumnType("float");

                    b.Property<double?>("MinimumUnit")
                        .HasColumnType("float");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int>("NatureItemCode")
                        .HasColumnType("int");

                    b.Property<double?>("SlackPeriod")
                        .HasColumnType("float");

                    b.HasKey("ItemCardCode");

                    // Serials are unique only among rows that have one. The filter leaves NULL
                    // rows out of the index, so any number of item cards can have no serial, but
                    // two cards with the same serial are rejected. Without the filter, a SQL
                    // Server unique index would allow only a single NULL.
                    b.HasIndex("ItemCardSerial")
                        .IsUnique()
                        .HasFilter("[ItemCardSerial] IS NOT NULL");

                    b.HasIndex("ItemCategoryCode");

                    b.HasIndex("ItemGroupCode");

                    b.HasIndex("ItemTypeCode");

                    b.HasIndex("NatureItemCode");

                    b.ToTable("ItemCard", "Inv");
                });

            // Only ItemCardCode is tied to ItemCard in the second pass. AlternativeItemCardCode is
            // a plain int column with no index or constraint in this model, so the database does
            // not check that it names an existing item card.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.Property<int>("ItemCardAlternativeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<int>("AlternativeItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardAlternativeCode");

                    b.HasIndex("ItemCardCode");

                    b.ToTable("ItemCardAlternative", "Inv");
                });

            // ItemCardUnit joins one ItemCard to one ItemUnit and carries a Factor, purchase and
            // sell prices and an IsDefault flag. Only the two separate non-unique indexes below
            // exist, so the model itself does not make an item and unit pair unique.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.Property<int>("ItemCardUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<double>("Factor")
                        .HasColumnType("float");

                    b.Property<bool>("IsDefault")
                        .HasColumnType("bit");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.Property<double>("PurchasePrice")
                        .HasColumnType("float");

                    b.Property<double>("SellPrice")
                        .HasColumnType("float");

                    b.HasKey("ItemCardUnitCode");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("ItemCardUnit", "Inv");
                });

            // The barcode is required but stored as unbounded nvarchar(max), so it has no index
            // here, and looking up a row by barcode reads the whole table.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.Property<int>("ItemCardUnitBarCodeId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("BarCode")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("ItemCardCode")
                        .HasColumnType("int");

                    b.Property<int>("ItemUnitCode")
                        .HasColumnType("int");

                    b.HasKey("ItemCardUnitBarCodeId");

                    b.HasIndex("ItemCardCode");

                    b.HasIndex("ItemUnitCode");

                    b.ToTable("ItemCardUnitBarCode", "Inv");
                });

            // ItemCategory, ItemGroup, ItemType, ItemUnit and NatureItem share one shape: an
            // identity key and a required Name and Arabic_Name of up to 250 characters each.
            // ItemGroup and ItemType also have a ParentId.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    b.Property<int>("ItemCategoryCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ItemCategoryCode");

                    b.ToTable("ItemCategory", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
                {
                    b.Property<int>("ItemGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    // ParentId is a nullable int with no relationship, index or constraint in this
                    // model, so a parent value is not checked against any ItemGroup row. ItemType
                    // and Store use the same unconstrained pattern.
                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemGroupCode");

                    b.ToTable("ItemGroup", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.Property<int>("ItemTypeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.HasKey("ItemTypeCode");

                    b.ToTable("ItemType", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.Property<int>("ItemUnitCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("ItemUnitCode");

                    b.ToTable("ItemUnit", "Inv");
                });

            // NatureItem and Recipe get no Audit owned type in the second pass, unlike the other
            // lookup tables. Their tables therefore have no creation or modification columns.
            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", b =>
                {
                    b.Property<int>("NatureItemCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("NatureItemCode");

                    b.ToTable("NatureItem", "Inv");
                });

            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
                {
                    // Recipe and Supplier also use an int? key, like ItemCard. A null value means
                    // the key is unset, and the identity column assigns it on insert.
                    b.Property<int?>("RecipeCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("RecipeCode");

                    b.ToTable("Recipe", "Inv");
                });

            // Store references no other entity in this model. StoreSerial follows the same
            // filtered unique rule as ItemCardSerial, so only stores that have a serial must have
            // distinct ones.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.Property<int>("StoreCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // Neither address column is marked IsRequired, so both are nullable.
                    // ResponsiblePerson is nullable too, with no length limit.
                    b.Property<string>("AddressAr")
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("AddressEn")
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int?>("ParentId")
                        .HasColumnType("int");

                    b.Property<string>("ResponsiblePerson")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("StoreSerial")
                        .HasColumnType("nvarchar(450)");

                    b.HasKey("StoreCode");

                    b.HasIndex("StoreSerial")
                        .IsUnique()
                        .HasFilter("[StoreSerial] IS NOT NULL");

                    b.ToTable("Store", "Inv");
                });

            // Supplier is the principal table that Up and Down refer to: the dropped SupplierCode1
            // constraint pointed at SupplierCode here.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.Property<int?>("SupplierCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    // AccountNoCode is a nullable int with no relationship declared, so the
                    // database does not check it against any other table.
                    b.Property<int?>("AccountNoCode")
                        .HasColumnType("int");

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<bool>("IsActive")
                        .HasColumnType("bit");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<int>("SupplierGroupCode")
                        .HasColumnType("int");

                    b.Property<string>("SupplierSerial")
                        .HasColumnType("nvarchar(450)");

                    b.Property<string>("TaxFileNo")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("TaxIdNo")
                        .HasColumnType("nvarchar(max)");

                    b.HasKey("SupplierCode");

                    b.HasIndex("SupplierGroupCode");

                    // This uses the same filtered unique index as the other serial columns:
                    // duplicate non-null supplier serials are rejected, and any number of
                    // suppliers may have none.
                    b.HasIndex("SupplierSerial")
                        .IsUnique()
                        .HasFilter("[SupplierSerial] IS NOT NULL");

                    b.ToTable("Supplier", "Inv");
                });

            // After Up, this entity keeps a NOT NULL SupplierCode column, but the target model
            // declares no relationship, index or foreign key for SupplierContactData. The database
            // therefore does not check SupplierCode against Supplier, and the constrained
            // SupplierCode1 exists only after Down.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
                {
                    b.Property<int>("SupplierContactDataCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Email")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Fax")
                        .HasColumnType("nvarchar(max)");

                    // PersonName and Phone1 are NOT NULL. The other contact fields accept NULL,
                    // and every text column here is unbounded nvarchar(max).
                    b.Property<string>("PersonName")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Phone1")
                        .IsRequired()
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Phone2")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Position")
                        .HasColumnType("nvarchar(max)");

                    b.Property<int>("SupplierCode")
                        .HasColumnType("int");

                    b.HasKey("SupplierContactDataCode");

                    b.ToTable("SupplierContactData", "Inv");
                });

            // SupplierGroup is the lookup that every Supplier must reference through
            // SupplierGroupCode.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.Property<int>("SupplierGroupCode")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Arabic_Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("nvarchar(250)")
                        .HasMaxLength(250);

                    b.HasKey("SupplierGroupCode");

                    b.ToTable("SupplierGroup", "Inv");
                });

            // The second pass adds relationships and owned types. Every relationship below is
            // required and uses DeleteBehavior.Restrict, so deleting a principal row that
            // dependents still reference fails instead of cascading. For example, an ItemCard used
            // by any BillMaterial cannot be deleted until those BillMaterial rows are removed or
            // repointed to another card.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
                {
                    // HasOne names the navigation on BillMaterial, WithMany names the collection
                    // on ItemCard, and HasForeignKey reuses the ItemCardCode column declared in
                    // the first pass, so the relationship adds a constraint but no new column.
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterial")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.Recipe", "Recipe")
                        .WithMany("BillMaterial")
                        .HasForeignKey("RecipeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Audit is a CreateModify value owned by each BillMaterial and stored in the
                    // BillMaterial table itself rather than in a table of its own. The owned
                    // type's key is the owner's key, WithOwner makes that key also the link back
                    // to the owner, and ToTable names the owner's table.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            // This key is not an extra column. It shares the owner's
                            // BillMaterialCode, whose identity value SQL Server assigns when the
                            // BillMaterial row is inserted.
                            b1.Property<int>("BillMaterialCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // CreationDate is DateTime? in the CLR, but IsRequired makes its
                            // column NOT NULL, so saving an Audit with a null CreationDate is
                            // rejected. CreatedBy, ModificationDate and ModifiedBy may stay NULL.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("BillMaterialCode");

                            b1.ToTable("BillMaterial");

                            b1.WithOwner()
                                .HasForeignKey("BillMaterialCode");
                        });
                });

            // A BillMaterial that still has item content rows cannot be deleted. Those rows must
            // be deleted first, because Restrict never removes them automatically.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
                {
                    b.HasOne("DAL.ERP.Entities.BillMaterial", "BillMaterial")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("BillMaterialCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("BillMaterialItemContent")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // ItemCard depends on four lookup tables, each through a required Restrict
            // relationship. A category, group, type or nature still used by any item card
            // therefore cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCategory", "ItemCategory")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemCategoryCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemGroup", "ItemGroup")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemType", "ItemType")
                        .WithMany("ItemCard")
                        .HasForeignKey("ItemTypeCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.NatureItem", "NatureItem")
                        .WithMany("ItemCard")
                        .HasForeignKey("NatureItemCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This Audit is split into the ItemCard table the same way as BillMaterial's.
                    // Its shared key is ItemCardCode, which is NOT NULL in the database even
                    // though the owner declares it as int?.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemCardCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemCardCode");

                            b1.ToTable("ItemCard");

                            b1.WithOwner()
                                .HasForeignKey("ItemCardCode");
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardAlternative")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Both relationships use Restrict, so neither the item card nor the unit of an
            // ItemCardUnit row can be deleted while that row exists.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardUnit")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("ItemCardUnit")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // Barcode rows point at ItemCard and ItemUnit separately, not at an ItemCardUnit row.
            // The model therefore does not check that the item and unit pair they name also
            // appears in ItemCardUnit.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
                {
                    b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                        .WithMany("ItemCardUnitBarCode")
                        .HasForeignKey("ItemCardCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit")
                        .WithMany("ItemCardUnitBarCode")
                        .HasForeignKey("ItemUnitCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                });

            // The blocks for ItemCategory, ItemGroup, ItemType, ItemUnit and Store add only the
            // Audit owned type. Relationships are declared from the dependent side, so a
            // principal's own block need not mention them.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemCategoryCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            // This follows the same rule as every Audit here: the creation time
                            // column is NOT NULL, and the three other audit columns are nullable.
                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemCategoryCode");

                            b1.ToTable("ItemCategory");

                            b1.WithOwner()
                                .HasForeignKey("ItemCategoryCode");
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemGroupCode");

                            b1.ToTable("ItemGroup");

                            b1.WithOwner()
                                .HasForeignKey("ItemGroupCode");
                        });
                });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemTypeCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemTypeCode");

                            b1.ToTable("ItemType");

                            b1.WithOwner()
                                .HasForeignKey("ItemTypeCode");
                        });
                });

            // ItemUnit is the principal for four required Restrict relationships declared earlier,
            // from BillMaterial, BillMaterialItemContent, ItemCardUnit and ItemCardUnitBarCode. A
            // unit used by any of those rows cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("ItemUnitCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("ItemUnitCode");

                            b1.ToTable("ItemUnit");

                            b1.WithOwner()
                                .HasForeignKey("ItemUnitCode");
                        });
                });

            // Store's Audit shares StoreCode as its key and lives in the Store table. Inserting or
            // deleting a store writes or removes its audit columns in the same row.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("StoreCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("StoreCode");

                            b1.ToTable("Store");

                            b1.WithOwner()
                                .HasForeignKey("StoreCode");
                        });
                });

            // Supplier is the dependent of SupplierGroup. SupplierContactData appears nowhere in
            // this pass, which is the state Up leaves after dropping the SupplierCode1 constraint.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
                {
                    b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                        .WithMany("Supplier")
                        .HasForeignKey("SupplierGroupCode")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // This is the same table-split Audit pattern, keyed by SupplierCode. Because
                    // the owner's key is int?, EF Core treats a null value as an unsaved Supplier,
                    // and the Audit receives its key from the same insert.
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SupplierCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SupplierCode");

                            b1.ToTable("Supplier");

                            b1.WithOwner()
                                .HasForeignKey("SupplierCode");
                        });
                });

            // SupplierGroup is the principal for Supplier through the Restrict relationship above,
            // so a group that still holds suppliers cannot be deleted.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
                {
                    b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                        {
                            b1.Property<int>("SupplierGroupCode")
                                .ValueGeneratedOnAdd()
                                .HasColumnType("int")
                                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                            b1.Property<int?>("CreatedBy")
                                .HasColumnType("int");

                            b1.Property<DateTime?>("CreationDate")
                                .IsRequired()
                                .HasColumnType("datetime");

                            b1.Property<DateTime?>("ModificationDate")
                                .HasColumnType("datetime");

                            b1.Property<int?>("ModifiedBy")
                                .HasColumnType("int");

                            b1.HasKey("SupplierGroupCode");

                            b1.ToTable("SupplierGroup");

                            // WithOwner().HasForeignKey makes the owned key also a foreign key to
                            // the owner, so an Audit value cannot exist without its SupplierGroup
                            // row. Because both share one table row, they are inserted and deleted
                            // together.
                            b1.WithOwner()
                                .HasForeignKey("SupplierGroupCode");
                        });
                });
#pragma warning restore 612, 618
        }
    }
}
