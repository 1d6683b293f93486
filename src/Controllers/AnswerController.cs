/*
 * Records one respondent's submission by turning a JSON array of answers into stored Answer rows.
 * A single participator dated now is created first, and its id is stamped on every answer from
 * this request. Each answer view model is handed the option repository before Apply fills a fresh
 * Answer. The action returns a JSON null, so the caller learns only that the request completed.
 */
using SweetSurvey.Models;
using SweetSurvey.Models.Repositories;
using SweetSurvey.Models.ViewModels;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;

namespace SweetSurvey.Controllers
{
    public class AnswerController : ControllerBase
    {
        IParticipatorRepository participatorRepository;
        IAnswerRepository answerRepository;
        IOptionRepository optionRepository;
        public AnswerController(IParticipatorRepository participatorRepository, IAnswerRepository answerRepository, IOptionRepository optionRepository)
        {
            this.participatorRepository = participatorRepository;
            this.answerRepository = answerRepository;
            this.optionRepository = optionRepository;
        }

        public ActionResult SubmitAnswers(string surveyId, string answersString)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            var answerViewModels = serializer.Deserialize<List<AnswerViewModel>>(answersString);
            // Created once per submission, outside the loop, so all answers in this request share
            // the returned participator id.
            string participatorId = participatorRepository.Create(new Participator() { Date = DateTime.Now });
            Answer answer;
            foreach (var answerViewModel in answerViewModels)
            {
                answer = new Answer();
                // Attached after deserialization and before Apply, so the repository is in place
                // when Apply fills the new Answer.
                answerViewModel.OptionRepository = optionRepository;
                answerViewModel.Apply(ref answer);
                // Set after Apply, so whatever Apply wrote, the answer ends up linked to this
                // request's participator.
                answer.ParticipatorId = participatorId;
                answerRepository.Create(answer);
            }

            return Json(null);
        }
    }
}
