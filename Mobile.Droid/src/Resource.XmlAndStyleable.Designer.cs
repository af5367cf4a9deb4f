#pragma warning disable 1591

namespace Mobile.Droid {
	
	
	/// <summary>
	///  Helper class od definitions defined by resource compiler in file: obj\Debug\union\resources\mergedResources.flata
	/// </summary>
	public partial class Resource {
		public partial class Xml {
			// aapt resource value: 0x7F110000
			public const int xamarin_essentials_fileprovider_file_paths = 2131820544;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Xml() {
			}
		}
		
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
