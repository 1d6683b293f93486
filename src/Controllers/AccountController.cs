/*
 * Handles account actions posted by client-side script: log on, log off, register, change
 * password, and setting up a default administrator. Each action reads form fields, asks
 * MembershipService to check credentials or create users, asks FormsService to issue or clear the
 * authentication cookie, and replies with plain text or JSON instead of a view. Initialize fills
 * in whichever service is still null before any action runs, so actions use both properties
 * without null checks. Text replies start with "success" on success and are empty or a message
 * otherwise.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using SweetSurvey.Models;

namespace SweetSurvey.Controllers
{
    public class AccountController : ControllerBase
    {
        public IFormsAuthenticationService FormsService { get; set; }
        public IMembershipService MembershipService { get; set; }

        /// <summary>
        /// Creates each default service only when none was assigned beforehand, so an
        /// implementation set earlier is kept; base.Initialize runs after both are set.
        /// </summary>
        protected override void Initialize(System.Web.Routing.RequestContext requestContext) {
            if (FormsService == null) { FormsService = new FormsAuthenticationService(); }
            if (MembershipService == null) { MembershipService = new AccountMembershipService(); }

            base.Initialize(requestContext);
        }

        /// <summary>
        /// Missing fields and wrong credentials both return the same empty body, so the caller
        /// cannot tell them apart.
        /// </summary>
        [HttpPost]
        public ActionResult LogOnByAjax(FormCollection collection) {
            string email = collection["email"];
            string password = collection["password"];
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(password)) {
                return Content(string.Empty);
            }            

            if (MembershipService.ValidateUser(email, password)) {
                FormsService.SignIn(email, true /* createPersistentCookie */);
                return Content("success" + "|" + email);
            }
            return Content(string.Empty);
        }

        /// <summary>
        /// Has no HttpPost attribute, so any verb reaches it; it signs out and always replies
        /// "success".
        /// </summary>
        public ActionResult LogOffByAjax()
        {
            FormsService.SignOut();
            return Content("success");
        }    

        /// <summary>
        /// The email is passed as both user name and email address, and there is no empty-field
        /// check here, so empty input goes straight to CreateUser.
        /// </summary>
        [HttpPost]
        public ActionResult RegisterByAjax(FormCollection collection)
        {
            string email = collection["email"];
            string password = collection["password"];
            MembershipCreateStatus createStatus = MembershipService.CreateUser(email, password, email);

            if (createStatus == MembershipCreateStatus.Success)
            {                
                FormsService.SignIn(email, true /* createPersistentCookie */);
                return Content("success" + "|" + email);
            }
            else
            {
                // Failure replies with the enum name of the status, for example
                // "DuplicateUserName", which the client must match by name.
                return Content(createStatus.ToString());
            }            
        }
        
        /// <summary>
        /// Only an authenticated user gets here; the checks run in order and the first failing one
        /// returns its message, so at most one error is reported per request.
        /// </summary>
        [Authorize]
        [HttpPost]
        public ActionResult ChangePasswordByAjax(FormCollection collection) {
            string currentPassword = collection["currentPassword"];
            if (string.IsNullOrEmpty(currentPassword)) {
                return Content("Please input the current password.");
            }

            string newPassword = collection["newPassword"];
            if (string.IsNullOrEmpty(newPassword)) {
                return Content("Please input the new password.");
            }

            string confirmNewPassword = collection["confirmNewPassword"];
            if (string.IsNullOrEmpty(confirmNewPassword)) {
                return Content("Please input again your new password to confirm.");
            }

            // Equals is a case-sensitive ordinal comparison, so "Abc" and "abc" count as
            // different.
            if (!newPassword.Equals(confirmNewPassword)) {
                return Content("The new passwords you entered in the two times are different.");
            }

            // User.Identity.Name is the name given to SignIn, which for accounts created here is
            // the email.
            if (MembershipService.ChangePassword(User.Identity.Name, currentPassword, newPassword)) {
                return Content("success");
            }
            else {
                return Content("The current password is incorrect or the new password is invalid.");
            }
        }

        #region Administrator management

        /// <summary>
        /// Replies with a bare JSON boolean.
        /// </summary>
        [HttpPost]
        public ActionResult AdministratorExists() {
            return Json(MembershipService.DefaultAdministratorExists());
        }

        /// <summary>
        /// Throws when the default administrator already exists. After creating it, logging on with
        /// the configured administrator name and password confirms the creation worked, and the
        /// caller is then signed in as that administrator with a persistent cookie.
        /// </summary>
        [HttpPost]
        public ActionResult CreateAdministrator() {
            if (MembershipService.DefaultAdministratorExists()) {
                throw new Exception("The default administrator already exists.");
            }
            MembershipService.CreateDefaultAdministrator();

            if (MembershipService.ValidateUser(
                MembershipService.AdministratorUserName, 
                MembershipService.AdministratorPassword)) {

                FormsService.SignIn(
                    MembershipService.AdministratorUserName, true);

                return Json("Success");
            }
            else {
                throw new Exception("Failed to create default administrator.");
            }
        }
        #endregion
    }
}
