using Cirrious.MvvmCross.ViewModels;

namespace Lorvonia.Core.ViewModels
{
    /// <summary>
    /// The About screen; its view loads the about page itself, or the bundled copy when offline.
    /// </summary>
    public class AboutLorvoniaViewModel : MvxViewModel
    {
    }
}
