/*
 * Hosts a predictions website inside a WebView and switches between a native login panel, a
 * registration panel and the web and navigation panels according to the URLs the WebView loads.
 * OnCreate loads saved credentials through getUser into static properties. OnCreateView then posts
 * them as a form to sign in automatically, or waits for the login and register buttons to post
 * typed values. PredictionWebViewClient reads the shared static flags islogin and islogout, and
 * calls saveUser once a dashboard page finishes after a login click. The file also holds a SQLite
 * store for match alarms, helpers that convert between date and time parts and display strings,
 * two small login and register activities, and a Firebase token service.
 */
using System;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Graphics;
using Android.Support.V7.Widget;
using System.Net.Http;
using Newtonsoft.Json;
using System.Collections.Generic;
using CynoTro.Helpers;
using Android.Support.V4.View;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using ModernHttpClient;
using Firebase.Iid;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Android.Gms.Common;
using SQLite;
using System.IO;
using Xamarin.Essentials;

namespace CynoTro.Droid
{
    /// <summary>
    /// Its static members are shared with PredictionWebViewClient, which reads islogin, islogout
    /// and invalidtxt and calls saveUser, so these statics link the fragment and the client.
    /// </summary>
    public class PredictionWebFragment : Android.Support.V4.App.Fragment,IFragmentVisible
    {
        WebView wv;
        FloatingActionButton backbtn;
        FloatingActionButton refbtn;
        FloatingActionButton fwdbtn;
        FloatingActionButton exitbtn;
        /// <summary>
        /// Assigned from the hosting activity in OnCreate.
        /// </summary>
        public static Activity activity;
        LinearLayout webpanel, navpanel, loginpanel, regpanel;
        Button loginbtn, regbtn, regbtnact, loginbtnback;
        TextView email, pass, regusername, regemail, regpass, emailemptytxt, passwordemptytxt, useremptytxt, emailemptytxt1, passwordemptytxt1;
        /// <summary>
        /// Static so PredictionWebViewClient can show or hide it. It is reassigned on every
        /// OnCreateView, so it points at the label in the most recently inflated view.
        /// </summary>
        public static TextView invalidtxt;

        public static PredictionWebFragment NewInstance()
        {
            // Arguments gets an empty Bundle, so the fragment starts with no arguments.
            var fragment = new PredictionWebFragment() { Arguments = new Bundle() };
            return fragment;
        }
        /// <summary>
        /// Filled by getUser, the login button or the register button, and cleared by the exit
        /// button. The auto-login, login and refresh posts read it.
        /// </summary>
        public static string emailtxt
        {
            get;
            set;
        }

        public static string passtxt
        {
            get;
            set;
        }

        public static string username
        {
            get;
            set;
        }
        /// <summary>
        /// Set true by a login click. OnPageFinished clears it after saving credentials on the
        /// dashboard, and while it is true a starting login page shows the invalid-credentials
        /// label.
        /// </summary>
        public static bool islogin
        {
            get;
            set;
        }
        /// <summary>
        /// Set by the exit button, so the login page that follows sign-out hides the
        /// invalid-credentials label and does not show it.
        /// </summary>
        public static bool islogout
        {
            get;
            set;
        }

        /// <summary>
        /// Read once in OnCreate and then sent as the fcm_token field in the sign-in and
        /// registration posts.
        /// </summary>
        public static string fcm_token { get; set; }
        /// <summary>
        /// Required by IFragmentVisible and does nothing here.
        /// </summary>
        public void BecameVisible()
        {
            
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The availability check runs, but its result does not decide any later step in
            // OnCreate.
            IsPlayServicesAvailable();
            fcm_token = FirebaseInstanceId.Instance.Token;
            activity = Activity;
            // Runs before OnCreateView in the fragment lifecycle, so the auto-login check there
            // already sees the stored email and password.
            getUser();
        }

        /// <summary>
        /// Returns true only when GoogleApiAvailability reports Success. For any other code it asks
        /// whether the error is user-resolvable and returns false either way.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(Activity);
            if (resultCode != ConnectionResult.Success)
            {
                GoogleApiAvailability.Instance.IsUserResolvableError(resultCode);
                return false;
            }
            else
            { 
                return true;
            }
        }


        /// <summary>
        /// Drops and recreates the UserData table, so the table holds at most the one row inserted
        /// here. The freshly created table is empty, so the count check passes and the insert runs.
        /// Only the email goes into SQLite, and the password goes into SecureStorage under the key
        /// "UserPassword".
        /// </summary>
        public static void saveUser()
        {

            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);

            conn.DropTable<UserData>();
            conn.CreateTable<UserData>();

            if (conn.Table<UserData>().Count() == 0)
            {
                UserData currentuser = new UserData();
                currentuser.UserEmail = PredictionWebFragment.emailtxt;
                // Wait blocks the calling thread until SecureStorage finishes writing, so the
                // password is stored before the row is inserted.
                SecureStorage.SetAsync("UserPassword", PredictionWebFragment.passtxt).Wait();
                conn.Insert(currentuser);
            }
        }

        /// <summary>
        /// Copies the stored row into emailtxt and passtxt. Because saveUser keeps at most one row,
        /// the loop runs once or not at all. If several rows existed, the last one would win. Any
        /// exception, such as the table not existing after deleteUser dropped it, is swallowed and
        /// leaves both statics as they were.
        /// </summary>
        public static void getUser()
        {
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);

            try
            {
                TableQuery<UserData> usertq = conn.Table<UserData>();

                foreach (UserData userdata in usertq)
                {
                    PredictionWebFragment.emailtxt = userdata.UserEmail;
                    // Result blocks until SecureStorage returns. Every row reads the same single
                    // key.
                    PredictionWebFragment.passtxt = SecureStorage.GetAsync("UserPassword").Result;
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Drops the whole table and removes the stored password, so a later getUser finds nothing
        /// and a later saveUser recreates the table. Errors are ignored.
        /// </summary>
        public static void deleteUser()
        {
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);

            try
            {
                conn.DropTable<UserData>();
                SecureStorage.Remove("UserPassword");
            }
            catch (Exception)
            {

            }
        }




        /// <summary>
        /// Inflates the layout, resets both flags, binds the views, configures the WebView and
        /// wires every handler. Then, if both stored credentials are present, it posts them so the
        /// user signs in without typing. The WebView client decides which panel appears as pages
        /// load.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.fragment_predictionsweb, container, false);
            islogin = false;
            islogout = false;
            webpanel = view.FindViewById<LinearLayout>(Resource.Id.webpanel);
            navpanel = view.FindViewById<LinearLayout>(Resource.Id.navpanel);
            loginpanel = view.FindViewById<LinearLayout>(Resource.Id.loginpanel);
            regpanel = view.FindViewById<LinearLayout>(Resource.Id.regpanel);
            loginbtn = view.FindViewById<Button>(Resource.Id.login);
            regbtn = view.FindViewById<Button>(Resource.Id.reg);
            regbtnact = view.FindViewById<Button>(Resource.Id.actreg);
            loginbtnback = view.FindViewById<Button>(Resource.Id.backlogin);
            email = view.FindViewById<TextView>(Resource.Id.email);
            pass = view.FindViewById<TextView>(Resource.Id.password);
            regusername = view.FindViewById<TextView>(Resource.Id.regusername);
            regemail = view.FindViewById<TextView>(Resource.Id.regemail);
            regpass = view.FindViewById<TextView>(Resource.Id.regpassword);
            invalidtxt = view.FindViewById<TextView>(Resource.Id.credeincorrect);
            emailemptytxt = view.FindViewById<TextView>(Resource.Id.regemailempty);
            passwordemptytxt = view.FindViewById<TextView>(Resource.Id.regpasswordempty);
            useremptytxt = view.FindViewById<TextView>(Resource.Id.regusernameempty);
            emailemptytxt1 = view.FindViewById<TextView>(Resource.Id.emailempty);
            passwordemptytxt1 = view.FindViewById<TextView>(Resource.Id.passwordempty);
            backbtn = view.FindViewById<FloatingActionButton>(Resource.Id.btnback);
            refbtn = view.FindViewById<FloatingActionButton>(Resource.Id.btnreload);
            fwdbtn = view.FindViewById<FloatingActionButton>(Resource.Id.btnforward);
            exitbtn = view.FindViewById<FloatingActionButton>(Resource.Id.btnexit);

            wv = view.FindViewById<WebView>(Resource.Id.webView1);


            // The client receives the four panels so it can toggle their visibility from page
            // URLs.
            wv.SetWebViewClient(new PredictionWebViewClient(webpanel, navpanel, loginpanel, regpanel));
           

            // The cache is emptied first. CacheElseNetwork then serves cached resources whenever
            // they exist, even stale ones, and goes to the network otherwise.
            wv.ClearCache(true);
            wv.Settings.CacheMode = CacheModes.CacheElseNetwork;
            wv.Settings.LoadsImagesAutomatically = true;
            wv.Settings.JavaScriptEnabled = true;
            wv.Settings.AllowContentAccess = true;
            wv.Settings.DomStorageEnabled = true;
            wv.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.NarrowColumns);
            wv.Settings.SetEnableSmoothTransition(true);

            // Each field's handler hides its own error labels as soon as the user edits that
            // field. The email and password handlers also hide the invalid-credentials label.
            email.TextChanged += (object c, Android.Text.TextChangedEventArgs e) => {
                invalidtxt.Visibility = ViewStates.Gone;
                emailemptytxt1.Visibility = ViewStates.Gone;
            };
            pass.TextChanged += (object c, Android.Text.TextChangedEventArgs e) => {
                invalidtxt.Visibility = ViewStates.Gone;
                passwordemptytxt1.Visibility = ViewStates.Gone;
            };
            regusername.TextChanged += (object c, Android.Text.TextChangedEventArgs e) => {
                useremptytxt.Visibility = ViewStates.Gone;
            };

            regemail.TextChanged += (object c, Android.Text.TextChangedEventArgs e) => {
                emailemptytxt.Visibility = ViewStates.Gone;
            };
            regpass.TextChanged += (object c, Android.Text.TextChangedEventArgs e) => {
                passwordemptytxt.Visibility = ViewStates.Gone;
            };

            // Auto-login needs both a stored email and a stored password, and if either is null or
            // empty nothing loads until a button is pressed.
            if (!string.IsNullOrEmpty(emailtxt) && !string.IsNullOrEmpty(passtxt))
            {
                // Kept false so the dashboard reached by auto-login does not call saveUser again,
                // and a returned login page does not show the invalid-credentials label.
                islogin = false;
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("email", emailtxt);
                postData.Add("password", passtxt);
                postData.Add("fcm_token", fcm_token);

                // Posting FormData
                HttpContent loginDataContent = new FormUrlEncodedContent(postData);

                // Load Webpage
                byte[] postData1 = loginDataContent.ReadAsByteArrayAsync().Result;

                // PostUrl sends the bytes as the POST body. The start of the navigation fires
                // PredictionWebViewClient.OnPageStarted, and because this address contains "sign",
                // the login panel stays visible until the dashboard finishes.
                wv.PostUrl("https://predictions.example/app/signInAction", postData1);
            }

            // Clears the earlier error labels and marks a login attempt. Fields are checked in
            // order, email then password, and the first field that is empty after trimming shows
            // its label and stops the click. The stored value is the untrimmed text.
            loginbtn.Click += (object sender, EventArgs e) => {
                emailemptytxt1.Visibility = ViewStates.Gone;
                passwordemptytxt1.Visibility = ViewStates.Gone;
                invalidtxt.Visibility = ViewStates.Gone;
                islogin = true;
                islogout = false;
                if (email.Text.Trim() != "")
                {
                    emailtxt = email.Text;
                }
                else
                {
                    emailemptytxt1.Visibility = ViewStates.Visible;
                    return;
                }
                if (pass.Text.Trim() != "")
                {
                    passtxt = pass.Text;
                }
                else
                {
                    passwordemptytxt1.Visibility = ViewStates.Visible;
                    return;
                }

                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("email", emailtxt);
                postData.Add("password", passtxt);
                postData.Add("fcm_token", fcm_token);

                // Posting FormData
                HttpContent loginDataContent = new FormUrlEncodedContent(postData);

                // Load Webpage
                byte[] postData1 = loginDataContent.ReadAsByteArrayAsync().Result;

                wv.PostUrl("https://predictions.example/app/signInAction", postData1);
            };

            // Shows only the registration panel and hides the web, navigation and login panels.
            regbtn.Click += (object sender, EventArgs e) => {
                webpanel.Visibility = ViewStates.Gone;
                navpanel.Visibility = ViewStates.Gone;
                loginpanel.Visibility = ViewStates.Gone;
                regpanel.Visibility = ViewStates.Visible;
            };
            // Returns from registration to the login panel alone.
            loginbtnback.Click += (object sender, EventArgs e) => {
                webpanel.Visibility = ViewStates.Gone;
                navpanel.Visibility = ViewStates.Gone;
                loginpanel.Visibility = ViewStates.Visible;
                regpanel.Visibility = ViewStates.Gone;
            };
            // Validates username, email and password in that order, and the first field that is
            // empty after trimming shows its label and stops the click. It does not change
            // islogin, so reaching the dashboard after registering saves credentials only if a
            // login click set islogin earlier.
            regbtnact.Click += (object sender, EventArgs e) => {
                useremptytxt.Visibility = ViewStates.Gone;
                emailemptytxt.Visibility = ViewStates.Gone;
                passwordemptytxt.Visibility = ViewStates.Gone;
                if (regusername.Text.Trim() != "")
                {
                    username = regusername.Text;
                }
                else
                {
                    useremptytxt.Visibility = ViewStates.Visible;
                    return;
                }
                if (regemail.Text.Trim() != "")
                {
                    emailtxt = regemail.Text;
                }
                else
                {
                    emailemptytxt.Visibility = ViewStates.Visible;
                    return;
                }
                if (regpass.Text.Trim() != "")
                {
                    passtxt = regpass.Text;
                }
                else
                {
                    passwordemptytxt.Visibility = ViewStates.Visible;
                    return;
                }
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("full_name", username);
                postData.Add("email", emailtxt);
                postData.Add("password", passtxt);
                postData.Add("fcm_token", fcm_token);

                // Posting FormData
                HttpContent loginDataContent = new FormUrlEncodedContent(postData);

                // Load Webpage
                byte[] postData1 = loginDataContent.ReadAsByteArrayAsync().Result;

                wv.PostUrl("https://predictions.example/app/registerationAction", postData1);
            };
           

            // The flags are set before navigation, so the login page reached after sign-out hides
            // the invalid-credentials label. The stored row, password, cache, history and cookies
            // are all removed before the sign-out post.
            exitbtn.Click += (object sender, EventArgs e) => {
                islogin = false;
                islogout = true;
                deleteUser();
                wv.ClearCache(true);
                wv.ClearHistory();
                var cookieManager = CookieManager.Instance;
                cookieManager.RemoveAllCookie();
                Dictionary<string, string> postData = new Dictionary<string, string>();
                // The email is copied into the form before emailtxt is cleared, so the sign-out
                // post still carries it.
                postData.Add("email", emailtxt);

                // Posting FormData
                HttpContent loginDataContent = new FormUrlEncodedContent(postData);

                // Load Webpage
                byte[] postData1 = loginDataContent.ReadAsByteArrayAsync().Result;
                // Clearing both statics makes the auto-login check fail the next time the view is
                // created.
                emailtxt = passtxt = null;

                wv.PostUrl("https://predictions.example/app/signOut", postData1);
            };

            // Back and forward move only when the WebView's history allows it, and otherwise the
            // click does nothing.
            backbtn.Click += (object sender, EventArgs e) => {
                if (wv.CanGoBack())
                {
                    wv.GoBack();
                }
            };
            fwdbtn.Click += (object sender, EventArgs e) => {
                if (wv.CanGoForward())
                {
                    wv.GoForward();
                }
            };
            // If the WebView reports an original URL, the current page reloads. Otherwise nothing
            // has loaded yet, so it clears the cache and posts a sign-in with the current static
            // credentials and token.
            refbtn.Click += (object sender, EventArgs e) => {
                if (wv.OriginalUrl != null && wv.OriginalUrl != "")
                    wv.Reload();
                else
                {

                    wv.ClearCache(true);

                    Dictionary<string, string> postData = new Dictionary<string, string>();
                    postData.Add("email", emailtxt);
                    postData.Add("password", passtxt);
                    postData.Add("fcm_token", fcm_token);

                    // Posting FormData
                    HttpContent loginDataContent = new FormUrlEncodedContent(postData);

                    // Load Webpage
                    byte[] postData1 = loginDataContent.ReadAsByteArrayAsync().Result;

                    wv.PostUrl("https://predictions.example/app/signInAction", postData1);
                }
            };
            return view;
        }
    }


    /// <summary>
    /// Maps loading URLs to panel visibility and shows a progress dialog while the pager is on item
    /// 2. It depends on the static state of PredictionWebFragment.
    /// </summary>
    public class PredictionWebViewClient : WebViewClient
    {
        /// <summary>
        /// Created on the first qualifying page start and then reused with Show and Dismiss.
        /// </summary>
        ProgressDialog pdiag;
        /// <summary>
        /// Counts resources loaded since the last page start, and OnLoadResource uses it to dismiss
        /// the dialog early.
        /// </summary>
        int resourcecount;

        LinearLayout webpanel, loginpanel, navpanel, regpanel;
        public PredictionWebViewClient(LinearLayout webpanel, LinearLayout navpanel, LinearLayout loginpanel, LinearLayout regpanel)
        {
            this.webpanel = webpanel;
            this.navpanel = navpanel;
            this.loginpanel = loginpanel;
            this.regpanel = regpanel;
            
        }
        public override void OnReceivedLoginRequest(WebView view, string realm, string account, string args)
        {
            base.OnReceivedLoginRequest(view, realm, account, args);
        }
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {            
            base.OnPageStarted(view, url, favicon);
            resourcecount = 0;

            // "login" is tested before "sign", so a URL containing both takes this branch. A login
            // page after a login click shows the invalid-credentials label, and after an exit
            // click it hides it.
            if (url.Contains("login"))
            {
                if (PredictionWebFragment.islogout)
                {
                    PredictionWebFragment.invalidtxt.Visibility = ViewStates.Gone;
                }
                else if (PredictionWebFragment.islogin)
                {
                    PredictionWebFragment.invalidtxt.Visibility = ViewStates.Visible;
                }
                loginpanel.Visibility = ViewStates.Visible;
                regpanel.Visibility = ViewStates.Gone;
                webpanel.Visibility = ViewStates.Gone;
                navpanel.Visibility = ViewStates.Gone;
            }
            else if (url.Contains("sign"))
            {
                
                loginpanel.Visibility = ViewStates.Visible;
                regpanel.Visibility = ViewStates.Gone;
                webpanel.Visibility = ViewStates.Gone;
                navpanel.Visibility = ViewStates.Gone;
            }
            

            if (pdiag == null)
            {
                // Only pager item 2 gets a dialog. If the pager is elsewhere on the first start,
                // pdiag stays null until a later start happens on item 2.
                if (MainActivity.pager.CurrentItem == 2)
                {
                    // Initial for a custom ProgressDialog
                    pdiag = ProgressDialog.Show(view.Context, null, "Page is Loading...");
                    // Cancelable, so the user can dismiss the dialog before loading ends.
                    pdiag.SetCancelable(true);
                }
            }
            else
            {
                if (MainActivity.pager.CurrentItem == 2)
                {
                    pdiag.Show();
                }
            }
        }
        /// <summary>
        /// Dismisses the dialog once more than 10 resources have loaded. For example, the 11th
        /// resource after a page start closes it, even if the page is still loading.
        /// </summary>
        public override void OnLoadResource(WebView view, string url)
        {
            resourcecount++;
            if (resourcecount > 10)
            {
                if (pdiag != null)
                {
                    pdiag.Dismiss();
                }
            }
            base.OnLoadResource(view, url);
        }
        public override void OnPageCommitVisible(WebView view, string url)
        {
            base.OnPageCommitVisible(view, url);
        }
        /// <summary>
        /// A finished URL containing "dashboard" means the sign-in succeeded in the client's view.
        /// It hides the error, saves credentials once if a login click is pending and then clears
        /// islogin, and shows the web and navigation panels. The dialog is dismissed after every
        /// finished page.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            if (url.Contains("dashboard"))
            {
                PredictionWebFragment.invalidtxt.Visibility = ViewStates.Gone;
                if (PredictionWebFragment.islogin)
                {
                    PredictionWebFragment.saveUser();
                    PredictionWebFragment.islogin = false;
                }
                webpanel.Visibility = ViewStates.Visible;
                navpanel.Visibility = ViewStates.Visible;
                loginpanel.Visibility = ViewStates.Gone;
                regpanel.Visibility = ViewStates.Gone;
            }
            if (pdiag != null)
            {
                pdiag.Dismiss();
            }
            base.OnPageFinished(view, url);
        }
    }

    /// <summary>
    /// A single-instance activity whose register button opens RegisterActivity. Finish closes this
    /// activity, so Back does not return to it.
    /// </summary>
    [Activity(Label = "Login", ParentActivity = typeof(MainActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = ".MainActivity")]
    public class LoginActivity : BaseActivity
    {
        Button loginBtn;
        Button regBtn;
        protected override int LayoutResource
        {
            get { return Resource.Layout.fragment_login; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            loginBtn = FindViewById<Button>(Resource.Id.login);
            regBtn = FindViewById<Button>(Resource.Id.reg);

            regBtn.Click += (object sender, EventArgs e) => {
                var LoginActivity = new Intent(this, typeof(RegisterActivity));
                StartActivity(LoginActivity);
                this.Finish();
            };
        }
    }
    /// <summary>
    /// Mirrors LoginActivity. Its login button opens LoginActivity and finishes itself.
    /// </summary>
    [Activity(Label = "Register", ParentActivity = typeof(LoginActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleInstance)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = ".LoginActivity")]
    public class RegisterActivity : BaseActivity
    {
        Button loginBtn;
        Button regBtn;
        protected override int LayoutResource
        {
            get { return Resource.Layout.fragment_reg; }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            loginBtn = FindViewById<Button>(Resource.Id.login);
            regBtn = FindViewById<Button>(Resource.Id.reg);

            loginBtn.Click += (object sender, EventArgs e) => {
                var LoginActivity = new Intent(this, typeof(LoginActivity));
                StartActivity(LoginActivity);
                this.Finish();
            };
        }
    }



    /// <summary>
    /// Logs the refreshed Firebase token and passes it to SendRegistrationToServer, whose body is
    /// empty. The fragment's fcm_token is read only in OnCreate and is not updated here.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class MyFirebaseIIDService : FirebaseInstanceIdService
    {
        const string TAG = "MyFirebaseIIDService";
        public override void OnTokenRefresh()
        {
            var refreshedToken = FirebaseInstanceId.Instance.Token;
            Android.Util.Log.Debug(TAG, "Refreshed: " + refreshedToken);
            SendRegistrationToServer(refreshedToken);
        }

        void SendRegistrationToServer(string token)
        {
        }
    }


    /// <summary>
    /// Event arguments that carry a date string and a time string.
    /// </summary>
    public class DialogEventDTM : EventArgs
    {
        public string date { get; set; }
        public string time { get; set; }
    }

    /// <summary>
    /// Each method opens its own connection to the same database file and calls CreateTable so the
    /// UserAlarm table exists first. The raw queries name the table UserMatchAlarm directly, while
    /// Delete, Insert and Table go through the UserAlarm mapping.
    /// </summary>
    public class MatchAlarmDBCRUD {

        public MatchAlarmDBCRUD()
        {
           
        }

        /// <summary>
        /// Replaces an alarm by removing the row whose primary key equals MatchId and then
        /// inserting a fresh row. The delete is skipped when the table is empty. Unlike the
        /// readers, it catches no exceptions.
        /// </summary>
        public static void saveAlarm(MatchAlarm matchAlarm)
        {
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);
            conn.CreateTable<UserAlarm>();
            if (conn.Table<UserAlarm>().Count() > 0)
            {
                conn.Delete<UserAlarm>(matchAlarm.MatchId);
            }
            UserAlarm userAlarm = new UserAlarm();
            userAlarm.matchid = matchAlarm.MatchId;
            userAlarm.alarmday = matchAlarm.alarmday;
            userAlarm.alarmmonth = matchAlarm.alarmmonth;
            userAlarm.alarmyear = matchAlarm.alarmyear;
            userAlarm.alarmhour = matchAlarm.alarmhour;
            userAlarm.alarmmin = matchAlarm.alarmmin;
            conn.Insert(userAlarm);
        }

        /// <summary>
        /// Copies every stored alarm into a MatchAlarm. If the query throws, the exception is
        /// swallowed and the list built so far, normally empty, is returned.
        /// </summary>
        public static List<MatchAlarm> getAllMatchAlarm()
        {
            List<MatchAlarm> matchAlarms = new List<MatchAlarm>();
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);
            conn.CreateTable<UserAlarm>();
            try
            {
                var query = conn.Query<UserAlarm>("SELECT * FROM UserMatchAlarm ");

                foreach (var alarm in query)
                {
                    MatchAlarm matchAlarm = new MatchAlarm();
                    matchAlarm.MatchId = alarm.matchid;
                    matchAlarm.alarmday = alarm.alarmday;
                    matchAlarm.alarmmonth = alarm.alarmmonth;
                    matchAlarm.alarmyear = alarm.alarmyear;
                    matchAlarm.alarmhour = alarm.alarmhour;
                    matchAlarm.alarmmin = alarm.alarmmin;

                    matchAlarms.Add(matchAlarm);
                }
            }
            catch (Exception)
            {
                
            }
            return matchAlarms;
        }

        /// <summary>
        /// Returns a MatchAlarm with default fields when no row matches or the query fails, and the
        /// last row wins if several match. Callers can use hasMatchAlarm to tell a missing alarm
        /// from a stored one.
        /// </summary>
        public static MatchAlarm getMatchAlarm(int matchid)
        {
            MatchAlarm matchAlarm = new MatchAlarm();
            
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);
            conn.CreateTable<UserAlarm>();
            try
            {
                var query = conn.Query<UserAlarm>("SELECT * FROM UserMatchAlarm WHERE matchid = ?", matchid);
                
                foreach (var alarm in query)
                {                    
                    matchAlarm.MatchId = alarm.matchid;
                    matchAlarm.alarmday = alarm.alarmday;
                    matchAlarm.alarmmonth = alarm.alarmmonth;
                    matchAlarm.alarmyear = alarm.alarmyear;
                    matchAlarm.alarmhour = alarm.alarmhour;
                    matchAlarm.alarmmin = alarm.alarmmin;
                }
            }
            catch (Exception)
            {

            }
            return matchAlarm;
        }

        /// <summary>
        /// True when at least one row has this matchid. No rows or any exception gives false.
        /// </summary>
        public static bool hasMatchAlarm(int matchid)
        {
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);
            conn.CreateTable<UserAlarm>();
            try
            {
                var query = conn.Query<UserAlarm>("SELECT * FROM UserMatchAlarm WHERE matchid = ?", matchid);

                if (query.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by primary key, and does so only when the table has rows. A key with no row
        /// removes nothing.
        /// </summary>
        public static void deleteAlarm(int matchid)
        {
            string sqliteFilename = "myworldcup.db3";
            string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string path = System.IO.Path.Combine(folderPath, sqliteFilename);
            using SQLiteConnection conn = new SQLiteConnection(path, true);
            conn.CreateTable<UserAlarm>();
            if (conn.Table<UserAlarm>().Count() > 0)
            {
                conn.Delete<UserAlarm>(matchid);
            }
        }
    }

    /// <summary>
    /// Converts between numeric date and time parts and display strings such as "22nd", a short
    /// month name and a year, or "07:05 PM".
    /// </summary>
    public class CustomDateFormat
    {
        public CustomDateFormat()
        {

        }

        /// <summary>
        /// Splits on spaces into a day-with-suffix token, a month name and a year, and cuts the
        /// two-letter suffix off the day, so "22nd" becomes 22. The +1 treats stringToIntMonth's
        /// result as zero-based.
        /// </summary>
        public static DateTime getDateFromCustomString(String datestring)
        {
            String[] datearr = datestring.Split(' ');

            int day = Int32.Parse(datearr[0].Substring(0, datearr[0].Length - 2));
            int month = HelperFunctions.stringToIntMonth(datearr[1]);
            int year = Int32.Parse(datearr[2]);

            return new DateTime(year, month + 1, day);
        }

        /// <summary>
        /// The DateTime constructor throws for an impossible combination of day, month and year.
        /// The suffix uses "th" for 11, 12 and 13, and otherwise follows the last digit, so 22
        /// gives "22nd", 12 gives "12th" and 31 gives "31st".
        /// </summary>
        public static String getCustomDate(int day, int month, int year)
        {
            DateTime datetime = new DateTime(year, month, day);
            String complete = "";
       

            if (day.Equals(11) || day.Equals(12) || day.Equals(13))
            {
                complete = "th";
            }
            else if (day % 10 == 1)
            {
                complete = "st";
            }
            else if (day % 10 == 2)
            {
                complete = "nd";
            }
            else if (day % 10 == 3)
            {
                complete = "rd";
            }
            else
            {
                complete = "th";
            }

            // Prints the day and suffix, then the culture's abbreviated month name and the
            // four-digit year.
            return string.Format("{1}{2} {0:MMM} {0:yyyy}", datetime, day, complete);
        }

        /// <summary>
        /// Converts a 24-hour time to a zero-padded 12-hour string. For example, hour 0 and minute
        /// 5 give "12:05 AM", hour 12 and minute 30 give "12:30 PM", and hour 19 and minute 7 give
        /// "07:07 PM".
        /// </summary>
        public static string getCustomTime(int hour, int minute)
        {
            int hournew = hour > 12 ? hour - 12 : hour;
            hournew = hournew == 0 ? 12 : hournew;

            String hourcustom = hournew < 10 ? "0" + hournew.ToString() : hournew.ToString();
            string mincustom = minute < 10 ? "0" + minute.ToString() : minute.ToString();

            return hourcustom + ":" + mincustom + " " + (hour < 12 ? "AM" : "PM");

        }

        /// <summary>
        /// Inverse of getCustomTime. For "07:07 PM", the part after the colon is "07 PM", its last
        /// two characters are "PM", and 7 becomes 19. For "12:05 AM" the hour becomes 0.
        /// </summary>
        public static int getHourFromCustomString(String timestr)
        {
            String[] timearr = timestr.Split(':');

            String ampm = timearr[1].Substring(timearr[1].Length - 2, 2);
            int hour = Int32.Parse(timearr[0]);

            if (ampm.Trim().ToUpper().Equals("PM") && hour < 12)
            {
                hour = hour + 12;
            }
            else if (ampm.Trim().ToUpper().Equals("AM") && hour == 12)
            {
                hour = 0;
            }


            return hour;
        }

        public static int getMinFromCustomString(String timestr)
        {
            String[] timearr = timestr.Split(':');
            // Drops the trailing AM or PM, so "07 PM" becomes "07 ". Int32.Parse accepts trailing
            // whitespace by default, which yields 7.
            int min = Int32.Parse(timearr[1].Substring(0, timearr[1].Length - 2));

            return min;
        }
    }
}
