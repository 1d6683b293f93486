/*
 * Handles question storage and the ordering of questions inside a survey through their Index
 * field. MoveUp and MoveDown load the survey's questions in Index order into one context. They
 * renumber the questions 0 to n-1, swap the target's Index with its neighbour's, and save.
 * ValidateSequence checks a posted id order against the stored order. Sample questions are built
 * in memory only.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data;

namespace SweetSurvey.Models.Repositories
{
    public class QuestionRepository : RepositoryBase, IQuestionRepository
    {
        public Question Get(string id, bool detaching = true)
        {
            var container = new SweetSurveyModelContainer();
            // The id match is ordinal and case-sensitive. Single throws when no question matches.
            var question = container.Questions.Single(q => q.Id.Equals(id, StringComparison.Ordinal));

            if (detaching)
            {
                container.Questions.Detach(question);
            }

            return question;
        }

        public string Create(Question entity)
        {
            if (string.IsNullOrEmpty(entity.Id))
            {
                entity.Id = RepositoryBase.GenerateRandomId();
            }

            var container = new SweetSurveyModelContainer();
            container.Questions.AddObject(entity);
            container.SaveChanges();

            return entity.Id;
        }

        public void Update(Question entity)
        {
            RepositoryBase.Update(entity, System.Data.EntityState.Modified);
        }

        public void Delete(string id)
        {
            RepositoryBase.Delete(Get(id, detaching: true));
        }

        public IQueryable<Question> GetSampleQuestions()
        {
            // Builds three unsaved questions with indices 0 to 2 and an empty SurveyId. New random
            // ids are generated on every call.
            return new[]
            {
                CreateSampleQuestion("Do you like Sweet Survey?", 0, "Yes", "No"),
                CreateSampleQuestion("Which season do you like best?", 1, "Spring", "Summer", "Autumn", "Winter"),
                CreateSampleQuestion("What continent do you live on?", 2, "Africa", "Asia", "Antarctica", "Australia", "Europe", "North America", "South America", "I do not live in this planet...")
            }.AsQueryable();
        }

        public IQueryable<Question> GetQuestionsBySurveyId(string surveyId)
        {
            return GetQuestionsBySurveyId(surveyId, null);
        }

        /// <summary>
        /// Move up a question with the specified id so that it will go ahead in order.
        /// </summary>
        /// <param name="id">Question id</param>
        public void MoveUp(string id)
        {
            // This lookup uses its own context and is used only to find the survey id.
            var question = Get(id);
            var surveyId = question.SurveyId;

            // One shared context tracks the renumbering and the swap, so a single SaveChanges
            // writes both.
            var context = new SweetSurveyModelContainer();
            var questions = GetQuestionsBySurveyId(surveyId, context).ToList();
            // Renumbering turns stored indices such as 2, 5, 5 into 0, 1, 2, so the swap exchanges
            // distinct adjacent values.
            RefreshQuestionIndices(questions);
            var questionIndex = GetQuestionIndex(questions, id);
            // The first question cannot move up. Nothing is saved then, and the renumbering is
            // discarded too.
            if (questionIndex > 0)
            {
                this.Exchange(questions[questionIndex], questions[questionIndex - 1]);
                context.SaveChanges();
            }
        }

        public void MoveDown(string id)
        {
            var question = Get(id);
            var surveyId = question.SurveyId;

            var context = new SweetSurveyModelContainer();
            var questions = GetQuestionsBySurveyId(surveyId, context).ToList();
            RefreshQuestionIndices(questions);
            var questionIndex = GetQuestionIndex(questions, id);
            // For A(0), B(1), C(2), MoveDown on B has index 1 < 2, so it swaps with C, giving A0,
            // C1, B2. The last question is left alone.
            if (questionIndex < questions.Count - 1)
            {
                this.Exchange(questions[questionIndex], questions[questionIndex + 1]);
                context.SaveChanges();
            }
        }

        public bool ValidateSequence(string surveyId, IList<string> questionIds)
        {
            // The stored ids come back in Index order.
            var savedQuestionIds = this.GetQuestionsBySurveyId(surveyId).Select(q => q.Id).ToList();

            // A posted list of a different length never matches.
            if (savedQuestionIds.Count != questionIds.Count)
            {
                return false;
            }

            for (int i = 0; i < savedQuestionIds.Count; i++)
            {
                // Unlike the lookups above, this comparison ignores case.
                if (!savedQuestionIds[i].Equals(questionIds[i], StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        protected Question CreateSampleQuestion(string title, short index, params string[] options)
        {
            var result = new Question()
            {
                Id = RepositoryBase.GenerateRandomId(),
                SurveyId = string.Empty,
                Title = title,
                Index = index
            };

            foreach (var option in options)
            {
                result.Options.Add(new Option
                {
                    Id = RepositoryBase.GenerateRandomId(),
                    Text = option
                });
            }

            return result;
        }

        /// <summary>
        /// When context is null a new container is created, so the caller can't save changes made
        /// to the results.
        /// </summary>
        protected IQueryable<Question> GetQuestionsBySurveyId(string surveyId, SweetSurveyModelContainer context)
        {
            if (context == null)
            {
                context = new SweetSurveyModelContainer();
            }

            return context.Questions.Where(q => q.SurveyId.Equals(surveyId, StringComparison.Ordinal)).OrderBy(q => q.Index);
        }

        protected void RefreshQuestionIndices(IList<Question> questions)
        {
            for (short i = 0; i < questions.Count; i++)
            {
                questions[i].Index = i;
            }
        }

        /// <summary>
        /// Returns the position in the list, not the stored Index. When no question has the id, a
        /// NullReferenceException is thrown.
        /// </summary>
        protected short GetQuestionIndex(IList<Question> questions, string id)
        {
            for (short i = 0; i < questions.Count; i++)
            {
                if (questions[i].Id.Equals(id, StringComparison.Ordinal))
                {
                    return i;
                }
            }
            throw new NullReferenceException();
        }

        protected void Exchange(Question q1, Question q2)
        {
            // Swaps through a temporary variable, because q1.Index is overwritten first.
            var q1Index = q1.Index;
            q1.Index = q2.Index;
            q2.Index = q1Index;
        }

        public void DeleteQuestionsBySurveyId(string surveyId)
        {
            // Every question of the survey is marked Deleted in one context and removed by a
            // single SaveChanges. An empty survey saves nothing.
            var context = new SweetSurveyModelContainer();
            var questions = context.Questions.Where(q => q.SurveyId == surveyId);
            foreach (var question in questions)
            {
                context.ObjectStateManager.ChangeObjectState(question, System.Data.EntityState.Deleted);
            }
            context.SaveChanges();
        }
    }
}
