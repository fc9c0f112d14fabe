// Stand-in for ExtendedControls.EventCalendar, a third-party calendar control that no registry serves.
// A Calendar that shows the rows of EventSource in their day cells (EventHeader as HTML, EventDescription
// as a tooltip), a month at a time or, with UseWeeklyView, the week of the selected date (else today's).
using System;
using System.Data;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ExtendedControls
{
    public class EventCalendar : System.Web.UI.WebControls.Calendar
    {
        static readonly DateTime zenith = new DateTime(2000, 1, 1);

        public DataTable EventSource { get; set; }
        public string EventHeaderColumnName { get; set; }
        public string EventDescriptionColumnName { get; set; }
        public bool ShowDescriptionAsToolTip { get; set; }
        public bool UseWeeklyView { get; set; }
        public string PrevMonthImg { get; set; }
        public string NextMonthImg { get; set; }

        protected override void OnDayRender(TableCell cell, CalendarDay day)
        {
            foreach (DataRow row in EventSource == null ? new DataRow[0] : EventSource.Select())
            {
                if (((DateTime)row["EventDate"]).Date != day.Date) continue;
                Panel item = new Panel();
                item.Controls.Add(new LiteralControl(row[column(EventHeaderColumnName, "EventHeader")].ToString()));
                if (ShowDescriptionAsToolTip) item.ToolTip = row[column(EventDescriptionColumnName, "EventDescription")].ToString();
                cell.Controls.Add(item);
            }
            base.OnDayRender(cell, day);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            string prev = image(PrevMonthImg, PrevMonthText), next = image(NextMonthImg, NextMonthText);
            if (!UseWeeklyView)
            {
                NextPrevFormat = NextPrevFormat.CustomText;
                PrevMonthText = prev;
                NextMonthText = next;
                base.Render(writer);
                return;
            }
            DayOfWeek weekstart = FirstDayOfWeek == FirstDayOfWeek.Default ? DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek : (DayOfWeek)FirstDayOfWeek;
            DateTime day = SelectedDate == DateTime.MinValue ? TodaysDate : SelectedDate;
            day = day.AddDays(-(((int)day.DayOfWeek - (int)weekstart + 7) % 7));
            Table week = new Table { CellPadding = CellPadding, CellSpacing = CellSpacing };
            week.ApplyStyle(ControlStyle);
            TableRow title = new TableRow(), header = new TableRow(), days = new TableRow();
            title.Cells.Add(cell(NextPrevStyle, daylink(day.AddDays(-7), prev)));
            title.Cells.Add(cell(TitleStyle, day.ToString("MMMM d") + " - " + day.AddDays(6).ToString("MMMM d, yyyy")));
            title.Cells[1].ColumnSpan = 5;
            title.Cells.Add(cell(NextPrevStyle, daylink(day.AddDays(7), next)));
            for (int i = 0; i < 7; i++, day = day.AddDays(1))
            {
                header.Cells.Add(cell(DayHeaderStyle, DateTimeFormatInfo.CurrentInfo.GetAbbreviatedDayName(day.DayOfWeek)));
                TableCell daycell = cell(DayStyle, daylink(day, day.Day.ToString()));
                if (day == TodaysDate) daycell.ApplyStyle(TodayDayStyle);
                OnDayRender(daycell, new CalendarDay(day, i > 4, day == TodaysDate, day == SelectedDate, false, day.Day.ToString()));
                days.Cells.Add(daycell);
            }
            week.Rows.Add(title);
            week.Rows.Add(header);
            week.Rows.Add(days);
            week.RenderControl(writer);
        }

        static string column(string name, string standard)
        {
            return string.IsNullOrEmpty(name) ? standard : name;
        }

        static TableCell cell(Style style, string html)
        {
            TableCell cell = new TableCell();
            cell.ApplyStyle(style);
            cell.Controls.Add(new LiteralControl(html));
            return cell;
        }

        // a link that selects the day, as the Calendar's own day links do
        string daylink(DateTime date, string html)
        {
            return "<a href=\"" + Page.ClientScript.GetPostBackClientHyperlink(this, (date - zenith).Days.ToString(), true) + "\">" + html + "</a>";
        }

        string image(string url, string text)
        {
            return string.IsNullOrEmpty(url) ? text : "<img src=\"" + ResolveUrl(url) + "\" alt=\"" + text + "\" />";
        }
    }
}
