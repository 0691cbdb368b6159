/*
 * Builds and runs a generic host that reads appsettings.json and then environment variables, logs
 * to the console, and registers the client's services. While services are configured it fills the
 * static Configuration values. First comes a PostgreSQL connection string, built only when
 * databaseType is "postgresql". Then come API, hub and storage addresses chosen by the Environment
 * setting, then fixed update file names. These values must be in place before the scoped
 * HttpClient or the hub connection is created, because both read Configuration.ApiUrl or
 * Configuration.HubUrl when they are built.
 */
using System.Net.Http.Json;
using SharedKernel;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Npgsql;
using SharedKernel.Application.Commands;
using StreamSync.Commands;
using StreamSync.Contracts;
using StreamSync.DTOs;
using StreamSync.Handlers;
using StreamSync.Security;
using StreamSync.Services;

class Program
{
    private static void Main(string[] args)
    {
        Host.CreateDefaultBuilder(args)
            .ConfigureAppConfiguration((hostingContext, appConfig) =>
            {
                var env = hostingContext.HostingEnvironment;

                // optional: false makes start-up fail when the file is missing. A reload on change
                // does not rerun ConfigureServices, so the static Configuration values copied
                // below keep their start-up values.
                appConfig.AddJsonFile("appsettings.json", optional: false, reloadOnChange: true);

                // Added after the JSON file, so an environment variable with the same key
                // overrides the file's value.
                appConfig.AddEnvironmentVariables();
            })
            .ConfigureLogging(logging =>
            {
                logging.AddConsole();
            })
            .ConfigureServices((context, services) =>
            {
                var config = context.Configuration;

                // Database connection
                var databaseType = config.GetValue<string>("databaseType") ?? string.Empty;
                var connectionSection = config.GetSection("connection");

                // The comparison ignores case, so "PostgreSQL" also matches; any other value, or a
                // missing key, leaves the connection string empty.
                if (string.Equals(databaseType, "postgresql", StringComparison.OrdinalIgnoreCase))
                {
                    // A missing string key becomes an empty string, while missing port, timeout
                    // and pooling keys fall back to the type defaults 0 and false.
                    var builder = new NpgsqlConnectionStringBuilder
                    {
                        Host = connectionSection.GetValue<string>("host") ?? string.Empty,
                        Port = connectionSection.GetValue<int>("port"),
                        Database = connectionSection.GetValue<string>("database") ?? string.Empty,
                        Username = connectionSection.GetValue<string>("username") ?? string.Empty,
                        Password = connectionSection.GetValue<string>("password") ?? string.Empty,
                        Pooling = connectionSection.GetValue<bool>("pooling"),
                        CommandTimeout = connectionSection.GetValue<int>("commandTimeout"),
                        Timeout = connectionSection.GetValue<int>("timeout"),
                        ApplicationName = "Pelrifen"
                    };

                    Configuration.ConnectionString = builder.ToString();
                }
                else
                {
                    Configuration.ConnectionString = string.Empty;
                }

                // When PingAddress is absent from configuration, the value Configuration already
                // holds is kept.
                Configuration.PingAddress = config.GetValue<string>("PingAddress") ?? Configuration.PingAddress;

                // The default is "Development", and the branches below compare with ==, which is
                // case-sensitive, so "production" in lower case falls through to the localhost
                // branch.
                Configuration.Environment = config.GetValue<string>("Environment") ?? "Development";

                if (Configuration.Environment == "Production")
                {
                    // HubUrl must stay the ApiUrl host plus "/hub". Only Production leaves
                    // StorageUrl empty; the local branch takes a StorageUrl setting when given.
                    Configuration.ApiUrl = "https://api.hubplatform.example/";
                    Configuration.HubUrl = "https://api.hubplatform.example/hub";
                    // Identy and AccessKey are read from the same keys in all four branches; only
                    // the addresses differ.
                    Configuration.HubIdenty = config.GetValue<string>("Identy") ?? string.Empty;
                    Configuration.HubAccessKey = config.GetValue<string>("AccessKey") ?? string.Empty;
                    Configuration.StorageUrl = string.Empty;
                }
                else if (Configuration.Environment == "Staging")
                {
                    Configuration.ApiUrl = "https://staging-api.hubplatform.example/";
                    Configuration.HubUrl = "https://staging-api.hubplatform.example/hub";
                    Configuration.HubIdenty = config.GetValue<string>("Identy") ?? string.Empty;
                    Configuration.HubAccessKey = config.GetValue<string>("AccessKey") ?? string.Empty;
                    Configuration.StorageUrl = "https://storage.hubplatform.example";
                }
                else if (Configuration.Environment == "Development")
                {
                    Configuration.ApiUrl = "https://dev-api.hubplatform.example/";
                    Configuration.HubUrl = "https://dev-api.hubplatform.example/hub";
                    Configuration.HubIdenty = config.GetValue<string>("Identy") ?? string.Empty;
                    Configuration.HubAccessKey = config.GetValue<string>("AccessKey") ?? string.Empty;
                    Configuration.StorageUrl = "https://storage.hubplatform.example";
                }
                else
                {
                    // Any Environment value that is not one of the three names above, for example
                    // "Local", points the API and hub at localhost:5005.
                    Configuration.ApiUrl = "https://localhost:5005/";
                    Configuration.HubUrl = "https://localhost:5005/hub";
                    Configuration.HubIdenty = config.GetValue<string>("Identy") ?? string.Empty;
                    Configuration.HubAccessKey = config.GetValue<string>("AccessKey") ?? string.Empty;
                    Configuration.StorageUrl = config.GetValue<string>("StorageUrl") ?? "https://storage.hubplatform.example";
                }


                // These update folder and file names are the same in every environment.
                Configuration.StorageFolderUpdateName = "upgrade";
                Configuration.StorageFileUpdateWindowsX64Name = "StreamSync360.Update.x64.exe";
                Configuration.StorageFileUpdateWindowsX86Name = "StreamSync360.Update.x86.exe";
                Configuration.StorageFileUpdateLinuxX64Name = "StreamSync360.Update.x64.sh";
                Configuration.StorageFileVersionName = "StreamSync360.Version.json";

                //Scoped - Auth
                services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(Configuration.ApiUrl) });
                // AuthorizeProvider is registered once as its concrete type, and the interface and
                // AuthenticationStateProvider registrations forward to it, so within one scope all
                // three resolve to the same instance.
                services.AddScoped<AuthorizeProvider>();
                services.AddScoped<IAuthorizeProvider>(provider => provider.GetRequiredService<AuthorizeProvider>());
                services.AddScoped<AuthenticationStateProvider>(provider => provider.GetRequiredService<AuthorizeProvider>());


                // Hosted services are started in registration order, so HostedService starts
                // before TokenRefreshService.
                services.AddHostedService<HostedService>();
                services.AddHostedService<TokenRefreshService>();
                services.AddScoped<IUpdateService, UpdateService>();
                services.AddScoped<IHubService, HubService>();
                // A single dispatcher instance serves the whole process, while the handlers it
                // uses are registered as transient below.
                services.AddSingleton<ICommandDispatcher, StreamSync.Dispatcher.CommandDispatcher>();

                services.AddTransient<ICommandHandler<GetDataCommand>, DataHandler>();

                services.AddTransient<ICommandHandler<GetVersionCommand>, AppHandler>();
                // AppHandler serves both GetVersionCommand and UpgradeCommand, and each resolution
                // yields a new instance.
                services.AddTransient<ICommandHandler<UpgradeCommand>, AppHandler>();
               
                // LoginHandler is injected as its concrete type by HostedService and HubService.
                services.AddScoped<LoginHandler>();


            })
            .Build()
            .Run();
    }
}
