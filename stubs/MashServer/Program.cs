// Stand-in for the insurer's SOAP service (MASH), which can't be had here. It listens on
// 127.0.0.1 at the proxy's path, answers the operations that the app calls with payloads that
// XmlSerializer builds from the app's own MASH types, and keeps the data of its seed file in
// memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using MelneRio;
using MelneRio.MASH;

namespace MashServer
{
    public class SeedUser
    {
        [XmlAttribute]
        public string UserName;

        [XmlAttribute]
        public string Password;

        [XmlAttribute]
        public string PolicyNumber;
    }

    [XmlRoot("Seed")]
    public class Seed
    {
        public List<SeedUser> Users = new List<SeedUser>();
        public List<Policy> Policies = new List<Policy>();
        public List<Agency> Agencies = new List<Agency>();

        public static Seed Load(string path)
        {
            using (var reader = File.OpenText(path))
                return (Seed)new XmlSerializer(typeof(Seed)).Deserialize(reader);
        }
    }

    public class Server
    {
        /// <summary>
        /// The passphrase the screens encrypt with before they call the service.
        /// </summary>
        public const string Secret = "YOUR_AES_PASSPHRASE";

        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        readonly Seed data;
        readonly TextWriter log;
        readonly HttpListener listener = new HttpListener();
        int payments;

        public Server(Seed seed, TextWriter log)
        {
            data = seed;
            this.log = log;
        }

        static void Main(string[] args)
        {
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            var server = new Server(Seed.Load(seed), Console.Out);
            server.Start(int.Parse(args[0]));
            Console.WriteLine("MASH stand-in listening on http://127.0.0.1:" + args[0] + "/mash/mash.asmx");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start(int port)
        {
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/mash/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (HttpListenerException)
                    {
                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        return;
                    }
                    Handle(context);
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        /// <summary>
        /// Picks the operation by SOAPAction and reads and writes its wrapped message with the
        /// members mapping that the proxy's method describes.
        /// </summary>
        void Handle(HttpListenerContext context)
        {
            try
            {
                string action = context.Request.Headers["SOAPAction"].Trim('"');
                string name = action.Substring(action.LastIndexOf('/') + 1);
                MethodInfo proxy = typeof(MASH).GetMethod(name);
                MethodInfo operation = typeof(Server).GetMethod(name);
                var soap = (SoapDocumentMethodAttribute)proxy.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false)[0];
                var importer = new XmlReflectionImporter();
                XmlMembersMapping request = importer.ImportMembersMapping(name, soap.RequestNamespace,
                    proxy.GetParameters().Select(p => new XmlReflectionMember { MemberName = p.Name, MemberType = p.ParameterType }).ToArray(), true);
                XmlMembersMapping response = importer.ImportMembersMapping(name + "Response", soap.ResponseNamespace,
                    new[] { new XmlReflectionMember { MemberName = name + "Result", MemberType = proxy.ReturnType } }, true);
                XmlSerializer[] serializers = XmlSerializer.FromMappings(new XmlMapping[] { request, response });

                object[] args;
                using (XmlReader reader = XmlReader.Create(context.Request.InputStream))
                {
                    reader.ReadToFollowing("Body", SoapNs);
                    reader.ReadStartElement();
                    reader.MoveToContent();
                    args = (object[])serializers[0].Deserialize(reader);
                }
                object result;
                lock (data)
                    result = operation.Invoke(this, args);

                context.Response.ContentType = "text/xml; charset=utf-8";
                using (XmlWriter writer = XmlWriter.Create(context.Response.OutputStream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    writer.WriteStartElement("soap", "Envelope", SoapNs);
                    writer.WriteStartElement("soap", "Body", SoapNs);
                    serializers[1].Serialize(writer, new[] { result });
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
            }
            catch (Exception ex)
            {
                log.WriteLine("error: " + ex.Message);
                context.Response.StatusCode = 500;
            }
            context.Response.Close();
        }

        static string Decrypt(string value)
        {
            return helperlib.DecryptStringAES(value, Secret);
        }

        SeedUser User(string userName)
        {
            return data.Users.FirstOrDefault(u => u.UserName == userName);
        }

        Policy PolicyOf(string policyNumber)
        {
            return data.Policies.FirstOrDefault(p => p.PolicyNumber == policyNumber);
        }

        /// <summary>
        /// The name of the first identity check that fails, or null when the policy exists, one
        /// of its drivers has the licence number and its holder's zip matches.
        /// </summary>
        string IdentityFailure(string policyNumber, string dlNumber, string zip)
        {
            Policy policy = PolicyOf(policyNumber);
            if (policy == null)
                return "InvalidPolicyNumber";
            if (policy.Drivers == null || !policy.Drivers.Any(d => d.DLNumber == dlNumber))
                return "InvalidDriversLicense";
            if (policy.PolicyHolder_Zip != zip)
                return "InvalidZipCode";
            return null;
        }

        public Policy LoadPolicyForUser(string uid, string pwd)
        {
            SeedUser user = User(Decrypt(uid));
            if (user == null || user.Password != Decrypt(pwd))
                return new Policy();
            return PolicyOf(user.PolicyNumber) ?? new Policy();
        }

        public CreateUserReturnValue CreateUser(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd)
        {
            string uid = Decrypt(enc_UID), policyNumber = Decrypt(enc_pn);
            string failure = IdentityFailure(policyNumber, Decrypt(enc_dl), Decrypt(enc_zc));
            if (failure != null)
                return (CreateUserReturnValue)Enum.Parse(typeof(CreateUserReturnValue), failure);
            if (User(uid) != null)
                return CreateUserReturnValue.UserAlreadyExists;
            data.Users.Add(new SeedUser { UserName = uid, Password = Decrypt(enc_pwd), PolicyNumber = policyNumber });
            return CreateUserReturnValue.Success;
        }

        public ResetPasswordReturnValue ResetPassword(string enc_UID, string enc_pn, string enc_dl, string enc_zc, string enc_pwd)
        {
            string uid = Decrypt(enc_UID), policyNumber = Decrypt(enc_pn);
            string failure = IdentityFailure(policyNumber, Decrypt(enc_dl), Decrypt(enc_zc));
            if (failure != null)
                return (ResetPasswordReturnValue)Enum.Parse(typeof(ResetPasswordReturnValue), failure);
            SeedUser user = User(uid);
            if (user == null || user.PolicyNumber != policyNumber)
                return ResetPasswordReturnValue.UserNotFound;
            user.Password = Decrypt(enc_pwd);
            return ResetPasswordReturnValue.SucessfulPasswordReset;
        }

        static bool ExpiryPassed(string mmyyyy)
        {
            return !Regex.IsMatch(mmyyyy, @"^\d{6}$") ||
                !helperlib.ValidateCreditCardExpDate(int.Parse(mmyyyy.Substring(0, 2)), int.Parse(mmyyyy.Substring(2)))["IsValidCreditCardMonth"];
        }

        public string MakePaymentByCreditCard(string UserName, string CCNumber, string CCExpDate, string CCCVV, int PaymentAmount, string Machine, string OSVersion)
        {
            SeedUser user = User(Decrypt(UserName));
            CreditCard.CreditCardValidation card = CreditCard.Validate(Decrypt(CCNumber));
            string refusal =
                user == null ? "The user is not known." :
                PaymentAmount <= 0 ? "The payment amount must be above zero." :
                !card.ValidCardNumber ? card.Message :
                ExpiryPassed(Decrypt(CCExpDate)) ? "The card has expired." :
                !Regex.IsMatch(Decrypt(CCCVV), @"^\d{3,4}$") ? "The security code is not valid." : null;
            if (refusal != null)
                return new XElement("result", new XAttribute("success", "false"), new XAttribute("message", refusal), new XAttribute("stack", "")).ToString();

            Policy policy = PolicyOf(user.PolicyNumber);
            DateTime paidThrough = helperlib.GetPaymentThruDateByPaymentAmount(policy.PendingPaymentDetail, DateTime.Now, PaymentAmount);
            policy.LastPaymentAmount = PaymentAmount;
            policy.LastPaymentDate = DateTime.Now;
            if (policy.PendingPaymentDetail.NewExpDatePassedValidation)
                policy.PendingPaymentDetail.ExpDate = paidThrough;
            payments++;
            return new XElement("result", new XAttribute("success", "true"), new XAttribute("message", "Payment accepted."),
                new XAttribute("receipt_number", (100000 + payments).ToString()), new XAttribute("approval_code", "AP" + payments.ToString("D4")),
                new XAttribute("exp_date_dorvivio", paidThrough.ToShortDateString())).ToString();
        }

        public AgencyList GetAgencyList()
        {
            return new AgencyList { Agencies = data.Agencies.OrderBy(a => a.StateName).ToArray() };
        }

        public bool LogMobileEvent(string MobileEventLevelID, string Message, string Stack, string Platform, string OSVersion, string EmailAddress, string ErrorPage, string PolicyNumber, int PaymentID)
        {
            log.WriteLine(string.Join(" | ", "event " + MobileEventLevelID, ErrorPage, Platform, OSVersion, EmailAddress, PolicyNumber, PaymentID, Message));
            return true;
        }
    }
}
