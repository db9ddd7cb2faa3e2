using DAL.ERP.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable 1591

namespace Migrations.ERP.Migrations
{
    [DbContext(typeof(InventoryContext))]
    [Migration("20200915092834_UpdateTransactionType")]
    partial class UpdateTransactionType
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "3.1.0").HasAnnotation("Relational:MaxIdentifierLength", 128).HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("BillMaterialCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(b.Property<System.DateTime>("Date"), "datetime");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemUnitCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("Quantity"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("RecipeCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SerialNo"), "int").HasMaxLength(100);
                b.HasKey("BillMaterialCode");
                b.HasIndex("ItemCardCode");
                b.HasIndex("ItemUnitCode");
                b.HasIndex("RecipeCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "BillMaterial", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("BillMaterialItemContentCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("BillMaterialCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemUnitCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("Quantity"), "float");
                b.HasKey("BillMaterialItemContentCode");
                b.HasIndex("BillMaterialCode");
                b.HasIndex("ItemCardCode");
                b.HasIndex("ItemUnitCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "BillMaterialItemContent", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<int>>(b.Property<int?>("ItemCardCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("DemandLimit"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DescriptionAr").IsRequired(), "nvarchar(500)").HasMaxLength(500);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("DescriptionEn").IsRequired(), "nvarchar(500)").HasMaxLength(500);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("ExpireAlarm"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("HaveExpireDate"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ItemCardSerial"), "nvarchar(450)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCategoryCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemGroupCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ItemImage"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemTypeCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("MaximumUnit"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("MinimumUnit"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("NatureItemCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("Overdraft"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("OverdraftQuantity"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<double>>(b.Property<double?>("SlackPeriod"), "float");
                b.HasKey("ItemCardCode");
                b.HasIndex("ItemCardSerial").IsUnique().HasFilter("[ItemCardSerial] IS NOT NULL");
                b.HasIndex("ItemCategoryCode");
                b.HasIndex("ItemGroupCode");
                b.HasIndex("ItemTypeCode");
                b.HasIndex("NatureItemCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemCard", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardAlternativeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("AlternativeItemCardCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardCode"), "int");
                b.HasKey("ItemCardAlternativeCode");
                b.HasIndex("ItemCardCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemCardAlternative", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardUnitCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("Factor"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsDefault"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemUnitCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("PurchasePrice"), "float");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<double>(b.Property<double>("SellPrice"), "float");
                b.HasKey("ItemCardUnitCode");
                b.HasIndex("ItemCardCode");
                b.HasIndex("ItemUnitCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemCardUnit", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardUnitBarCodeId").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("BarCode").IsRequired(), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCardCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemUnitCode"), "int");
                b.HasKey("ItemCardUnitBarCodeId");
                b.HasIndex("ItemCardCode");
                b.HasIndex("ItemUnitCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemCardUnitBarCode", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemCategoryCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                b.HasKey("ItemCategoryCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemCategory", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemGroupCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ParentId"), "int");
                b.HasKey("ItemGroupCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemGroup", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemType", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemTypeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ParentId"), "int");
                b.HasKey("ItemTypeCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemType", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("ItemUnitCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                b.HasKey("ItemUnitCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "ItemUnit", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.NatureItem", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("NatureItemCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                b.HasKey("NatureItemCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "NatureItem", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.Recipe", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<int>>(b.Property<int?>("RecipeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                b.HasKey("RecipeCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "Recipe", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.Store", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("StoreCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AddressAr"), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("AddressEn"), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("CostCenterCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("ParentId"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("ResponsiblePerson"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("StoreSerial"), "nvarchar(450)");
                b.HasKey("StoreCode");
                b.HasIndex("StoreSerial").IsUnique().HasFilter("[StoreSerial] IS NOT NULL");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "Store", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("StoreUserPrivilegeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SecurityUserCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("StoreCode"), "int");
                b.HasKey("StoreUserPrivilegeCode");
                b.HasIndex("StoreCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "StoreUserPrivilege", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SupplierCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b.Property<int?>("AccountNoCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsActive"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SupplierGroupCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("SupplierSerial"), "nvarchar(450)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TaxFileNo"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("TaxIdNo"), "nvarchar(max)");
                b.HasKey("SupplierCode");
                b.HasIndex("SupplierGroupCode");
                b.HasIndex("SupplierSerial").IsUnique().HasFilter("[SupplierSerial] IS NOT NULL");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "Supplier", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SupplierContactDataCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Email"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Fax"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("PersonName").IsRequired(), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Phone1").IsRequired(), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Phone2"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Position"), "nvarchar(max)");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SupplierCode"), "int");
                b.HasKey("SupplierContactDataCode");
                b.HasIndex("SupplierCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "SupplierContactData", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SupplierGroupCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                b.HasKey("SupplierGroupCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "SupplierGroup", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("TransactionTypeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Arabic_Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<byte>(b.Property<byte>("IndicatorType"), "tinyint");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(b.Property<bool>("IsPredefined"), "bit");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(b.Property<string>("Name").IsRequired(), "nvarchar(250)").HasMaxLength(250);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<byte>(b.Property<byte>("ShownPrice"), "tinyint");
                b.HasKey("TransactionTypeCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "TransactionType", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("TransactionTypeUserPrivilegeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("SecurityUserCode"), "int");
                Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b.Property<int>("TransactionTypeCode"), "int");
                b.HasKey("TransactionTypeUserPrivilegeCode");
                b.HasIndex("TransactionTypeCode");
                Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b, "TransactionTypeUserPrivilege", "Inv");
            });
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterial", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard").WithMany("BillMaterial").HasForeignKey("ItemCardCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit").WithMany("BillMaterial").HasForeignKey("ItemUnitCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.Recipe", "Recipe").WithMany("BillMaterial").HasForeignKey("RecipeCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("BillMaterialCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("BillMaterialCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "BillMaterial");
                    b1.WithOwner().HasForeignKey("BillMaterialCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.BillMaterialItemContent", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.BillMaterial", "BillMaterial").WithMany("BillMaterialItemContent").HasForeignKey("BillMaterialCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard").WithMany("BillMaterialItemContent").HasForeignKey("ItemCardCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit").WithMany("BillMaterialItemContent").HasForeignKey("ItemUnitCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCard", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.ItemCategory", "ItemCategory").WithMany("ItemCard").HasForeignKey("ItemCategoryCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemGroup", "ItemGroup").WithMany("ItemCard").HasForeignKey("ItemGroupCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemType", "ItemType").WithMany("ItemCard").HasForeignKey("ItemTypeCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.NatureItem", "NatureItem").WithMany("ItemCard").HasForeignKey("NatureItemCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("ItemCardCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("ItemCardCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "ItemCard");
                    b1.WithOwner().HasForeignKey("ItemCardCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardAlternative", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard").WithMany("ItemCardAlternative").HasForeignKey("ItemCardCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard").WithMany("ItemCardUnit").HasForeignKey("ItemCardCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit").WithMany("ItemCardUnit").HasForeignKey("ItemUnitCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCardUnitBarCode", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.ItemCard", "ItemCard").WithMany("ItemCardUnitBarCode").HasForeignKey("ItemCardCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.HasOne("DAL.ERP.Entities.ItemUnit", "ItemUnit").WithMany("ItemCardUnitBarCode").HasForeignKey("ItemUnitCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemCategory", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("ItemCategoryCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("ItemCategoryCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "ItemCategory");
                    b1.WithOwner().HasForeignKey("ItemCategoryCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemGroup", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("ItemGroupCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("ItemGroupCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "ItemGroup");
                    b1.WithOwner().HasForeignKey("ItemGroupCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemType", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("ItemTypeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("ItemTypeCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "ItemType");
                    b1.WithOwner().HasForeignKey("ItemTypeCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.ItemUnit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("ItemUnitCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("ItemUnitCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "ItemUnit");
                    b1.WithOwner().HasForeignKey("ItemUnitCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.Store", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("StoreCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("StoreCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "Store");
                    b1.WithOwner().HasForeignKey("StoreCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.StoreUserPrivilege", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.Store", "Store").WithMany("StoreUserPrivileges").HasForeignKey("StoreCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.OwnsOne("DAL.ERP.Entities.Creation", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("StoreUserPrivilegeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    b1.HasKey("StoreUserPrivilegeCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "StoreUserPrivilege");
                    b1.WithOwner().HasForeignKey("StoreUserPrivilegeCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.Supplier", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.SupplierGroup", "SupplierGroup").WithMany("Supplier").HasForeignKey("SupplierGroupCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("SupplierCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("SupplierCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "Supplier");
                    b1.WithOwner().HasForeignKey("SupplierCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.SupplierContactData", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.Supplier", "Supplier").WithMany("SupplierContactData").HasForeignKey("SupplierCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
            });
            modelBuilder.Entity("DAL.ERP.Entities.SupplierGroup", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("SupplierGroupCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("SupplierGroupCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "SupplierGroup");
                    b1.WithOwner().HasForeignKey("SupplierGroupCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.TransactionType", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("TransactionTypeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("TransactionTypeCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "TransactionType");
                    b1.WithOwner().HasForeignKey("TransactionTypeCode");
                });
            });
            modelBuilder.Entity("DAL.ERP.Entities.TransactionTypeUserPrivilege", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder b)
            {
                b.HasOne("DAL.ERP.Entities.TransactionType", "TransactionType").WithMany("TransactionTypeUserPrivileges").HasForeignKey("TransactionTypeCode").OnDelete(DeleteBehavior.Restrict).IsRequired();
                b.OwnsOne("DAL.ERP.Entities.CreateModify", "Audit", delegate (Microsoft.EntityFrameworkCore.Metadata.Builders.OwnedNavigationBuilder b1)
                {
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(b1.Property<int>("TransactionTypeUserPrivilegeCode").ValueGeneratedOnAdd(), "int").HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("CreatedBy"), "int");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("CreationDate").IsRequired(), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime?>(b1.Property<System.DateTime?>("ModificationDate"), "datetime");
                    Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int?>(b1.Property<int?>("ModifiedBy"), "int");
                    b1.HasKey("TransactionTypeUserPrivilegeCode");
                    Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(b1, "TransactionTypeUserPrivilege");
                    b1.WithOwner().HasForeignKey("TransactionTypeUserPrivilegeCode");
                });
            });
        }
    }
}
