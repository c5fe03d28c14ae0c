using Firebase.Auth;
using Firebase.Database;

namespace Pandemic_Leader.Helpers
{
    /// <summary>
    /// Holds the one sign-in service and database the menu uses. InitializeFirebase runs in
    /// MainActivity.OnCreate, before any of the getters.
    /// </summary>
    public class Firebase_Manager
    {
        private static Firebase_Manager instance;

        private FirebaseAuth auth;
        private FirebaseDatabase database;

        public static Firebase_Manager GetInstance()
        {
            if (instance == null)
            {
                instance = new Firebase_Manager();
            }
            return instance;
        }

        public void InitializeFirebase()
        {
            auth = FirebaseAuth.Instance;
            database = FirebaseDatabase.Instance;
        }

        /// <summary>
        /// Signs the anonymous user out. MainActivity.OnDestroy then deletes it, so the next start
        /// signs in anew.
        /// </summary>
        public void EndSession()
        {
            auth?.SignOut();
        }

        public FirebaseAuth GetAuthInstance()
        {
            return auth;
        }

        public FirebaseDatabase GetDatabase()
        {
            return database;
        }
    }
}
