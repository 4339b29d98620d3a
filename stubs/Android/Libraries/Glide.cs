// Stand-in: the Glide image loader members the app calls (Com.Bumptech.Glide): a drawable resource is
// shown in the image view at once.
using Android.App;
using Android.Widget;
using Com.Bumptech.Glide.Request;

namespace Com.Bumptech.Glide
{
    public static class Glide
    {
        public static RequestManager With(Activity activity)
        {
            return new RequestManager();
        }
    }

    public class RequestManager : Java.Lang.Object
    {
        public RequestBuilder Load(int resourceId)
        {
            return new RequestBuilder(resourceId);
        }
    }

    public class RequestBuilder : Java.Lang.Object
    {
        private readonly int _resourceId;

        internal RequestBuilder(int resourceId)
        {
            _resourceId = resourceId;
        }

        /// <summary>
        /// The options are ignored, so CenterCrop has no effect here, unlike Glide, which scales
        /// and crops the image to fill the view.
        /// </summary>
        public RequestBuilder Apply(RequestOptions options)
        {
            return this;
        }

        public void Into(ImageView view)
        {
            view.SetImageResource(_resourceId);
        }
    }
}

namespace Com.Bumptech.Glide.Request
{
    public class RequestOptions : Java.Lang.Object
    {
        public RequestOptions CenterCrop()
        {
            return this;
        }
    }
}
