/*
 * Stores participants and answers questions that link participants to surveys. A participant is
 * tied to a survey only through answer, option, question and survey. The class does not derive
 * from RepositoryBase but calls its static id, update and delete helpers directly.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace SweetSurvey.Models.Repositories
{
    public class ParticipatorRepository : IParticipatorRepository
    {
        /// <summary>
        /// Single throws if no participant has the id. Detaching lets RepositoryBase attach the
        /// entity elsewhere.
        /// </summary>
        public Participator Get(string id, bool detaching = true)
        {
            var container = new SweetSurveyModelContainer();
            var participator = container.Participators.Where(e => e.Id == id).Single();

            if (detaching)
            {
                container.Detach(participator);
            }

            return participator;
        }

        public string Create(Participator entity)
        {
            if (string.IsNullOrEmpty(entity.Id))
            {
                entity.Id = RepositoryBase.GenerateRandomId();
            }

            var container = new SweetSurveyModelContainer();
            container.Participators.AddObject(entity);
            container.SaveChanges();

            return entity.Id;
        }

        public void Update(Participator entity)
        {
            RepositoryBase.Update(entity, System.Data.EntityState.Modified);
        }

        public void Delete(string id)
        {
            RepositoryBase.Delete(Get(id, detaching: true));
        }

        /// <summary>
        /// Get Participator Count by Survey Id
        /// </summary>
        /// <param name="id">Survey Id</param>
        /// <returns>Participator count</returns>
        public int GetParticipatorCountBySurveyId(string id)
        {
            // Collects the option ids of every question in the survey, then the answers that chose
            // those options.
            var container = new SweetSurveyModelContainer();
            var questions = container.Questions.Where(q => q.SurveyId == id);
            var options = new HashSet<string>();
            foreach (var question in questions)
            {
                foreach (var option in question.Options)
                {
                    options.Add(option.Id);
                }
            }

            var answers = container.Answers.Where(a => options.Contains(a.OptionId));
            // Counts distinct participant ids among those answers. For example, P1 answering two
            // questions and P2 answering one gives 2.
            var participators = new HashSet<string>();
            foreach (var answer in answers)
            {
                if (!participators.Contains(answer.ParticipatorId))
                {
                    // HashSet.Add ignores duplicates, so each participant is counted once.
                    participators.Add(answer.ParticipatorId);
                }
            }

            return participators.Count;
        }

        /// <summary>
        /// One entry for each participant and survey answered, found through answers, options and
        /// questions as GetParticipatorCountBySurveyId does.
        /// </summary>
        public IQueryable<ParticipatorModel> GetAllParticipators()
        {
            var container = new SweetSurveyModelContainer();
            // Each answer yields one row. Distinct merges a participant's answers to one survey
            // into a single row per participant and survey pair. The query is deferred and runs
            // when it is enumerated.
            return container.Answers.Select(a => new ParticipatorModel
            {
                ParticipatorId = a.ParticipatorId,
                ParticipatorDate = a.Participator.Date,
                SurveyId = a.Option.Question.SurveyId,
                SurveyTitle = a.Option.Question.Survey.Title
            }).Distinct();
        }
    }
}
