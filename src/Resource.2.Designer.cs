#pragma warning disable 1591

namespace MelneRio {
	
	
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public partial class Layout {
			/// <summary>Resource identifier for Layout</summary>
			public const int policy_info = 2130903048;

			/// <summary>Resource identifier for Layout</summary>
			public const int review_payment = 2130903051;

			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
	}
}
#pragma warning restore 1591
