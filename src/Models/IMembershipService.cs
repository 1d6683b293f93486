/*
 * Abstracts membership: the minimum password length, validating and creating users, changing
 * passwords, and a default administrator whose role, user name and password are exposed.
 */
using System.Web.Security;

namespace SweetSurvey.Models
{
    public interface IMembershipService
    {
        int MinPasswordLength { get; }
        string AdministratorRoleName { get; }
        string AdministratorUserName { get; }
        string AdministratorPassword { get; }

        bool ValidateUser(string userName, string password);
        /// <summary>
        /// Returns the framework's MembershipCreateStatus, so callers can tell success from
        /// particular failures.
        /// </summary>
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);

        void CreateDefaultAdministrator();
        bool DefaultAdministratorExists();
        void DeleteDefaultAdministrator();
    }
}
