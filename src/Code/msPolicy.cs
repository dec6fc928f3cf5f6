using System;
using System.Collections.Generic;

namespace MelneRio.Code
{
    /// <summary>
    /// Data holder for a policy. Monetary fields are whole cents, so 1415 means $14.15.
    /// </summary>
    class msPolicy
    {
        private int _policyid;
        private int _d_policy_id;
        private int _d_policyimage_num;
        private string _displayvalue;
        private string _policynumber;
        private DateTime _effdate;
        private DateTime _expdate;
        private DateTime _duedate;
        private PolicyStatus _policystatusid;
        private bool _iseft;
        private int _paymentamount;
        private int _paidinfullamount;
        private decimal _hometimezone;
        private int _agencyid;
        private int _d_agency_id;
        private string _agencyname;
        private string _agencyphone;
        private List<msVehicle> _vehicles;
        private List<msDriver> _drivers;        
        private bool _isdatacurrent;
        private DateTime _lastupdatedatetime;

        /// <summary>
        /// Unique ID Primary Key assigned to the Policy from the MASH DataStore.tdPolicy.PolicyID
        /// </summary>
        public int PolicyID
        {
            get { return _policyid; }
            set { _policyid = value; }
        }
        /// <summary>
        /// Unique ID Primary Key assigned to the Policy from the MASH DataStore.tdPolicy.d_Policy_id
        /// </summary>
        public int d_policy_id
        {
            get { return _d_policy_id; }
            set { _d_policy_id = value; }
        }
        /// <summary>
        /// Unique ID Primary Key assigned to the Policy from the MASH DataStore.tdPolicy.d_policyImageNum
        /// </summary>
        public int d_policyimage_num
        {
            get { return _d_policyimage_num; }
            set { _d_policyimage_num = value; }
        }
        /// <summary>
        /// Name / Description of the Policy, used to display to the user (Primary Insured Last Name)
        /// </summary>
        public string DisplayValue
        {
            get { return _displayvalue; }
            set { _displayvalue = value; }
        }
        /// <summary>
        /// Policy Number
        /// </summary>
        public string PolicyNumber
        {
            get { return _policynumber; }
            set { _policynumber = value; }
        }
        /// <summary>
        /// Date the Policy becomes Effective
        /// </summary>
        public DateTime EffDate
        {
            get { return _effdate; }
            set { _effdate = value; }
        }
        /// <summary>
        /// Date the Policy Expires
        /// </summary>
        public DateTime ExpDate
        {
            get { return _expdate; }
            set { _expdate = value; }
        }
        /// <summary>
        /// Date a Payment is Due
        /// </summary>
        public DateTime DueDate
        {
            get { return _duedate; }
            set { _duedate = value; }
        }
        /// <summary>
        /// Status of the Policy
        /// </summary>
        public PolicyStatus PolicyStatusID
        {
            get { return _policystatusid; }
            set { _policystatusid = value; }
        }
        /// <summary>
        /// Indicates that a policy is in an electronic funds transfer payment plan.  If true no payments should be made by the user.
        /// </summary>
        public bool IsEFT
        {
            get { return _iseft; }
            set { _iseft = value; }
        }
        /// <summary>
        /// Amount that the next Payment is a Policy.  All monetary amounts are Cents (Dollars * 100). 
        /// (i.e. $14.15 is stored/returned as 1415)
        /// </summary>
        public int PaymentAmount
        {
            get { return _paymentamount; }
            set { _paymentamount = value; }
        }
        /// <summary>
        /// Amount that the Policy costs if paid in Full.  All monetary amounts are Cents (Dollars * 100). 
        /// (i.e. $14.15 is stored/returned as 1415)
        /// </summary>
        public int PaidInFullAmount
        {
            get { return _paidinfullamount; }
            set { _paidinfullamount = value; }
        }
        /// <summary>
        /// Time Difference from GMT Time assoicated with the Home State of the Policy.
        /// </summary>
        public decimal HomeTimeZone
        {
            get { return _hometimezone; }
            set { _hometimezone = value; }
        }
        /// <summary>
        /// Unique ID Primary Key assigned to the Agency from the MASH DataStore.tdAgencyMaster.d_AgencyID
        /// </summary>
        public int AgencyID
        {
            get { return _agencyid; }
            set { _agencyid = value; }
        }
        /// <summary>
        /// Unique ID Primary Key assigned to the Agency from the MASH DataStore.tdAgencyMaster.d_Agency_id
        /// </summary>
        public int d_agency_id
        {
            get { return _d_agency_id; }
            set { _d_agency_id = value; }
        }
        /// <summary>
        /// Name of Agency.  Retrieved from the MASH DataStore.tdAgencyMaster.AgencyName
        /// </summary>
        public string AgencyName
        {
            get { return _agencyname; }
            set { _agencyname = value; }        
        }
        /// <summary>
        /// Phone Number of the Agency.  Retrieved from the MASH DataStore.tdAgencyMaster.AgencyPhone
        /// </summary>
        public string AgencyPhone
        {
            get { return _agencyphone; }
            set { _agencyphone = value; }
        }
        /// <summary>
        /// List of all Vehicles for a Policy.  See the Vehicle Object.
        /// </summary>
        public List<msVehicle> Vehicles
        {
            get { return _vehicles; }
            set { _vehicles = value; }
        }
        /// <summary>
        /// List of all Drivers assigned to a Policy.  See the Driver Object.
        /// </summary>
        public List<msDriver> Drivers
        {
            get { return _drivers; }
            set { _drivers = value; }
        }
        /// <summary>
        /// Flag used by the MASH Object to determine whether the Policy Object has been updated.  
        /// This flag should be Set to True after a Policy Object is retrieved using the MASH Object.
        /// </summary>
        public bool IsDataCurrent
        {
            get { return _isdatacurrent; }
            set { _isdatacurrent = value; }
        }
        /// <summary>
        /// The LastUpdateDateTime is used to reconcile Object as well as Database data.
        /// </summary>
        public DateTime LastUpdateDateTime
        {
            get { return _lastupdatedatetime; }
            set { _lastupdatedatetime = value; }
        }

        /// <summary>
        /// This is an ordinary method rather than a constructor, and its body is empty.
        /// </summary>
        public void New()
        {
        }

        /// <summary>
        /// Executes a query on the Local SQLite Database and uses the only retreived Policy's Data to load the 
        /// Policy Object
        /// </summary>

        public bool LoadFromLocalDatabase()
        {

            // Every row in Policy is read, and each one overwrites the properties, so when several
            // rows exist the last one read wins. With no rows, the properties keep their earlier
            // values.
            Boolean loaded = false;
            Mono.Data.Sqlite.SqliteConnection connection = helperlib.GetConnection();

            String selectSQLQuery = "SELECT PolicyID, DisplayValue, PolicyNumber, EffDate, ExpDate, StatusID, IsEFT, PaymentAmount, PaidInFullAmount, LastUpdateDateTimeString, HomeTimeZone, d_policy_id, d_policyimage_num FROM Policy";

            using (connection)
            using (Mono.Data.Sqlite.SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = selectSQLQuery;
                command.CommandType = System.Data.CommandType.Text;

                // The connection is opened only after the command text is set, right before the
                // query runs.
                connection.Open();

                using (Mono.Data.Sqlite.SqliteDataReader reader = command.ExecuteReader())

                while (reader.Read())
                {
                    PolicyID = (int)reader["PolicyID"];
                    DisplayValue = (string)reader["DisplayValue"];
                    PolicyNumber = (string)reader["PolicyNumber"];
                    // Dates are stored as text and parsed with DateTime.Parse under the current
                    // culture. Changing the stored format affects every parse here.
                    EffDate = DateTime.Parse((string)reader["EffDate"]);
                    ExpDate = DateTime.Parse((string)reader["ExpDate"]);
                    // Each cast assumes the column holds exactly that CLR type. Any other type
                    // throws InvalidCastException.
                    PolicyStatusID = (PolicyStatus)reader["StatusID"];
                    IsEFT = (bool)reader["IsEFT"];
                    PaymentAmount = (int)reader["PaymentAmount"];
                    PaidInFullAmount = (int)reader["PaidInFullAmount"];
                    LastUpdateDateTime = DateTime.Parse((string)reader["LastUpdateDateTimeString"]);
                    HomeTimeZone = (decimal)reader["HomeTimeZone"];
                    d_policy_id = (int)reader["d_policy_id"];
                    d_policyimage_num = (int)reader["d_policyimage_num"];
                    loaded = true;
                }

            }
            return loaded;
        }


        public bool LoadFromLocalDatabase(int PolicyID)
        {
            return false;
        }


        public bool LoadFromWebService(String username, String password)
        {
            return false;
        }


        public bool SaveToLocalDatabase()
        {
            return false;
        }

    }
}
