#pragma warning disable 1591

// The resource constants of the vehicles and payment cards screens that the designer pieces do not hold.
namespace Lorvonia.AppAndroid {
	
	public partial class Resource {
		
		public partial class Id {
			public const int ColourMakeTextView = 2131363840;
		}
	}
}
