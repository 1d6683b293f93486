/*
 * Participator storage keyed by string; counts participators per survey and lists them as
 * ParticipatorModel rather than Participator.
 */
using System.Linq;

namespace SweetSurvey.Models.Repositories
{
    public interface IParticipatorRepository : IRepository<Participator, string>
    {
        int GetParticipatorCountBySurveyId(string id);
        IQueryable<ParticipatorModel> GetAllParticipators();
    }
}
