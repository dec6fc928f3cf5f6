/*
 * Collects static helpers for a policy payment app on Android. Sign-in credentials live in one row
 * of a local SQLite file. GetConnection creates and seeds that file on first use, and the read and
 * write methods pass each value through the AES pair below with a fixed secret. Two pay-by-month
 * methods work in opposite directions over the same twelve-month table: one turns a payment amount
 * into a new expiry date, and the other turns a pay-through date into an amount due. The rest
 * builds display text, checks card and routing input, picks UI colours, and logs failures before
 * returning an intent for the error screen.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Security.Cryptography;
using Android.Content;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Mono.Data.Sqlite;
using MelneRio.MASH;

namespace MelneRio
{
	internal class helperlib
	{
		#region Shared Salt For Encryption/Decryption
		/// <summary>
		/// ASCII bytes of a fixed string, used as the PBKDF2 salt by both AES methods. Changing it
		/// changes every derived key, so values stored earlier can no longer be read back.
		/// </summary>
		static byte[] _salt = Encoding.ASCII.GetBytes("jaltarix|salt|mobile|app|version|1.0.0");
		#endregion
		
		#region Database Methods
		
		/// <summary>
		/// Returns a connection that is not open, and callers open and dispose it. The file sits in
		/// the app's personal folder. `exists` is read before CreateFile, so the table and its
		/// single seed row are written only on the call that created the file.
		/// </summary>
		public static SqliteConnection GetConnection()
		{
			var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string dbPath = Path.Combine (path, "dorvivio.db3");
			
			bool exists = File.Exists(dbPath);
			
			if (!exists)
				SqliteConnection.CreateFile(dbPath);
			
			SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
			
			if (!exists) {
				// Seeds row 1 with empty strings, which the read method treats as no stored
				// credentials. The update method only ever targets this row and never inserts one.
				string[] commands = new string[] { "CREATE TABLE Users (UsersID INTEGER NOT NULL, UserName TEXT, Password TEXT)",
					"INSERT INTO Users (UsersID, UserName, Password) VALUES (1, '', '')" };
				
				foreach (string sql in commands) {
					using (var c = conn.CreateCommand()) {
						c.CommandText = sql;
						c.CommandType = CommandType.Text;
						
						// Each command opens and closes the connection itself, so the connection
						// is handed back in the closed state.
						conn.Open();
						c.ExecuteNonQuery();
						conn.Close();
					}
				}
			}
			return conn;
		}
		
		/// <summary>
		/// Reads row 1 and decrypts its non-empty values into the ref arguments. If no row comes
		/// back, the arguments keep what the caller passed in, which is why ErrorHandler starts
		/// them at empty.
		/// </summary>
		public static void GetLocalAuthentication(ref string username, ref string password)
		{
			string uname;
			string pass;
			var conn = GetConnection ();

			string sql = "SELECT UserName, Password FROM Users WHERE UsersID=1";
			
			using (conn)
			using (var c = conn.CreateCommand()) {
				c.CommandText = sql;
				c.CommandType = CommandType.Text;
				
				conn.Open();
				
				using (var r = c.ExecuteReader ())
				
				while (r.Read()) {
					uname = (string)r["UserName"];
					pass = (string)r["Password"];
					
					// Empty values are skipped because DecryptStringAES throws on an empty string.
					// The secret must match the one PutLocalAuthentication encrypts with.
					if (uname != string.Empty)
					{
						username = helperlib.DecryptStringAES(uname, "local|secret");
					}
					else 
					{
						username = string.Empty;
					}

					if (pass != string.Empty)
					{
						password = helperlib.DecryptStringAES(pass, "local|secret");
					}
					else
					{
						password = string.Empty;
					}
				}
			}
			
		}
		
		/// <summary>
		/// Encrypts both values first, so an empty username or password throws
		/// ArgumentNullException before the database is opened. The parameterised UPDATE touches
		/// only row 1, the row GetConnection seeds.
		/// </summary>
		public static void PutLocalAuthentication(string username, string password)
		{
			var uname = EncryptStringAES(username, "local|secret");
			var pass = EncryptStringAES(password, "local|secret");
			var conn = GetConnection ();
			
			string sql = "UPDATE Users SET UserName = @UserName, Password = @Password WHERE UsersID=1";
			
			using (conn)
			using (var c = conn.CreateCommand()) {
				c.CommandText = sql;
				c.CommandType = CommandType.Text;
				c.Parameters.AddWithValue("@UserName", uname);
				c.Parameters.AddWithValue("@Password", pass);
				
				conn.Open();
				c.ExecuteNonQuery();
			}
		}

		#endregion
		
		#region Encryption/Decryption Methods
		
		/// <summary>
		/// Derives a key and IV from the secret with PBKDF2 and the shared salt, encrypts the text
		/// as UTF-8, and returns it as Base64. Null or empty input throws ArgumentNullException.
		/// </summary>
		public static string EncryptStringAES(string plainText, string sharedSecret)
		{
			if (string.IsNullOrEmpty(plainText))
				throw new ArgumentNullException("plainText");
			if (string.IsNullOrEmpty(sharedSecret))
				throw new ArgumentNullException("sharedSecret");
			
			string outStr = null;
			RijndaelManaged aesAlg = null;
			
			try
			{
				var key = new Rfc2898DeriveBytes (sharedSecret, _salt);
				
				aesAlg = new RijndaelManaged ();
				// With the default RijndaelManaged sizes of a 256-bit key and a 128-bit block,
				// this takes 32 bytes for the key and the next 16 for the IV from one derived
				// stream. DecryptStringAES draws them in the same order, and swapping the order on
				// either side would break every round trip.
				aesAlg.Key = key.GetBytes (aesAlg.KeySize / 8);
				aesAlg.IV = key.GetBytes (aesAlg.BlockSize / 8);
				
				var encryptor = aesAlg.CreateEncryptor (aesAlg.Key, aesAlg.IV);
				
				using (var msEncrypt = new MemoryStream())
				{
					using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
					{
						using (var swEncrypt = new StreamWriter(csEncrypt))
						{
							swEncrypt.Write (plainText);
						}
					}
					// ToArray runs only after the CryptoStream is disposed, because disposing it
					// writes the final padded block; reading earlier would leave that block out.
					outStr = Convert.ToBase64String(msEncrypt.ToArray ());
				}
			}
			finally 
			{
				// Clear releases the algorithm and its key data whether or not encryption
				// succeeded.
				if (aesAlg != null)
					aesAlg.Clear ();
			}
			
			return outStr;
		}
		
		/// <summary>
		/// Reverses EncryptStringAES using the same salt, secret and key-then-IV order. Text that
		/// is not valid Base64 throws FormatException in FromBase64String.
		/// </summary>
		public static string DecryptStringAES(string cipherText, string sharedSecret)
		{
			if (string.IsNullOrEmpty(cipherText))
				throw new ArgumentNullException("cipherText");
			if (string.IsNullOrEmpty(sharedSecret))
				throw new ArgumentNullException("sharedSecret");
			
			RijndaelManaged aesAlg = null;
			string plaintext = null;
			
			try
			{
				var key = new Rfc2898DeriveBytes (sharedSecret, _salt);
				
				aesAlg = new RijndaelManaged ();
				aesAlg.Key = key.GetBytes (aesAlg.KeySize / 8);
				aesAlg.IV = key.GetBytes (aesAlg.BlockSize / 8);
				
				var decryptor = aesAlg.CreateDecryptor (aesAlg.Key, aesAlg.IV);
				
				var cipher = Convert.FromBase64String (cipherText);
				
				using (var msDecrypt = new MemoryStream(cipher))
				{
					using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
					{     
						using (var srDecrypt = new StreamReader(csDecrypt))
						{
							// ReadToEnd pulls every block through the decryptor, drops the padding
							// and decodes the bytes as UTF-8.
							plaintext = srDecrypt.ReadToEnd();
						}
					}
				}
			}
			finally 
			{
				if (aesAlg != null)
					aesAlg.Clear();
			}
			
			return plaintext;
		}

		#endregion
		
		#region Serialization/Deserialization

		/// <summary>
		/// Writes the object as XML for its runtime type, so a null argument throws at GetType.
		/// Because the target is a StringWriter, the XML declaration names UTF-16.
		/// </summary>
		public static string SerializeObject(object ObjectToSerialize)
		{
			var xs = new XmlSerializer(ObjectToSerialize.GetType());
			StringWriter sw = new StringWriter ();
			
			xs.Serialize(sw, ObjectToSerialize);
			
			return sw.ToString ();
		}

		/// <summary>
		/// Reads XML back into an instance of ResultType and returns it as object for the caller to
		/// cast, as StartClaim does with its policy. XML that does not fit the type makes
		/// Deserialize throw InvalidOperationException.
		/// </summary>
		public static object DeserializeObject(string XMLTOSerialize, Type ResultType)
		{
			var responseObject = new object();
			var xmlSerializer = new XmlSerializer(ResultType);

			XmlReaderSettings settings = new XmlReaderSettings();
			using (StringReader textReader = new StringReader(XMLTOSerialize))
			{
				using (XmlReader xmlReader = XmlReader.Create(textReader, settings))
				{
					responseObject = xmlSerializer.Deserialize(xmlReader);
				}
			}
			return responseObject;
		}

		#endregion

		#region Pay By Month

		
		/// <summary>
		/// Turns a payment amount into the date it pays through. The result is stored in
		/// policydetail.NewExpDate, and NewExpDatePassedValidation is set. Fees and outstanding
		/// balances are taken off first, and only the rest buys time. When no payment is due, the
		/// flag is set false and whatever NewExpDate already held is returned.
		/// </summary>
		public static DateTime GetPaymentThruDateByPaymentAmount(PendingPaymentDetails policydetail, DateTime PostmarkDateTime, int paymentamount)
		{
			decimal premiumpaid = paymentamount - policydetail.LateFee - policydetail.ExpenseFee 
				- policydetail.Current_Mchg_Outstanding - policydetail.Current_Outstanding_Amount;
			
			if (policydetail.IsPaymentDue)
			{
				policydetail.NewExpDate = new DateTime();
				// The base date for counting months is the end of the postmark day once the policy
				// has lapsed past its allowance: any lapse while on probation, otherwise more than
				// MaxDaysBeforeChargingaLateFee days. In every other case the base is the current
				// expiry date.
				DateTime ExpDateMonthEnd = new DateTime();
				DateTime[] MonthEnd = new DateTime[13];
				DateTime[] MonthStart = new DateTime[13];
				decimal[] MonthPremiumAmount = new decimal[13];
				
				//#########################################################################################
				//# If the policy is Due to pay and IsOnProbation (not used) means something is overdue
				//#########################################################################################
				if (policydetail.IsOnProbation)
				{
					if (policydetail.DaysLapsed > 0)
						ExpDateMonthEnd = OneSecondTilMidnight(PostmarkDateTime);	//# Use Rate Date
					else 
						ExpDateMonthEnd = policydetail.ExpDate;
				} 
				else 
				{
					if (policydetail.DaysLapsed > policydetail.MaxDaysBeforeChargingaLateFee)
						ExpDateMonthEnd = OneSecondTilMidnight(PostmarkDateTime);	//# Use Rate Date
					else 
						ExpDateMonthEnd = policydetail.ExpDate;
				}
				
				//#########################################################################################
				//# We account for the lapse date being different in value for every installment but the same for
				//# one installment
				//#########################################################################################
				for (int i = 0;i <= 12; i++) 
				{
					// MonthEnd[i] is the base moved forward i months and keeps its time of day;
					// AddMonths clamps to the last valid day, so a base of Jan 31 gives Feb 28 or
					// 29. At i = 0 the index -1 throws IndexOutOfRangeException, and the catch
					// fills MonthStart[0] with the day after the base minus one month.
					MonthEnd[i] = ExpDateMonthEnd.AddMonths(i);
					try
					{
						MonthStart[i] = MonthEnd[i - 1].AddDays(1).Date;
					} 
					catch (Exception)
					{
						MonthStart[i] = ExpDateMonthEnd.AddMonths(-1).AddDays(1).Date;
					}
				}
				
				//#########################################################################################
				//# Figure out the amount per month for each month
				//#########################################################################################
				MonthPremiumAmount[0] = 0;
				// PremiumFullTerm is read as running totals, where entry k is the cost of k + 1
				// months. Slot 0 therefore holds zero, and band i runs from above the total for i
				// - 1 months up to the total for i months. The list needs at least twelve entries.
				for (int i = 1;i <= 12; i++)
					MonthPremiumAmount[i] = policydetail.PremiumFullTerm[i - 1];
				
				//#########################################################################################
				//# Evaluate each month and see if the amount specified is paid or partial paid for
				//#########################################################################################
				for (int i = 1;i <= 12; i++)
				{
					// An exact match with a total pays through the end of that month, and setting
					// i to 12 ends the loop after this pass. Example: totals of 270 and 540 with
					// 540 left after fees give MonthEnd[2].
					if (premiumpaid == MonthPremiumAmount[i])
					{
						policydetail.NewExpDate = MonthEnd[i];
						i = 12;
					} 
					else if (premiumpaid > MonthPremiumAmount[i - 1] & premiumpaid <= MonthPremiumAmount[i])
					{
						//#########################################################################################
						//# We have to determine the daily rate based upon the days in the policy term since the policies can 
						//# be different lengths.  We take the full term premium and divide it by the number of days
						//# that the payment will cover (i) and get daily amount
						//#########################################################################################
						// The daily rate spreads the running total over all days from the base to
						// the end of month i. Example: base Jan 31 23:59:59 and month 1 total 270
						// give Feb 28 minus Feb 1, which is 27 days, so 10 per day. A remainder of
						// 200 then leaves 70 / 10 = 7 days uncovered, and the new expiry is Feb 21
						// 23:59:59.
						TimeSpan ts = MonthEnd[i] - ExpDateMonthEnd.AddDays(1);
						long MonthCount = Math.Abs(ts.Days);
						decimal DailyPremiumAmount = MonthPremiumAmount[i] / MonthCount;

						// Math.Round on a decimal rounds halves to the even count, so 2.5
						// uncovered days become 2.
						int roundeddaystocover = (int)Math.Round((MonthPremiumAmount[i] - premiumpaid) / DailyPremiumAmount);
						policydetail.NewExpDate = MonthEnd[i].AddDays(roundeddaystocover * -1);
						i = 12;
					}
				}
				
				// No band matched, for example a remainder of zero or less, or more than the
				// 12-month total. NewExpDate was reset above, so it still holds the default date.
				if (policydetail.NewExpDate == DateTime.MinValue)
				{
					// Falling back to the current time keeps a real date on the object, and the
					// false flag marks it as a fallback rather than a computed date.
					policydetail.NewExpDate = DateTime.Now;
					policydetail.NewExpDatePassedValidation = false;
				}
				else
				{
					policydetail.NewExpDatePassedValidation = true;
				}
			}
			else
			{
				policydetail.NewExpDatePassedValidation = false;
			}

			return policydetail.NewExpDate;
		}
		
		
		
		/// <summary>
		/// Works in the opposite direction from GetPaymentThruDateByPaymentAmount: given a
		/// pay-through date, it returns the amount needed, including fees and outstanding balances,
		/// and never less than zero. The base date uses the current time shifted for the policy's
		/// state instead of a postmark. The policy object is not changed.
		/// </summary>
		public static decimal GetPaymentAmountBasedOnPayThruDate(PendingPaymentDetails policy, DateTime PayThruDate) 
		{
			DateTime filteredDate = PayThruDate;
			DateTime ExpDateMonthEnd = new DateTime();
			DateTime tmpDate = FixDateForTimeZone(DateTime.Now, policy.State);
			
			//#########################################################################################
			//# If the policy is Due to pay and IsOnProbation (not used) means something is overdue
			//#########################################################################################
			if (policy.IsOnProbation)
			{
				if (policy.DaysLapsed > 0)
					ExpDateMonthEnd = OneSecondTilMidnight(tmpDate);	//# Use Rate Date
				else 
					ExpDateMonthEnd = policy.ExpDate;
			} 
			else 
			{
				if (policy.DaysLapsed > policy.MaxDaysBeforeChargingaLateFee)
					ExpDateMonthEnd = OneSecondTilMidnight(tmpDate);	//# Use Rate Date
				else 
					ExpDateMonthEnd = policy.ExpDate;
			}
			
			//#########################################################################################
			//# We account for the lapse date being different in value for every installment but the same for
			//# one installment
			//#########################################################################################
			DateTime[] MonthEnd = new DateTime[13];
			DateTime[] MonthStart = new DateTime[13];
			decimal[] MonthPremiumAmount = new decimal[13];
			// Starts at -1 and keeps that value when the date falls in none of the twelve month
			// ranges.
			decimal DueAmount = -1;
			
			for (short i = 0;i <= 12; i++) 
			{
				MonthEnd[i] = ExpDateMonthEnd.AddMonths(i);
				try
				{
					MonthStart[i] = MonthEnd[i - 1].AddDays(1).Date;
				} 
				catch (Exception)
				{
					MonthStart[i] = ExpDateMonthEnd.AddMonths(-1).AddDays(1).Date;
				}
			}
			
			//#########################################################################################
			//# Figure out the amount per month for each month
			//#########################################################################################
			MonthPremiumAmount[0] = 0;
			for (short i = 1;i <= 12; i++)
				MonthPremiumAmount[i] = policy.PremiumFullTerm[i - 1];
			
			//#########################################################################################
			//# Evaluate each month and see if the amount specified is paid or partial paid for
			//#########################################################################################
			for (short i = 1;i <= 12; i++)
			{
				// To count as a full month, the date must equal a month end to the second, which
				// is 23:59:59 when the base came from OneSecondTilMidnight. Otherwise it must fall
				// between the midnight after the previous month end and this month end.
				if (filteredDate == MonthEnd[i])
				{
					DueAmount = MonthPremiumAmount[i];
					i = 12;
				} 
				else if (filteredDate >= MonthStart[i] & filteredDate <= MonthEnd[i])
				{
					//#########################################################################################
					//# We have to determine the daily rate based upon the days in the policy term since the policies can 
					//# be different lengths.  We take the full term premium and divide it by the number of days
					//# that the payment will cover (i) and get daily amount
					//#########################################################################################
					// Example: base Jan 31 23:59:59, pay-through Feb 21 00:00 and a total of 270
					// over 27 days give 7 whole days uncovered, 70 rounded to a whole amount, so
					// 200 is due.
					TimeSpan ts = MonthEnd[i] - filteredDate;
					// ts.Days counts whole days only and drops the time part, so the gap is
					// measured in full days before the daily rate is applied.
					long DaysCoveredByThisPayment = Math.Abs(ts.Days);
					
					ts = MonthEnd[i] - ExpDateMonthEnd.AddDays(1);
					long MonthCount = Math.Abs(ts.Days);
					// The prorated part is rounded to a whole amount before it is subtracted, so
					// the result keeps any decimals of the month total.
					decimal DailyPremiumAmount = MonthPremiumAmount[i] / MonthCount;

					//#########################################################################################
					//# DueAmount is the calculated amount that the payment will cover
					//#########################################################################################
					DueAmount = MonthPremiumAmount[i] - (int)Math.Round(DailyPremiumAmount * DaysCoveredByThisPayment);
					i = 12;
				}
			}
			
			// Adds back the same four charges that GetPaymentThruDateByPaymentAmount subtracts, so
			// the two methods agree on what a payment covers.
			DueAmount = DueAmount + policy.LateFee + policy.ExpenseFee + policy.Current_Mchg_Outstanding + policy.Current_Outstanding_Amount;

			if (DueAmount < 0) DueAmount = 0;
			
			return DueAmount;
		}

		/// <summary>
		/// Rebuilds the date from month, day and year parsed in the invariant culture, which reads
		/// the month first, giving midnight of that day, then adds 23:59:59. Example: 14:20 on Mar
		/// 5 becomes Mar 5 23:59:59. The input's time of day and kind are dropped.
		/// </summary>
		private static DateTime OneSecondTilMidnight(DateTime value)
		{
			DateTime filteredDate = DateTime.Parse(value.Month.ToString() + "/" + value.Day.ToString() + "/" + value.Year.ToString(), CultureInfo.InvariantCulture);
			filteredDate = filteredDate.AddHours(23);
			filteredDate = filteredDate.AddMinutes(59);
			filteredDate = filteredDate.AddSeconds(59);
			return filteredDate;
		}
		
		/// <summary>
		/// Shifts a clock reading by whole hours from Pacific, where the offset is zero, to the
		/// state's zone. Mountain adds 1, Central adds 2, Alaska takes 1 away and Hawaii takes 2
		/// away. Any code not listed, null included, falls to the default and adds 3.
		/// </summary>
		private static DateTime FixDateForTimeZone(DateTime DateToFix, string StateToUse)
		{
			DateTime tmpDate = DateToFix;
			switch (StateToUse)
			{
				//# Mountain Time
				case "NM": case "MT": case "WY": case "UT": case "CO": case "ID":
					tmpDate = tmpDate.AddHours(1);
					break;
				
				//# Mountain Time No Daylights Time
				case "AZ":
					var LocalTimeZone = TimeZone.CurrentTimeZone;
					// Adds the hour only when the device's local time zone is not in daylight
					// saving time at this moment; otherwise the reading is left as it is.
					bool IsCurrentlyDaylightTime = LocalTimeZone.IsDaylightSavingTime(tmpDate);
					if (IsCurrentlyDaylightTime == false)
						tmpDate = tmpDate.AddHours(1);
					break;
				
				//# Central Time
				case "ND": case "MN": case "WI": case "SD": case "NE": case "IA": case "IL": case "KS": case "MO": case "OK": case "AR": case "TN": case "TX": case "LA": case "MS": case "AL":
					tmpDate = tmpDate.AddHours(2);
					break;
				
				//# Alaska Time
				case "AK":
					tmpDate = tmpDate.AddHours(-1);
					break;
				
				//# Honoluu Hawaii Time
				case "HI":
					tmpDate = tmpDate.AddHours(-2);
					break;
				
				//# Pacific Time
				case "WA": case "OR": case "CA": case "NV":
					break;
				
				//# NY = Eastern 
				default:
					tmpDate = tmpDate.AddHours(3);
					break;
			}
			
			return tmpDate;
		}
		
		#endregion
		
		#region Routing Number Validation

		/// <summary>
		/// Splits out the nine digits, weights them 3, 7, 1 repeating, and passes the number when
		/// the weighted sum is a multiple of ten. Example: 123456780 gives 3 + 14 + 3 + 12 + 35 + 6
		/// + 21 + 56 + 0 = 150, which passes. Because the input is an int, 12345678 is read as
		/// 012345678.
		/// </summary>
		public static bool ValidateRoutingNumber(int routingNumber)
		{
			// Routing numbers must have 9 digits, the leading ones may be zero
			if (routingNumber < 0)
				return false;
			if (routingNumber > 999999999)
				return false;
			
			// Calculate each digit
			var checkDigit = new int[9];
			checkDigit[0] = routingNumber / 100000000;
			checkDigit[1] = (routingNumber % 100000000) / 10000000;
			checkDigit[2] = (routingNumber % 10000000) / 1000000;
			checkDigit[3] = (routingNumber % 1000000) / 100000;
			checkDigit[4] = (routingNumber % 100000) / 10000;
			checkDigit[5] = (routingNumber % 10000) / 1000;
			checkDigit[6] = (routingNumber % 1000) / 100;
			checkDigit[7] = (routingNumber % 100) / 10;
			checkDigit[8] = (routingNumber % 10) / 1;
			
			// Ensure proper check digit
			int sum = 3 * checkDigit[0] + 7 * checkDigit[1] + 1 * checkDigit[2] +
				3 * checkDigit[3] + 7 * checkDigit[4] + 1 * checkDigit[5] +
					3 * checkDigit[6] + 7 * checkDigit[7] + 1 * checkDigit[8];
			
			return (sum % 10 == 0);
		}
		
		#endregion
		
		#region Driving Record Percentage Calculations
		
		/// <summary>
		/// Returns two rounded percentages for a monthly mileage through the ref arguments, using a
		/// cubic in thousands of miles per year. pct_off_min lies halfway between pct_off and 1, so
		/// minPct comes out lower whenever pct_off is below 1.
		/// </summary>
		public static void CalculateDLPL(int milespermonth, ref double maxPct, ref double minPct)
		{
			double miles_per_year = 0;
			double pct_off = 0;
			double pct_off_min = 0;
			
			// The division is done in integers before the result becomes a double, so 1500 miles a
			// month gives 18 and 1050 gives 12, not 12.6.
			miles_per_year = (milespermonth * 12) / 1000;
			pct_off = (0.45 + 0.171101 * miles_per_year + -0.0225915 * Math.Pow(miles_per_year, 2) + 0.001092 * Math.Pow(miles_per_year, 3));
			pct_off_min = (0.5 + 0.5 * (0.45 + 0.171101 * miles_per_year + -0.0225915 * Math.Pow(miles_per_year, 2) + 0.001092 * Math.Pow(miles_per_year, 3)));
			
			// Example: zero miles gives a pct_off of 0.45 and a maxPct of 55.
			maxPct = Math.Round((100.00 - (pct_off * 100)));
			minPct = Math.Round((100.00 - (pct_off_min * 100)));
		}
		
		#endregion
		#region Text Methods
		
		/// <summary>
		/// The "c" format writes currency in the current culture.
		/// </summary>
		public static string GetPaymentAmountText(int amount)
		{
			return "Your payment amount will be " + amount.ToString("c");
		}

		public static string GetReviewPaymentAmountText(int amount)
		{
			return "Payment Amount: " + amount.ToString("c");
		}

		public static string GetReviewPaidThroughDate(DateTime paythrudate)
		{
			// The fixed time text matches the 23:59:59 end of day that the pay-by-month methods
			// use.
			return "Paid Through: " + paythrudate.ToShortDateString() + " 11:59:59 PM";
		}

		public static string GetReviewPaymentMethod(string cardtype, string cardnumber)
		{
			// Shows only the last four characters, so a card number shorter than four characters
			// throws ArgumentOutOfRangeException.
			return "Paid With: " + cardtype + " - Card #: *" + cardnumber.Substring(cardnumber.Length - 4);
		}

		public static string GetReviewPaymentMessage(int paymentamount, string policynumber)
		{
			return "By pressing the \"Make Payment\" button below, you will be charging your account for the amount of " + 
				paymentamount.ToString("c") + " and applying the payment to policy number " + policynumber + ".  If your policy has " +
				"expired, there may be a lapse in coverage.";
		}

		public static string GetMinimumPayThroughDateHeaderText(DateTime paythroughdate)
		{
			return "(Minimum Pay Through date is " + paythroughdate.ToShortDateString() + ")";
		}

		public static string GetNewExpirationDateText(DateTime expirationdate, PolicyType policytype)
		{
			if (policytype == PolicyType.Cars)
				return "New expiration date " + expirationdate.ToShortDateString() + " 11:59:59 PM";
			else
				return "";
		}

		public static string GetMinimumPaymentAmountText(int amount)
		{
			return "(Minimum Payment Amount is " + amount.ToString("c") + ")";
		}

		/// <summary>
		/// Cars policies get three choices, one of them paying through a date; all other types get
		/// two.
		/// </summary>
		public static string[] GetHowToPayItems(PolicyType policytype)
		{
			if (policytype == PolicyType.Cars) 
			{
				return new string[] {"Pay By The Month", "Pay An Amount You Pick", "Pay Through A Date"};
			} 
			else 
			{
				return new string[] {"Pay Installment Amount", "Pay An Amount You Pick"};
			}
		}
		
		/// <summary>
		/// Cars policies list twelve month options from PremiumFullTermWithFees, with the first in
		/// the singular. Other types read entries 0 and 1 as current installment and paid in full.
		/// The array must hold that many entries.
		/// </summary>
		public static List<string> GetInstallmentItemsText(Policy pi)
		{
			var list = new List<string>();
			if (pi.d_policytype == PolicyType.Cars) 
			{
				for (short i = 0; i < 12; i ++)
				{
					if (i == 0)
					{
						list.Add((i + 1).ToString() + " Month - " + pi.PendingPaymentDetail.PremiumFullTermWithFees[i].ToString("c"));
					}
					else 
					{
						list.Add((i + 1).ToString() + " Months - " + pi.PendingPaymentDetail.PremiumFullTermWithFees[i].ToString("c"));
					}
				}
			
			} 
			else 
			{
				list.Add("Current Installment - " + pi.PendingPaymentDetail.PremiumFullTermWithFees[0].ToString("c"));
				list.Add("Paid In Full - " + pi.PendingPaymentDetail.PremiumFullTermWithFees[1].ToString("c"));
			}

			return list;
		}

		/// <summary>
		/// Shares its lapse rule with CanShowPaymentOptions. An expired policy lapsed more than 10
		/// days on probation, or more than 31 days otherwise, gets the renewal message; inside
		/// those limits it gets no message and payment stays open. Example: 15 days lapsed and not
		/// on probation still allows payment.
		/// </summary>
		public static string GetPaymentStatusMessage(Policy pi)
		{
			switch (pi.d_paymentstatus) 
			{
				case PaymentStatus.InForceOutstandingRenewalOffer:
					return "";	
					
				case PaymentStatus.InForcePaid:
					return "Currently there is not a payment due for your policy.";
					
				case PaymentStatus.NotInforceExpired:
					if ((pi.PendingPaymentDetail.DaysLapsed > 10 && pi.PendingPaymentDetail.IsOnProbation) ||
					    (pi.PendingPaymentDetail.DaysLapsed > 31 && pi.PendingPaymentDetail.IsOnProbation == false))
					{
						return "Your policy is not currently in force, please contact your agent to renew your policy.";
					}
					else 
					{
						return "";	
					}
					
				case PaymentStatus.NotInforcePending:
					return "The information for your policy is not yet available online.  If you need immediate information, please contact you agent.";
					
				default:
					return "";
			}
		}

		/// <summary>
		/// Matches GetPaymentStatusMessage so that every status shown with a message also hides the
		/// payment options. Any status not listed hides them as well.
		/// </summary>
		public static bool CanShowPaymentOptions(Policy pi)
		{
			switch (pi.d_paymentstatus) 
			{
				case PaymentStatus.InForceOutstandingRenewalOffer:
					return true;	
					
				case PaymentStatus.InForcePaid:
					return false;
					
				case PaymentStatus.NotInforceExpired:
					if ((pi.PendingPaymentDetail.DaysLapsed > 10 && pi.PendingPaymentDetail.IsOnProbation) ||
					    (pi.PendingPaymentDetail.DaysLapsed > 31 && pi.PendingPaymentDetail.IsOnProbation == false))
					{
						return false;
					}
					else 
					{
						return true;	
					}
					
				case PaymentStatus.NotInforcePending:
					return false;
					
				default:
					return false;
			}
		}

		public static string GetPolicyNumberText(string policynumber)
		{
			return "Policy #: " + policynumber;
		}

		public static string GetMonthlyPaymentWithFeesText(Policy pi)
		{
			// An expired policy shows zero; otherwise the first PremiumFullTermWithFees entry is
			// shown as the amount due.
			if (pi.d_paymentstatus == PaymentStatus.NotInforceExpired) 
			{
				return  "Current Amount Due: " + ((double) 0).ToString("c");
			}
			else
			{
				return  "Current Amount Due: " + pi.PendingPaymentDetail.PremiumFullTermWithFees[0].ToString("c");
			}
		}

		public static string GetNextPaymentDueText(Policy pi)
		{
			return "Next Payment Due: " + pi.NextPaymentDueDate.ToShortDateString();
		}

		public static string GetEffectiveDateText(Policy pi)
		{
			return "Effective Date: " + pi.ActiveEffDate.ToShortDateString();
		}

		/// <summary>
		/// Cancelled and legal-notice policies show CancelDate, whose Value throws
		/// InvalidOperationException when it is empty. Cars policies show the later of the active
		/// and pending expiry dates, and other types show the active one.
		/// </summary>
		public static string GetExpirationDateText(Policy pi)
		{
			if (pi.Cancelled) 
			{ 
				return "Policy Cancelled Date: " + pi.CancelDate.Value.ToShortDateString();
			} 
			else if (pi.LegalCancelNotice == LegalCancelNoticeStatus.LegalNoticeOfCancellation) 
			{
				return "Expiration Date: " + pi.CancelDate.Value.ToShortDateString();
			} 
			else 
			{
				if (pi.d_policytype == PolicyType.Cars) 
				{
					//Cars
					if (pi.ActiveExpDate > pi.PendingPaymentDetail.ExpDate)
					{
						return "Expiration Date: " + pi.ActiveExpDate.ToShortDateString();
					} 
					else 
					{
						return "Expiration Date: " + pi.PendingPaymentDetail.ExpDate.ToShortDateString();
					}
				} 
				else 
				{
					//Home
					return "Expiration Date: " + pi.ActiveExpDate.ToShortDateString();
				}
			}
		}

		/// <summary>
		/// Checks cancellation before the legal notice, in the same order as GetExpirationDateText,
		/// so a cancelled policy that also has a notice gets the cancelled text.
		/// </summary>
		public static string GetCancellationText(Policy pi)
		{
			if (pi.Cancelled) 
			{
				return "CANCELLED POLICY - NO COVERAGE PROVIDED.";
			} 
			else if (pi.LegalCancelNotice == LegalCancelNoticeStatus.LegalNoticeOfCancellation) 
			{
				return "Pay now to prevent cancellation on " + pi.CancelDate.Value.ToShortDateString() + ".";
			}
			else 
			{
				return "";
			}
		}

		/// <summary>
		/// EFT is checked first, so an EFT policy stays disabled even when CanTakePayment is true.
		/// Expired policies are disabled next.
		/// </summary>
		public static bool EnableMakePaymentOption(Policy pi)
		{
			if (pi.IsEft) 
			{
				// Must disable credit card payments for EFT policies
				return false;
			}
			else 
			{
				if (pi.d_paymentstatus == PaymentStatus.NotInforceExpired) 
				{
					return false;
				}
				else 
				{
					// Either enable or disable based on policy setting
					return pi.CanTakePayment;
				}
			}
		}

		public static string GetEFTInEffectText(Policy pi)
		{
			if (pi.IsEft) 
			{
				return "Payments made by EFT";
			}
			else 
			{
				return "";
			}
		}

		public static string GetPrimaryInsuredText(string displayvalue)
		{
			return "Primary Insured: " + displayvalue;
		}
		
		/// <summary>
		/// Validates CreditCardExpDate, does not check for valid format MM and YY
		/// </summary>
		public static Dictionary<string, bool> ValidateCreditCardExpDate(int expmonth, int expyear)
		{
			// Both keys always get the same value. The card counts as valid until midnight at the
			// start of the month's last day has passed; for month 4 that is midnight starting
			// April 30. A month or year out of range makes DaysInMonth throw, and the catch marks
			// both keys false.
			var list = new Dictionary<string, bool>();
			try
			{
				int monthdays = DateTime.DaysInMonth(expyear, expmonth);
				DateTime filteredDate = DateTime.Parse(expmonth.ToString() + "/" + monthdays.ToString() + "/" + expyear.ToString(), CultureInfo.InvariantCulture);
				if (filteredDate >= DateTime.Now)
				{
					list.Add ("IsValidCreditCardMonth", true);
					list.Add ("IsValidCreditCardYear", true);
				}
				else
				{
					list.Add ("IsValidCreditCardMonth", false);
					list.Add ("IsValidCreditCardYear", false);
				}
				
			} 
			catch (Exception)
			{
				list.Add ("IsValidCreditCardMonth", false);
				list.Add ("IsValidCreditCardYear", false);
			}
			
			return list;
		}
		
		/// <summary>
		/// Only the length is checked: any string of three or more characters passes, and a null
		/// throws NullReferenceException.
		/// </summary>
		public static bool ValidateCreditCardCVV(string cvv)
		{
			bool isvalid = false;
			
			//# VISA & MC has 3 # code or none. Only non VISA and MC cards use the CVV.
			if (cvv.Length > 2)
			{
				try
				{
					isvalid = true;
				} 
				catch (Exception)
				{
					isvalid = false;
				}
				
			}
			
			return isvalid;
		}
		#endregion

		#region General UI Functions

		/// <summary>
		/// Alternates row shading. (RowNumber + 1) / 2 * 2 equals RowNumber + 1 only when that sum
		/// is even, so row 0 is white, row 1 grey and row 2 white.
		/// </summary>
		public static Color RowBackgroundColor(int RowNumber)
		{
			Color ReturnValue;
			//#########################################################################################
			//# figure out row background color
			//# If even then it is White else it rowBackgroundColor
			//#########################################################################################
			if (Math.Abs((RowNumber + 1) / 2) * 2 == RowNumber + 1)
			{
				ReturnValue = Color.Argb(255,192,192,192);
			} 
			else 
			{
				ReturnValue = Color.Argb(255,255,255,255);
			}
			
			return ReturnValue;
		}
		
		/// <summary>
		/// HexCodes are formatted: #FF4EAB87
		/// </summary>
		public static Color GetColor(string HexCode)
		{
			// Reads the last three pairs as red, green and blue, so the alpha pair in front of
			// "#FF4EAB87" is skipped. The result is always fully opaque, and the string needs at
			// least seven characters.
			int r = Convert.ToInt32(HexCode.Substring(HexCode.Length - 6, 2), 16);
			int g = Convert.ToInt32(HexCode.Substring(HexCode.Length - 4, 2), 16);
			int b = Convert.ToInt32(HexCode.Substring(HexCode.Length - 2, 2), 16);
			
			return Color.Rgb(r, g, b);
		}

		/// <summary>
		/// Maps false to Invisible, which keeps the view's space in the layout, rather than Gone.
		/// </summary>
		public static ViewStates VisibleOnTrue(bool isvisible)
		{
			ViewStates ReturnValue;
			if (isvisible)
				ReturnValue = Android.Views.ViewStates.Visible;
			else
				ReturnValue = Android.Views.ViewStates.Invisible;
			
			return ReturnValue;
		}

		#endregion
		#region Error Handler

		/// <summary>
		/// Collects device make, model and OS release plus the stored username. It logs them with
		/// the message, stack trace and source class name through MASH.LogMobileEvent, then returns
		/// an intent for ErrorPage without starting it.
		/// </summary>
		public static Intent ErrorHandler(int ErrorLevel, string Message, string StackTrace, Context Source, string PolicyNumber = "", int PaymentID = 0)
		{
			//################################################################################################
			//# Retrieve Mobile Device Information
			//################################################################################################
			string devicetype = Android.OS.Build.Manufacturer + " - " + Android.OS.Build.Model;
			var osversion = Android.OS.Build.VERSION.Release;
			string uname = string.Empty;
			string pass = string.Empty;
			
			//################################################################################################
			//# Retrieve Local Authentication Credentials
			//################################################################################################
			helperlib.GetLocalAuthentication (ref uname, ref pass);
			// Trim needs a non-null string; uname starts empty, and GetLocalAuthentication only
			// ever replaces it with decrypted or empty text.
			if (uname.Trim() == "")
				uname = "(unknown)";
				
			//################################################################################################
			//# Send Error Handle Call To Error Page
			//################################################################################################
			var mash = new MASH.MASH();
			mash.LogMobileEvent(ErrorLevel.ToString(), 
			                    Message,
			                    StackTrace,
			                    devicetype,
			                    osversion,
			                    uname,
			                    Source.GetType().Name,
			                    PolicyNumber,
			                    PaymentID);
			
			var intent = new Intent ();
			// SetClass points the intent at ErrorPage, using Source as the context.
			intent.SetClass (Source, typeof(ErrorPage));
			
			return intent;
		}
		
		#endregion
	}
}
