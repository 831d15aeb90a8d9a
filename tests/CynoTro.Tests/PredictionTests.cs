/*
 * Exercises the predictions tab: login and register forms, the signed-in site in its web view,
 * navigation, and sign-out. Start rebuilds the dashboard's pager so the fragment is created on
 * page 2 the way the app creates it. Start can wipe the stored user and the fragment's static
 * email and password fields, simulating a first launch, a relaunch or a restart of the tab alone.
 * Results are read from the screen dump through Shown and from the web view's URL, title and text.
 * NewUser creates accounts straight on the site over HTTP, each with a random email suffix so
 * tests sharing the backend never collide.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Webkit;
using Android.Widget;
using CynoTro.Droid;
using Xunit;

namespace CynoTro.Tests
{
    /// <summary>
    /// The predictions tab, started from its NewInstance as page 2 of the dashboard's pager, against the backend
    /// replacement's predictions site: sign in, register, the site in the web view, sign out.
    /// </summary>
    public class PredictionTests
    {
        /// <summary>
        /// Base address of the site's pages; expected URLs append a page name to it.
        /// </summary>
        const string Site = "https://predictions.example/app/";
        readonly Backend.BackendServer server = TestApp.Server;
        PredictionWebFragment tab;

        /// <summary>
        /// Runs for each test and hands the app the shared backend, in case another class left a
        /// different one in use.
        /// </summary>
        public PredictionTests() => TestApp.Use(server);

        /// <summary>The dashboard's pages (MainActivity's TabsAdapter): the predictions tab is page 2.</summary>
        class Tabs : FragmentStatePagerAdapter
        {
            /// <summary>
            /// Set only when the pager asks for page 2, so it stays null if that page was never
            /// created.
            /// </summary>
            public PredictionWebFragment Tab;
            public Tabs(FragmentManager fm) : base(fm) { }
            public override int Count => 4;
            /// <summary>
            /// Pages other than 2 are empty fragments, so only page 2 builds a predictions tab.
            /// </summary>
            public override Fragment GetItem(int position) => position == 2 ? Tab = PredictionWebFragment.NewInstance() : new Fragment();
        }

        /// <summary>A new start of the app's process (or of the tab alone) on the predictions tab; the user stored by a sign-in is kept or not.</summary>
        void Start(bool keepStoredUser = false, bool sameProcess = false)
        {
            Device.Reset();
            Device.Install(typeof(PredictionWebFragment).Assembly);
            if (!keepStoredUser)
                PredictionWebFragment.deleteUser();
            if (!sameProcess)
                PredictionWebFragment.emailtxt = PredictionWebFragment.passtxt = null;
            var host = (Device.FragmentHost)Device.Start(typeof(Device.FragmentHost));
            var tabs = new Tabs(host.SupportFragmentManager);
            Device.Run(() =>
            {
                MainActivity.pager = new Android.Support.V4.View.ViewPager(host);
                host.FindViewById<FrameLayout>(Device.FragmentHost.ContainerId).AddView(MainActivity.pager);
                MainActivity.pager.Adapter = tabs;
                // Selecting page 2 without animation makes the pager create that fragment before
                // Idle returns.
                MainActivity.pager.SetCurrentItem(2, false);
            });
            Device.Idle();
            // Read only after Idle, because the pager creates the fragment asynchronously.
            tab = tabs.Tab;
        }

        /// <summary>
        /// Looked up on every use, so it always comes from the current tab's view.
        /// </summary>
        WebView Web => tab.View.FindViewById<WebView>(Resource.Id.webView1);

        /// <summary>
        /// The word boundary stops a match inside a longer id, so "login" does not match
        /// "#loginpanel".
        /// </summary>
        static bool Shown(string id) => Regex.IsMatch(Device.Screen(), "#" + id + "\\b");

        /// <summary>A user registered on the site itself (not through the app); password "secret".</summary>
        string NewUser(string name)
        {
            // Spaces are stripped and 8 GUID hex digits appended, so "Cy Later" gives "CyLater"
            // plus 8 digits at example.com.
            var email = name.Replace(" ", "") + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            // Redirects are not followed and the response is not checked. Wait blocks until the
            // site has taken the form, so the account exists before the test goes on.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
                http.PostAsync("http://127.0.0.1:" + server.Port + "/app/registerationAction", new FormUrlEncodedContent(
                    new Dictionary<string, string> { ["full_name"] = name, ["email"] = email, ["password"] = "secret" })).Wait();
            return email;
        }

        static void SignIn(string email, string password = "secret")
        {
            Device.Type("email", email);
            Device.Type("password", password);
            // Both fields are typed before the tap, since the login button reads them when tapped.
            Device.Tap("login");
        }

        [Fact]
        public void EmptyEmailOrPasswordShowsItsMessageAndPostsNothing()
        {
            Start();
            Device.Tap("login");
            Assert.True(Shown("emailempty"));
            // An empty email reports only the email message, even though the password is empty
            // too.
            Assert.False(Shown("passwordempty"));

            Device.Type("email", "fan@example.com");
            Device.Tap("login");
            Assert.False(Shown("emailempty"));
            Assert.True(Shown("passwordempty"));
            // With no stored user the start posted no sign-in either.
            Assert.Null(Web.Url);
        }

        [Fact]
        public void WrongPasswordShowsCredentialsIncorrect()
        {
            var email = NewUser("Wes");
            Start();
            SignIn(email, "wrong");

            Assert.True(Shown("credeincorrect"));
            Assert.True(Shown("loginpanel"));
            Assert.False(Shown("webpanel"));
            // A failed sign-in leaves the web view on the site's login page while the app keeps
            // its own login panel showing.
            Assert.StartsWith(Site + "login", Web.Url);
        }

        [Fact]
        public void RegisterThenSignIn()
        {
            // Built here rather than through NewUser because the app's own register form must
            // create this account.
            var email = "ann" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            Start();
            Device.Tap("reg");
            Device.Type("regusername", "Ann Lee");
            Device.Type("regemail", email);
            Device.Type("regpassword", "secret");
            Device.Tap("actreg");
            // Proves the form reached the backend, not just the web view.
            Assert.True(server.HasUser(email));
            Assert.Contains("Welcome, Ann Lee.", Web.Text);

            // This start drops the stored user, so the second sign-in has to go through the login
            // form.
            Start();
            SignIn(email);
            Assert.Equal(Site + "dashboard", Web.Url);
            Assert.Contains("Welcome, Ann Lee.", Web.Text);
        }

        [Fact]
        public void SignInShowsTheDashboardAndTheNextStartSignsInByItself()
        {
            var email = NewUser("Bo");
            Start();
            SignIn(email);
            Assert.True(Shown("webpanel") && Shown("navpanel"));
            Assert.False(Shown("loginpanel"));
            Assert.Equal("Dashboard - Predictions", Web.Title);
            Assert.Empty(Device.Dialogs);
            // The app's database keeps the user's email, not the password (it is in SecureStorage).
            var db = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "myworldcup.db3");
            // Exactly one stored row must carry this email, and its password column must be null.
            using (var conn = new SQLite.SQLiteConnection(db, true))
                Assert.Null(Assert.Single(conn.Table<CynoTro.Helpers.UserData>().ToList(), u => u.UserEmail == email).UserPassword);

            // A fresh process that keeps the stored user signs in again by itself and lands on the
            // dashboard.
            Start(keepStoredUser: true);
            Assert.True(Shown("webpanel"));
            Assert.Equal(Site + "dashboard", Web.Url);
            Assert.Contains("Welcome, Bo.", Web.Text);
        }

        [Fact]
        public void BackForwardAndReloadMoveThroughTheSite()
        {
            Start();
            SignIn(NewUser("Cy"));
            Device.TapLink("webView1", "Leaderboard");
            Assert.Equal("Leaderboard - Predictions", Web.Title);

            Device.Tap("btnback");
            Assert.Equal(Site + "dashboard", Web.Url);
            Device.Tap("btnforward");
            Assert.Equal(Site + "leaderboard", Web.Url);

            // The leaderboard is already loaded, so the new user appears only after the reload
            // button fetches it again.
            NewUser("Cy Later");
            Assert.DoesNotContain("Cy Later", Web.Text);
            Device.Tap("btnreload");
            Assert.Contains("Cy Later", Web.Text);
        }

        [Fact]
        public void ExitSignsOutForgetsTheUserAndShowsTheLoginPanel()
        {
            Start();
            SignIn(NewUser("Di"));
            Device.Tap("btnexit");

            Assert.True(Shown("loginpanel"));
            Assert.False(Shown("webpanel") || Shown("navpanel") || Shown("credeincorrect"));
            Assert.Null(CookieManager.Instance.GetCookie(Site));

            // Even with the stored user and the static fields kept, the tab opens on login and
            // loads nothing, so exit cleared both.
            Start(keepStoredUser: true, sameProcess: true);
            Assert.True(Shown("loginpanel"));
            Assert.Null(Web.Url);
        }

        [Fact]
        public void LoginAndRegisterActivitiesOpenEachOther()
        {
            Device.Reset();
            Device.Start("LoginActivity", typeof(LoginActivity).Assembly);
            Device.Tap("reg");
            // Single proves the login screen is no longer in the activity list once the register
            // screen opens.
            Assert.IsType<RegisterActivity>(Assert.Single(Device.Activities));

            Device.Tap("login");
            Assert.IsType<LoginActivity>(Assert.Single(Device.Activities));
        }
    }
}
