/*
 * Answer storage keyed by string, adding answer counts per option and per question.
 */
using System.Collections.Generic;

namespace SweetSurvey.Models.Repositories
{
    public interface IAnswerRepository : IRepository<Answer, string>
    {
        int GetAnswerCountByOptionId(string optionId);
        IList<int> GetAnswerCountsByQuestionId(string questionId);
    }
}
