/*
 * Holds one driver's record: its own ID, the ID of the policy it belongs to, last and first name,
 * and the DLN string. Each value is a plain get/set property over a private field with no checks,
 * and the class imports the Sqlite namespace for the New and Load overloads that take a connection
 * or an ID.
 */
using Mono.Data.Sqlite;

namespace MelneRio.Code
{
    class msDriver
    {
        #region Members

        int _driverid;
        /// <summary>
        /// Links this driver to a policy by ID; nothing in this class checks that such a policy
        /// exists.
        /// </summary>
        int _policyid;

        string _lastname;
        string _firstname;
        string _dln;

        #endregion

        #region Properties

        public int DriverID
        {
            get { return _driverid; }
            set { _driverid = value; }
        }

        public int PolicyID
        {
            get { return _policyid; }
            set { _policyid = value; }
        }

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string DLN
        {
            get { return _dln; }
            set { _dln = value; }
        }

        #endregion

        #region Methods

        public void New()
        {
        }

        public void New(SqliteConnection Connection)
        {
        }

        public bool Load()
        {
            return false;
        }

        public bool Load(int DriverID)
        {
            return false;
        }

        public bool Save()
        {
            return false;
        }
        #endregion
    }
}
