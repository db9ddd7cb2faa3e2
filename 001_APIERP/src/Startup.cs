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
using System;
using System.Linq;


namespace API.ERP
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public string ServerName { get { return Configuration.GetValue<string>("ConnectionData:ServerName"); } }
        public string Database { get { return Configuration.GetValue<string>("ConnectionData:Database"); } }
        public string DatabaseLog { get { return Configuration.GetValue<string>("ConnectionData:DatabaseLog"); } }

        public void ConfigureServices(IServiceCollection services)
        {
            DAL.ERP.ApplicationContext.ConnectionManager.dbServer = Configuration.GetValue<string>("ConnectionData:ServerName");
            DAL.ERP.ApplicationContext.ConnectionManager.dbName = Configuration.GetValue<string>("ConnectionData:Database");
            DAL.ERP.ApplicationContext.ConnectionManager.logDbName = Configuration.GetValue<string>("ConnectionData:DatabaseLog");
            DAL.ERP.ApplicationContext.ConnectionManager.SetAppConnectionString();

            services.AddMvc(opt => { }).SetCompatibilityVersion(CompatibilityVersion.Version_3_0).AddViewLocalization(LanguageViewLocationExpanderFormat.Suffix)
                .AddFluentValidation(fv =>
                {
                    fv.RunDefaultMvcValidationAfterFluentValidationExecutes = false;
                    fv.ImplicitlyValidateChildProperties = true;
                });

            services.AddDbContext<DAL.ERP.ApplicationContext.InventoryContext>((options) =>
                options.UseLazyLoadingProxies()
                .UseSqlServer(ConnectionStringData.GetConnectionString(null, ServerName, Database), x => x.MigrationsAssembly("Migrations.ERP")
                .UseCompatibilityLevel(110)), ServiceLifetime.Transient, ServiceLifetime.Scoped);



      

            services.AddAuthentication(auth =>
            {
                auth.DefaultAuthenticateScheme = "Bearer";
                auth.DefaultChallengeScheme = "Bearer";
            }).AddJwtBearer(token =>
            {
                token.RequireHttpsMetadata = false;
                token.SaveToken = true;
                token.TokenValidationParameters = new TokenValidationParameters()
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(DALTATO.ApiCoreBase.DataConstants.TokenKeyBytes),
                    ValidateIssuer = true,
                    ValidIssuer = Configuration.GetValue<string>("Apis:AuthenticationApi"),
                    ValidateAudience = true,
                    ValidAudience = Configuration.GetValue<string>("Apis:ApplicationApi"),
                    ValidateLifetime = true,
                    RequireExpirationTime = true,
                    ClockSkew = TimeSpan.Zero
                };
            });

            services.AddHangfire(x =>
                        {
                            x.UseSqlServerStorage(DAL.ERP.ApplicationContext.ConnectionManager.BranchConnectionString);
                            x.UseSerializerSettings(new Newtonsoft.Json.JsonSerializerSettings
                            {
                                ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
                            });
                        });
            services.AddHangfireServer();
            GlobalJobFilters.Filters.Add(new AutomaticRetryAttribute() { Attempts = 20, DelaysInSeconds = new int[] { 5 } });

            services.AddControllersWithViews()
                .AddNewtonsoftJson(options =>
                        options.SerializerSettings.ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
                    );

            services.AddControllers();
            services.AddAutoMapper(c => c.AddProfile<AutoMapping>(), typeof(Startup));

            services.AddScoped(typeof(DAL.ERP.IUnitOfWork), typeof(DAL.ERP.UnitOfWork));
            services.AddScoped(typeof(DALTATO.Integration.IIntegrationManagerForCore), typeof(DALTATO.Integration.IntegrationManagerForCore));

            // Inject an implementation of ISwaggerProvider with defaulted settings applied
            services.AddSwaggerGen(c =>
            {
                c.SwaggerDoc("v1", new OpenApiInfo { Version = "v1", Title = "Inventory API", Description = "A simple example For Inventory Web API" });
            });

        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {

            app.UseSwagger(c =>
            {
                c.SerializeAsV2 = true;
            });

            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("/swagger/v1/swagger.json", "Inventory");
                c.RoutePrefix = string.Empty;
            });

            app.UseHangfireDashboard("/HangFire", new DashboardOptions
            {
                Authorization = new[]
                {
                    new HangFireAuthorizationFilter()
                }
            });

            app.Use(async (context, next) =>
            {
                string reqCulture = string.Empty;
                if (context.Request.Headers.TryGetValue("Culture", out var culture))
                {
                    reqCulture = culture.FirstOrDefault();
                }

                if (!string.IsNullOrWhiteSpace(reqCulture))
                {
                    var cils = new System.Globalization.CultureInfo("en-US");
                    if (reqCulture.ToLower() == "ar")
                    {
                        cils = new System.Globalization.CultureInfo("ar-EG");
                    }
                    System.Globalization.CultureInfo.CurrentCulture = cils;
                    System.Globalization.CultureInfo.CurrentUICulture = cils;
                }


                string dbServer = string.Empty;
                if (context.Request.Headers.TryGetValue("dbServer", out var dbServers))
                {
                    dbServer = dbServers.FirstOrDefault();
                }

                DAL.ERP.ApplicationContext.ConnectionManager.dbServer = !string.IsNullOrWhiteSpace(dbServer) ? dbServer : Configuration.GetValue<string>("ConnectionData:ServerName");


                string dbName = string.Empty;
                if (context.Request.Headers.TryGetValue("dbName", out var dbNames))
                {
                    dbName = dbNames.FirstOrDefault();
                }

                int ActionBy = 0;
                if (context.Request.Headers.TryGetValue("actionBy", out var ActionBys))
                {
                    ActionBy = Convert.ToInt32(ActionBys.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.ActionBy = ActionBy;

                DAL.ERP.ApplicationContext.ConnectionManager.dbName = !string.IsNullOrWhiteSpace(dbName) ? dbName : Configuration.GetValue<string>("ConnectionData:Database");


                string dbLogName = string.Empty;
                if (context.Request.Headers.TryGetValue("logDbName", out var dbLogsName))
                {
                    dbLogName = dbLogsName.FirstOrDefault();
                }


               

                DAL.ERP.ApplicationContext.ConnectionManager.logDbName = !string.IsNullOrWhiteSpace(dbLogName) ? dbLogName : Configuration.GetValue<string>("ConnectionData:DatabaseLog");


                int ClientCode = 0;
                if (context.Request.Headers.TryGetValue("ClientCode", out var ClientCodes))
                {
                    ClientCode = Convert.ToInt32(ClientCodes.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.ClientCode = ClientCode;

                int BranchId = 0;
                if (context.Request.Headers.TryGetValue("BranchId", out var BranchIds))
                {
                    BranchId = Convert.ToInt32(BranchIds.FirstOrDefault());
                }
                DAL.ERP.ApplicationContext.ConnectionManager.BranchId = BranchId;

                DAL.ERP.ApplicationContext.AppConfiguration.ErpPhysicalPath = Configuration.GetValue<string>("ConnectionData:ErpPhysicalPath");
                DAL.ERP.ApplicationContext.AppConfiguration.ErpPublishURL = Configuration.GetValue<string>("ConnectionData:ErpPublishURL").Trim();

                string dbClientServer = Configuration.GetValue<string>("ConnectionData:dbClientServer");
                DAL.ERP.ApplicationContext.ConnectionManager.dbClientServer = !string.IsNullOrWhiteSpace(dbClientServer) ? dbClientServer : dbServer;
                DAL.ERP.ApplicationContext.ConnectionManager.SetAppConnectionString();

                try
                {
                    using (var scope = app.ApplicationServices.CreateScope())
                    {
                        var db = scope.ServiceProvider.GetRequiredService<DAL.ERP.ApplicationContext.InventoryContext>();
                        await db.Database.MigrateAsync();

                    }
                }
                catch (Exception) { }

                await next.Invoke();
            });

            if (env.IsDevelopment()) { app.UseDeveloperExceptionPage(); }

            app.UseRouting();

            app.UseAuthorization();

            app.UseAuthentication();

            app.UseMiddleware<JWTMiddleware>();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
    }
}
