using System;
using Google.GData.Calendar;

/// <summary>Calendars in Google's calendar service.</summary>
public class GoogleCalendar
{
    static readonly Uri owncalendars = new Uri("https://www.google.com/calendar/feeds/default/owncalendars/full");

    /// <summary>Creates a calendar; false, with the error, when the service refuses it.</summary>
    public bool CreateNewCalendar(CalendarService service, string name, string description, out CalendarEntry entry, out string error)
    {
        CalendarEntry calendar = new CalendarEntry();
        calendar.Title.Text = name;
        calendar.Summary.Text = description;
        try
        {
            entry = service.Insert(owncalendars, calendar);
            error = null;
            return true;
        }
        catch (Exception ex)
        {
            entry = null;
            error = ex.Message;
            return false;
        }
    }
}
