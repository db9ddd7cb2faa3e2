/*
 * Changes the key of the Inv.Supplier table from SupplierId to a new identity column SupplierCode,
 * and relinks the Inv.SupplierContactData rows to it, as an EF Core migration. Up and Down take
 * the same path in opposite directions. They drop the contact foreign key, its index and the
 * supplier primary key, then park the current supplier key in a temporary column and swap the key
 * columns. Contacts are then joined to suppliers through the parked value, the temporary column is
 * dropped, and the primary key, index and foreign key are rebuilt on the new columns. Each step
 * runs while the columns it reads still exist. BuildTargetModel only describes the entity model as
 * it stands once Up has run, and changes no data.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
    /// <summary>
    /// DbContext ties this migration to InventoryContext, so EF Core applies it only for that
    /// context. The Migration id is the value EF Core records in its history table once the
    /// migration has run, and ids are sorted to decide the order in which migrations apply.
    /// </summary>
    [DbContext(typeof(InventoryContext))]
    [Migration("20200907123039_updateSupplierCode")]
    public class updateSupplierCode : Migration
    {
        /// <summary>
        /// SQL Server will not drop a column that a primary key, index or foreign key still uses,
        /// so every constraint built on the old key is removed first. The new constraints are added
        /// only after the new columns hold data, so they are checked against filled columns.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This goes first because it references PK_Supplier, and a primary key cannot be
            // dropped while a foreign key still points at it.
            migrationBuilder.DropForeignKey(
                name: "FK_SupplierContactData_Supplier_SupplierId",
                schema: "Inv",
                table: "SupplierContactData");

            // This index covers SupplierContactData.SupplierId, which is dropped later in Up; if
            // the index were left in place, that drop would fail.
            migrationBuilder.DropIndex(
                name: "IX_SupplierContactData_SupplierId",
                schema: "Inv",
                table: "SupplierContactData");

            // PK_Supplier is built on Supplier.SupplierId and has to go before that column is
            // removed. The same constraint name is reused when the key is re-added on
            // SupplierCode.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Supplier",
                schema: "Inv",
                table: "Supplier");

            // The old supplier ids are copied to a temporary column so contacts can be linked to
            // the new codes once they exist.
            migrationBuilder.Sql("ALTER TABLE [Inv].[Supplier] ADD [OldSupplierId] int NULL;");
            // This copy must finish before SupplierId is dropped just below. From then on,
            // OldSupplierId is the only record of which contact belonged to which supplier.
            migrationBuilder.Sql("UPDATE [Inv].[Supplier] SET [OldSupplierId] = [SupplierId];");

            // After this drop, the original supplier id values survive only in OldSupplierId,
            // until the join below has read them.
            migrationBuilder.DropColumn(
                name: "SupplierId",
                schema: "Inv",
                table: "Supplier");

            // This column is non-nullable with a default of 0, so every existing contact row
            // starts at 0. Rows matched by the join below are overwritten, and rows with no
            // matching supplier keep 0. Up puts no constraint on this column.
            migrationBuilder.AddColumn<int>(
                name: "SupplierCode",
                schema: "Inv",
                table: "SupplierContactData",
                nullable: false,
                defaultValue: 0);

            // This is the nullable code column that the foreign key at the end of Up is built on.
            // Contacts that the join leaves NULL here therefore do not break that key.
            migrationBuilder.AddColumn<int>(
                name: "SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData",
                nullable: true);

            // Adding an identity column to a table that already has rows makes SQL Server fill it
            // for those rows, starting at 1 and stepping by 1 as the annotation sets. Each
            // supplier therefore has a code before the join runs. The codes are new numbers, not
            // copies of the old ids: a supplier whose SupplierId was 5 may receive SupplierCode 3.
            migrationBuilder.AddColumn<int>(
                name: "SupplierCode",
                schema: "Inv",
                table: "Supplier",
                nullable: false,
                defaultValue: 0)
                .Annotation("SqlServer:Identity", "1, 1");

            // Each contact is linked to the new code of the supplier it referenced before, then
            // the old contact column and the temporary copy are removed.
            migrationBuilder.Sql("UPDATE c SET c.[SupplierCode] = s.[SupplierCode], c.[SupplierCode1] = s.[SupplierCode] FROM [Inv].[SupplierContactData] c INNER JOIN [Inv].[Supplier] s ON s.[OldSupplierId] = c.[SupplierId];");

            // This is dropped only now because the join just above reads c.[SupplierId]. For
            // example, a supplier with SupplierId 5 gets OldSupplierId 5 and, say, SupplierCode 3.
            // A contact whose SupplierId was 5 ends with SupplierCode 3 and SupplierCode1 3. A
            // contact whose SupplierId matched no supplier keeps SupplierCode 0 and SupplierCode1
            // NULL.
            migrationBuilder.DropColumn(
                name: "SupplierId",
                schema: "Inv",
                table: "SupplierContactData");

            // The temporary column is removed only after the join, which is its only reader. It is
            // dropped with raw SQL, as it was added, and it never appears in the model built
            // below.
            migrationBuilder.Sql("ALTER TABLE [Inv].[Supplier] DROP COLUMN [OldSupplierId];");

            // The key is added once the codes are filled in by the identity column, each row
            // holding its own generated value. The foreign key below needs this key to exist as
            // its referenced column, so this step has to come before it.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Supplier",
                schema: "Inv",
                table: "Supplier",
                column: "SupplierCode");

            // This indexes the column the foreign key uses. SupplierCode gets no index, which
            // matches the model below, where only SupplierCode1 has HasIndex.
            migrationBuilder.CreateIndex(
                name: "IX_SupplierContactData_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierCode1");

            // Restrict makes the database refuse to delete a supplier while a contact still holds
            // its code in SupplierCode1. Because the column is nullable, rows holding NULL are not
            // checked against Supplier.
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
        /// Reverses Up by putting the key back on an identity SupplierId column and relinking
        /// contacts through it. The order matches Up for the same reasons: constraints off, park
        /// the key, swap the columns, join, drop the leftovers, then constraints back on.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This is removed first because it references PK_Supplier, which is dropped next, and
            // a referenced key cannot be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_SupplierContactData_Supplier_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");

            // This index on SupplierCode1 has to go now so that the column can be dropped after
            // the join further down.
            migrationBuilder.DropIndex(
                name: "IX_SupplierContactData_SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");

            // SupplierCode is the only column of this key, and the key must be gone before that
            // column is dropped below.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Supplier",
                schema: "Inv",
                table: "Supplier");

            // The supplier codes are copied to a temporary column so contacts can be linked to
            // the renumbered ids below.
            migrationBuilder.Sql("ALTER TABLE [Inv].[Supplier] ADD [OldSupplierCode] int NULL;");
            // This copy has to complete before the drop that follows, because the join further
            // down reads OldSupplierCode to find each contact's supplier.
            migrationBuilder.Sql("UPDATE [Inv].[Supplier] SET [OldSupplierCode] = [SupplierCode];");

            // Dropping this column discards the supplier codes; only the temporary copy above
            // keeps them until contacts are relinked.
            migrationBuilder.DropColumn(
                name: "SupplierCode",
                schema: "Inv",
                table: "Supplier");

            // Every existing contact row starts at SupplierId 0 and is relinked below. The foreign
            // key added at the end of this method requires each contact's SupplierId to match an
            // existing supplier, so a contact with no supplier code stays at 0 and fails it.
            migrationBuilder.AddColumn<int>(
                name: "SupplierId",
                schema: "Inv",
                table: "SupplierContactData",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // As in Up, SQL Server fills the new identity column for the existing suppliers,
            // starting at 1. These ids are newly generated, so they need not equal the SupplierId
            // values that Up discarded.
            migrationBuilder.AddColumn<int>(
                name: "SupplierId",
                schema: "Inv",
                table: "Supplier",
                type: "int",
                nullable: false,
                defaultValue: 0)
                .Annotation("SqlServer:Identity", "1, 1");

            // Each contact gets the new id of the supplier its code pointed at.
            migrationBuilder.Sql("UPDATE c SET c.[SupplierId] = s.[SupplierId] FROM [Inv].[SupplierContactData] c INNER JOIN [Inv].[Supplier] s ON s.[OldSupplierCode] = COALESCE(c.[SupplierCode1], c.[SupplierCode]);");

            // This is safe to drop because the join above has already read it. COALESCE prefers
            // SupplierCode1 and falls back to SupplierCode. For example, a contact with
            // SupplierCode1 NULL and SupplierCode 7 is joined to the supplier whose
            // OldSupplierCode is 7. Rows written by Up hold the same value in both columns for
            // matched contacts, so either column leads to the same supplier.
            migrationBuilder.DropColumn(
                name: "SupplierCode",
                schema: "Inv",
                table: "SupplierContactData");

            // This is dropped after the join for the same reason. Its index and foreign key were
            // removed at the start of Down, so nothing else depends on it any more.
            migrationBuilder.DropColumn(
                name: "SupplierCode1",
                schema: "Inv",
                table: "SupplierContactData");

            // The parked codes are removed last among the data steps, after the join, which is
            // their only reader.
            migrationBuilder.Sql("ALTER TABLE [Inv].[Supplier] DROP COLUMN [OldSupplierCode];");

            // The key is restored under the same name, PK_Supplier, but on SupplierId, and only
            // once the identity values are in place.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Supplier",
                schema: "Inv",
                table: "Supplier",
                column: "SupplierId");

            // The index and foreign key come back on SupplierId, under the same names that Up
            // dropped.
            migrationBuilder.CreateIndex(
                name: "IX_SupplierContactData_SupplierId",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierId");

            // Restrict refuses to delete a supplier that contacts still reference. The column is
            // non-nullable, so unlike the NULL rows that Up allows, no contact row escapes the
            // check.
            migrationBuilder.AddForeignKey(
                name: "FK_SupplierContactData_Supplier_SupplierId",
                schema: "Inv",
                table: "SupplierContactData",
                column: "SupplierId",
                principalSchema: "Inv",
                principalTable: "Supplier",
                principalColumn: "SupplierId",
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// Builds the entity model as it stands once Up has run. It uses string entity and property
        /// names rather than the entity classes, and EF Core's migration tooling reads it as
        /// metadata; it runs no SQL. Every entity is first declared with its properties, key,
        /// indexes and table. A second pass then adds relationships and the owned Audit types.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MaxIdentifierLength 128 is the SQL Server limit on identifier names. The
            // value-generation strategy makes identity columns the default way integer keys get
            // their values.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.0")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            // BillMaterialCode is the identity key. ItemCardCode, ItemUnitCode and RecipeCode are
            // indexed because the second pass makes them required foreign keys, and EF Core gives
            // foreign keys an index by convention.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
                b.Property<int>("BillMaterialCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<DateTime>("Date")
                    .HasColumnType("datetime");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemUnitCode")
                    .HasColumnType("int");

                b.Property<double>("Quantity")
                    .HasColumnType("float");

                b.Property<int>("RecipeCode")
                    .HasColumnType("int");

                b.Property<int>("SerialNo")
                    .HasColumnType("int")
                    .HasMaxLength(100);

                b.HasKey("BillMaterialCode");

                b.HasIndex("ItemCardCode");

                b.HasIndex("ItemUnitCode");

                b.HasIndex("RecipeCode");

                // This entity and all the others live in the Inv schema. The owned Audit for this
                // entity, declared in the second pass, is stored in this same table.
                b.ToTable("BillMaterial","Inv");
            });

            // BillMaterialCode, ItemCardCode and ItemUnitCode each become required foreign keys in
            // the relationship pass, which accounts for the three indexes. This entity has no
            // owned Audit.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", b =>
            {
                b.Property<int>("BillMaterialItemContentCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("BillMaterialItemContent","Inv");
            });

            // The key is typed int? but is the primary key and an identity column, so its database
            // column holds no NULLs. Arabic_Name, Name, DescriptionAr and DescriptionEn are all
            // required, with the lengths given.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", b =>
            {
                b.Property<int?>("ItemCardCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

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

                b.Property<bool>("HaveExpireDate")
                    .HasColumnType("bit");

                b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                // At nvarchar(450), the column stays within SQL Server's 900-byte index key size,
                // so the unique index below can include it.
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

                // Serials are unique only among non-NULL values. The filter lets any number of
                // items have no serial, while two items with the same serial are rejected.
                b.HasIndex("ItemCardSerial")
                    .IsUnique()
                    .HasFilter("[ItemCardSerial] IS NOT NULL");

                b.HasIndex("ItemCategoryCode");

                b.HasIndex("ItemGroupCode");

                b.HasIndex("ItemTypeCode");

                b.HasIndex("NatureItemCode");

                b.ToTable("ItemCard","Inv");
            });

            // Only ItemCardCode is indexed and made a foreign key. AlternativeItemCardCode is a
            // plain int with no relationship in this model, so the database does not check it
            // against ItemCard.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
            {
                b.Property<int>("ItemCardAlternativeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<int>("AlternativeItemCardCode")
                    .HasColumnType("int");

                b.Property<int>("ItemCardCode")
                    .HasColumnType("int");

                b.HasKey("ItemCardAlternativeCode");

                b.HasIndex("ItemCardCode");

                b.ToTable("ItemCardAlternative","Inv");
            });

            // Both codes become required foreign keys in the relationship pass. Nothing in this
            // model limits an item card to one row with IsDefault set.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", b =>
            {
                b.Property<int>("ItemCardUnitCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("ItemCardUnit","Inv");
            });

            // BarCode is required but is an nvarchar(max) column with no index, so the database
            // does not prevent two rows from sharing a bar code.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", b =>
            {
                b.Property<int>("ItemCardUnitBarCodeId")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                b.ToTable("ItemCardUnitBarCode","Inv");
            });

            // This entity holds only an identity code and two required 250-character names. Its
            // owned Audit is added in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
            {
                b.Property<int>("ItemCategoryCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("ItemCategoryCode");

                b.ToTable("ItemCategory","Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", b =>
            {
                b.Property<int>("ItemGroupCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // ParentId is a nullable int with no relationship configured, so it is not a
                // foreign key. Any value is accepted, including one that names no group.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("ItemGroupCode");

                b.ToTable("ItemGroup","Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemType", b =>
            {
                b.Property<int>("ItemTypeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                // As with ItemGroup, ParentId has no relationship, so the database does not check
                // that it names an existing item type.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.HasKey("ItemTypeCode");

                b.ToTable("ItemType","Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
            {
                b.Property<int>("ItemUnitCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("ItemUnitCode");

                b.ToTable("ItemUnit","Inv");
            });

            // Unlike ItemCategory, ItemUnit and the other lookups, NatureItem gets no owned Audit
            // in the second pass, so its table has no audit columns.
            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", b =>
            {
                b.Property<int>("NatureItemCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("NatureItemCode");

                b.ToTable("NatureItem","Inv");
            });

            // Recipe also has no owned Audit. Its int? key is still a non-nullable identity column
            // in the database.
            modelBuilder.Entity("DAL.ERP.Entities.Recipe", b =>
            {
                b.Property<int?>("RecipeCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("RecipeCode");

                b.ToTable("Recipe","Inv");
            });

            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
            {
                b.Property<int>("StoreCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // Both addresses are optional, capped at 250 characters each. ResponsiblePerson
                // below is unbounded and optional.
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

                // ParentId has no relationship here either, so stores can name any parent value
                // without a database check.
                b.Property<int?>("ParentId")
                    .HasColumnType("int");

                b.Property<string>("ResponsiblePerson")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("StoreSerial")
                    .HasColumnType("nvarchar(450)");

                b.HasKey("StoreCode");

                // This unique index has the same non-NULL filter as ItemCardSerial: stores without
                // a serial are unrestricted, and duplicate serials are rejected.
                b.HasIndex("StoreSerial")
                    .IsUnique()
                    .HasFilter("[StoreSerial] IS NOT NULL");

                b.ToTable("Store","Inv");
            });

            // This is the state Up produces: SupplierCode is the identity key and SupplierId no
            // longer exists in the model.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
            {
                b.Property<int?>("SupplierCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                // AccountNoCode is a nullable int with no relationship in this model, so it is not
                // checked against any table.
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

                // This is the only foreign key on Supplier; the second pass makes it required with
                // Restrict, and it is indexed below.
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

                // SupplierSerial follows the same filtered-unique rule: any number of suppliers
                // may have no serial, but two may not share one.
                b.HasIndex("SupplierSerial")
                    .IsUnique()
                    .HasFilter("[SupplierSerial] IS NOT NULL");

                b.ToTable("Supplier","Inv");
            });

            // This entity carries both code columns that Up adds. Only SupplierCode1 is indexed
            // and used by the relationship in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
            {
                b.Property<int>("SupplierContactDataCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Email")
                    .HasColumnType("nvarchar(max)");

                b.Property<string>("Fax")
                    .HasColumnType("nvarchar(max)");

                // PersonName and Phone1 are required; Email, Fax, Phone2 and Position may be NULL.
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

                // SupplierCode is a required int with no relationship in this model. Up sets it to
                // the same value as SupplierCode1 for matched contacts and leaves it at 0
                // otherwise.
                b.Property<int>("SupplierCode")
                    .HasColumnType("int");

                // This is the nullable foreign key to Supplier.SupplierCode; NULL means the
                // contact is linked to no supplier.
                b.Property<int?>("SupplierCode1")
                    .HasColumnType("int");

                b.HasKey("SupplierContactDataCode");

                b.HasIndex("SupplierCode1");

                b.ToTable("SupplierContactData","Inv");
            });

            // SupplierGroup is the principal of Supplier's required SupplierGroupCode. Its owned
            // Audit is added in the second pass.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
            {
                b.Property<int>("SupplierGroupCode")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int")
                    .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                b.Property<string>("Arabic_Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(250)")
                    .HasMaxLength(250);

                b.HasKey("SupplierGroupCode");

                b.ToTable("SupplierGroup","Inv");
            });

            // Second pass: relationships and owned types are added to the entities declared above.
            // Each link here is required with Restrict, so an ItemCard, ItemUnit or Recipe cannot
            // be deleted while a BillMaterial row still references it.
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", b =>
            {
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

                // Audit is an owned CreateModify stored in the BillMaterial table. Its key
                // BillMaterialCode is the owner's key, which is why the owned type repeats the
                // identity annotation. CreationDate is marked required although it is typed
                // DateTime?.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("BillMaterialCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

                        b1.Property<DateTime?>("CreationDate")
                            .IsRequired()
                            .HasColumnType("datetime");

                        b1.Property<DateTime?>("ModificationDate")
                            .HasColumnType("datetime");

                        b1.Property<int?>("ModifiedBy")
                            .HasColumnType("int");

                        b1.HasKey("BillMaterialCode");

                        b1.ToTable("BillMaterial");

                        // WithOwner links Audit back to its owner through the shared key, so each
                        // BillMaterial row has at most one Audit.
                        b1.WithOwner()
                            .HasForeignKey("BillMaterialCode");
                    });
            });

            // All three links are required with Restrict. Deleting a BillMaterial, ItemCard or
            // ItemUnit that still has content rows is refused.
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

            // An item card needs an existing category, group, type and nature. Each lookup row is
            // protected from deletion while any item card uses it.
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

                // This Audit follows the same pattern, keyed by ItemCardCode and stored in the
                // ItemCard table.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemCardCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Only the ItemCard side is enforced. The alternative item code has no relationship,
            // as noted for its property.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", b =>
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard")
                    .WithMany("ItemCardAlternative")
                    .HasForeignKey("ItemCardCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();
            });

            // Both links are required with Restrict, so an item card or unit that still appears in
            // ItemCardUnit cannot be deleted.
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

            // Bar codes reference an item card and a unit separately; nothing here ties the pair
            // to an existing ItemCardUnit row.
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

            // Lookup entities from here on get only an owned Audit in this pass, with no
            // relationships of their own.
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemCategoryCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                        b1.Property<int?>("CreatedBy")
                            .HasColumnType("int");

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
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("ItemUnitCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // Store has an owned Audit but no relationships; its ParentId stays unchecked.
            modelBuilder.Entity("DAL.ERP.Entities.Store", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("StoreCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // A supplier needs an existing group, and a group still used by a supplier cannot be
            // deleted.
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", b =>
            {
                b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup")
                    .WithMany("Supplier")
                    .HasForeignKey("SupplierGroupCode")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Audit follows the owner's new key: it is keyed by SupplierCode, matching the
                // column Up made the primary key.
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("SupplierCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

            // This is the only relationship in this pass with no IsRequired and no OnDelete, which
            // leaves it optional; every other one is required with Restrict. In the database, this
            // link is the Restrict foreign key on SupplierCode1 that Up creates.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", b =>
            {
                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier")
                    .WithMany("SupplierContactData")
                    .HasForeignKey("SupplierCode1");
            });

            // SupplierGroup's Audit closes the model, keyed by SupplierGroupCode like the others
            // in its owner's table.
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", b =>
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", b1 =>
                    {
                        b1.Property<int>("SupplierGroupCode")
                            .ValueGeneratedOnAdd()
                            .HasColumnType("int")
                            .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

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

                        b1.WithOwner()
                            .HasForeignKey("SupplierGroupCode");
                    });
            });
#pragma warning restore 612, 618
        }
    }
}
