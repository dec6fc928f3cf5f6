/*
 * Holds a user's numeric ID, user name and password as plain get/set properties over private
 * fields, with no validation and no loading or saving logic.
 */
using Mono.Data.Sqlite;

namespace MelneRio.Code
{
    class msUser
    {
        #region Members

        int _userid;
        string _username;
        string _password;

        #endregion

        #region Properites

        public int UserID
        {
            get { return _userid; }
            set { _userid = value; }
        }

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        #endregion

    }
}
