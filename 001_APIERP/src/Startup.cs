/*
 * Configures the ASP.NET Core web API host. ConfigureServices copies the ConnectionData settings
 * into the static ConnectionManager and registers everything the API needs: MVC with
 * FluentValidation, the EF Core InventoryContext, JWT bearer authentication, Hangfire job storage
 * and processing, AutoMapper, the scoped application services and Swagger. Configure then builds
 * the request pipeline. An inline middleware runs before routing on each request that reaches it.
 * It sets the thread culture, overwrites the ConnectionManager fields from request headers
 * (falling back to configuration), rebuilds the connection string and applies pending migrations.
 * Only after that does it hand the request to routing, authentication, JWTMiddleware and the
 * controllers.
 */
using API.ERP.Filters;
using AutoMapper;
using BLL.ERP;
using FluentValidation.AspNetCore;
using Hangfire;
using Hangfire.SqlServer;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Razor;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.IdentityModel.Tokens;
using Microsoft.OpenApi.Models;
using SharedKernel.Global;
using SharedKernel.Global.Middleware;
using SqlServerStandIn;
using System;
using System.Linq;


namespace API.ERP
{
    /// <summary>
    /// Startup class used by the web host: the host calls ConfigureServices to fill the container,
    /// then Configure to build the pipeline.
    /// </summary>
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        /// <summary>
        /// These three properties re-read configuration on every access. AddDbContext below uses
        /// ServerName and Database, so the InventoryContext connection always comes from
        /// configuration, never from request headers.
        /// </summary>
        public string ServerName { get { return Configuration.GetValue<string>("ConnectionData:ServerName"); } }
        public string Database { get { return Configuration.GetValue<string>("ConnectionData:Database"); } }
        public string DatabaseLog { get { return Configuration.GetValue<string>("ConnectionData:DatabaseLog"); } }

        public void ConfigureServices(IServiceCollection services)
        {
            // The comparison is exact and case-sensitive: "Sqlite" sets the flag, while "sqlite"
            // or a missing key (null) leaves it false. The Hangfire storage choice below depends
            // on this flag.
            SqliteStandIn.Enabled = Configuration.GetValue<string>("ConnectionData:Provider") == "Sqlite";
            // The three names are assigned first and SetAppConnectionString is called only after
            // them. The Hangfire SQL Server storage below reads
            // ConnectionManager.BranchConnectionString.
            DAL.ERP.ApplicationContext.ConnectionManager.dbServer = Configuration.GetValue<string>("ConnectionData:ServerName");
            DAL.ERP.ApplicationContext.ConnectionManager.dbName = Configuration.GetValue<string>("ConnectionData:Database");
            DAL.ERP.ApplicationContext.ConnectionManager.logDbName = Configuration.GetValue<string>("ConnectionData:DatabaseLog");
            DAL.ERP.ApplicationContext.ConnectionManager.SetAppConnectionString();

            services.AddMvc(opt => { }).SetCompatibilityVersion(CompatibilityVersion.Version_3_0).AddViewLocalization(LanguageViewLocationExpanderFormat.Suffix)
                .AddFluentValidation(fv =>
                {
                    // With data annotations validation disabled, model validation comes only from
                    // FluentValidation validators.
                    fv.DisableDataAnnotationsValidation = true;
                    // Nested objects inside a bound model are validated too, not only its
                    // top-level properties.
                    fv.ImplicitlyValidateChildProperties = true;
                });

            // Each context uses lazy-loading proxies, so navigation properties load on first
            // access. Migrations are looked up in the Migrations.ERP assembly. The context is
            // Transient and its options Scoped, so every resolution creates a new context
            // instance.
            services.AddDbContext<DAL.ERP.ApplicationContext.InventoryContext>((options) =>
                options.UseLazyLoadingProxies()
                .UseDatabase(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.ERP")
                .UseCompatibilityLevel(110)), ServiceLifetime.Transient, ServiceLifetime.Scoped);



      

            // Bearer is both the default authenticate scheme and the default challenge scheme. An
            // unauthenticated request to a protected endpoint is therefore answered by the JWT
            // handler's challenge.
            services.AddAuthentication(auth =>
            {
                auth.DefaultAuthenticateScheme = "Bearer";
                auth.DefaultChallengeScheme = "Bearer";
            }).AddJwtBearer(token =>
            {
                token.RequireHttpsMetadata = false;
                // SaveToken stores the raw token in the authentication properties, so code later
                // in the request can read it back.
                token.SaveToken = true;
                // The signature must verify against the symmetric key built from TokenKeyBytes.
                // The issuer must equal Apis:AuthenticationApi and the audience
                // Apis:ApplicationApi. The token must carry an expiry, and with ClockSkew zero it
                // is rejected exactly at that time, with none of the handler's default five-minute
                // tolerance.
                token.TokenValidationParameters = new TokenValidationParameters()
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(SST.ApiCoreBase.DataConstants.TokenKeyBytes),
                    ValidateIssuer = true,
                    ValidIssuer = Configuration.GetValue<string>("Apis:AuthenticationApi"),
                    ValidateAudience = true,
                    ValidAudience = Configuration.GetValue<string>("Apis:ApplicationApi"),
                    ValidateLifetime = true,
                    RequireExpirationTime = true,
                    ClockSkew = TimeSpan.Zero
                };
            });

            // With the Sqlite flag on, jobs live in memory and are gone after a restart; otherwise
            // they persist in SQL Server. Ignoring reference loops lets job arguments that point
            // back to themselves serialize instead of throwing.
            services.AddHangfire(x =>
                        {
                            if (SqliteStandIn.Enabled) x.UseInMemoryStorage();
                            else x.UseSqlServerStorage(DAL.ERP.ApplicationContext.ConnectionManager.BranchConnectionString);
                            x.UseSerializerSettings(new Newtonsoft.Json.JsonSerializerSettings
                            {
                                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
                            });
                        });
            // Runs a Hangfire job server inside this process, so queued jobs execute here.
            services.AddHangfireServer();
            // Global retry rule for every job: a failed job is retried up to 20 times, using the
            // single listed delay of 5 seconds.
            GlobalJobFilters.Filters.Add(new AutomaticRetryAttribute() { Attempts = 20, DelaysInSeconds = new int[] { 5 } });

            // Controllers serialize with Newtonsoft.Json, which by default throws on a
            // self-referencing object graph. Ignoring loops lets entities whose navigation
            // properties point back to a parent be returned.
            services.AddControllersWithViews()
                .AddNewtonsoftJson(options =>
                        options.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
                    );

            services.AddControllers();
            // Adds the AutoMapping profile and also scans the Startup assembly for further
            // profiles.
            services.AddAutoMapper(c => c.AddProfile<AutoMapping>(), typeof(Startup));

            // All these services are scoped: one instance per request scope. Services resolved
            // within the same request therefore share one UnitOfWork instance.
            services.AddScoped(typeof(DAL.ERP.IUnitOfWork), typeof(DAL.ERP.UnitOfWork));
            services.AddScoped(typeof(SST.Integration.IIntegrationManagerForCore), typeof(SST.Integration.IntegrationManagerForCore));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.ICommonAppService), typeof(BLL.ERP.AppServices.Common.CommonAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.ICustomerAppService), typeof(BLL.ERP.AppServices.Common.CustomerAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.ICustomerGroupAppService), typeof(BLL.ERP.AppServices.Common.CustomerGroupAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.IDashboardAppService), typeof(BLL.ERP.AppServices.Common.DashboardAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.IPersonGroupAppService), typeof(BLL.ERP.AppServices.Common.SupplierGroupAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.Common.ISupplierAppService), typeof(BLL.ERP.AppServices.Common.SupplierAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.eInvoice.IEInvoiceService), typeof(BLL.ERP.AppServices.eInvoice.EInvoiceService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IAccountsChartLevelService), typeof(BLL.ERP.AppServices.GL.AccountsChartLevelService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IAccountsChartService), typeof(BLL.ERP.AppServices.GL.AccountsChartService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IBankService), typeof(BLL.ERP.AppServices.GL.BankService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.ICashTransactionInvoiceReturnService), typeof(BLL.ERP.AppServices.GL.CashTransactionInvoiceReturnService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.ICostCenterChartLevelService), typeof(BLL.ERP.AppServices.GL.CostCenterChartLevelService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.ICostCenterChartService), typeof(BLL.ERP.AppServices.GL.CostCenterChartService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IExpenseDueService), typeof(BLL.ERP.AppServices.GL.ExpenseDueService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IExpensesCategoryService), typeof(BLL.ERP.AppServices.GL.ExpensesCategoryService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IFinancialYearService), typeof(BLL.ERP.AppServices.GL.FinancialYearService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IGeneralPreparationService), typeof(BLL.ERP.AppServices.GL.GeneralPreparationService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IOpeningBalanceService), typeof(BLL.ERP.AppServices.GL.OpeningBalanceService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.ISafeService), typeof(BLL.ERP.AppServices.GL.SafeService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.ITaxesTypeService), typeof(BLL.ERP.AppServices.GL.TaxesTypeService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IVoucherPaymentService), typeof(BLL.ERP.AppServices.GL.VoucherPaymentService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IVoucherReceiptService), typeof(BLL.ERP.AppServices.GL.VoucherReceiptService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.GL.IVoucherTransferService), typeof(BLL.ERP.AppServices.GL.VoucherTransferService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IBillMaterialAppService), typeof(BLL.ERP.AppServices.INV.BillMaterialAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IFinancialBranchAppService), typeof(BLL.ERP.AppServices.INV.FinancialBranchAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IItemCardAppService), typeof(BLL.ERP.AppServices.INV.ItemCardAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IItemCategoryAppService), typeof(BLL.ERP.AppServices.INV.ItemCategoryAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IItemGroupAppService), typeof(BLL.ERP.AppServices.INV.ItemGroupAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IItemTypeAppService), typeof(BLL.ERP.AppServices.INV.ItemTypeAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IItemUnitAppService), typeof(BLL.ERP.AppServices.INV.ItemUnitAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IStocktakingAppService), typeof(BLL.ERP.AppServices.INV.StocktakingAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IStoreAppService), typeof(BLL.ERP.AppServices.INV.StoreAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IStoreTransactionAppService), typeof(BLL.ERP.AppServices.INV.StoreTransactionAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.IStoreUserPrivilegeAppService), typeof(BLL.ERP.AppServices.INV.StoreUserPrivilegeAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.ITransactionTypeAppService), typeof(BLL.ERP.AppServices.INV.TransactionTypeAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.INV.ITransactionTypeUserPrivilegeAppService), typeof(BLL.ERP.AppServices.INV.TransactionTypeUserPrivilegeAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IEInvoiceSettingService), typeof(BLL.ERP.AppServices.PUR.EInvoiceSettingService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPaymentTermService), typeof(BLL.ERP.AppServices.PUR.PaymentTermService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesCostService), typeof(BLL.ERP.AppServices.PUR.PurchasesCostService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesInvoiceAppService), typeof(BLL.ERP.AppServices.PUR.PurchasesInvoiceAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesInvoiceReturnAppService), typeof(BLL.ERP.AppServices.PUR.PurchasesInvoiceReturnAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesOrderAppService), typeof(BLL.ERP.AppServices.PUR.PurchasesOrderAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesQuotationAppService), typeof(BLL.ERP.AppServices.PUR.PurchasesQuotationAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.PUR.IPurchasesSettingService), typeof(BLL.ERP.AppServices.PUR.PurchasesSettingService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.IDiscountTypeAppService), typeof(BLL.ERP.AppServices.SAL.DiscountTypeAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.IPriceListAppService), typeof(BLL.ERP.AppServices.SAL.PriceListAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.ISalesInvoiceAppService), typeof(BLL.ERP.AppServices.SAL.SalesInvoiceAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.ISalesInvoiceReturnAppService), typeof(BLL.ERP.AppServices.SAL.SalesInvoiceReturnAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.ISalesOrderAppService), typeof(BLL.ERP.AppServices.SAL.SalesOrderAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.ISalesQuotationAppService), typeof(BLL.ERP.AppServices.SAL.SalesQuotationAppService));
            services.AddScoped(typeof(BLL.ERP._IAppServices.SAL.ISalesSettingService), typeof(BLL.ERP.AppServices.SAL.SalesSettingService));

            // Inject an implementation of ISwaggerProvider with defaulted settings applied
            services.AddSwaggerGen(c =>
            {
                // The document name "v1" must match the segment in the JSON endpoint configured in
                // Configure.
                c.SwaggerDoc("v1", new OpenApiInfo { Version = "v1", Title = "Inventory API", Description = "A simple example For Inventory Web API" });
            });

        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {

            app.UseSwagger(c =>
            {
                // Emits the document in Swagger 2.0 format rather than OpenAPI 3.
                c.SerializeAsV2 = true;
            });

            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "Inventory");
                // An empty prefix serves the Swagger UI at the site root.
                c.RoutePrefix = string.Empty;
            });

            // The dashboard is served under /HangFire. Whether a request may see it is decided by
            // HangFireAuthorizationFilter.
            app.UseHangfireDashboard("/HangFire", new DashboardOptions
            {
                Authorization = new[]
                {
                    new HangFireAuthorizationFilter()
                }
            });

            // Every request that reaches this point passes through this middleware before routing
            // and authentication. Controllers and services therefore see the ConnectionManager and
            // culture values it sets.
            app.Use(async (context, next) =>
            {
                string reqCulture = string.Empty;
                if (context.Request.Headers.TryGetValue("Culture", out var culture))
                {
                    reqCulture = culture.FirstOrDefault();
                }

                // Any non-blank Culture header selects en-US unless it equals "ar" in any casing.
                // For example, "AR" gives ar-EG and "fr" gives en-US. Without the header the
                // culture is left unchanged.
                if (!string.IsNullOrWhiteSpace(reqCulture))
                {
                    var cultureInfo = new System.Globalization.CultureInfo("en-US");
                    if (reqCulture.ToLower() == "ar")
                    {
                        cultureInfo = new System.Globalization.CultureInfo("ar-EG");
                    }
                    // Both the formatting culture and the UI culture are set, so number and date
                    // formatting and localized views follow the header.
                    System.Globalization.CultureInfo.CurrentCulture = cultureInfo;
                    System.Globalization.CultureInfo.CurrentUICulture = cultureInfo;
                }


                string dbServer = string.Empty;
                if (context.Request.Headers.TryGetValue("dbServer", out var dbServers))
                {
                    dbServer = dbServers.FirstOrDefault();
                }

                // A non-blank dbServer header wins; otherwise the configured ServerName is used.
                // The local dbServer keeps only the header value and is reused below.
                DAL.ERP.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : Configuration.GetValue<string>("ConnectionData:ServerName");


                string dbName = string.Empty;
                if (context.Request.Headers.TryGetValue("dbName", out var dbNames))
                {
                    dbName = dbNames.FirstOrDefault();
                }

                int ActionBy = 0;
                if (context.Request.Headers.TryGetValue("actionBy", out var ActionBys))
                {
                    // A missing header leaves ActionBy at 0. A value that is not an integer makes
                    // Convert.ToInt32 throw, which ends the request before next is invoked.
                    ActionBy = Convert.ToInt32(ActionBys.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.ActionBy = ActionBy;

                // Same rule as dbServer: a non-blank dbName header, else the configured Database.
                DAL.ERP.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : Configuration.GetValue<string>("ConnectionData:Database");


                string dbLogName = string.Empty;
                if (context.Request.Headers.TryGetValue("logDbName", out var dbLogsName))
                {
                    dbLogName = dbLogsName.FirstOrDefault();
                }


               

                // A non-blank logDbName header, else the configured DatabaseLog.
                DAL.ERP.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(dbLogName) ? dbLogName : Configuration.GetValue<string>("ConnectionData:DatabaseLog");


                int ClientCode = 0;
                if (context.Request.Headers.TryGetValue("ClientCode", out var ClientCodes))
                {
                    // Parsed the same way as actionBy: 0 when the header is absent.
                    ClientCode = Convert.ToInt32(ClientCodes.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.ClientCode = ClientCode;

                int BranchId = 0;
                if (context.Request.Headers.TryGetValue("BranchId", out var BranchIds))
                {
                    // Parsed the same way as actionBy: 0 when the header is absent.
                    BranchId = Convert.ToInt32(BranchIds.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.BranchId = BranchId;

                DAL.ERP.ApplicationContext.AppConfiguration.ErpPhysicalPath = Configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
                // The ErpPublishURL setting must exist, because Trim is called directly on the
                // value read from configuration.
                DAL.ERP.ApplicationContext.AppConfiguration.ErpPublishURL = Configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();

                string dbClientServer = Configuration.GetValue<string>("ConnectionData:dbClientServer");
                // A configured dbClientServer takes precedence. Otherwise it falls back to the
                // dbServer header value read above, not to the configured ServerName.
                DAL.ERP.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;
                // Called only after every ConnectionManager field above has been assigned for this
                // request.
                DAL.ERP.ApplicationContext.ConnectionManager.SetAppConnectionString();

                try
                {
                    // The middleware runs outside any request scope of its own, so a fresh scope
                    // is created to resolve the context and is disposed afterwards. MigrateAsync
                    // applies any pending migrations on every request. The context's connection
                    // comes from configuration, as registered in ConfigureServices.
                    using (var scope = app.ApplicationServices.CreateScope())
                    {
                        var db = scope.ServiceProvider.GetRequiredService<DAL.ERP.ApplicationContext.InventoryContext>();
                        await db.Database.MigrateAsync();

                    }
                }
                catch (Exception) { }

                // Hands the request to the rest of the pipeline only after culture, connection
                // data and migrations are handled.
                await next.Invoke();
            });

            // The developer exception page only catches exceptions from middleware registered
            // after it, which excludes the inline middleware above.
            if (env.IsDevelopment()) { app.UseDeveloperExceptionPage(); }

            // Routing must come before authorization so the selected endpoint's authorization
            // metadata is known when UseAuthorization runs.
            app.UseRouting();

            app.UseAuthentication();

            app.UseAuthorization();

            // JWTMiddleware runs after authentication and authorization, so the user principal
            // from the bearer token is already set when it executes.
            app.UseMiddleware<JWTMiddleware>();

            app.UseEndpoints(endpoints =>
            {
                // Maps attribute-routed controller actions; this is the end of the pipeline for
                // API requests.
                endpoints.MapControllers();
            });
        }
    }
}
