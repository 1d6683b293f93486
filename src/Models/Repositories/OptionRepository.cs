/*
 * Stores the options of questions: single-option get, create, update and delete, plus bulk
 * reading, deleting and creating all options of one question. Each method opens its own container.
 * A question's option order comes from the Index field, which CreateOptionsByQuestionId sets from
 * list position and GetOptionsByQuestionId sorts on. Id generation and the update and delete
 * helpers come from RepositoryBase.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace SweetSurvey.Models.Repositories
{
    // Interface IOptionRepository also compose with IRepository<Option, string> interface.
    // But we removed the duplicate method definitions.
    public class OptionRepository : RepositoryBase , IOptionRepository {

        #region IOptionRepository members

        /// <summary>
        /// Single throws unless exactly one option has the id; detaching stops the context from
        /// tracking the returned entity.
        /// </summary>
        public Option Get(string id, bool detaching = true) {
            SweetSurveyModelContainer con = new SweetSurveyModelContainer();

            Option option = con.Options.Single(e => e.Id == id);
            if (detaching) {
                con.Detach(option);
            }
            return option;
        }

        /// <summary>
        /// A null or empty Id gets a random one; the stored Id is returned.
        /// </summary>
        public string Create(Option entity) {
            if (string.IsNullOrEmpty(entity.Id)) {
                entity.Id = GenerateRandomId();
            }

            SweetSurveyModelContainer con = new SweetSurveyModelContainer();
            con.Options.AddObject(entity);
            con.SaveChanges();
            return entity.Id;
        }

        public void Update(Option entity) {
            Update(entity, EntityState.Modified);
        }

        /// <summary>
        /// Loads the option detached, then deletes it through the inherited helper; an unknown id
        /// throws in Get.
        /// </summary>
        public void Delete(string id) {
            Delete(Get(id));
        }

        #endregion // IOptionRepository members

        #region IOptionRepository extended members

        /// <summary>
        /// The query is returned unexecuted, so it runs only when enumerated, against the context
        /// created here, sorted by Index ascending.
        /// </summary>
        public IQueryable<Option> GetOptionsByQuestionId(string questionId) {            
            SweetSurveyModelContainer con = new SweetSurveyModelContainer();

            return con.Options.Where(e => e.QuestionId == questionId)
                    .OrderBy(e => e.Index);                        
        }

        /// <summary>
        /// Marks every matching option Deleted and saves once, so all go in one SaveChanges; when
        /// nothing matches there is nothing to save.
        /// </summary>
        public void DeleteOptionsByQuestionId(string questionId) {            
            SweetSurveyModelContainer con = new SweetSurveyModelContainer();

            IQueryable<Option> options = 
                con.Options.Where(e => e.QuestionId == questionId);

            foreach (Option option in options) {
                con.ObjectStateManager.ChangeObjectState(option, EntityState.Deleted);
            }
            con.SaveChanges();
        }

        /// <summary>
        /// Index is the position in the list, so ["Yes", "No"] become Index 0 and 1. New rows are
        /// added beside any options the question already has, and all are saved together in one
        /// SaveChanges.
        /// </summary>
        public void CreateOptionsByQuestionId(string questionId, IList<string> options) {
            SweetSurveyModelContainer con = new SweetSurveyModelContainer();
            for (short i = 0; i < options.Count; i++) {
                Option option = new Option {
                    Id = RepositoryBase.GenerateRandomId(),
                    QuestionId = questionId,
                    Text = options[i],
                    Index = i
                };

                con.Options.AddObject(option);
            }
            con.SaveChanges();
        }

        #endregion // IOptionRepository extended members
    }
}
