/*
 * Plugs the UserFeedback area into the host. Execute runs the feedback database migrations,
 * UseEndpoints maps the area's conventional route, and UseStaticFiles adds nothing.
 */
using Microsoft.AspNetCore.Builder;
using Sellerix.AreasConfiguration.Web.Startup;
using Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF.Migrations;

namespace Admin.Web.Areas.UserFeedback.Startup
{
    public class UserFeedbackAreaConfigure : IAreaConfigure
    {
        public void Execute(IApplicationBuilder app)
        {
            Migrate.RunMigrations();
        }

        public void UseEndpoints(IApplicationBuilder app)
        {
            app.UseEndpoints(endpointRouteBuilder =>
            {
                // A URL such as UserFeedback/UserFeedback/Details/5 maps to controller
                // UserFeedback, action Details and id 5; the action defaults to Index.
                endpointRouteBuilder.MapAreaControllerRoute("UserFeedback_default", "UserFeedback", "UserFeedback/{controller}/{action=Index}/{id?}");
            });

        }

        public void UseStaticFiles(IApplicationBuilder app)
        {
        }
    }
}
