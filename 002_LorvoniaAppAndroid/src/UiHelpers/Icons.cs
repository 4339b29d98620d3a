using Lorvonia.Core.Enums;

namespace Lorvonia.AppAndroid.UiHelpers
{
	/// <summary>
	/// The drawable shown for each list icon type; 0 (no image) for None.
	/// </summary>
	public static class Icons
	{
		public static int GetIcon(IconTypes iconType)
		{
			switch (iconType)
			{
				case IconTypes.Repeat:
					return Resource.Drawable.icon_repeat;
				case IconTypes.Delete:
					return Resource.Drawable.icon_delete;
				case IconTypes.Visitor:
					return Resource.Drawable.icon_visitor;
				default:
					return 0;
			}
		}
	}
}
