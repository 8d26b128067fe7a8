namespace Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF.Migrations
{
    public static class Migrate
    {
        /// <summary>Creates the database and its tables where they are missing.</summary>
        public static void RunMigrations()
        {
            using var context = new UserFeedbackContext();
            context.Database.EnsureCreated();
        }
    }
}
