/*
 * Reply with a success flag, a message and a NotificationSettings record in ns, written as
 * expanded auto-properties that behave like one-line ones.
 */
using BelveDex.Models.JalreLinModels;

namespace BelveDex.Models.ResponseObjects
{
    public class NotificationSettingsResponse
    {
        public bool Successful
        {
            get;
            set;
        }

        public string ResponseMessage
        {
            get;
            set;
        }

        public NotificationSettings ns
        {
            get;
            set;
        }
    }
}
