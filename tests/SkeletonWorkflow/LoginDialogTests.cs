using System.Web.Services.Protocols;
using EvnoRex.Cds;
using SkeletonWorkflow.Gui;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The login dialog's user, read after OK, comes from the CDS server's AuthorSet for the
    /// author typed in the dialog.
    /// </summary>
    [Collection("SkeletonWorkflow")]
    public class LoginDialogTests
    {
        private static User userFor(string author)
        {
            TestServer.EnsureStarted();
            Workflow.Instance.CdsEndPoint = EndPoint.GetApplicationEndPoint();
            SkeletonWorkflow.Properties.Settings.Default.Details = new ConnectionDetails
            {
                Url = "http://127.0.0.1:18181/cds",
                UserName = "",
                Password = "",
                AccountID = "",
                Author = author
            };
            using (LoginDialog dialog = new LoginDialog())
            {
                return dialog.User;
            }
        }

        [Fact]
        public void KnownAuthorGivesTheServersNameAndId()
        {
            User user = userFor(KnownAuthor.Id);

            Assert.Equal(KnownAuthor.Id, user.AuthorProfileId);
            Assert.Equal(KnownAuthor.First, user.Name.FirstName);
            Assert.Equal(KnownAuthor.Last, user.Name.LastName);
            Assert.Equal(KnownAuthor.ExternalId, user.Name.ID);
        }

        [Fact]
        public void UnknownAuthorFailsTheLogin()
        {
            Assert.ThrowsAny<SoapException>(() => userFor("2.999.10.9999"));
        }

        /// <summary>
        /// An author of stubs/CdsServer's data file.
        /// </summary>
        private static class KnownAuthor
        {
            public const string Id = "2.999.10.1001";
            public const string First = "Alice";
            public const string Last = "Carter";
            public const string ExternalId = "AC1001";
        }
    }
}
