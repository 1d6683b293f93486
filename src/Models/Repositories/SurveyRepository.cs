/*
 * Stores surveys and lists them newest first, either all of them or one editor's. AssertOwner
 * guards edits by checking a survey's EditorId against a user name. Get, Update and Delete follow
 * the detach-then-attach pattern of RepositoryBase.
 */
using System.Linq;
using System;
using System.Data;
using System.Security;

namespace SweetSurvey.Models.Repositories
{
    public class SurveyRepository : RepositoryBase, ISurveyRepository
    {
        public Survey Get(string id, bool detaching = true)
        {
            var container = new SweetSurveyModelContainer();
            var survey = container.Surveys.Where(s => s.Id == id).Single();

            if (detaching)
            {
                container.Detach(survey);
            }

            return survey;
        }

        public string Create(Survey entity)
        {
            if (string.IsNullOrEmpty(entity.Id))
            {
                entity.Id = RepositoryBase.GenerateRandomId();
            }

            // A null title is stored as an empty string.
            if (entity.Title == null)
            {
                entity.Title = string.Empty;
            }

            var container = new SweetSurveyModelContainer();
            container.Surveys.AddObject(entity);
            container.SaveChanges();

            return entity.Id;
        }

        public void Update(Survey entity)
        {
            RepositoryBase.Update(entity, System.Data.EntityState.Modified);
        }

        public void Delete(string id)
        {
            RepositoryBase.Delete(Get(id, detaching: true));
        }

        public IQueryable<Survey> GetSurveysByEditorId(string id)
        {
            var container = new SweetSurveyModelContainer();
            // The query is deferred, and the container that created it is left open so it can run
            // later.
            return container.Surveys.Where(s => s.EditorId == id).OrderByDescending(s => s.DateCreated);
        }

        public IQueryable<Survey> GetAllSurveys()
        {
            var container = new SweetSurveyModelContainer();
            return container.Surveys.OrderByDescending(s => s.DateCreated);
        }

        /// <summary>
        /// Returns nothing on success and signals failure only by throwing, so callers rely on the
        /// exception.
        /// </summary>
        public void AssertOwner(string id, string userName)
        {
            var container = new SweetSurveyModelContainer();
            // Single throws if the survey does not exist, before any owner check happens.
            var survey = container.Surveys.Where(s => s.Id == id).Single();
            // The editor id and the user name are compared ordinally with case ignored, so "Ann"
            // owns a survey whose EditorId is "ann".
            if (!survey.EditorId.Equals(userName, StringComparison.OrdinalIgnoreCase))
            {
                throw new SecurityException("Owner assertion failed");
            }
        }
    }
}
