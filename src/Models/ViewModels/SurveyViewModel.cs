/*
 * Holds what the survey view shows for one survey: id, title, creation date, and the number of
 * distinct participants. The participant count is queried once, when the object is constructed.
 */
using System;
using System.Data.Objects.DataClasses;
using SweetSurvey.Models.Repositories;

namespace SweetSurvey.Models.ViewModels
{
    /// <summary>
    /// Survey View Model
    /// <para>This class will be used in survey view.</para>
    /// </summary>
    public class SurveyViewModel
    {
        public SurveyViewModel(Survey survey, IParticipatorRepository participatorRepository)
        {
            Id = survey.Id;
            Title = survey.Title;
            // This runs the participant count query immediately, once for each view model built.
            Participators = participatorRepository.GetParticipatorCountBySurveyId(survey.Id);
            DateCreated = survey.DateCreated;
        }

        public string Id { get; set; }

        public string Title { get; set; }

        public int Participators { get; set; }

        public DateTime DateCreated { get; set; }
    }
}
