#pragma warning disable 1591

// The resource constants of the health screens that the designer pieces do not hold: the two
// vaccination screens and the views only they look up or bind.
namespace Lorvonia.AppAndroid {
	
	public partial class Resource {
		
		public partial class Id {
			public const int btnVaccine = 2131364608;
			public const int vaccinationsList = 2131364609;
			public const int RecordVaccinationButton = 2131364610;
		}
		
		public partial class Layout {
			public const int DalroLiaNewVaccination = 2131560960;
			public const int DalroLiaVaccinations = 2131560961;
		}
	}
}
