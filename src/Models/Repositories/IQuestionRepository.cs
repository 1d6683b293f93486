/*
 * Question storage keyed by string: sample questions, per-survey queries and deletion, moving a
 * question up or down.
 */
using System.Collections.Generic;
using System.Linq;

namespace SweetSurvey.Models.Repositories
{
    public interface IQuestionRepository : IRepository<Question, string>
    {
        IQueryable<Question> GetSampleQuestions();
        IQueryable<Question> GetQuestionsBySurveyId(string surveyId);
        void MoveUp(string id);
        void MoveDown(string id);
        /// <summary>
        /// Checks a list of question ids against the given survey's questions and reports the
        /// outcome as a bool.
        /// </summary>
        bool ValidateSequence(string surveyId, IList<string> questionIds);
        void DeleteQuestionsBySurveyId(string surveyId);
    }
}
