/*
 * One feedback entry; the log sorts on Created and filters ClientLogStatus by a FeedbackStatus
 * value cast to int.
 */
namespace Sellerix.UserFeedbacks.DAL.Models
{
    public class UserFeedback
    {
        public long Id { get; set; }
        public long Created { get; set; }
        public long UserId { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
        public int ClientLogStatus { get; set; }
    }
}
