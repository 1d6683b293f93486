/*
 * End-to-end tests of publishing, filling out, reporting, republishing and editing surveys on the
 * shared running site. Publish posts a JSON question list as the editor does and takes the
 * six-letter survey id out of the returned path. FillOut reads the survey's questions back to get
 * the stored question id, then submits one answer for it. AccountTests reuses Publish, so its
 * return value and its checks serve both classes.
 */
using System.Net;
using System.Web.Script.Serialization;
using Xunit;

namespace SweetSurvey.Tests
{
    [Collection("Site")]
    public class SurveyTests
    {
        private readonly Site site;

        public SurveyTests(Site site)
        {
            this.site = site;
        }

        /// <summary>
        /// Publishes as the editor's Publish button does: one question with the given options.
        /// Returns the survey id.
        /// </summary>
        public static string Publish(Browser browser, string surveyId, string title, params string[] options)
        {
            // FillOut does not use this QuestionId value; it reads the stored id back from the
            // server.
            var questions = new JavaScriptSerializer().Serialize(new[] { new { QuestionId = "sample", Title = title, Options = options, Index = 0 } });
            var published = browser.Post("/Survey/Publish", "surveyId", surveyId, "title", "Survey", "questions", questions).Value;
            // The site answers with a path such as /abcdef/Published, and element 1 of the split
            // on / is the id.
            Assert.Matches("^/[a-zA-Z]{6}/Published$", published);
            return published.Split('/')[1];
        }

        private static void FillOut(Browser browser, string surveyId, int selectedIndex)
        {
            // Takes the first question's QuestionId from the GetQuestions JSON.
            var questionId = new JavaScriptSerializer().Deserialize<dynamic>(browser.Post("/Question/GetQuestions", "surveyId", surveyId).Value)[0]["QuestionId"];
            // SelectedIndex is the zero-based position of the chosen option.
            var answers = "[{\"QuestionId\":\"" + questionId + "\",\"SelectedIndex\":" + selectedIndex + "}]";
            Assert.Equal(HttpStatusCode.OK, browser.Post("/Answer/SubmitAnswers", "surveyId", surveyId, "answersString", answers).Key);
        }

        [Fact]
        public void AnAnonymousSurveyIsPublishedWithItsFullFillOutLink()
        {
            // Publishing works without a signed-in user.
            var surveyId = Publish(new Browser(site), string.Empty, "Q", "a", "b");

            var published = new Browser(site).Get("/" + surveyId + "/Published").Value;
            // The fill-out link is absolute, built from the site's address, while the report link
            // stays relative.
            Assert.Contains("href=\"" + site.Address + "/" + surveyId + "/FillOut\"", published);
            Assert.Contains("href=\"/" + surveyId + "/Report\"", published);
        }

        [Fact]
        public void EachOptionsCountShowsOnTheReportAndAfterSubmitting()
        {
            var browser = new Browser(site);
            var surveyId = Publish(browser, string.Empty, "Q", "a", "b", "c");
            // The three submissions pick b once and c twice, so both result pages show a 0, b 1
            // and c 2.
            FillOut(browser, surveyId, 1);
            FillOut(browser, surveyId, 2);
            FillOut(browser, surveyId, 2);

            foreach (var page in new[] { "/Report", "/Submitted" })
            {
                var results = browser.Get("/" + surveyId + page).Value;
                Assert.Contains("<tr><td>a</td><td>0</td></tr>", results);
                Assert.Contains("<tr><td>b</td><td>1</td></tr>", results);
                Assert.Contains("<tr><td>c</td><td>2</td></tr>", results);
            }
        }

        [Fact]
        public void OnlyTheOwnerRepublishesAndTheQuestionsAreReplaced()
        {
            var owner = new Browser(site);
            owner.Register();
            var surveyId = Publish(owner, string.Empty, "Old", "a", "b");

            // Republishing with the same id keeps that id and replaces the single question Old
            // with New.
            Assert.Equal(surveyId, Publish(owner, surveyId, "New", "c"));
            var questions = owner.Post("/Question/GetQuestions", "surveyId", surveyId).Value;
            // The first 15 characters show that the response starts with the JSON array of
            // questions.
            Assert.Equal("[{\"QuestionId\":", questions.Substring(0, 15));
            Assert.Contains("\"Title\":\"New\",\"Options\":[\"c\"]", questions);
            Assert.DoesNotContain("Old", questions);

            var other = new Browser(site);
            other.Register();
            // A different signed-in user who reuses the id is refused with status 500 and the
            // error page.
            var refused = other.Post("/Survey/Publish", "surveyId", surveyId, "title", "Taken", "questions", "[{\"Title\":\"X\",\"Options\":[\"x\"]}]");
            Assert.Equal(HttpStatusCode.InternalServerError, refused.Key);
            Assert.Contains("Sorry, an error occurred", refused.Value);
        }

        [Fact]
        public void TheEditorLoadsTheSampleQuestionsOrTheSurveysOwn()
        {
            var browser = new Browser(site);
            // A new survey's editor loads the samples, while an existing survey's editor loads
            // that survey's own questions by id.
            Assert.Contains("data-questions-url=\"/Question/GetSampleQuestions\"", browser.Get("/Survey/Create").Value);

            var surveyId = Publish(browser, string.Empty, "Q", "a");
            Assert.Contains("data-questions-url=\"/Question/GetQuestions?surveyId=" + surveyId + "\"", browser.Get("/" + surveyId + "/Edit").Value);
        }
    }
}
