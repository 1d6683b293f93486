/*
 * Reads and writes Answer entities, each call opening its own SweetSurveyModelContainer, and
 * counts answers per option so a question's options can be tallied in their display order. Update
 * and Delete hand the entity to static RepositoryBase helpers.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace SweetSurvey.Models.Repositories
{
    public class AnswerRepository : IAnswerRepository {

        #region **IAnswerRepository members**

        /// <summary>
        /// Single throws when no answer, or more than one, has the id. With detaching true the
        /// entity is detached from its short-lived context and no longer tracked by it.
        /// </summary>
        public Answer Get(string id, bool detaching = true) {
            SweetSurveyModelContainer con = new SweetSurveyModelContainer();

            Answer answer = con.Answers.Single(e => e.Id == id);
            if (detaching) {
                con.Detach(answer);
            }
            return answer;
        }

        /// <summary>
        /// Only a null or empty Id is replaced by a random one; a given Id is kept, and the saved
        /// Id is returned.
        /// </summary>
        public string Create(Answer entity) {
            if (string.IsNullOrEmpty(entity.Id)) {
                entity.Id = RepositoryBase.GenerateRandomId();
            }

            SweetSurveyModelContainer con = new SweetSurveyModelContainer();
            con.Answers.AddObject(entity);

            con.SaveChanges();
            return entity.Id;
        }

        public void Update(Answer entity) {
            RepositoryBase.Update(entity, EntityState.Modified);
        }

        /// <summary>
        /// Get detaches by default before the entity reaches RepositoryBase.Delete, and throws if
        /// the id is unknown.
        /// </summary>
        public void Delete(string id) {
            RepositoryBase.Delete(Get(id));
        }

        #endregion // IAnswerRepository members

        #region  **IAnswerRepository extended members**

        public int GetAnswerCountByOptionId(string optionId) {
            using (SweetSurveyModelContainer con = new SweetSurveyModelContainer()) {
                return con.Answers.Count(a => a.OptionId == optionId);
            }
        }

        /// <summary>
        /// One count per option, in the Index order of GetOptionsByQuestionId; three options with
        /// 2, 0 and 5 answers give [2, 0, 5]. Each count is its own query, and a question with no
        /// options gives an empty list.
        /// </summary>
        public IList<int> GetAnswerCountsByQuestionId(string questionId) {
            OptionRepository optionRepo = new OptionRepository();
            IQueryable<Option> options = optionRepo.GetOptionsByQuestionId(questionId);

            var counts = new List<int>();
            foreach (Option option in options) {
                counts.Add(GetAnswerCountByOptionId(option.Id));
            }
            return counts;
        }
        #endregion // IAnswerRepository extended members

    }
}
