/*
 * Slide directions for launching views; Normal, at zero, is the default in IPresenter.LaunchView.
 */
namespace Lorvonia.Core.Enums
{
    public enum SlideMode
    {
        Normal = 0,
        FromRight = 1,
        FromLeft = 2
    }
}
