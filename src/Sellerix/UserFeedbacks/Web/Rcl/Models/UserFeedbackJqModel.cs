/*
 * One grid row for a user feedback entry. GridData attributes decide which columns can be sorted
 * and searched, and the constructor copies a UserFeedback record into the row. Overridden links
 * add Details and Delete actions that carry the current page.
 */
namespace Sellerix.UserFeedbacks.Web.Rcl.Models
{
    using System;
	using Sellerix.Common;
	using Sellerix.JqGrid.Rcl;
    using Sellerix.UserFeedbacks.DAL.Models;

    public class UserFeedbackJqModel : ManageModel
    {
		[GridData(Key = true, CanSort = true, CanSearch = true)]
		public long Id { get; set; }

		[GridData(CanSort = true, CanSearch = false)]
		public DateTime Created { get; set; }

        /// <summary>
        /// UserId is also flagged as a key and links to the user details page.
        /// </summary>
        [GridData(Key = true, CanSort = true, CanSearch = true, Link = "/GameUser/Details")]
		public long UserId { get; set; }

		[GridData(CanSort = true, CanSearch = true)]
		public string Email { get; set; }

		[GridData(CanSort = true, CanSearch = true)]
		public string Message { get; set; }

		[GridData(CanSort = true, CanSearch = true)]
		public FeedbackStatus Status { get; set; }		

		public UserFeedbackJqModel()
        {
        }

        public UserFeedbackJqModel(UserFeedback userFeedback, int? page, bool isBackToUser = false)
        {
            // The stored Created value is converted from seconds through CustomDate.
            Created = CustomDate.DateTimeFromSeconds(userFeedback.Created);
            Id = userFeedback.Id;
            UserId = userFeedback.UserId;
            Email = userFeedback.Email;
            // The stored numeric status is cast straight to FeedbackStatus.
            Status = (FeedbackStatus)userFeedback.ClientLogStatus;
            Message = userFeedback.Message;
            Page = page;
        }

        /// <summary>
        /// With Id 7, UserId 42 and Page 3, the link is
        /// /UserFeedback/UserFeedback/Details/7?UserId=42&amp;Page=3; a null Page leaves "Page="
        /// empty.
        /// </summary>
        protected override string DetailsHref => $"/UserFeedback/UserFeedback/Details/{Id}?UserId={UserId}&Page={Page}";
        protected override string DeleteHref => $"/UserFeedback/UserFeedback/Delete/{Id}?Page={Page}";
    }
}
