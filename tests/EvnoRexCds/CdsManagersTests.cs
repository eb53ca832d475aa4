/*
 * These tests run the template and macro managers, and one GUI settings class, through the
 * Workflow singleton that every test here shares. The constructor starts the in-process server and
 * sets the CDS end point before each test. Loading a template also needs a current login, so the
 * test puts one into Workflow's private _login field by reflection and restores the old value in a
 * finally block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Services.Protocols;
using EvnoRex.Cds;
using EvnoRex.Cds.Implementations;
using EvnoRex.Cds.Implementations.Gui;
using EvnoRex.Cds.Registry;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The template and macro managers that Workflow loads from tests/App.config, against the CDS
    /// server stand-in and its data (stubs/CdsServer/cds-data.xml).
    /// </summary>
    public class CdsManagersTests
    {
        /// <summary>
        /// This is an author profile id the tests expect the server's data to hold, while
        /// 2.999.10.4040 is expected to be missing.
        /// </summary>
        private const string Author = "2.999.10.1001";

        public CdsManagersTests()
        {
            TestServer.EnsureStarted();
            // xUnit creates a new instance for each test, so this runs before every test, but
            // EnsureStarted starts the host only the first time.
            Workflow.Instance.CdsEndPoint = EndPoint.GetApplicationEndPoint();
        }

        private static User user(string id)
        {
            return new User { AuthorProfileId = id };
        }

        [Fact]
        public void WorkflowLoadsTheManagersNamedInTheConfig()
        {
            Assert.IsType<CdsTemplateManager>(Workflow.Instance.TemplateManager);
            Assert.Equal("EvnoRex.Cds.Implementations.CdsMacroManager", Workflow.Instance.MacroManager.GetType().FullName);
        }

        [Fact]
        public void ListsTheServersWorktypesAndLoadsATemplatesContent()
        {
            TemplateIterator it = Workflow.Instance.TemplateManager.ListTemplates(null, null, user(Author));
            List<string> worktypes = new List<string>();
            Template chest = null;
            while (it.MoveNext())
            {
                worktypes.Add(it.Current.Worktype.Code + "=" + it.Current.Worktype.Description);
                // Listing returns templates without their content, so Content is null here and
                // only LoadTemplate below fills it.
                Assert.Null(it.Current.Content);
                if (it.Current.Worktype.Code == "XRCHEST") chest = it.Current;
            }
            Assert.Equal(new[] { "XRCHEST=Chest X-ray", "CTHEAD=CT Head", "USABD=Abdominal ultrasound" }, worktypes);

            // LoadTemplate takes the user of the current login.
            FieldInfo loginField = typeof(Workflow).GetField("_login", BindingFlags.NonPublic | BindingFlags.Instance);
            // The current login is kept so the finally block can put it back even if LoadTemplate
            // throws.
            object saved = loginField.GetValue(Workflow.Instance);
            loginField.SetValue(Workflow.Instance, new LoggedInUser(user(Author)));
            try
            {
                // Because chest is passed by ref, it holds whatever template object LoadTemplate
                // leaves there.
                Workflow.Instance.TemplateManager.LoadTemplate(ref chest);
            }
            finally
            {
                loginField.SetValue(Workflow.Instance, saved);
            }
            Assert.StartsWith("<ClinicalDocument", chest.Content);
            Assert.Contains("code=\"XRCHEST\"", chest.Content);
            Assert.Contains("The lungs are clear.", chest.Content);
        }

        [Fact]
        public void AnAuthorTheServerDoesNotKnowFailsTheTemplateList()
        {
            // ThrowsAny also accepts types derived from SoapException, so the exact fault class
            // the proxy raises does not matter.
            SoapException fault = Assert.ThrowsAny<SoapException>(() => Workflow.Instance.TemplateManager.ListTemplates(null, null, user("2.999.10.4040")));
            Assert.Contains("Unknown author", fault.Message);
        }

        [Fact]
        public void ListsTheMacrosOfTheAuthorsThreeFolders()
        {
            MacroIterator it = Workflow.Instance.MacroManager.ListMacros(null, user(Author));
            List<string> macros = new List<string>();
            string followUp = null;
            while (it.MoveNext())
            {
                macros.Add(it.Current.Name + (it.Current.IsShared ? " (shared)" : ""));
                if (it.Current.Name == "Follow-up") followUp = it.Current.Content;
            }
            // The expected order lists the author's own macros first and the shared ones after
            // them, five in all.
            Assert.Equal(new[] { "Normal chest", "Follow-up", "No change (shared)", "Comparison (shared)", "Clinical correlation (shared)" }, macros);
            Assert.Equal("Recommend follow-up imaging in 3 months.", followUp);
        }

        [Fact]
        public void SavedSearchColumnsThatAreNoCriterionAreLeftOut()
        {
            // In the saved list, "Gone" matches none of the criteria below, so only "Name" should
            // be selected, and "Date" stays unselected because it was not saved.
            new AdvancedSearchColumnSettings { ColumnSettings = new List<string> { "Gone", "Name" } }.Save();

            using (AdvancedSearchColumnSelector selector = new AdvancedSearchColumnSelector(new[] { new Criterion { Name = "Name" }, new Criterion { Name = "Date" } }))
            {
                Assert.Equal(new[] { "Name" }, selector.SelectedCriteria.Select(c => c.Name));
            }
        }

        /// <summary>
        /// A login that already holds its user.
        /// </summary>
        private class LoggedInUser : Login
        {
            /// <summary>
            /// Every other member returns a fixed value or does nothing, and the held user is
            /// handed out through both CurrentUser and Login().
            /// </summary>
            private readonly User _user;
            public LoggedInUser(User user) { _user = user; }
            public User CurrentUser { get { return _user; } }
            public void Initialize() { }
            public void Shutdown() { }
            public User Login() { return _user; }
            public bool CanShutdown { get { return true; } }
            public int Timeout { get { return 0; } }
            public User[] GetAttendings() { return new User[0]; }
            public void Logout() { }
            /// <summary>
            /// The empty accessors drop any handler, so this login never raises
            /// ShutdownApplicationEvent.
            /// </summary>
            public event ShutdownApplicationEvent ShutdownApplicationEvent { add { } remove { } }
        }
    }
}
