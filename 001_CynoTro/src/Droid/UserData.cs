namespace CynoTro.Helpers
{
    /// <summary>
    /// The signed-in user of the predictions site, kept in the app's database (the password in SecureStorage,
    /// not here) so the next start signs in by itself.
    /// </summary>
    public class UserData
    {
        public string UserEmail { get; set; }
        public string UserPassword { get; set; }
    }
}
