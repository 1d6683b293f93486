/*
 * Builds one question's result from repositories at construction: its id, title, answer counts and
 * option texts.
 */
using System.Collections.Generic;
using System.Linq;
using SweetSurvey.Models.Repositories;

namespace SweetSurvey.Models.ViewModels
{
    public class ResultViewModel
    {
        public ResultViewModel(Question question, IAnswerRepository answerRepository,  IOptionRepository optionRepository)
        {
            QuestionId = question.Id;
            Title = question.Title;
            // Values and Options come from separate queries, so Values[i] matches Options[i] only
            // if both return options in the same order.
            Values = new List<int>(answerRepository.GetAnswerCountsByQuestionId(question.Id));
            Options = new List<string>();
            IQueryable<Option> options = optionRepository.GetOptionsByQuestionId(question.Id);
            // Enumerating the query here runs it and appends each option's Text.
            foreach (var o in options)
            {
                Options.Add(o.Text);
            }

        }

        public string QuestionId { get; set; }
        public string Title { get; set; }
        public IList<int> Values { get; set; }
        public IList<string> Options { get; set; }
    }
}
