/*
 * Carries a dialog's title, message and the text of its positive and negative buttons.
 */
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.UiHelpers
{
	public class StandardDialogDto
	{
		public string Title { get; set; }
		public string Message { get; set; }
		public string PositiveButtonText { get; set; }
		public string NegativeButtonText { get; set; }
	}
}
