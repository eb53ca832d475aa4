using System.Windows.Forms;
using EvnoRex.Cds;
using MDW;
using Xunit;
using ZaldeTia;

namespace Tests
{
    /// <summary>
    /// The start path as Program.Main joins it: the splash, CentralController(splash) with the
    /// modal login, and the message loop until the worklist window shows the first worklist.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class StartPathTests
    {
        [Fact]
        public void StartLogsInAndShowsTheNewWorklistsItems()
        {
            using (MdwSession session = new MdwSession())
            {
                WorklistView worklistView = MdwSession.Find<WorklistView>();
                ListBoxCtrl items = MdwSession.Control<ListBoxCtrl>(worklistView, "lbItems");

                Assert.True(MdwSession.Pump(() => items.Rows.Count > 0 && !session.Splash.Visible));
                Assert.True(worklistView.Visible);
                Assert.Equal("2.999.10.1001", Workflow.Instance.CdsEndPoint.Author.AuthorProfileId);
                Assert.Equal(3, items.Rows.Count);
                Assert.Equal("Maria Gonzales", items.Rows[0][items.Columns.IndexOf("Patient")].Text);

                session.Unload();
                Assert.Equal(1, session.Exits);
            }
        }
    }
}
