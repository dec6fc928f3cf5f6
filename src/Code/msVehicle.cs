/*
 * Holds one vehicle record tied to a policy: ids, model year, make, model, VIN, and the latest
 * mileage reading with its date. Each value is a property over a private backing field.
 */
using System;

using Mono.Data.Sqlite;


namespace MelneRio.Code
{
    class msVehicle
    {
        private int _vehicleid;
        public int VehicleID { get { return _vehicleid; } set { _vehicleid = value; } }

        /// <summary>
        /// d_vehicle_num is kept apart from VehicleID, so one record carries two separate integer
        /// identifiers.
        /// </summary>
        private int _d_vehicle_num;
        public int d_vehicle_num { get { return _d_vehicle_num; } set { _d_vehicle_num = value; } }


        private int _policyid;
        public int PolicyID { get { return _policyid; } set { _policyid = value; } }

        private int _vehicleyear;
        public int VehicleYear { get { return _vehicleyear; } set { _vehicleyear = value; } }

        private string _vehiclemake;
        public string VehicleMake { get { return _vehiclemake; } set { _vehiclemake = value; } }

        private string _vehiclemodel;
        public string VehicleModel { get { return _vehiclemodel; } set { _vehiclemodel = value; } }

        private string _vin;
        public string VIN { get { return _vin; } set { _vin = value; } }

        /// <summary>
        /// DateTime is a value type, so a record whose reading date was never set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _lastmileagedate;
        public DateTime LastMileageDate { get { return _lastmileagedate; } set { _lastmileagedate = value; } }

        /// <summary>
        /// Defaults to 0 until assigned, the same value as a real zero reading.
        /// </summary>
        private int _lastmileage;
        public int LastMileage { get { return _lastmileage; } set { _lastmileage = value; } }

        public void New()
        {
            
        }

        public bool Load()
        {
            return false;
        }

        public bool Load(int VehicleID)
        {
            return false;
        }

        public bool Save()
        {
            return false;
        }
    }
}
