/*
 * Builds a generic host that registers a MemoryDao (given the Store setting as its file argument)
 * and the Dravotra synchronisation services (configured from the Dravotra and Token settings),
 * then runs the host until shutdown.
 */
#:package Microsoft.Extensions.Hosting@10.0.0
#:property PublishAot=false
#:project ../src/Dravotra.Synchronisation.Tools.csproj
using Dravotra.Synchronisation.Tools.Extents;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Nabu.Data;

var builder = Host.CreateApplicationBuilder(args);
builder.Services.AddSingleton<IDao>(new MemoryDao(builder.Configuration["Store"]))
    .RegisterSynchronisationDravotraServices(builder.Configuration["Dravotra"]!, builder.Configuration["Token"]!);
builder.Build().Run();
