/*
 * Builds a LoginDialog against the local CDS test server for a given author and checks the user it
 * yields: a known author's name and ids, a SOAP fault for an unknown author, and a full Login()
 * run that ends logged in without the typed password in the serialized settings. Every test goes
 * through userFor, which resets the shared endpoint and settings first, so the tests do not depend
 * on each other's order.
 */
using System;
using System.Web.Services.Protocols;
using System.Windows.Forms;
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
            // The settings below point the dialog at a local server, so that server has to be
            // running before the dialog is built.
            TestServer.EnsureStarted();
            // Workflow.Instance is shared by the whole collection, so the endpoint and the Details
            // settings are set again on each call rather than inherited from an earlier test.
            Workflow.Instance.CdsEndPoint = EndPoint.GetApplicationEndPoint();
            SkeletonWorkflow.Properties.Settings.Default.Details = new ConnectionDetails
            {
                Url = "http://127.0.0.1:18181/cds",
                UserName = "",
                Password = "",
                AccountID = "",
                Author = author
            };
            // The dialog is never shown here; its User is read straight after construction. The
            // unknown-author test expects the SoapException from that lookup to come out of this
            // method.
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

        [Fact]
        public void AnOkLoginIsLoggedInAndItsPasswordIsNotStored()
        {
            // The first call only loads the known author into the settings; its returned user is
            // not needed.
            userFor(KnownAuthor.Id);
            // Puts a password into the in-memory Details as if it were typed, so the last
            // assertion can check that it never reaches the serialized value.
            SkeletonWorkflow.Properties.Settings.Default.Details.Password = "pw-typed";
            // A fresh instance of the configured login type, made with its parameterless
            // constructor, so the logged-in state checked below belongs to this test alone.
            Login login = (Login)Activator.CreateInstance(Workflow.Instance.Login.GetType());
            // Login() shows the dialog modally. This handler runs whenever the modal loop goes
            // idle and closes the dialog with OK once it is visible, in place of a user's click.
            EventHandler ok = delegate
            {
                LoginDialog dialog = MdwSession.Find<LoginDialog>();
                if (dialog != null && dialog.Visible) { dialog.DialogResult = DialogResult.OK; }
            };
            Application.Idle += ok;
            try
            {
                Assert.Equal(KnownAuthor.Id, login.Login().AuthorProfileId);
            }
            finally
            {
                // Unhooked in finally so that later tests' message loops do not close their
                // dialogs, and Shutdown runs even if Login() throws.
                Application.Idle -= ok;
                login.Shutdown();
            }

            // IsLoggedIn is read by reflection from the concrete type, not through the Login type.
            Assert.True((bool)login.GetType().GetProperty("IsLoggedIn").GetValue(login));
            Assert.DoesNotContain("pw-typed", (string)SkeletonWorkflow.Properties.Settings.Default.PropertyValues["Details"].SerializedValue);
        }

        /// <summary>
        /// An author of stubs/CdsServer's data file.
        /// </summary>
        private static class KnownAuthor
        {
            /// <summary>
            /// These values have to match the server's data file entry for this author; changing
            /// one without the other breaks the known-author tests.
            /// </summary>
            public const string Id = "2.999.10.1001";
            public const string First = "Alice";
            public const string Last = "Carter";
            public const string ExternalId = "AC1001";
        }
    }
}
