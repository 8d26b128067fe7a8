/*
 * Starts the admin web host. It registers MVC and the feedback context and copies the UserFeedback
 * connection string into the context's static property before building. It then adds the area's
 * static files, its Execute step, routing and the area's endpoints, in that order.
 */
using Admin.Web.Areas.UserFeedback.Startup;
using Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF;

namespace Admin.Web
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddControllersWithViews();
            builder.Services.AddDbContext<UserFeedbackContext>();
            UserFeedbackContext.ConnectionString = builder.Configuration.GetConnectionString("UserFeedback");
            var app = builder.Build();
            var area = new UserFeedbackAreaConfigure();
            area.UseStaticFiles(app);
            area.Execute(app);
            app.UseRouting();
            area.UseEndpoints(app);
            app.Run();
        }
    }
}
