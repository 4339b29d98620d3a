#pragma warning disable 1591

// The resource constants the permit and visitor screens' layouts need that the designer pieces do not hold.
namespace Lorvonia.AppAndroid {
	
	public partial class Resource {
		
		public partial class Id {
			public const int PermitNameText = 2131364352;
			public const int NewVisitorSessionButton = 2131364353;
		}
	}
}
