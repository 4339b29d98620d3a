#pragma warning disable 1591

// The resource constants of the account screens (sign up, profile, support) that the designer pieces do not hold.
namespace Lorvonia.AppAndroid {
	
	public partial class Resource {
		
		public partial class Id {
			public const int EditProfileTitleButton = 2131363584;
			public const int SupportSubmitButton = 2131363585;
		}
	}
}
#pragma warning restore 1591
