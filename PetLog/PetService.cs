/*
 * Builds a day-by-day view of one professional's slots. A single query loads every slot that
 * starts in the date range, and the slots are then split into days in memory. Each ProfessionalDay
 * holds only its AvailableTimes, so a caller knows a day's date by its index from the from date.
 */
using System;
using System.Linq;

/// <summary>The professionals' calendars.</summary>
public class PetService
{
    /// <summary>Each day from one date to another, with the slots that the professional opened on it.</summary>
    public ProfessionalDay[] GetProfessionalCalendar(int professionalid, DateTime from, DateTime to)
    {
        // This bound is exclusive. With from on day 1 and to on day 3 at any hour, end is midnight
        // at the start of day 4, and the range yields 3 days. If to falls before from, the count
        // is negative and Range throws.
        DateTime end = to.Date.AddDays(1);
        using (PetDataContext db = new PetDataContext())
        {
            var slots = db.Appointments.Where(a => a.professionalid == professionalid && a.start >= from.Date && a.start < end).ToList();
            return Enumerable.Range(0, (end - from.Date).Days).Select(i => new ProfessionalDay
            {
                AvailableTimes = slots.Where(a => a.start.Date == from.Date.AddDays(i)).Select(a => new AvailableTimeInfo
                {
                    start = a.start,
                    finish = a.finish,
                    eventid = a.id.ToString(),
                    locked = a.locked
                }).ToArray()
            }).ToArray();
        }
    }
}

public class ProfessionalDay
{
    public AvailableTimeInfo[] AvailableTimes { get; set; }
}

public class AvailableTimeInfo
{
    public DateTime start { get; set; }
    public DateTime finish { get; set; }
    public string eventid { get; set; }
    public bool locked { get; set; }
}
