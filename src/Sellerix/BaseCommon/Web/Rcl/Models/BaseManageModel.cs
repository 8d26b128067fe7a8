/*
 * Builds a grid row's action-link cell from hrefs that derived models supply and leaves out each
 * link whose href is null. Delete prefers DeleteConfirmHref over DeleteHref and adds a confirm
 * prompt only when DeleteMessage is set.
 */
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Html;

namespace Sellerix.BaseCommon.Web.Rcl.Models
{
    public abstract class BaseManageModel
    {
        protected abstract string EditHref { get; }
        protected abstract string DetailsHref { get; }
        protected abstract string DeleteHref { get; }
        protected abstract string DeleteConfirmHref { get; }
        protected abstract string DeleteMessage { get; }
        protected abstract string DuplicateHref { get; }

        /// <summary>
        /// The row's links for the grid's last cell, one for each href that is set.
        /// </summary>
        public IHtmlContent ManageLinks => new HtmlString(Link("Edit", EditHref) + Link("Details", DetailsHref) + Link("Duplicate", DuplicateHref)
            + Link("Delete", DeleteConfirmHref ?? DeleteHref, DeleteMessage == null ? "" : $" onclick=\"return confirm('{JavaScriptEncoder.Default.Encode(DeleteMessage)}')\""));

        /// <summary>
        /// The href is HTML-encoded but the text is not, and every link ends with a space;
        /// "/a?b=1&amp;c=2" gives href="/a?b=1&amp;amp;c=2".
        /// </summary>
        private static string Link(string text, string href, string attributes = "") =>
            href == null ? "" : $"<a href=\"{HtmlEncoder.Default.Encode(href)}\"{attributes}>{text}</a> ";
    }
}
