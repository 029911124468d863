/*
 * Struct pairing a goal type with an image URL; as a value type it is copied on assignment.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public struct AvailableGoal
    {
        public string Type
        {
            get;
            set;
        }
        public string ImageURL
        {
            get;
            set;
        }
    }
}
