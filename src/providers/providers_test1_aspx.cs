/*
 * Builds the page served at ~/providers/test1.aspx on top of the providers_test1 page class,
 * attaching it to a master page and filling two of the master's placeholders: one with a script
 * reference, one with a small Calendar beside an EventCalendar. The constructor fills shared
 * static state once per type (the string resource and the file dependency list), and
 * FrameworkInitialize hands that state to every instance while building the control tree. The
 * content builders run only when the master instantiates the registered templates, so Calendar1
 * and Calendar are created at that point. Each calendar's look comes from small helpers that each
 * configure one TableItemStyle.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using ExtendedControls;
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class providers_test1_aspx : global::providers_test1, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has filled the two static fields below; later instances skip
        /// that block and reuse the shared objects.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Page string resource, read in the first constructor call and passed to
        /// SetStringResourcePointer on every instance in FrameworkInitialize.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped dependency list built once in the constructor and attached to each instance in
        /// FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the per-instance path, then fills the statics on first use, then sets the script
        /// timeout for the current request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public providers_test1_aspx() {
            this.AppRelativeVirtualPath = "~/providers/test1.aspx";
            if ((global::ASP.providers_test1_aspx.@__initialized == false)) {
                global::ASP.providers_test1_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Four entries: the page markup, its master page and the two code-behind files,
                // listed so the page framework can track changes to them.
                dependencies = new string [4];
                dependencies[0] = "~/providers/test1.aspx";
                dependencies[1] = "~/providers/provider_newlook_fullwidth.master";
                dependencies[2] = "~/providers/provider_newlook_fullwidth.master.cs";
                dependencies[3] = "~/providers/test1.aspx.cs";
                global::ASP.providers_test1_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Raised only after both static fields are assigned, so later instances find them
                // filled.
                global::ASP.providers_test1_aspx.@__initialized = true;
            }
            // Set outside the one-time block because it applies to the server object of each
            // request; ScriptTimeout is in seconds, so 30,000,000 s is about 347 days.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Content for the master's "head" placeholder: one literal holding a script tag that loads
        /// js/provider_new_appointment.js relative to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <script src=\"js/provider_new_appointment.js\" type=\"text/javascript\"" +
                        "></script>\r\n"));
        }
        
        /// <summary>
        /// Helpers 2 to 4 refine Calendar1's other-month, selected and today styles; they run after
        /// the CSS classes are assigned, so each style carries both a class and inline colours.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(124, 124, 124);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control3(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(252, 252, 231);
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(120, 176, 77);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control4(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Stores the new Calendar in Calendar1 before configuring it, so the page field refers to
        /// this instance. ApplyStyleSheetSkin runs before the assignments, so every value set here
        /// overrides any style sheet theme skin.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Calendar @__BuildControlCalendar1() {
            System.Web.UI.WebControls.Calendar @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Calendar();
            this.Calendar1 = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Calendar1";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(200, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.CssClass = "calendar_ctrl";
            @__ctrl.DayHeaderStyle.CssClass = "calender_ctrl_dayheaderstyle";
            @__ctrl.CellPadding = 0;
            @__ctrl.CellSpacing = 1;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.None;
            // Shortest day names and a fixed 200 by 200 pixel box keep this calendar compact in
            // the left column.
            @__ctrl.DayNameFormat = System.Web.UI.WebControls.DayNameFormat.Shortest;
            @__ctrl.DayStyle.CssClass = "calendar_ctrl_daystyle";
            @__ctrl.NextPrevStyle.CssClass = "calendar_ctrl_nextprestyle";
            @__ctrl.OtherMonthDayStyle.CssClass = "calender_ctrl_othermonthdaystyle";
            @__ctrl.SelectedDayStyle.CssClass = "calender_ctrl_selecteddaystyle";
            @__ctrl.SelectorStyle.CssClass = "calender_ctrl_selectorstyle";
            @__ctrl.TitleStyle.CssClass = "calender_ctrl_titlestyle";
            @__ctrl.TodayDayStyle.CssClass = "calender_ctrl_todaydaystyle";
            @__ctrl.WeekendDayStyle.CssClass = "calender_ctrl_weekenddaystyle";
            // For example, SelectedDayStyle keeps the class calender_ctrl_selecteddaystyle set
            // above and gains the background and foreground colours from __BuildControl__control3.
            this.@__BuildControl__control2(@__ctrl.OtherMonthDayStyle);
            this.@__BuildControl__control3(@__ctrl.SelectedDayStyle);
            this.@__BuildControl__control4(@__ctrl.TodayDayStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Helpers 5 to 12 each style one part of the EventCalendar; the mapping from helper to
        /// style is the call list in __BuildControlCalendar.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control5(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(225, 239, 220);
            @__ctrl.ForeColor = System.Drawing.Color.White;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control6(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(255, 255, 204);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control7(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(2, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
        }

        /// <summary>
        /// Day cells: top-left aligned, wrapping text, a 1 pixel solid border and the class "day".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control8(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Top;
            @__ctrl.Wrap = true;
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.CssClass = "day";
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control9(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control10(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            @__ctrl.Font.Bold = true;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Bottom;
            @__ctrl.Font.Underline = false;
        }

        /// <summary>
        /// Day header row: bold 8 point text with matching border and background colours, plus the
        /// class "dayheader".
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control11(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(1, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(8, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.BackColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.ForeColor = System.Drawing.Color.White;
            @__ctrl.CssClass = "dayheader";
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.BackColor = System.Drawing.Color.White;
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Bold = true;
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(12, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            @__ctrl.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Middle;
        }

        /// <summary>
        /// Creates the main EventCalendar and stores it in Calendar; as with Calendar1, the skin is
        /// applied first so the explicit settings below win.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private ExtendedControls.EventCalendar @__BuildControlCalendar() {
            ExtendedControls.EventCalendar @__ctrl;
            @__ctrl = new ExtendedControls.EventCalendar();
            this.Calendar = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "Calendar";
            @__ctrl.BackColor = System.Drawing.Color.White;
            @__ctrl.BorderColor = System.Drawing.Color.FromArgb(68, 173, 35);
            @__ctrl.BorderWidth = new System.Web.UI.WebControls.Unit(0, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Font.Names = new string[] {
                    "Verdana"};
            @__ctrl.Font.Size = new System.Web.UI.WebControls.FontUnit(new System.Web.UI.WebControls.Unit(9, System.Web.UI.WebControls.UnitType.Point));
            @__ctrl.ForeColor = System.Drawing.Color.Black;
            // Fills 100 percent of its container, the maincontainer div, unlike Calendar1's fixed
            // pixel size.
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            // Weeks start on Monday and only a single day can be selected at a time.
            @__ctrl.FirstDayOfWeek = System.Web.UI.WebControls.FirstDayOfWeek.Monday;
            @__ctrl.NextMonthText = "Next >";
            @__ctrl.PrevMonthText = "< Prev";
            @__ctrl.SelectionMode = System.Web.UI.WebControls.CalendarSelectionMode.Day;
            @__ctrl.ShowGridLines = false;
            @__ctrl.NextPrevFormat = System.Web.UI.WebControls.NextPrevFormat.ShortMonth;
            // Image paths for month navigation, alongside the text labels set above.
            @__ctrl.PrevMonthImg = "~/elements2/leftarrow.gif";
            @__ctrl.NextMonthImg = "~/elements2/rightarrow.gif";
            @__ctrl.ShowDescriptionAsToolTip = true;
            @__ctrl.BorderStyle = System.Web.UI.WebControls.BorderStyle.Solid;
            @__ctrl.UseWeeklyView = true;
            @__ctrl.EventDescriptionColumnName = "";
            @__ctrl.EventHeaderColumnName = "";
            @__ctrl.CellPadding = 0;
            this.@__BuildControl__control5(@__ctrl.SelectedDayStyle);
            this.@__BuildControl__control6(@__ctrl.TodayDayStyle);
            this.@__BuildControl__control7(@__ctrl.SelectorStyle);
            this.@__BuildControl__control8(@__ctrl.DayStyle);
            this.@__BuildControl__control9(@__ctrl.OtherMonthDayStyle);
            this.@__BuildControl__control10(@__ctrl.NextPrevStyle);
            this.@__BuildControl__control11(@__ctrl.DayHeaderStyle);
            this.@__BuildControl__control12(@__ctrl.TitleStyle);
            // Both handlers are inherited from providers_test1 and are attached here, while the
            // control is built, before it joins the page lifecycle.
            @__ctrl.SelectionChanged += new System.EventHandler(this.Calendar_SelectionChanged);
            @__ctrl.DayRender += new System.Web.UI.WebControls.DayRenderEventHandler(this.Calendar_DayRender);
            return @__ctrl;
        }
        
        /// <summary>
        /// Content for ContentPlaceHolder1. The order of the AddParsedSubObject calls is the render
        /// order: opening divs, Calendar1 inside leftcalender, the closing tag, then the
        /// EventCalendar inside maincontainer, then the closing divs.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div class=\"content transparent\">\r\n  <div class=\"leftcalender\">\r" +
                        "\n      "));
            System.Web.UI.WebControls.Calendar @__ctrl1 = this.@__BuildControlCalendar1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n  <div class=\"maincontainer\">\r\n      "));
            ExtendedControls.EventCalendar @__ctrl2 = this.@__BuildControlCalendar();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n  </div>\r\n</div>\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.providers_test1_aspx @__ctrl) {
            // MasterPageFile can only be set up to PreInit, so it is assigned here during
            // FrameworkInitialize, well before that point.
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/providers/provider_newlook_fullwidth.master";
            // InitializeCulture runs before the content templates are registered.
            this.InitializeCulture();
            // Templates are keyed by placeholder ID. The master's "head" and "ContentPlaceHolder1"
            // placeholders instantiate them, so the builder delegates run then, not here.
            this.AddContentTemplate("head", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            this.AddContentTemplate("ContentPlaceHolder1", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            // The page's own children are only whitespace literals; visible content comes through
            // the templates above.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Order matters here. The string resource pointer is set before the tree is built. The
        /// tree, which also sets the master page, is built before dependencies are attached. Input
        /// validation comes last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(global::ASP.providers_test1_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.providers_test1_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of form, query string or cookie values
            // containing markup-like input raise an exception.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value that the page framework uses to identify this page type, for
        /// example when checking view state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1387048500;
        }
        
        /// <summary>
        /// IHttpHandler entry point; passes the context straight to the base page's processing.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
