namespace EvnoRex.Cds {
    using EvnoRex.Cds.Util;

    /// <summary>
    /// Allows for the centralized management of a clinician and their identity
    /// </summary>
    public interface Login {
        /// <summary>
        /// Allows for the initialization of a userspace.
        /// </summary>
        void Initialize();

        /// <summary>
        /// Allows for the resource and memory specific clean up of the login
        /// </summary>
        void Shutdown();

        /// <summary>
        /// Obtains a user profile have logged into the system
        /// </summary>
        /// <returns>The user profile of a clinician</returns>
        User Login();

        /// <summary>
        /// Determines if the application can cease execution
        /// </summary>
        bool CanShutdown {
            // False tells the caller the application should not stop yet.
            get;
        }

        /// <summary>
        /// Determines a user's timeout in seconds from the point of login
        /// </summary>
        int Timeout {
            // Counted in seconds from login, so convert it before passing it to anything that
            // takes milliseconds.
            get;
        }

        /// <summary>
        /// gets an array of attendings
        /// </summary>
        /// <returns>array of users</returns>
        User[] GetAttendings();

        /// <summary>
        /// logs out the current user
        /// </summary>
        void Logout();

        /// <summary>
        /// gets the current logged in user
        /// </summary>
        User CurrentUser {
            // Only a getter is declared, so the current user changes through Login() and Logout()
            // rather than by assignment.
            get;
        }

        /// <summary>
        /// handles shutting down the application
        /// </summary>
        event ShutdownApplicationEvent ShutdownApplicationEvent;
    }
} // namespace EvnoRex.Cds
