using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using Xunit;

namespace eXPorter2.Tests
{
    public class ControlsTests : IDisposable
    {
        /// <summary>A form post of the given urlencoded body, for the grids that read Request.Form.</summary>
        class FormPost : HttpWorkerRequest
        {
            readonly byte[] body;
            public FormPost(string form) { body = Encoding.ASCII.GetBytes(form); }
            public override string GetUriPath() { return "/Grid.aspx"; }
            public override string GetQueryString() { return ""; }
            public override string GetRawUrl() { return "/Grid.aspx"; }
            public override string GetHttpVerbName() { return "POST"; }
            public override string GetHttpVersion() { return "HTTP/1.1"; }
            public override string GetRemoteAddress() { return "127.0.0.1"; }
            public override int GetRemotePort() { return 0; }
            public override string GetLocalAddress() { return "127.0.0.1"; }
            public override int GetLocalPort() { return 80; }
            public override string GetKnownRequestHeader(int index)
            {
                if (index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (index == HeaderContentLength) return body.Length.ToString();
                return null;
            }
            public override byte[] GetPreloadedEntityBody() { return body; }
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendResponseFromMemory(byte[] data, int length) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }

        HttpSessionStateContainer session = new HttpSessionStateContainer("s1", new SessionStateItemCollection(),
            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);

        public ControlsTests()
        {
            // A Page outside a hosted application needs the application's path and virtual path.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingInstallDir", AppDomain.CurrentDomain.BaseDirectory);
            Request(new HttpContext(new HttpRequest("", "http://127.0.0.1/Grid.aspx", ""), new HttpResponse(TextWriter.Null)));
        }

        public void Dispose()
        {
            HttpContext.Current = null;
        }

        void Request(HttpContext context)
        {
            HttpContext.Current = context;
            SessionStateUtility.AddHttpSessionStateToContext(context, session);
        }

        static object Call(Control control, string method, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = control.GetType(); m == null; t = t.BaseType)
            {
                m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
            return m.Invoke(control, args);
        }

        static DataTable Table(params string[] names)
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID");
            table.Columns.Add("Name");
            for (int i = 0; i < names.Length; i++)
            {
                table.Rows.Add("k" + (i + 1), names[i]);
            }
            return table;
        }

        static string RenderedName(GridView grid, int row)
        {
            string markup = ((Literal)grid.Rows[row].Cells[0].Controls[0]).Text;
            return System.Text.RegularExpressions.Regex.Match(markup, "name=\"([^\"]+)\"").Groups[1].Value;
        }

        [Fact]
        public void SortingANewColumnStartsAscendingAndTheSameColumnToggles()
        {
            SortGridView grid = new SortGridView { ID = "Grid" };
            grid.defaultSortDirection = SortDirection.Descending;
            Assert.Equal(SortDirection.Descending, grid.SortDirection);

            CManagerSort.Sort("Name", grid);
            Assert.Equal("Name", grid.SortExpression);
            Assert.Equal(SortDirection.Ascending, grid.SortDirection);
            CManagerSort.Sort("Name", grid);
            Assert.Equal(SortDirection.Descending, grid.SortDirection);
            CManagerSort.Sort("Name", grid);
            Assert.Equal(SortDirection.Ascending, grid.SortDirection);
            CManagerSort.Sort("Name", grid);
            CManagerSort.Sort("ID", grid);
            Assert.Equal("ID", grid.SortExpression);
            Assert.Equal(SortDirection.Ascending, grid.SortDirection);
        }

        [Fact]
        public void SortStateIsKeptPerGridAcrossRequests()
        {
            SortGridView users = new SortGridView { ID = "GridUsers" };
            CManagerSort.Sort("Name", users);
            CManagerSort.Sort("Name", users);

            Request(new HttpContext(new HttpRequest("", "http://127.0.0.1/Grid.aspx", ""), new HttpResponse(TextWriter.Null)));
            SortGridView again = new SortGridView { ID = "GridUsers" };
            SortGridView other = new SortGridView { ID = "GridGroups" };
            Assert.Equal("Name", again.SortExpression);
            Assert.Equal(SortDirection.Descending, again.SortDirection);
            Assert.Equal(string.Empty, other.SortExpression);
            Assert.Equal(SortDirection.Ascending, other.SortDirection);
        }

        [Fact]
        public void BindingOrdersTheRowsByTheSortStateAndMarksTheSortedHeader()
        {
            ArrowGridView grid = new ArrowGridView { ID = "Grid", AllowSorting = true, AutoGenerateColumns = false };
            grid.Columns.Add(new BoundField { DataField = "Name", SortExpression = "Name", HeaderText = "Name" });
            grid.GetDataTableDelegate = () => Table("b", "c", "a");
            grid.defaultSortExpression = "Name";

            grid.MyDataBind();
            Assert.Equal(new[] { "a", "b", "c" }, new[] { grid.Rows[0].Cells[0].Text, grid.Rows[1].Cells[0].Text, grid.Rows[2].Cells[0].Text });
            Assert.Equal("Name", grid.SortExpression);

            CManagerSort.Sort("Name", grid);
            grid.MyDataBind();
            Assert.Equal(new[] { "c", "b", "a" }, new[] { grid.Rows[0].Cells[0].Text, grid.Rows[1].Cells[0].Text, grid.Rows[2].Cells[0].Text });
            StringWriter html = new StringWriter();
            grid.HeaderRow.RenderControl(new HtmlTextWriter(html));
            Assert.Contains("&#9660;", html.ToString());
        }

        [Fact]
        public void CheckBoxGridViewSelectionSurvivesThePostbackViewState()
        {
            CheckBoxGridView grid = new CheckBoxGridView { ID = "Grid" };
            Call(grid, "TrackViewState");
            grid.SelectedValues = new List<string> { "k1", "k3" };
            object state = Call(grid, "SaveViewState");

            CheckBoxGridView posted = new CheckBoxGridView { ID = "Grid" };
            Call(posted, "LoadViewState", state);
            Assert.Equal(new List<string> { "k1", "k3" }, posted.SelectedValues);
        }

        [Fact]
        public void PagingKeepsTheSelectionOnlyWhenRememberingState()
        {
            CheckBoxGridView grid = new CheckBoxGridView { ID = "Grid", SelectedValues = new List<string> { "k1" } };
            Call(grid, "OnPageIndexChanged", EventArgs.Empty);
            Assert.Null(grid.SelectedValues);

            grid = new CheckBoxGridView { ID = "Grid", RememberStateAfterSortAndPage = true, SelectedValues = new List<string> { "k1" } };
            Call(grid, "OnPageIndexChanged", EventArgs.Empty);
            Assert.Equal(new List<string> { "k1" }, grid.SelectedValues);
        }

        [Fact]
        public void PostedTicksOnThePageReplaceThatPageOnlyWhenRememberingState()
        {
            Page page = new Page();
            CheckBoxGridView grid = new CheckBoxGridView { ID = "Grid", AllowPaging = true, PageSize = 3, IDFieldName = "ID", RememberStateAfterSortAndPage = true };
            grid.Columns.Add(new BoundField { DataField = "Name" });
            page.Controls.Add(grid);
            Call(grid, "OnInit", EventArgs.Empty);
            grid.SelectedValues = new List<string> { "k1", "k5" };
            grid.PageIndex = 1;
            grid.DataSource = new DataView(Table("a", "b", "c", "d", "e", "f", "g"));
            grid.DataBind();

            // Page 2 shows k4..k6: the browser posts the ticked k4 and k6 under their rendered names, k5 no longer.
            Request(new HttpContext(new FormPost(RenderedName(grid, 0) + "=k4&" + RenderedName(grid, 2) + "=k6")));
            grid.GatherData();
            Assert.Equal(new List<string> { "k1", "k4", "k6" }, grid.SelectedValues);

            grid.RememberStateAfterSortAndPage = false;
            grid.GatherData();
            Assert.Equal(new List<string> { "k4", "k6" }, grid.SelectedValues);
        }

        [Fact]
        public void ATextChangedInARowOfTheEditGridUpdatesThatRow()
        {
            // The dictionary wizard's columns grid: every row editable, its description in TextBox1
            // (a page that rendered it would also accept the box's post).
            Page page = new Page { EnableEventValidation = false };
            EditChkGridView grid = new EditChkGridView { ID = "GridViewColumns", AutoGenerateColumns = false, IDFieldName = "ID" };
            grid.Columns.Add(new TemplateField { ItemTemplate = new CompiledTemplateBuilder(c => c.Controls.Add(new TextBox { ID = "TextBox1" })) });
            page.Controls.Add(grid);
            Call(grid, "OnInit", EventArgs.Empty);
            DataTable table = Table("customers", "orders", "items");
            grid.GetDataTableDelegate = () => table;
            grid.MyDataBind();
            // As the wizard's RowUpdating handler: the row's text box into its data row.
            grid.RowUpdating += (sender, e) => table.Rows[e.RowIndex]["Name"] = ((TextBox)grid.Rows[e.RowIndex].FindControl("TextBox1")).Text;

            // "Orders" typed in the second row's box is posted back.
            IPostBackDataHandler box = (IPostBackDataHandler)grid.Rows[1].FindControl("TextBox1");
            string name = ((Control)box).UniqueID;
            Assert.True(box.LoadPostData(name, new NameValueCollection { { name, "Orders" } }));
            box.RaisePostDataChangedEvent();
            Assert.Equal(new[] { "customers", "Orders", "items" }, new[] { table.Rows[0]["Name"], table.Rows[1]["Name"], table.Rows[2]["Name"] });
            Assert.Equal(-1, grid.EditIndex);
        }

        /// <summary>A page with admin/UserDetails.ascx's user-type radios, none ticked (a directory user's).</summary>
        class RadioPage : ePage
        {
            public RadioButton Basic = new RadioButton { ID = "RadioButtonBasic", GroupName = "UserType" };

            protected override void FrameworkInitialize()
            {
                base.FrameworkInitialize();
                HtmlForm form = new HtmlForm { ID = "form1" };
                Controls.Add(form);
                form.Controls.Add(Basic);
                form.Controls.Add(new RadioButton { ID = "RadioButtonMedium", GroupName = "UserType" });
                form.Controls.Add(new RadioButton { ID = "RadioButtonAdvanced", GroupName = "UserType" });
            }
        }

        [Fact]
        public void ARadioGroupPostedWithoutAChoiceLoadsAsOnDotNet()
        {
            StringWriter html = new StringWriter();
            Request(new HttpContext(new HttpRequest("", "http://127.0.0.1/Grid.aspx", ""), new HttpResponse(html)));
            new RadioPage().ProcessRequest(HttpContext.Current);

            // The page's hidden fields come back (as a form posts them by GET) and nothing for the group: it loads
            // unticked (Mono refused the post).
            string posted = "";
            foreach (string field in new[] { "__VIEWSTATE", "__EVENTVALIDATION" })
            {
                string value = System.Text.RegularExpressions.Regex.Match(html.ToString(), "name=\"" + field + "\"[^>]*value=\"([^\"]*)\"").Groups[1].Value;
                posted += field + "=" + HttpUtility.UrlEncode(value) + "&";
            }
            Request(new HttpContext(new HttpRequest("", "http://127.0.0.1/Grid.aspx", posted.TrimEnd('&')), new HttpResponse(TextWriter.Null)));
            RadioPage page = new RadioPage();
            page.ProcessRequest(HttpContext.Current);
            Assert.True(page.IsPostBack);
            Assert.False(page.Basic.Checked);
        }
    }
}
