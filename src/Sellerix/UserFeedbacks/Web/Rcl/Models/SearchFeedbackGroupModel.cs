/*
 * Bundles the feedback search filter with the grid model so one view can receive both.
 */
namespace Sellerix.UserFeedbacks.Web.Rcl.Models
{
    using Sellerix.Storage.Web.JqGrid.Rcl.Models;

    public class SearchFeedbackGroupModel
    {
        public SearchFeedbackModel SearchClientLogModel { get; set; }
        public JqWebGridModel WebGridModel { get; set; }
        /// <summary>
        /// Leaves both properties null until they are assigned.
        /// </summary>
        public SearchFeedbackGroupModel() 
        {
        }
        
        public SearchFeedbackGroupModel(SearchFeedbackModel searchClientLogModel, JqWebGridModel webGridModel) 
        {
            SearchClientLogModel = searchClientLogModel;
            WebGridModel = webGridModel;
        }
    }
}
