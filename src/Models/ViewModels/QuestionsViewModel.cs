/*
 * Subclasses List so that Json serializes it as a plain array, holding one QuestionViewModel per
 * question in input order.
 */
using System.Collections.Generic;
using System.Web;

namespace SweetSurvey.Models.ViewModels
{
    public class QuestionsViewModel: List<QuestionViewModel>
    {
        public QuestionsViewModel()
        {
        }

        public QuestionsViewModel(IEnumerable<Question> questions)
            : this()
        {
            foreach (var question in questions)
            {
                this.Add(new QuestionViewModel(question));
            }
        }
    }
}
