/*
 * Unit tests that build QuestionController through the application's own container setup and call
 * its actions directly, reading the Data of the returned JsonResult; no running site is needed.
 */
using System.Linq;
using System.Web.Mvc;
using SweetSurvey.Controllers;
using SweetSurvey.Models.ViewModels;
using Xunit;

namespace SweetSurvey.Tests
{
    public class QuestionControllerTests
    {
        /// <summary>
        /// Sets up the container before each resolve, so DependencyResolver.Current holds the
        /// application's resolver.
        /// </summary>
        private static QuestionController Resolve()
        {
            MvcApplication.InitIoCContainer();
            return (QuestionController)DependencyResolver.Current.GetService(typeof(QuestionController));
        }

        [Fact]
        public void GetSampleQuestionsGivesTheThreeSamplesWithTheirOptionsInOrder()
        {
            var questions = (QuestionsViewModel)((JsonResult)Resolve().GetSampleQuestions()).Data;

            // The three samples come with indexes 0, 1 and 2; the third sample's eight options are
            // only counted.
            Assert.Equal(new[] { 0, 1, 2 }, questions.Select(q => (int)q.Index));
            Assert.Equal("Do you like Sweet Survey?", questions[0].Title);
            Assert.Equal(new[] { "Yes", "No" }, questions[0].Options);
            Assert.Equal(new[] { "Spring", "Summer", "Autumn", "Winter" }, questions[1].Options);
            Assert.Equal(8, questions[2].Options.Count);
        }

        [Fact]
        public void CreateGivesANewSixLetterIdAndUnreadableJsonAnEmptyQuestion()
        {
            var controller = Resolve();

            // The client's QuestionId "old" is replaced by a fresh six-letter id, while the title
            // and options pass through.
            var created = (QuestionViewModel)((JsonResult)controller.Create("{\"QuestionId\":\"old\",\"Title\":\"T\",\"Options\":[\"a\",\"b\"]}")).Data;
            Assert.Matches("^[a-zA-Z]{6}$", created.QuestionId);
            Assert.Equal("T", created.Title);
            Assert.Equal(new[] { "a", "b" }, created.Options);

            // Unparseable JSON gives an empty question with no id and an empty option list, not an
            // error.
            var empty = (QuestionViewModel)((JsonResult)controller.Create("{not json")).Data;
            Assert.Null(empty.QuestionId);
            Assert.Empty(empty.Options);
        }
    }
}
