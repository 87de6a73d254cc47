// The public REST/GraphQL API server. It loads the API modules (CYLATRO.*.PublicApi.dll beside it) through the module
// loading of CYLATRO.Framework.Api.Abstraction.Services and serves their controllers, FastEndpoints endpoints and
// GraphQL schema, e.g.: ApiServer --urls http://127.0.0.1:5883 --ConnectionStrings:Wawi "Server=...;Database=..."
using ApiServer;
using Asp.Versioning;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Framework.Api.Abstraction.Modules;
using CYLATRO.Framework.Api.Abstraction.Services.ApiModule;
using CYLATRO.Framework.Api.Abstraction.Services.GraphQL;
using CYLATRO.Framework.Api.Abstraction.Services.OpenApiDownloader;
using CYLATRO.Framework.Api.Abstraction.Services.ReadinessCheck;
using CYLATRO.Framework.Api.FastEndpoints;
using CYLATRO.Framework.Core.Hosting.Abstractions;
using CYLATRO.Framework.CQRS;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Infrastructure.Modularity;
using CYLATRO.Keys;
using CYLATRO.Wawi.License.Core.ApplicationServices;
using CYLATRO.Wawi.Rest.Contracts.Exceptions.Handling;
using CYLATRO.WawiApi.Core.Contracts.ApplicationServices;
using FastEndpoints;
using FastEndpoints.AspVersioning;
using Mapster;
using IMapper = MapsterMapper.IMapper;
using Mapper = MapsterMapper.Mapper;
using Microsoft.AspNetCore.Http.Metadata;
using Microsoft.OpenApi.Models;

const string StartupCategory = "Startup";

var builder = WebApplication.CreateBuilder(args);
var apiVersion = new ApiVersion(2);
var isCloudConnected = builder.Configuration.GetValue<bool>("CloudConnected");

// The Wawi database (SQL Server); each request gets its own connection.
if (builder.Configuration.GetConnectionString("Wawi") is { } connectionString)
{
    DbConnectionManager.Current.Setup(DbConnectionParameters.CreateFromConnectionString(connectionString));
}

builder.Services.AddScoped<IDatabaseConnection>(_ => DbConnectionManager.Current.GetDatabaseConnection());
builder.Services.AddSingleton(new TypeAdapterConfig());
builder.Services.AddSingleton<IMapper>(services => new Mapper(services.GetRequiredService<TypeAdapterConfig>()));
builder.Services.AddSingleton<ISimpleIdentityKeyConverter, SimpleIdentityKeyConverter>();
builder.Services.AddCQRS();

// Sign-in: bearer tokens whose role claims carry the scopes (Authentication:Schemes:Bearer in the settings).
builder.Services.AddAuthentication().AddJwtBearer();
builder.Services.AddAuthorization();

var readiness = new ReadinessStatus();
readiness.SetPending(StartupCategory);
builder.Services.AddSingleton(readiness);
builder.Services.UseReadinessCheckMiddleware();

builder.Services.AddApiVersioning(options =>
{
    // The controllers carry their version in a fixed route segment ("v2/..."), which no version reader parses.
    options.DefaultApiVersion = apiVersion;
    options.AssumeDefaultVersionWhenUnspecified = true;
    options.ReportApiVersions = true;
}).AddMvc().AddApiExplorer(options =>
{
    // One description a version ("v2"), its routes with the version in place of {version}.
    options.GroupNameFormat = "'v'VVV";
    options.SubstituteApiVersionInUrl = true;
});
VersionSets.CreateApi("wawi", set => set.HasApiVersion(apiVersion).ReportApiVersions());

// The modules are referenced only to be deployed beside the server: MVC must not take them as parts of its own
// (nor the module loading catalog them twice); the module loading adds them.
builder.Services.AddControllers(mvc => mvc.ModelMetadataDetailsProviders.Add(new MayValidationMetadataProvider()))
    .ConfigureApplicationPartManager(parts => parts.ApplicationParts.Clear())
    .AddJsonOptions(json => AddJsonConverters(json.JsonSerializerOptions));
builder.AddApiModules(configuration =>
{
    configuration.WithCylatroDefaults();
    configuration.IncludeLoadedAssemblies = false;
});
var modules = builder.Services
    .Where(descriptor => descriptor.ServiceType == typeof(IApiModule))
    .Select(descriptor => descriptor.ImplementationInstance!.GetType().Assembly)
    .Distinct()
    .ToArray();

// The command and query handlers of the modules and of the CYLATRO assemblies they use.
Type[] handlerTypes =
[
    typeof(CYLATRO.Framework.CQRS.Commands.Abstractions.ICommandHandler<>),
    typeof(CYLATRO.Framework.CQRS.Commands.Abstractions.ICommandHandler<,>),
    typeof(IQueryHandler<,>),
];
foreach (var handler in modules
             .Concat(modules.SelectMany(module => module.GetReferencedAssemblies())
                 .Where(name => name.Name!.StartsWith("CYLATRO.", StringComparison.Ordinal))
                 .Select(System.Reflection.Assembly.Load))
             .Distinct()
             .SelectMany(assembly => assembly.GetTypes())
             .Where(type => type is { IsClass: true, IsAbstract: false }))
{
    foreach (var service in handler.GetInterfaces()
                 .Where(type => type.IsGenericType && handlerTypes.Contains(type.GetGenericTypeDefinition())))
    {
        builder.Services.AddScoped(service, handler);
    }
}

// The modules' core modules configure the server's services and start on them.
var coreModules = modules.SelectMany(assembly => assembly.GetTypes())
    .Where(type => typeof(CoreModuleBase).IsAssignableFrom(type) && !type.IsAbstract)
    .Select(type => (CoreModuleBase)Activator.CreateInstance(type)!)
    .ToList();
builder.Services.AddSingleton<IScopeRegistrar, ScopeRegistrar>();
builder.Services.AddSingleton<LicenseRegistrar>();
builder.Services.AddSingleton<ApiLicenseService>();
builder.Services.AddSingleton<RestExceptionHandler>();
builder.Services.AddSingleton<IRestExceptionHandler>(services => services.GetRequiredService<RestExceptionHandler>());
var typeRegistrar = new TypeRegistrar(builder.Services);
coreModules.ForEach(module => module.Configure(typeRegistrar));

builder.Services.AddFastEndpoints(options =>
{
    options.DisableAutoDiscovery = true;
    options.Assemblies = modules;
});

var graphQl = builder.Services.AddGraphQlSchemaVersioning();
graphQl.Version(apiVersion)
    .AddQueryType()
    .AddMutationType()
    .ModifyRequestOptions(options => options.IncludeExceptionDetails = builder.Environment.IsDevelopment())
    .AddAuthorization()
    .AddKeyTypeConverter()
    .AddMayTypeConverters();
builder.Services.AddGraphQLFromModules(graphQl);

builder.Services.AddEndpointsApiExplorer();
builder.Services.AddSwaggerGen(options =>
{
    options.SwaggerDoc($"v{apiVersion.MajorVersion}", new OpenApiInfo
    {
        Title = "Wawi API",
        Version = apiVersion.ToString(),
    });

    // Every tag an endpoint was given (e.g. its release status), else its controller's name.
    options.TagActionsBy(api => api.ActionDescriptor.EndpointMetadata?.OfType<ITagsMetadata>().SelectMany(metadata => metadata.Tags).Distinct().ToList() is { Count: > 0 } tags
        ? tags
        : [api.ActionDescriptor.RouteValues["controller"]]);
});
builder.Services.Configure<VersionRegistry>(registry => registry.AddVersion(apiVersion.MajorVersion!.Value, new Version(1, 0)));

// Download mode: --OpenApiOutput <folder> writes the OpenAPI description of each version there, then exits.
if (builder.Configuration["OpenApiOutput"] is { } openApiOutput)
{
    var url = (builder.Configuration["urls"] ?? "http://127.0.0.1:5883").Split(';')[0].TrimEnd('/');
    builder.WebHost.AddOpenApiDownloadService(options =>
    {
        options.SwaggerOutput = openApiOutput;
        options.IsCloudConnected = isCloudConnected;
        options.ApiVersion = builder.Configuration.GetValue<int?>("OpenApiVersion");
        options.SwaggerUriFormat = url + "/swagger/v{0}/swagger.json";
        options.VersionFetchEndpointUri = new Uri(url + "/versions");
    });
}

var app = builder.Build();
var instanceResolver = new InstanceResolver(app.Services);
coreModules.ForEach(module => module.Startup(instanceResolver));
app.Lifetime.ApplicationStarted.Register(() => readiness.SetReady(StartupCategory));

app.UseMiddleware<RestExceptionHandler>();
app.UseAuthentication();
app.UseAuthorization();
app.UseSwagger();
app.MapControllers();
app.UseFastEndpoints(config =>
{
    config.Endpoints.Filter = endpoint => FastEndpointsEnvironmentFilter.ShouldRegister(endpoint, () => isCloudConnected);
    AddJsonConverters(config.Serializer.Options);
    var keyConverter = new SimpleIdentityKeyConverter();
    foreach (var keyType in typeof(ArtikelKey).Assembly.GetTypes()
                 .Where(type => typeof(ISimpleIdentityKey).IsAssignableFrom(type) && !type.IsAbstract))
    {
        config.Binding.ValueParserFor(keyType, value => Guid.TryParse(value.ToString(), out var guid)
            ? new ParseResult(true, keyConverter.CreateKey(guid, keyType))
            : new ParseResult(false, null));
    }
});
// The versions of the version set, in the api-supported-versions header (the download mode's HEAD probe).
app.MapMethods("/versions", [HttpMethods.Head], () => Results.Ok())
    .WithVersionSet("wawi").MapToApiVersion(apiVersion).ExcludeFromDescription();
app.MapGraphQL($"/v{apiVersion.MajorVersion}/graphql", $"v{apiVersion.MajorVersion}");

app.Run();

// Keys travel as Guid strings, May<T> values as their value.
static void AddJsonConverters(System.Text.Json.JsonSerializerOptions options)
{
    options.Converters.Add(new SimpleIdentityKeyJsonConverter(new SimpleIdentityKeyConverter()));
    options.Converters.Add(new MayJsonConverter());
}
