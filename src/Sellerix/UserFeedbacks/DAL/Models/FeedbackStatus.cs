/*
 * The implicit values New = 0, Read = 1 and Closed = 2 are the ints that ClientLogStatus stores.
 */
namespace Sellerix.UserFeedbacks.DAL.Models
{
    public enum FeedbackStatus
    {
        New,
        Read,
        Closed
    }
}
