// What ASP.NET generates from test1.aspx's markup: the controls that providers_test1_aspx.cs creates,
// and the session state that the page reads.
public partial class providers_test1 : System.Web.SessionState.IRequiresSessionState
{
    protected global::System.Web.UI.WebControls.Calendar Calendar1;
    protected global::ExtendedControls.EventCalendar Calendar;
}
