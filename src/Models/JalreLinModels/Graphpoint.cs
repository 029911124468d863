/*
 * One chart point: a test time with two float values.
 */
using System;

namespace BelveDex.Models.JalreLinModels
{
    public class Graphpoint
    {
        public DateTime TestDateTime { get; set; }
        public float Value1 { get; set; }

        public float Value2 { get; set; }
    }
}
