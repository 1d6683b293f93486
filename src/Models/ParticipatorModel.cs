/*
 * Plain data holder pairing a participator's id and participation date with the id and title of
 * the survey taken.
 */
using System;

namespace SweetSurvey.Models
{
    public class ParticipatorModel {

        public DateTime ParticipatorDate {
            get;
            set;
        }
        public string ParticipatorId {
            get;
            set;
        }
        public string SurveyTitle {
            get;
            set;
        }
        public string SurveyId {
            get;
            set;
        }
    }
}
