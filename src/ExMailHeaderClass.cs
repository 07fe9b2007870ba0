/*
 * Holds one message's sender, recipient, subject and date as settable values.
 */
using System;

namespace GalviTra
{
    public class ExMailHeaderClass
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public DateTime Date { get; set; }
    }
}
