/*
 * The settings controller reads and writes only the first row; when there is none, its defaults
 * are shown.
 */
namespace Sellerix.UserFeedbacks.DAL.Models
{
    /// <summary>
    /// The one row of notification e-mail settings.
    /// </summary>
    public class FeedbackSetting
    {
        /// <summary>
        /// Key by Entity Framework naming convention; lookups take the first row, not an id.
        /// </summary>
        public int Id { get; set; }
        public string EmailAddress { get; set; }
        public string EmailHost { get; set; }
        public int EmailPort { get; set; }
        public bool EmailEnableSsl { get; set; }
        public string EmailUserName { get; set; }
        public string EmailPwd { get; set; }
        public string EmailSubject { get; set; }
        public string EmailBody { get; set; }
    }
}
