#pragma warning disable 1591

namespace MelneRio {
	
	
	public partial class Resource {
		
		public partial class Layout {
			/// <summary>Resource identifier for Layout</summary>
			public const int policy_info = 2130903048;

			/// <summary>Resource identifier for Layout</summary>
			public const int review_payment = 2130903051;

			/// <summary>Resource identifier for Layout</summary>
			public const int Sigin = 2130903053;

			/// <summary>Resource identifier for Layout</summary>
			public const int billpay = 2130903041;

			/// <summary>Resource identifier for Layout</summary>
			public const int contactus = 2130903042;

			/// <summary>Resource identifier for Layout</summary>
			public const int dlpl_estimator = 2130903043;

			/// <summary>Resource identifier for Layout</summary>
			public const int loadlayout = 2130903045;

			/// <summary>Resource identifier for Layout</summary>
			public const int paymentcomplete = 2130903046;

			/// <summary>Resource identifier for Layout</summary>
			public const int paymyway = 2130903047;

			/// <summary>Resource identifier for Layout</summary>
			public const int policyactivity = 2130903052;

			/// <summary>Resource identifier for Layout</summary>
			public const int processpayment = 2130903049;

			/// <summary>Resource identifier for Layout</summary>
			public const int viewidcard = 2130903056;
		}
	}
}
#pragma warning restore 1591
