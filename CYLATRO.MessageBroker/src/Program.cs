using CYLATRO.Framework.Core.Hosting.Abstractions;
using CYLATRO.Framework.Database;
using CYLATRO.Framework.EventBus.Server.Abstraction.Settings;
using CYLATRO.Framework.EventBus.Server.Cloud;
using CYLATRO.Framework.EventBus.Server.Extensions;
using CYLATRO.MessageBroker;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

// The event bus server: 004's services (authentication, context, routing, sessions, cloud queues) on an MQTTnet broker.
// Its settings (appsettings.json, the content root) and the folders they name relatively lie beside the program,
// wherever it is started from.
Directory.SetCurrentDirectory(AppContext.BaseDirectory);
var builder = Host.CreateApplicationBuilder(args);
var applicationSettings = builder.Configuration.GetSection("ApplicationSettings").Get<ApplicationSettings>() ?? new ApplicationSettings();
builder.Services.AddSingleton(applicationSettings);
builder.Services.AddSingleton<ReadinessStatus>();
builder.Services.AddSingleton<IDatabaseSettingsProvider, ConfigurationDatabaseSettingsProvider>();
builder.Services.Configure<MqttSettingOptions>(builder.Configuration.GetSection("Mqtt"));
builder.Services.AddMessageBrokerServer(builder.Configuration, applicationSettings);
builder.Services.AddMessageBrokerSessionManagement();
builder.Services.AddCloudServices(builder.Configuration);
builder.Services.AddHostedService<MqttBrokerService>();
builder.Build().Run();
