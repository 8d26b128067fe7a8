/*
 * Holds the chosen status filter for feedback search and the dropdown options for it, which are
 * built from the FeedbackStatus enum with an "All" entry first.
 */
namespace Sellerix.UserFeedbacks.Web.Rcl.Models
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.Collections.Generic;
    using System.Linq;
    using Sellerix.UserFeedbacks.DAL.Models;
    using Extensions;

    public class SearchFeedbackModel
    {
        public string Status { get; set; }
		private IList<SelectListItem> _statusValues;
		public IEnumerable<SelectListItem> StatusValues
		{
			get { return _statusValues; }
			// The setter always prepends "All"/"all", so assigning three statuses yields four
			// options; a null value makes AddRange throw.
			set
			{
				var list = new List<SelectListItem> { new() { Text = "All", Value = "all" } };
				list.AddRange(value);
				_statusValues = list;
			}
		}
		public SearchFeedbackModel()
        {
        }
        
        public SearchFeedbackModel(FeedbackStatus clientLogStatus)
        {
            Status = clientLogStatus.ToString();
			// Only this constructor fills the options; the parameterless one leaves StatusValues
			// null.
			Set();
        }
        
		public void Set()
		{
			var statuses = EnumExt.Elements<FeedbackStatus>();
			// When the enum helper returns null, StatusValues is not set.
			if (statuses != null) StatusValues = statuses.Select(x => new SelectListItem() { Text = x.ToString(), Value = x.ToString() });
		}

	}
}
