/*
 * Lists stored feedback newest first, optionally filtered by status, shows one user's history and
 * deletes single rows. Each action narrows a query on the context and hands it to Grid, which
 * loads the matching rows and lets the grid model search, sort and page them by the request's
 * query string.
 */
namespace Admin.Web.Areas.UserFeedback.Controllers
{
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.EntityFrameworkCore;
    using Sellerix.Storage.Web.JqGrid.Rcl.Models;
    using Sellerix.UserFeedbacks.DAL.Models;
    using Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF;
    using Sellerix.UserFeedbacks.Web.Rcl.Models;

    [Area("UserFeedback")]
    public class UserFeedbackController : Controller
    {
        private readonly UserFeedbackContext _context;

        public UserFeedbackController(UserFeedbackContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The feedback log; status is "all", empty or a FeedbackStatus name.
        /// </summary>
        [HttpGet]
        public IActionResult Index(string status, int? page)
        {
            var feedbacks = _context.UserFeedbacks.AsQueryable();
            if (!string.IsNullOrEmpty(status) && status != "all")
            {
                // Enum.Parse is case-sensitive and throws for a name not in FeedbackStatus; "New"
                // becomes 0 and matches rows whose ClientLogStatus is 0.
                var clientLogStatus = (int)Enum.Parse<FeedbackStatus>(status);
                feedbacks = feedbacks.Where(x => x.ClientLogStatus == clientLogStatus);
            }
            var search = new SearchFeedbackModel { Status = status };
            search.Set();
            return View(new SearchFeedbackGroupModel(search, Grid(feedbacks, page)));
        }

        [HttpPost]
        public IActionResult Index(SearchFeedbackModel model) => RedirectToAction("Index", new { model.Status });

        /// <summary>
        /// One user's feedback history.
        /// </summary>
        public IActionResult Details(long userId, int? page) => View("History", Grid(_context.UserFeedbacks.Where(x => x.UserId == userId), page));

        public IActionResult Delete(long id, int? page)
        {
            // Runs one DELETE statement without loading the row, so an id that is already gone
            // deletes nothing and still redirects.
            _context.UserFeedbacks.Where(x => x.Id == id).ExecuteDelete();
            return RedirectToAction("Index", new { page });
        }

        /// <summary>
        /// The database orders by Created; a sort the query asks for reorders the rows in memory,
        /// and because LINQ ordering is stable, ties stay newest first.
        /// </summary>
        private JqWebGridModel<UserFeedbackJqModel> Grid(IQueryable<UserFeedback> feedbacks, int? page) =>
            new(feedbacks.OrderByDescending(x => x.Created).AsEnumerable().Select(x => new UserFeedbackJqModel(x, page)), page, Request.Query);
    }
}
