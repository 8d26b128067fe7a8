/*
 * PostgreSQL context for the feedback and settings tables, configured from a static connection
 * string rather than injected options.
 */
using Microsoft.EntityFrameworkCore;
using Sellerix.UserFeedbacks.DAL.Models;

namespace Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF
{
    public class UserFeedbackContext : DbContext
    {
        /// <summary>Set by the program's start from configuration.</summary>
        public static string ConnectionString { get; set; }

        public DbSet<UserFeedback> UserFeedbacks { get; set; }
        public DbSet<FeedbackSetting> Settings { get; set; }

        /// <summary>
        /// Reads the static value each time a context is configured, so it must be set before the
        /// first context is built.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) => optionsBuilder.UseNpgsql(ConnectionString);
    }
}
