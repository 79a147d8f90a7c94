#pragma warning disable 1591

namespace ToyDozerApp.Droid {
	
	
	public partial class Resource {
		
		public partial class Styleable {

			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
