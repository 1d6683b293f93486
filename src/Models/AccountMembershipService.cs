/*
 * Wraps the configured Membership and Roles providers behind IMembershipService, covering sign-in
 * checks, account creation, password changes and setting up one built-in administrator whose name
 * and password come from appSettings. The class keeps no fields, so every member calls the
 * providers directly. The provider configuration therefore decides storage and password rules.
 */
using System;
using System.Configuration;
using System.Web.Security;

namespace SweetSurvey.Models
{
    /// <summary>
    /// Works through the Membership and Roles providers that Web.config configures.
    /// </summary>
    public class AccountMembershipService : IMembershipService
    {
        public int MinPasswordLength
        {
            // Read from the provider on each call, so it follows that provider's configured
            // minimum.
            get { return Membership.Provider.MinRequiredPasswordLength; }
        }

        public string AdministratorRoleName
        {
            get { return "Administrators"; }
        }

        public string AdministratorUserName
        {
            // Null when the key is absent from appSettings; the administrator methods pass it to
            // the providers as it is.
            get { return ConfigurationManager.AppSettings["AdministratorUserName"]; }
        }

        public string AdministratorPassword
        {
            get { return ConfigurationManager.AppSettings["AdministratorPassword"]; }
        }

        public bool ValidateUser(string userName, string password)
        {
            return Membership.Provider.ValidateUser(userName, password);
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email)
        {
            MembershipCreateStatus status;
            // No password question or answer is set, the account is approved at once, and the
            // provider picks the user key; the outcome comes back only through status, so the
            // returned user object is dropped.
            Membership.Provider.CreateUser(userName, password, email, null, null, true, null, out status);
            return status;
        }

        /// <summary>
        /// False where the provider refuses the current password or rejects the new one.
        /// </summary>
        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            // The provider can refuse by returning false or by throwing either exception below, so
            // callers see all three cases as false.
            try
            {
                return Membership.Provider.ChangePassword(userName, oldPassword, newPassword);
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (MembershipPasswordException)
            {
                return false;
            }
        }

        public void CreateDefaultAdministrator()
        {
            // Each step checks before it acts, so a second run after a partial setup fills in only
            // what is missing.
            if (!DefaultAdministratorExists())
            {
                // The user name also serves as the e-mail address, and the create status is
                // ignored here.
                CreateUser(AdministratorUserName, AdministratorPassword, AdministratorUserName);
            }
            if (!Roles.RoleExists(AdministratorRoleName))
            {
                Roles.CreateRole(AdministratorRoleName);
            }
            if (!Roles.IsUserInRole(AdministratorUserName, AdministratorRoleName))
            {
                Roles.AddUserToRole(AdministratorUserName, AdministratorRoleName);
            }
        }

        public bool DefaultAdministratorExists()
        {
            // Passing false leaves the user's last-activity time unchanged by this lookup.
            return Membership.Provider.GetUser(AdministratorUserName, false) != null;
        }

        public void DeleteDefaultAdministrator()
        {
            // Passing true also asks the provider to remove the user's related data, such as role
            // memberships.
            Membership.Provider.DeleteUser(AdministratorUserName, true);
        }
    }
}
