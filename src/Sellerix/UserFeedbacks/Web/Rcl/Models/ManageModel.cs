/*
 * Base for feedback grid rows: it returns null for every link and message it overrides, so derived
 * row models must supply any links they need.
 */
using Microsoft.AspNetCore.Html;
using Sellerix.BaseCommon.Web.Rcl.Models;
using Sellerix.Storage.Web.JqGrid.Rcl.Models;
using Sellerix.UserFeedbacks.DAL.Models;

namespace Sellerix.UserFeedbacks.Web.Rcl.Models
{
    public class ManageModel : BaseManageModel
    {
        /// <summary>
        /// Holds the grid page number so derived models can put it into their links.
        /// </summary>
        protected int? Page { get; set; }

        protected override string EditHref => null;
        protected override string DetailsHref => null;
        protected override string DeleteHref => null;
        protected override string DeleteConfirmHref => null;
        protected override string DeleteMessage => null;

        protected override string DuplicateHref => null;
    }
}
