/*
 * Option storage keyed by string, able to read, delete or create all options of one question.
 */
using System.Collections.Generic;
using System.Linq;

namespace SweetSurvey.Models.Repositories
{
    public interface IOptionRepository : IRepository<Option, string>
    {
        IQueryable<Option> GetOptionsByQuestionId(string questionId);
        void DeleteOptionsByQuestionId(string questionId);
        /// <summary>
        /// Takes the option texts as plain strings, not as Option entities.
        /// </summary>
        void CreateOptionsByQuestionId(string questionId, IList<string> options);
    }
}
