// Stand-in for the Blazored.Modal package, which the registry here does not serve.
using Blazored.Modal.Services;

using Microsoft.Extensions.DependencyInjection;

namespace Blazored.Modal
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddBlazoredModal(this IServiceCollection services)
        {
            services.AddScoped<ModalService>();
            return services.AddScoped<IModalService>(provider => provider.GetRequiredService<ModalService>());
        }
    }
}
