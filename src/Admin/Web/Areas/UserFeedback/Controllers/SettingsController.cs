/*
 * Shows and saves the notification e-mail settings: GET fills the form from the first settings
 * row, and POST updates that same row or inserts one when the table is empty. A valid POST ends in
 * a redirect back to GET, so reloading the page does not send the form again.
 */
namespace Admin.Web.Areas.UserFeedback.Controllers
{
    using Microsoft.AspNetCore.Mvc;
    using Sellerix.UserFeedbacks.DAL.Models;
    using Sellerix.UserFeedbacks.DAL.Repository.NpgsqlEF;
    using Sellerix.UserFeedbacks.Web.Rcl.Models;

    /// <summary>
    /// The notification e-mail settings, kept in one row.
    /// </summary>
    [Area("UserFeedback")]
    public class SettingsController : Controller
    {
        private readonly UserFeedbackContext _context;

        public SettingsController(UserFeedbackContext context)
        {
            _context = context;
        }

        [HttpGet]
        public IActionResult Index()
        {
            // With no row yet, the form shows the defaults of a new object: null strings, port 0
            // and SSL off.
            var setting = _context.Settings.FirstOrDefault() ?? new FeedbackSetting();
            return View(new SettingModel(setting.EmailAddress, setting.EmailHost, setting.EmailPort, setting.EmailUserName, setting.EmailPwd, setting.EmailSubject, setting.EmailBody, setting.EmailEnableSsl));
        }

        [HttpPost]
        public IActionResult Index(SettingModel model)
        {
            // An invalid form is shown again with the posted values, and nothing is written.
            if (!ModelState.IsValid) return View(model);
            var setting = _context.Settings.FirstOrDefault();
            // Filling in the values after Add still inserts them, because the entity is tracked as
            // Added until SaveChanges.
            if (setting == null) _context.Add(setting = new FeedbackSetting());
            setting.EmailAddress = model.EmailAddress;
            setting.EmailHost = model.EmailHost;
            setting.EmailPort = model.EmailPort;
            setting.EmailEnableSsl = model.EmailEnableSsl;
            setting.EmailUserName = model.EmailUserName;
            setting.EmailPwd = model.EmailPwd;
            setting.EmailSubject = model.EmailSubject;
            setting.EmailBody = model.EmailBody;
            _context.SaveChanges();
            return RedirectToAction("Index");
        }
    }
}
