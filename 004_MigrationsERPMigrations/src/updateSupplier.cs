/*
 * Moves the Inv.Supplier table from a SupplierCode column to a nullable SupplierSerial column with
 * a unique index, and describes the whole inventory model that results. Up drops SupplierCode,
 * adds SupplierSerial and then indexes it. Down undoes those steps in reverse order and puts
 * SupplierCode back as a required nvarchar(100) column. BuildTargetModel records every Inv entity
 * as it stands once Up has run. It first declares their columns, keys and indexes, then their
 * relationships and owned Audit values, and EF Core uses this as the model state the migration
 * leaves behind.
 */
using System;
using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.ERP.Migrations
{
	/// <inheritdoc />
	[DbContext ( typeof ( InventoryContext ) )]
	[Migration ( "20200907121833_updateSupplier" )]
	public class updateSupplier : Migration
	{
		/// <inheritdoc />
		protected override void Up ( MigrationBuilder migrationBuilder )
		{
			// Dropping the column discards every SupplierCode value. Nothing in Up copies those
			// values into SupplierSerial, so every existing supplier row starts out with
			// SupplierSerial null.
			migrationBuilder.DropColumn (
				name: "SupplierCode" ,
				schema: "Inv" ,
				table: "Supplier" );

			// Because the column is nullable, it can be added to a table that already holds rows
			// without giving a default value; each existing row simply gets null.
			migrationBuilder.AddColumn<string> (
				name: "SupplierSerial" ,
				schema: "Inv" ,
				table: "Supplier" ,
				nullable: true );

			// The filter leaves null rows out of the index. An unfiltered unique index in SQL
			// Server treats nulls as equal, so with three existing suppliers all holding null the
			// build would fail on a duplicate key. With the filter, those three rows are skipped
			// and only non-null serials have to differ. This call must follow the AddColumn above,
			// because the column has to exist before it can be indexed.
			migrationBuilder.CreateIndex (
				name: "IX_Supplier_SupplierSerial" ,
				schema: "Inv" ,
				table: "Supplier" ,
				column: "SupplierSerial" ,
				unique: true ,
				filter: "[SupplierSerial] IS NOT NULL" );
		}

		/// <inheritdoc />
		protected override void Down ( MigrationBuilder migrationBuilder )
		{
			// The index is dropped first because SQL Server refuses to drop a column that an index
			// still depends on. Swapping this call with the DropColumn below would make Down fail.
			migrationBuilder.DropIndex (
				name: "IX_Supplier_SupplierSerial" ,
				schema: "Inv" ,
				table: "Supplier" );

			// Any serial values entered since Up ran are lost here; none of them are copied back
			// into SupplierCode.
			migrationBuilder.DropColumn (
				name: "SupplierSerial" ,
				schema: "Inv" ,
				table: "Supplier" );

			// The restored column is non-null, so the default value is what fills it for rows
			// already in the table. Without a default, adding a NOT NULL column to a table that
			// has rows would fail. The type and maxLength are given explicitly, so the column gets
			// nvarchar(100) and is not left to inference.
			migrationBuilder.AddColumn<string> (
				name: "SupplierCode" ,
				schema: "Inv" ,
				table: "Supplier" ,
				type: "nvarchar(100)" ,
				maxLength: 100 ,
				nullable: false ,
				defaultValue: "" );
		}

		/// <summary>
		/// Describes the complete model after Up. It refers to entities and related types by name
		/// strings rather than CLR types, so it does not depend on the entity classes in their
		/// current form. Calls on the same entity name add to one entity definition, which is why
		/// each entity can appear twice.
		/// </summary>
		protected override void BuildTargetModel ( Microsoft.EntityFrameworkCore.ModelBuilder modelBuilder )
		{
			// Model-wide settings: identifiers may be up to 128 characters, which is SQL Server's
			// limit, and identity columns are the default way keys get their values.
			modelBuilder
				.HasAnnotation ( "ProductVersion" , "3.1.0" )
				.HasAnnotation ( "Relational:MaxIdentifierLength" , 128 )
				.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

			// The Entity calls from here through SupplierGroup declare only properties, keys,
			// indexes and table names. Relationships and owned types come in the second group,
			// which starts again at BillMaterial, after every entity they refer to has been
			// declared.
			modelBuilder.Entity ( "DAL.ERP.Entities.BillMaterial" , b =>
			  {
				  // ValueGeneratedOnAdd together with the identity strategy means SQL Server
				  // assigns this key on insert, so application code leaves it unset for new rows.
				  b.Property<int> ( "BillMaterialCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<DateTime> ( "Date" )
					  .HasColumnType ( "datetime" );

				  b.Property<bool> ( "IsActive" )
					  .HasColumnType ( "bit" );

				  b.Property<int> ( "ItemCardCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemUnitCode" )
					  .HasColumnType ( "int" );

				  b.Property<double> ( "Quantity" )
					  .HasColumnType ( "float" );

				  b.Property<int> ( "RecipeCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "SerialNo" )
					  .HasColumnType ( "int" )
					  .HasMaxLength ( 100 );

				  b.HasKey ( "BillMaterialCode" );

				  // Each foreign key column gets its own index; these three match the required
				  // relationships declared for BillMaterial in the second group.
				  b.HasIndex ( "ItemCardCode" );

				  b.HasIndex ( "ItemUnitCode" );

				  b.HasIndex ( "RecipeCode" );

				  // The second argument is the schema. Every entity in this model maps to a table
				  // under Inv.
				  b.ToTable ( "BillMaterial" , "Inv" );
			  } );

			// Each row points at a BillMaterial through BillMaterialCode and names an item card, a
			// unit and a quantity. All three links are set as required, Restrict relationships
			// further down.
			modelBuilder.Entity ( "DAL.ERP.Entities.BillMaterialItemContent" , b =>
			  {
				  b.Property<int> ( "BillMaterialItemContentCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<int> ( "BillMaterialCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemCardCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemUnitCode" )
					  .HasColumnType ( "int" );

				  b.Property<double> ( "Quantity" )
					  .HasColumnType ( "float" );

				  b.HasKey ( "BillMaterialItemContentCode" );

				  b.HasIndex ( "BillMaterialCode" );

				  b.HasIndex ( "ItemCardCode" );

				  b.HasIndex ( "ItemUnitCode" );

				  b.ToTable ( "BillMaterialItemContent" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCard" , b =>
			  {
				  // The key is declared with a nullable CLR type, yet it is still the identity
				  // primary key, so the table column itself can never hold null.
				  b.Property<int?> ( "ItemCardCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // IsRequired makes this a NOT NULL column. HasMaxLength and the nvarchar(250)
				  // column type both set the limit of 250 characters.
				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  // These double? limits and periods are optional floats, so null stands for a
				  // value that was not entered, which is different from zero.
				  b.Property<double?> ( "DemandLimit" )
					  .HasColumnType ( "float" );

				  b.Property<string> ( "DescriptionAr" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(500)" )
					  .HasMaxLength ( 500 );

				  b.Property<string> ( "DescriptionEn" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(500)" )
					  .HasMaxLength ( 500 );

				  b.Property<double?> ( "ExpireAlarm" )
					  .HasColumnType ( "float" );

				  b.Property<bool> ( "HaveExpireDate" )
					  .HasColumnType ( "bit" );

				  b.Property<bool> ( "IsActive" )
					  .HasColumnType ( "bit" );

				  // nvarchar(450) rather than max keeps the column indexable: 450 characters at 2
				  // bytes each comes to 900 bytes, which fits SQL Server's index key size limit.
				  b.Property<string> ( "ItemCardSerial" )
					  .HasColumnType ( "nvarchar(450)" );

				  b.Property<int> ( "ItemCategoryCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemGroupCode" )
					  .HasColumnType ( "int" );

				  b.Property<string> ( "ItemImage" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<int> ( "ItemTypeCode" )
					  .HasColumnType ( "int" );

				  b.Property<double?> ( "MaximumUnit" )
					  .HasColumnType ( "float" );

				  b.Property<double?> ( "MinimumUnit" )
					  .HasColumnType ( "float" );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<int> ( "NatureItemCode" )
					  .HasColumnType ( "int" );

				  b.Property<double?> ( "SlackPeriod" )
					  .HasColumnType ( "float" );

				  b.HasKey ( "ItemCardCode" );

				  // This follows the same filtered unique pattern as SupplierSerial in Up: many
				  // cards may have no serial, but no two non-null serials may match.
				  b.HasIndex ( "ItemCardSerial" )
					  .IsUnique ()
					  .HasFilter ( "[ItemCardSerial] IS NOT NULL" );

				  b.HasIndex ( "ItemCategoryCode" );

				  b.HasIndex ( "ItemGroupCode" );

				  b.HasIndex ( "ItemTypeCode" );

				  b.HasIndex ( "NatureItemCode" );

				  b.ToTable ( "ItemCard" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardAlternative" , b =>
			  {
				  b.Property<int> ( "ItemCardAlternativeCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // AlternativeItemCardCode is a plain int here. Unlike ItemCardCode it has no
				  // index and no relationship, so the database does not check that it names an
				  // existing item card.
				  b.Property<int> ( "AlternativeItemCardCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemCardCode" )
					  .HasColumnType ( "int" );

				  b.HasKey ( "ItemCardAlternativeCode" );

				  b.HasIndex ( "ItemCardCode" );

				  b.ToTable ( "ItemCardAlternative" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardUnit" , b =>
			  {
				  b.Property<int> ( "ItemCardUnitCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // Factor and the two prices are non-nullable doubles, so each unit row always
				  // stores a number for them, zero included.
				  b.Property<double> ( "Factor" )
					  .HasColumnType ( "float" );

				  b.Property<bool> ( "IsDefault" )
					  .HasColumnType ( "bit" );

				  b.Property<int> ( "ItemCardCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemUnitCode" )
					  .HasColumnType ( "int" );

				  b.Property<double> ( "PurchasePrice" )
					  .HasColumnType ( "float" );

				  b.Property<double> ( "SellPrice" )
					  .HasColumnType ( "float" );

				  b.HasKey ( "ItemCardUnitCode" );

				  b.HasIndex ( "ItemCardCode" );

				  b.HasIndex ( "ItemUnitCode" );

				  b.ToTable ( "ItemCardUnit" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardUnitBarCode" , b =>
			  {
				  b.Property<int> ( "ItemCardUnitBarCodeId" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // BarCode is required but typed nvarchar(max) and has no index, so the schema
				  // does nothing to stop the same barcode being stored twice.
				  b.Property<string> ( "BarCode" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<int> ( "ItemCardCode" )
					  .HasColumnType ( "int" );

				  b.Property<int> ( "ItemUnitCode" )
					  .HasColumnType ( "int" );

				  b.HasKey ( "ItemCardUnitBarCodeId" );

				  b.HasIndex ( "ItemCardCode" );

				  b.HasIndex ( "ItemUnitCode" );

				  b.ToTable ( "ItemCardUnitBarCode" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCategory" , b =>
			  {
				  b.Property<int> ( "ItemCategoryCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.HasKey ( "ItemCategoryCode" );

				  b.ToTable ( "ItemCategory" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemGroup" , b =>
			  {
				  b.Property<int> ( "ItemGroupCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  // ParentId is a nullable int with no relationship declared in this model, so any
				  // parent it names is not enforced by a foreign key.
				  b.Property<int?> ( "ParentId" )
					  .HasColumnType ( "int" );

				  b.HasKey ( "ItemGroupCode" );

				  b.ToTable ( "ItemGroup" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemType" , b =>
			  {
				  b.Property<int> ( "ItemTypeCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<int?> ( "ParentId" )
					  .HasColumnType ( "int" );

				  b.HasKey ( "ItemTypeCode" );

				  b.ToTable ( "ItemType" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemUnit" , b =>
			  {
				  b.Property<int> ( "ItemUnitCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.HasKey ( "ItemUnitCode" );

				  b.ToTable ( "ItemUnit" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.NatureItem" , b =>
			  {
				  b.Property<int> ( "NatureItemCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.HasKey ( "NatureItemCode" );

				  b.ToTable ( "NatureItem" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.Recipe" , b =>
			  {
				  // Like ItemCard, the key is declared with a nullable CLR type but is still the
				  // identity primary key of the Recipe table.
				  b.Property<int?> ( "RecipeCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.HasKey ( "RecipeCode" );

				  b.ToTable ( "Recipe" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.Store" , b =>
			  {
				  b.Property<int> ( "StoreCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // The two address columns carry no IsRequired, so they stay nullable, while both
				  // name columns are mandatory.
				  b.Property<string> ( "AddressAr" )
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "AddressEn" )
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<int?> ( "ParentId" )
					  .HasColumnType ( "int" );

				  b.Property<string> ( "ResponsiblePerson" )
					  .HasColumnType ( "nvarchar(max)" );

				  // This uses the same 450-character indexable width and filtered unique index as
				  // ItemCardSerial, so several stores may have null as their serial.
				  b.Property<string> ( "StoreSerial" )
					  .HasColumnType ( "nvarchar(450)" );

				  b.HasKey ( "StoreCode" );

				  b.HasIndex ( "StoreSerial" )
					  .IsUnique ()
					  .HasFilter ( "[StoreSerial] IS NOT NULL" );

				  b.ToTable ( "Store" , "Inv" );
			  } );

			// This is Supplier as Up leaves it: there is no SupplierCode, and SupplierSerial
			// appears with its filtered unique index.
			modelBuilder.Entity ( "DAL.ERP.Entities.Supplier" , b =>
			  {
				  b.Property<int?> ( "SupplierId" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  // AccountNoCode is an optional int with no relationship declared here, so the
				  // database does not check its value against any table.
				  b.Property<int?> ( "AccountNoCode" )
					  .HasColumnType ( "int" );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<bool> ( "IsActive" )
					  .HasColumnType ( "bit" );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  // SupplierGroupCode is a non-nullable int, and its relationship below is
				  // required, so every supplier must belong to a group.
				  b.Property<int> ( "SupplierGroupCode" )
					  .HasColumnType ( "int" );

				  // The 450-character width lets the unique index created in Up cover this column;
				  // a nvarchar(max) column could not be an index key.
				  b.Property<string> ( "SupplierSerial" )
					  .HasColumnType ( "nvarchar(450)" );

				  b.Property<string> ( "TaxFileNo" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<string> ( "TaxIdNo" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.HasKey ( "SupplierId" );

				  b.HasIndex ( "SupplierGroupCode" );

				  b.HasIndex ( "SupplierSerial" )
					  .IsUnique ()
					  .HasFilter ( "[SupplierSerial] IS NOT NULL" );

				  b.ToTable ( "Supplier" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.SupplierContactData" , b =>
			  {
				  b.Property<int> ( "SupplierContactDataCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Email" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<string> ( "Fax" )
					  .HasColumnType ( "nvarchar(max)" );

				  // PersonName and Phone1 are the only required contact fields. Email, fax, the
				  // second phone and position may be null.
				  b.Property<string> ( "PersonName" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<string> ( "Phone1" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<string> ( "Phone2" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<string> ( "Position" )
					  .HasColumnType ( "nvarchar(max)" );

				  b.Property<int> ( "SupplierId" )
					  .HasColumnType ( "int" );

				  b.HasKey ( "SupplierContactDataCode" );

				  b.HasIndex ( "SupplierId" );

				  b.ToTable ( "SupplierContactData" , "Inv" );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.SupplierGroup" , b =>
			  {
				  b.Property<int> ( "SupplierGroupCode" )
					  .ValueGeneratedOnAdd ()
					  .HasColumnType ( "int" )
					  .HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

				  b.Property<string> ( "Arabic_Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.Property<string> ( "Name" )
					  .IsRequired ()
					  .HasColumnType ( "nvarchar(250)" )
					  .HasMaxLength ( 250 );

				  b.HasKey ( "SupplierGroupCode" );

				  b.ToTable ( "SupplierGroup" , "Inv" );
			  } );

			// This starts the relationship group. Each HasOne/WithMany pair names the navigation
			// on both sides; for example, BillMaterial.ItemCard pairs with the collection
			// ItemCard.BillMaterial.
			modelBuilder.Entity ( "DAL.ERP.Entities.BillMaterial" , b =>
			  {
				  // Restrict means deleting an ItemCard that BillMaterial rows still reference is
				  // refused rather than cascading to them. IsRequired keeps ItemCardCode mandatory
				  // on every BillMaterial.
				  b.HasOne ( "DAL.ERP.Entities.ItemCard" , "ItemCard" )
					  .WithMany ( "BillMaterial" )
					  .HasForeignKey ( "ItemCardCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemUnit" , "ItemUnit" )
					  .WithMany ( "BillMaterial" )
					  .HasForeignKey ( "ItemUnitCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.Recipe" , "Recipe" )
					  .WithMany ( "BillMaterial" )
					  .HasForeignKey ( "RecipeCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  // Audit is an owned CreateModify value stored in the owner's table. Its columns
				  // sit in the same row as the BillMaterial data, and it has no key of its own
				  // apart from the owner's.
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "BillMaterialCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						// CreationDate has a nullable CLR type but is marked required, while the
						// modification fields and both user ids stay optional.
						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						// The owned type's key is the owner's key, BillMaterialCode, so there is
						// exactly one Audit per BillMaterial row.
						b1.HasKey ( "BillMaterialCode" );

						// Mapping to the owner's table name puts the audit fields in the same row,
						// so saving or loading a BillMaterial reads and writes them along with it.
						b1.ToTable ( "BillMaterial" );

						// WithOwner makes BillMaterialCode the foreign key back to the owner as
						// well as the key, so both share one value.
						b1.WithOwner ()
							.HasForeignKey ( "BillMaterialCode" );
					} );
			  } );

			// All three links are Restrict, so deleting a BillMaterial, ItemCard or ItemUnit is
			// refused while any content row still points at it.
			modelBuilder.Entity ( "DAL.ERP.Entities.BillMaterialItemContent" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.BillMaterial" , "BillMaterial" )
					  .WithMany ( "BillMaterialItemContent" )
					  .HasForeignKey ( "BillMaterialCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemCard" , "ItemCard" )
					  .WithMany ( "BillMaterialItemContent" )
					  .HasForeignKey ( "ItemCardCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemUnit" , "ItemUnit" )
					  .WithMany ( "BillMaterialItemContent" )
					  .HasForeignKey ( "ItemUnitCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();
			  } );

			// ItemCard depends on four lookup entities, and all four links are required. A card
			// can't be saved without a category, group, type and nature code, and none of those
			// lookups can be deleted while cards use them.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCard" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.ItemCategory" , "ItemCategory" )
					  .WithMany ( "ItemCard" )
					  .HasForeignKey ( "ItemCategoryCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemGroup" , "ItemGroup" )
					  .WithMany ( "ItemCard" )
					  .HasForeignKey ( "ItemGroupCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemType" , "ItemType" )
					  .WithMany ( "ItemCard" )
					  .HasForeignKey ( "ItemTypeCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.NatureItem" , "NatureItem" )
					  .WithMany ( "ItemCard" )
					  .HasForeignKey ( "NatureItemCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  // This is the same Audit pattern as BillMaterial, keyed by ItemCardCode and
				  // stored in the ItemCard table.
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "ItemCardCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "ItemCardCode" );

						b1.ToTable ( "ItemCard" );

						b1.WithOwner ()
							.HasForeignKey ( "ItemCardCode" );
					} );
			  } );

			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardAlternative" , b =>
			  {
				  // Only ItemCardCode is tied to ItemCard; the alternative card code declared
				  // earlier has no relationship here.
				  b.HasOne ( "DAL.ERP.Entities.ItemCard" , "ItemCard" )
					  .WithMany ( "ItemCardAlternative" )
					  .HasForeignKey ( "ItemCardCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();
			  } );

			// Each ItemCardUnit ties one card to one unit. Both links are required and Restrict,
			// so neither a card nor a unit in use can be deleted.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardUnit" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.ItemCard" , "ItemCard" )
					  .WithMany ( "ItemCardUnit" )
					  .HasForeignKey ( "ItemCardCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemUnit" , "ItemUnit" )
					  .WithMany ( "ItemCardUnit" )
					  .HasForeignKey ( "ItemUnitCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();
			  } );

			// Barcodes are tied to both a card and a unit, with the same required, Restrict rules
			// as ItemCardUnit.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCardUnitBarCode" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.ItemCard" , "ItemCard" )
					  .WithMany ( "ItemCardUnitBarCode" )
					  .HasForeignKey ( "ItemCardCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.HasOne ( "DAL.ERP.Entities.ItemUnit" , "ItemUnit" )
					  .WithMany ( "ItemCardUnitBarCode" )
					  .HasForeignKey ( "ItemUnitCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();
			  } );

			// ItemCategory has no foreign keys of its own; its only extra mapping is the Audit
			// value, keyed by ItemCategoryCode.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemCategory" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "ItemCategoryCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "ItemCategoryCode" );

						b1.ToTable ( "ItemCategory" );

						b1.WithOwner ()
							.HasForeignKey ( "ItemCategoryCode" );
					} );
			  } );

			// ItemGroup gets only its Audit value here; its ParentId stays unlinked.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemGroup" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "ItemGroupCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "ItemGroupCode" );

						b1.ToTable ( "ItemGroup" );

						b1.WithOwner ()
							.HasForeignKey ( "ItemGroupCode" );
					} );
			  } );

			// ItemType follows the same shape as ItemGroup: it has an Audit value and no
			// relationship for ParentId.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemType" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "ItemTypeCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "ItemTypeCode" );

						b1.ToTable ( "ItemType" );

						b1.WithOwner ()
							.HasForeignKey ( "ItemTypeCode" );
					} );
			  } );

			// ItemUnit's Audit value is keyed by ItemUnitCode. The unit is also the principal for
			// the BillMaterial, content, card-unit and barcode relationships declared above.
			modelBuilder.Entity ( "DAL.ERP.Entities.ItemUnit" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "ItemUnitCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "ItemUnitCode" );

						b1.ToTable ( "ItemUnit" );

						b1.WithOwner ()
							.HasForeignKey ( "ItemUnitCode" );
					} );
			  } );

			// Store has no relationships in this model; it only gains the Audit value, stored in
			// the Store table.
			modelBuilder.Entity ( "DAL.ERP.Entities.Store" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "StoreCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "StoreCode" );

						b1.ToTable ( "Store" );

						b1.WithOwner ()
							.HasForeignKey ( "StoreCode" );
					} );
			  } );

			// The group link is required and Restrict, so a SupplierGroup that still has suppliers
			// can't be deleted. The supplier's Audit value is kept in the Supplier table and keyed
			// by SupplierId.
			modelBuilder.Entity ( "DAL.ERP.Entities.Supplier" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.SupplierGroup" , "SupplierGroup" )
					  .WithMany ( "Supplier" )
					  .HasForeignKey ( "SupplierGroupCode" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();

				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "SupplierId" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "SupplierId" );

						b1.ToTable ( "Supplier" );

						b1.WithOwner ()
							.HasForeignKey ( "SupplierId" );
					} );
			  } );

			// Every contact row needs a supplier. Because of Restrict, a supplier can't be deleted
			// until its contact rows are removed.
			modelBuilder.Entity ( "DAL.ERP.Entities.SupplierContactData" , b =>
			  {
				  b.HasOne ( "DAL.ERP.Entities.Supplier" , "Supplier" )
					  .WithMany ( "SupplierContactData" )
					  .HasForeignKey ( "SupplierId" )
					  .OnDelete ( Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict )
					  .IsRequired ();
			  } );

			// SupplierGroup carries only the Audit value, keyed by SupplierGroupCode, and is the
			// principal of the Supplier relationship above.
			modelBuilder.Entity ( "DAL.ERP.Entities.SupplierGroup" , b =>
			  {
				  b.OwnsOne ( "DAL.ERP.Entities.CreateModify" , "Audit" , b1 =>
					{
						b1.Property<int> ( "SupplierGroupCode" )
							.ValueGeneratedOnAdd ()
							.HasColumnType ( "int" )
							.HasAnnotation ( "SqlServer:ValueGenerationStrategy" , Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn );

						b1.Property<int?> ( "CreatedBy" )
							.HasColumnType ( "int" );

						b1.Property<DateTime?> ( "CreationDate" )
							.IsRequired ()
							.HasColumnType ( "datetime" );

						b1.Property<DateTime?> ( "ModificationDate" )
							.HasColumnType ( "datetime" );

						b1.Property<int?> ( "ModifiedBy" )
							.HasColumnType ( "int" );

						b1.HasKey ( "SupplierGroupCode" );

						b1.ToTable ( "SupplierGroup" );

						b1.WithOwner ()
							.HasForeignKey ( "SupplierGroupCode" );
					} );
			  } );
		}
	}
}
