using System;
using System.IO;

namespace LB_SmartVisionCommon
{
    /// <summary>
    /// Checks a user name and password against the accounts file Users.txt beside the program.
    /// </summary>
    public class UserManager
    {
        private static UserManager instance;

        /// <summary>
        /// One shared UserManager, made on first use.
        /// </summary>
        public static UserManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UserManager();
                }

                return instance;
            }
        }

        /// <summary>
        /// True when a line "name,password" of Users.txt has this name, ignoring case, and exactly this password.
        /// The file is read at each call, so an account added to it counts without a restart.
        /// </summary>
        public bool Login(string userName, string password)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Users.txt");
            foreach (var line in File.ReadAllLines(path))
            {
                var fields = line.Split(',');
                if (fields.Length == 2
                    && string.Equals(fields[0], userName, StringComparison.OrdinalIgnoreCase)
                    && fields[1] == password)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
