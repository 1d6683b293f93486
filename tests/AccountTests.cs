/*
 * End-to-end tests of sign-in, return URLs, password change, the default administrator and survey
 * deletion, each driving the running site through Browser visitors that keep their own cookies.
 * All classes in the Site collection share one started site and database, so each test registers
 * fresh accounts with unique e-mail addresses instead of counting on an empty database. The
 * administrator test expects no administrator to exist when it starts, and it is the only test
 * here that creates one.
 */
using System.IO;
using System.Net;
using Xunit;

namespace SweetSurvey.Tests
{
    [Collection("Site")]
    public class AccountTests
    {
        /// <summary>
        /// Text of the site's error page, matched where a response's status alone would not show
        /// the refusal.
        /// </summary>
        private const string ErrorPage = "Sorry, an error occurred";
        private readonly Site site;

        public AccountTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void HomeKeepsALocalReturnUrlAndRefusesAForeignOne()
        {
            var browser = new Browser(site);

            // An anonymous visit to /MySurveys is redirected; the first double-quoted value in the
            // redirect body is the target, which must carry the local path as an encoded
            // ReturnUrl.
            Assert.Equal("/?ReturnUrl=%2fMySurveys", browser.Get("/MySurveys").Value.Split('"')[1]);
            Assert.Contains("data-return-url=\"/MySurveys\"", browser.Get("/?ReturnUrl=%2fMySurveys").Value);
            // An absolute ReturnUrl pointing to another host is turned away with status 500 and
            // the error page, instead of being written into the page.
            var foreign = browser.Get("/?ReturnUrl=http%3a%2f%2fexample.com%2f");
            Assert.Equal(HttpStatusCode.InternalServerError, foreign.Key);
            Assert.Contains(ErrorPage, foreign.Value);
        }

        [Fact]
        public void ARegisteredUserSignsInAndOpensMySurveys()
        {
            var email = new Browser(site).Register();
            var browser = new Browser(site);

            // A wrong or a missing password gives an empty body and leaves the visitor signed out,
            // so /MySurveys still redirects.
            Assert.Equal(string.Empty, browser.Post("/Account/LogOnByAjax", "email", email, "password", "wrong").Value);
            Assert.Equal(string.Empty, browser.Post("/Account/LogOnByAjax", "email", email).Value);
            Assert.Equal(HttpStatusCode.Found, browser.Get("/MySurveys").Key);
            // The right password answers success| plus the e-mail, and the cookie it sets then
            // opens /MySurveys.
            Assert.Equal("success|" + email, browser.Post("/Account/LogOnByAjax", "email", email, "password", "secret1").Value);
            var mySurveys = browser.Get("/MySurveys");
            Assert.Equal(HttpStatusCode.OK, mySurveys.Key);
            Assert.Contains("Signed in as <b>" + email + "</b>", mySurveys.Value);
            Assert.Equal("success", browser.Get("/Account/LogOffByAjax").Value);
            Assert.Equal(HttpStatusCode.Found, browser.Get("/MySurveys").Key);
        }

        [Fact]
        public void ChangePasswordChecksEachFieldAndTheCurrentPassword()
        {
            var browser = new Browser(site);
            var email = browser.Register();

            // Each request breaks one rule while the other fields hold, so each message can be
            // tied to that rule.
            Assert.Equal("Please input the new password.", browser.Post("/Account/ChangePasswordByAjax", "currentPassword", "secret1").Value);
            Assert.Equal("The new passwords you entered in the two times are different.", browser.Post("/Account/ChangePasswordByAjax",
                "currentPassword", "secret1", "newPassword", "secret2", "confirmNewPassword", "secret3").Value);
            Assert.Equal("The current password is incorrect or the new password is invalid.", browser.Post("/Account/ChangePasswordByAjax",
                "currentPassword", "wrong", "newPassword", "secret2", "confirmNewPassword", "secret2").Value);
            Assert.Equal("success", browser.Post("/Account/ChangePasswordByAjax",
                "currentPassword", "secret1", "newPassword", "secret2", "confirmNewPassword", "secret2").Value);
            // A separate visitor signing in with the new password shows that the change was
            // stored.
            Assert.Equal("success|" + email, new Browser(site).Post("/Account/LogOnByAjax", "email", email, "password", "secret2").Value);
        }

        [Fact]
        public void TheDefaultAdministratorOpensTheAdministrationAndItsActionsAreLogged()
        {
            var user = new Browser(site);
            user.Register();
            var surveyId = SurveyTests.Publish(user, string.Empty, "Q", "a", "b");
            var administrator = new Browser(site);

            // The administrator visitor never registers: the first CreateAdministrator call
            // succeeds and signs it in, as the admin pages then open for it. Afterwards
            // AdministratorExists reports true to anyone, and a second creation fails with status
            // 500.
            Assert.Equal("false", administrator.Post("/Account/AdministratorExists").Value);
            Assert.Equal("\"Success\"", administrator.Post("/Account/CreateAdministrator").Value);
            Assert.Equal("true", user.Post("/Account/AdministratorExists").Value);
            Assert.Equal(HttpStatusCode.InternalServerError, user.Post("/Account/CreateAdministrator").Key);
            // A signed-in user who is not an administrator is redirected away from the
            // administration pages.
            Assert.Equal(HttpStatusCode.Found, user.Get("/Administrator/Surveys").Key);
            Assert.Contains("value=\"" + surveyId + "\"", administrator.Get("/Administrator/Surveys").Value);
            Assert.Equal(HttpStatusCode.OK, administrator.Get("/Administrator/Participators").Key);
            Assert.Equal("success", administrator.Post("/Administrator/DeleteSurveys", "surveyIds", "[\"" + surveyId + "\"]").Value);
            Assert.DoesNotContain(surveyId, administrator.Get("/Administrator/Surveys").Value);

            // The log in the copied site's App_Data records each administrative action by its
            // action name.
            var log = File.ReadAllText(Path.Combine(site.Root, "App_Data", "SweetSurvey.log"));
            Assert.Contains("Executing administrative action: DeleteSurveys", log);
        }

        [Fact]
        public void OnlyTheOwnerDeletesASurveyFromMySurveys()
        {
            var owner = new Browser(site);
            owner.Register();
            var surveyId = SurveyTests.Publish(owner, string.Empty, "Q", "a", "b");
            Assert.Contains("id=\"" + surveyId + "\"", owner.Get("/MySurveys").Value);
            var other = new Browser(site);
            other.Register();

            // Another signed-in user gets the error page, and the survey stays listed for its
            // owner.
            Assert.Contains(ErrorPage, other.Get("/Home/DeleteSurvey/" + surveyId).Value);
            Assert.Contains("id=\"" + surveyId + "\"", owner.Get("/MySurveys").Value);
            Assert.Equal("success", owner.Get("/Home/DeleteSurvey/" + surveyId).Value);
            Assert.DoesNotContain(surveyId, owner.Get("/MySurveys").Value);
        }
    }
}
