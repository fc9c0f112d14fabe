// Stand-in for Google's GData calendar client (Google.GData.Calendar and Google.GData.Client):
// Google's calendar service cannot be reached from here. Inserting a calendar answers with the
// entry sent, whose first link is the new calendar's address under the feed it was posted to.
using System;
using System.Collections.Generic;

namespace Google.GData.Client
{
    public class AtomTextConstruct
    {
        public string Text { get; set; }
    }

    public class AtomLink
    {
        public AtomLink(string absoluteUri)
        {
            AbsoluteUri = absoluteUri;
        }

        public string AbsoluteUri { get; private set; }
    }
}

namespace Google.GData.Calendar
{
    using Google.GData.Client;

    public class CalendarEntry
    {
        public AtomTextConstruct Title = new AtomTextConstruct();
        public AtomTextConstruct Summary = new AtomTextConstruct();
        public List<AtomLink> Links = new List<AtomLink>();
    }

    public class CalendarService
    {
        public CalendarService(string applicationName)
        {
        }

        public CalendarEntry Insert(Uri feedUri, CalendarEntry entry)
        {
            entry.Links.Insert(0, new AtomLink(feedUri.AbsoluteUri.TrimEnd('/') + "/" + Uri.EscapeDataString(entry.Title.Text)));
            return entry;
        }
    }
}
