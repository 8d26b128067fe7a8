/*
 * Startup hooks an area supplies; Program calls UseStaticFiles, then Execute, then UseEndpoints
 * after routing.
 */
namespace Sellerix.AreasConfiguration.Web.Startup
{
    public interface IAreaConfigure
    {
        void Execute(IApplicationBuilder app);
        void UseEndpoints(IApplicationBuilder app);
        void UseStaticFiles(IApplicationBuilder app);
    }
}
