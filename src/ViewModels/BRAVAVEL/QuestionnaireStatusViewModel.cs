/*
 * Gathers QuestionnaireStatus values for many questionnaires. They fall into an Old group with its
 * own month count, a current HA group with another month count, scan and WOW statuses, and
 * HAQRiskStatus. A list of appointment id strings and two WOW flags complete the model.
 */
using System.Collections.Generic;
using BelveDex.Models;

namespace BelveDex.ViewModels.BRAVAVEL
{
    public class QuestionnaireStatusViewModel
    {
        public QuestionnaireStatus OldHAQuestionnaireStatus { get; set; }
        public QuestionnaireStatus OldCoreQuestionnaireStatus { get; set; }
        public QuestionnaireStatus OldFemaleHealthQuestionnaireStatus { get; set; }
        public QuestionnaireStatus OldCoronaryQuestionnaireStatus { get; set; }
        public QuestionnaireStatus OldColonQuestionnaireStatus { get; set; }
        public QuestionnaireStatus OldMammographyQuestionnaireStatus { get; set; }
        /// <summary>
        /// Each month count is a plain int tied to its own group, so the Old and current counts
        /// stay separate and read 0 when unset.
        /// </summary>
        public int NoOfMonthsSinceOldHAAppointment { get; set; }

        public QuestionnaireStatus HAQuestionnaireStatus { get; set; }
        public QuestionnaireStatus HAPreAssessmentStatus { get; set; }
        public QuestionnaireStatus HAHealthyAtWorkStatus { get; set; }
        public int NoOfMonthsSinceHAAppointment { get; set; }

        public QuestionnaireStatus ColonScanQuestionnaireStatus { get; set; }
        public QuestionnaireStatus CoronaryCalciumScanQuestionnaireStatus { get; set; }
        public QuestionnaireStatus MammographyQuestionnaireStatus { get; set; }
        public QuestionnaireStatus WOWQuestionnaireStatus { get; set; }
        
        public QuestionnaireStatus HAQRiskStatus { get; set; }

        public bool WOWQuestionnaireFromAnotherQuestionnaire { get; set; }

        public List<string> AppointmentIDs { get; set; }

        public bool LoadedWOWFromAnotherQuestionnaire { get; set; }
    }
}
