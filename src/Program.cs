using Blazor_App.Shared;
using Blazor_App.Shared.Servers;

using Blazored.Modal;

using VeldaVan.Blazor;

using Microsoft.AspNetCore.Components.WebAssembly.Hosting;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");
builder.Services.AddBlazoredModal();

// The static services keep their own clients: the site itself for the data files, and the two
// outside services named in wwwroot/appsettings.json.
DataServiceProvider.Http = new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) };
DataServiceProvider.RepositoryApi = new HttpClient { BaseAddress = new Uri(builder.Configuration["RepositoryApiUrl"]) };
CookUpServices.Http = new HttpClient { BaseAddress = new Uri(builder.Configuration["SubmissionServiceUrl"]) };

await builder.Build().RunAsync();
