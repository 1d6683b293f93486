/*
 * Tests the repositories directly against an SQLite database that DatabaseFixture builds fresh for
 * the test class, without the web site. The fixture runs the schema script through the sqlite3
 * command, points |DataDirectory| at the new folder and registers the schema resource lookup
 * before any repository opens a context. Each test publishes its own survey through the Publish
 * helper, so the tests share one database without depending on each other's rows.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Web;
using SweetSurvey.Models;
using SweetSurvey.Models.Repositories;
using Xunit;

namespace SweetSurvey.Tests
{
    /// <summary>
    /// A fresh database made from src/App_Data/SweetSurvey.sql, found through |DataDirectory|.
    /// </summary>
    public class DatabaseFixture
    {
        public DatabaseFixture()
        {
            // A folder named with a new GUID, so separate runs do not share a database file.
            var directory = Path.Combine(Path.GetTempPath(), "SweetSurvey.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            // The schema path is relative to the test output folder, four levels below the
            // repository root.
            var schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../src/App_Data/SweetSurvey.sql");
            // The database file and the .read command are each quoted, so sqlite3 receives them as
            // two arguments.
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + Path.Combine(directory, "SweetSurvey.sqlite") + "\" \".read '" + schema + "'\"") { UseShellExecute = false });
            // Waiting here ensures the tables exist before any test opens the database.
            sqlite.WaitForExit();
            // This is the value that |DataDirectory| in the connection string resolves to.
            AppDomain.CurrentDomain.SetData("DataDirectory", directory);
            // The context asks HttpRuntime whether it runs in ASP.NET, and on Mono that first touch
            // swaps the process's configuration for the web one, which has no Web.config here: the
            // test's own configuration is put back after it.
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            var clientConfiguration = configSystem.GetValue(null);
            // The discarded read only forces the first HttpRuntime access to happen now, between
            // saving and restoring the configuration.
            _ = HttpRuntime.AppDomainAppVirtualPath;
            configSystem.SetValue(null, clientConfiguration);
            // The assembly's pre-start attribute takes effect only under ASP.NET hosting, so the
            // test process calls Register itself.
            EntitySchemaResources.Register();
        }
    }

    public class RepositoryTests : IClassFixture<DatabaseFixture>
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own
        /// repositories.
        /// </summary>
        private readonly SurveyRepository surveys = new SurveyRepository();
        private readonly QuestionRepository questions = new QuestionRepository();
        private readonly OptionRepository options = new OptionRepository();
        private readonly AnswerRepository answers = new AnswerRepository();
        private readonly ParticipatorRepository participators = new ParticipatorRepository();

        /// <summary>
        /// A survey of the given questions, each with the options a, b and c, saved as Publish saves it.
        /// </summary>
        private string Publish(string owner, params string[] titles)
        {
            // The editor row must exist before a survey refers to it; CreateIfNotExisted lets
            // several tests reuse the same owner.
            new EditorRepository().CreateIfNotExisted(owner);
            var surveyId = surveys.Create(new Survey { EditorId = owner, Title = "Survey", DateCreated = DateTime.Now });
            // The question Index follows the order of titles, so the first title becomes question
            // 0.
            for (short i = 0; i < titles.Length; i++)
            {
                var questionId = questions.Create(new Question { SurveyId = surveyId, Title = titles[i], Index = i });
                options.CreateOptionsByQuestionId(questionId, new[] { "a", "b", "c" });
            }
            return surveyId;
        }

        private string Answer(string participatorId, Question question, int optionIndex)
        {
            // Picks the option by its position in the list that GetOptionsByQuestionId returns;
            // for example, index 2 is c among the a, b and c options that Publish saves.
            return answers.Create(new Answer { ParticipatorId = participatorId, OptionId = options.GetOptionsByQuestionId(question.Id).ToList()[optionIndex].Id });
        }

        [Fact]
        public void QuestionsAndOptionsAreReadBackInOrder()
        {
            var surveyId = Publish("owner", "First", "Second");

            var saved = questions.GetQuestionsBySurveyId(surveyId).ToList();
            Assert.Equal(new[] { "First", "Second" }, saved.Select(q => q.Title));
            Assert.Equal(new[] { "a", "b", "c" }, options.GetOptionsByQuestionId(saved[1].Id).Select(o => o.Text));
        }

        [Fact]
        public void ParticipantsAndAnswersAreCountedPerSurvey()
        {
            var surveyId = Publish("owner", "First", "Second");
            var saved = questions.GetQuestionsBySurveyId(surveyId).ToList();
            var one = participators.Create(new Participator { Date = DateTime.Now });
            var two = participators.Create(new Participator { Date = DateTime.Now });
            Answer(one, saved[0], 2);
            Answer(one, saved[1], 0);
            Answer(two, saved[0], 2);

            // Participant one answered both questions and participant two answered one, but each
            // counts once, which gives 2.
            Assert.Equal(2, participators.GetParticipatorCountBySurveyId(surveyId));
            // Counts are per option in option order: a 0, b 0, c 2, since both participants picked
            // index 2 on the first question.
            Assert.Equal(new[] { 0, 0, 2 }, answers.GetAnswerCountsByQuestionId(saved[0].Id));
            var named = participators.GetAllParticipators().Where(p => p.SurveyId == surveyId).ToList();
            // The test does not rely on the order of GetAllParticipators, so both id lists are
            // sorted before they are compared.
            Assert.Equal(new[] { one, two }.OrderBy(id => id), named.Select(p => p.ParticipatorId).OrderBy(id => id));
            Assert.All(named, p => Assert.Equal("Survey", p.SurveyTitle));
        }

        [Fact]
        public void AssertOwnerRefusesAnotherUser()
        {
            var surveyId = Publish("owner", "First");

            // OWNER passes against the saved owner "owner", so the check does not tell case apart
            // here.
            surveys.AssertOwner(surveyId, "OWNER");
            Assert.Throws<SecurityException>(() => surveys.AssertOwner(surveyId, "someone else"));
        }

        [Fact]
        public void DeletingASurveyTakesItsQuestionsOptionsAndAnswers()
        {
            var surveyId = Publish("owner", "First");
            var question = questions.GetQuestionsBySurveyId(surveyId).Single();
            var answerId = Answer(participators.Create(new Participator { Date = DateTime.Now }), question, 1);

            // Deleting the survey removes its dependent rows too, and Get throws
            // InvalidOperationException for an answer id that no longer exists.
            surveys.Delete(surveyId);

            Assert.Empty(questions.GetQuestionsBySurveyId(surveyId));
            Assert.Empty(options.GetOptionsByQuestionId(question.Id));
            Assert.Throws<InvalidOperationException>(() => answers.Get(answerId));
        }

        [Fact]
        public void MoveUpAndMoveDownSwapNeighboursAndValidateSequenceTellsTheSavedOrder()
        {
            var surveyId = Publish("owner", "A", "B", "C");
            var ids = questions.GetQuestionsBySurveyId(surveyId).Select(q => q.Id).ToList();

            // MoveUp on the first question and MoveDown on the last change nothing, so the order
            // stays A, B, C.
            questions.MoveUp(ids[0]);
            questions.MoveDown(ids[2]);
            Assert.True(questions.ValidateSequence(surveyId, ids));

            // Moving C up swaps it with B, giving A, C, B; moving A down then swaps it with its
            // lower neighbour C, giving C, A, B.
            questions.MoveUp(ids[2]);
            Assert.True(questions.ValidateSequence(surveyId, new[] { ids[0], ids[2], ids[1] }));
            questions.MoveDown(ids[0]);
            Assert.True(questions.ValidateSequence(surveyId, new[] { ids[2], ids[0], ids[1] }));

            // ValidateSequence accepts only the full saved order, so both the old order and a list
            // missing B fail.
            Assert.False(questions.ValidateSequence(surveyId, ids));
            Assert.False(questions.ValidateSequence(surveyId, new[] { ids[2], ids[0] }));
        }
    }
}
