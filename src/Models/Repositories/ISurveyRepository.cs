/*
 * Survey storage keyed by string, querying by editor or all surveys, and asserting a user owns a
 * survey.
 */
using System.Linq;

namespace SweetSurvey.Models.Repositories
{
    public interface ISurveyRepository : IRepository<Survey, string>
    {
        IQueryable<Survey> GetSurveysByEditorId(string id);
        IQueryable<Survey> GetAllSurveys();
        void AssertOwner(string id, string userName);
    }
}
