/*
 * Carries the outgoing email settings edited on a form: address, host, port, SSL flag,
 * credentials, and subject and body text. Data annotations supply the labels and the validation
 * rules.
 */
using System.ComponentModel.DataAnnotations;
using System.Net;

namespace Sellerix.UserFeedbacks.Web.Rcl.Models
{
    public class SettingModel
    {
        // email

        [Display(Name = "Email address")]
        [DataType(DataType.EmailAddress)]
        public string EmailAddress { get; set; }

        [Display(Name = "Email host")]
        public string EmailHost { get; set; }

        /// <summary>
        /// The IPEndPoint limits restrict the port to 0 through 65535.
        /// </summary>
        [Display(Name = "Email port")]
        [Range(IPEndPoint.MinPort, IPEndPoint.MaxPort)]
        public int EmailPort { get; set; }

        [Display(Name = "Email enable ssl/tsl")]
        public bool EmailEnableSsl { get; set; }

        [Display(Name = "Email userName")]
        public string EmailUserName { get; set; }

        /// <summary>
        /// DataType.Password marks this field to be rendered as a masked input.
        /// </summary>
        [Display(Name = "Email password")]
        [DataType(DataType.Password)]
        public string EmailPwd { get; set; }

        [Display(Name = "Email subject")]
        public string EmailSubject { get; set; }

        /// <summary>
        /// MultilineText makes the default editor render a textarea instead of a single-line box.
        /// </summary>
        [DataType(DataType.MultilineText)]
        [Display(Name = "Email body")]
        public string EmailBody { get; set; }

        public SettingModel()
        {
        }

        /// <summary>
        /// The constructor takes emailEnableSsl last, after the body, which is not the order the
        /// properties are declared in, so check the argument order at call sites.
        /// </summary>
        public SettingModel(string emailAddress, string emailHost, int emailPort, string emailUserName, string emailPwd,
            string emailSubject, string emailBody, bool emailEnableSsl)
        {
            EmailAddress = emailAddress;
            EmailHost = emailHost;
            EmailPort = emailPort;
            EmailUserName = emailUserName;
            EmailPwd = emailPwd;
            EmailSubject = emailSubject;
            EmailBody = emailBody;
            EmailEnableSsl = emailEnableSsl;
        }
    }
}
