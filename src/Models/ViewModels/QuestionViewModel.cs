/*
 * Carries one question between the server and the editor's JSON. It is built from a stored
 * Question with option texts sorted by Index, and is applied back onto a new Question when
 * published. Apply writes only Index and Title; options are saved separately by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace SweetSurvey.Models.ViewModels
{
    public class QuestionViewModel: IApplyChanges<Question>
    {
        public QuestionViewModel()
        {
            // Keeps Options non-null for deserialization and for the Question constructor, which
            // chains here through this().
            this.Options = new List<string>();
        }

        public QuestionViewModel(Question question)
            : this()
        {
            QuestionId = question.Id;
            Title = question.Title;
            // Options stored with indices 2, 0, 1 are listed as the texts of 0, 1, 2.
            foreach (var option in question.Options.OrderBy(o=>o.Index))
            {
                Options.Add(option.Text);
            }
            Index = question.Index;
        }

        public string QuestionId { get; set; }
        public string Title { get; set; }
        public List<string> Options { get; set; }
        public short Index { get; set; }

        public void Apply(ref Question model)
        {
            model.Index = this.Index;
            model.Title = this.Title;
        }
        
    }
}
