/*
 * Turns a posted question id and a zero-based option position into the OptionId of an answer.
 */
using System.Linq;
using SweetSurvey.Models.Repositories;

namespace SweetSurvey.Models.ViewModels
{
    public class AnswerViewModel : IApplyChanges<Answer>
    {
        public string QuestionId { get; set; }
        public int SelectedIndex { get; set; }

        /// <summary>
        /// This repository must be set before Apply is called.
        /// </summary>
        public IOptionRepository OptionRepository { get; set; }

        public void Apply(ref Answer model)
        {
            // A SelectedIndex of 2 picks the third option in the order the repository returns. A
            // position past the last option makes First throw.
            var option = OptionRepository.GetOptionsByQuestionId(QuestionId).Skip(SelectedIndex).First();
            model.OptionId = option.Id;
        }
    }
}
