/*
 * Builds the fixtures that the device tests share. Policies makes a car policy with fixed
 * premiums, and App starts the app on a screen with that policy handed in as XML and reads the
 * device's screen dump. Service runs a local MASH server for one test. A test builds its policy,
 * may wrap its body in a using Service so that MASH_URL points at a live listener, then calls
 * App.Open or App.Launch and asserts through Device. Both the environment variable and the device
 * are process-wide.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android;
using Android.Content;
using MashServer;
using MelneRio;
using MelneRio.MASH;
using Xunit;

// The device is one per process, so the tests that drive it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelneRio.Tests
{
    static class Policies
    {
        /// <summary>
        /// A car policy in NV with a renewal offer due: month 1 costs 270 over the 27 days after
        /// Jan 31, each further month 270 more, and every amount carries a 5 expense fee.
        /// </summary>
        public static Policy Car()
        {
            // PolicyNumber, the first driver's DLNumber and PolicyHolder_Zip are the three values
            // that the server's IdentityFailure compares, so a user-creation or password-reset
            // test must send exactly these.
            return new Policy
            {
                d_policy_id = 7,
                d_policytype = PolicyType.Cars,
                d_paymentstatus = PaymentStatus.InForceOutstandingRenewalOffer,
                CanTakePayment = true,
                DisplayValue = "Pat Driver",
                PolicyNumber = "NV100",
                AgencyPhone = "(702) 555-0142",
                PolicyHolder_Address1 = "1200 Sunset Rd",
                PolicyHolder_Address2 = "",
                PolicyHolder_City = "Las Vegas",
                PolicyHolder_State = "NV",
                PolicyHolder_Zip = "89119",
                ActiveEffDate = new DateTime(2026, 7, 1),
                ActiveExpDate = new DateTime(2027, 1, 31, 23, 59, 59),
                PendingPaymentDetail = Detail(),
                Vehicles = new[]
                {
                    new Vehicle { VehicleYear = "2019", VehicleMake = "Toyota", VehicleModel = "Corolla", VIN = "2T1BURHE0KC123456" },
                    new Vehicle { VehicleYear = "2015", VehicleMake = "Ford", VehicleModel = "F-150", VIN = "1FTEW1EF5FFA65432" },
                },
                Drivers = new[]
                {
                    new Driver { FirstName = "Pat", LastName = "Driver", DLNumber = "NV1234567" },
                    new Driver { FirstName = "Sam", LastName = "Driver", DLNumber = "NV7654321" },
                },
            };
        }

        /// <summary>
        /// Each call returns a new object, and the tests need that because the pay-through rule
        /// writes NewExpDatePassedValidation back into the detail it is given. PremiumFullTerm runs
        /// 270, 540 … 3240, and the with-fees array adds 5 to each, giving 275 … 3245. Those are
        /// the smallest and largest amounts the bill-pay screen keeps.
        /// </summary>
        public static PendingPaymentDetails Detail()
        {
            return new PendingPaymentDetails
            {
                d_policystatus = PolicyStatus.Active,
                ExpDate = new DateTime(2027, 1, 31, 23, 59, 59),
                ExpenseFee = 5,
                IsPaymentDue = true,
                MaxDaysBeforeChargingaLateFee = 10,
                MinimumPayment = 275,
                MinimumPaymentDate = new DateTime(2027, 2, 10),
                MaximumPaymentDate = new DateTime(2027, 12, 31),
                PremiumFullTerm = Enumerable.Range(1, 12).Select(i => 270 * i).ToArray(),
                PremiumFullTermWithFees = Enumerable.Range(1, 12).Select(i => 270 * i + 5).ToArray(),
                State = "NV",
            };
        }
    }

    /// <summary>
    /// Starts the app on a fresh device, at the screen the user reaches a job from.
    /// </summary>
    static class App
    {
        public static void Open(Type activity, Policy policy)
        {
            Device.Load(typeof(Root).Assembly);
            // The policy travels as SerializeObject's XML under the "policy" extra, the same key
            // the home menu test later finds on every screen it opens.
            Device.Launch(activity, new Intent().PutExtra("policy", helperlib.SerializeObject(policy)));
            // Waiting here means a test can read the screen as soon as Open returns, and a launch
            // that crashes fails at once.
            Is(activity.Name);
        }

        public static void Launch()
        {
            Device.Load(typeof(Root).Assembly);
            Device.Launch();
        }

        public static void Is(string activity)
        {
            // The failure message carries Device.Crash and a full screen dump, so a wrong screen
            // can be diagnosed without rerunning.
            Assert.True(Device.WaitFor(activity), "expected " + activity + ", crash: " + Device.Crash + "\n" + Device.Screen());
        }

        public static string[] Rows(Type view)
        {
            // Keeps only dump lines whose trimmed text starts with the type's simple name and ":
            // ", and returns what follows the first ": ". So "TextView:      VIN: 2T1…" gives "
            // VIN: 2T1…", with its leading spaces and its own colon intact.
            return Device.Screen().Split('\n').Where(l => l.TrimStart().StartsWith(view.Name + ": ")).Select(l => l.Substring(l.IndexOf(": ") + 2)).ToArray();
        }
    }

    /// <summary>
    /// The service stand-in on a free 127.0.0.1 port with its own small data; MASH_URL points
    /// the app's proxy at it while the test runs.
    /// </summary>
    sealed class Service : IDisposable
    {
        public readonly StringWriter Log = new StringWriter();
        readonly Server server;

        public Service(params Policy[] policies)
        {
            var seed = new Seed();
            seed.Policies.AddRange(policies);
            // policies[0] must exist, so a Service built with no policy throws here. The one
            // seeded login is tied to the first policy.
            seed.Users.Add(new SeedUser { UserName = "pat@example.com", Password = "Secret123", PolicyNumber = policies[0].PolicyNumber });
            // Two agencies share the state name Nevada. The server orders by StateName with LINQ's
            // stable OrderBy, so a list request returns Arizona first and then the two Nevada rows
            // in the order they were added.
            seed.Agencies.Add(new Agency { StateName = "Nevada", Web_DisplayName = "Desert Road", PhoneNumber = "(702) 555-0142", Address1 = "3900 S Maryland Pkwy #200", Address2 = "", City = "Las Vegas", State = "NV", Zip = "89119" });
            seed.Agencies.Add(new Agency { StateName = "Arizona", Web_DisplayName = "Saguaro", PhoneNumber = "(602) 555-0199", Address1 = "101 N 1st Ave", Address2 = "Suite 300", City = "Phoenix", State = "AZ", Zip = "85003" });
            seed.Agencies.Add(new Agency { StateName = "Nevada", Web_DisplayName = "Truckee Meadows", PhoneNumber = "(775) 555-0117", Address1 = "250 S Virginia St", Address2 = "", City = "Reno", State = "NV", Zip = "89501" });
            // Binding port 0 lets the system choose a free loopback port. The port is read back
            // and the probe released so that the server can bind it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new Server(seed, Log);
            server.Start(port);
            // Set only after the listener has started, so the app never gets an address that is
            // not yet answering.
            Environment.SetEnvironmentVariable("MASH_URL", "http://127.0.0.1:" + port + "/mash/mash.asmx");
        }

        public void Dispose()
        {
            // Cleared before stopping, so a later test that starts no Service does not inherit
            // this listener's address.
            Environment.SetEnvironmentVariable("MASH_URL", null);
            server.Stop();
        }
    }
}
