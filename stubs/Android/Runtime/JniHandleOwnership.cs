// Stand-in: Android.Runtime.JniHandleOwnership of Mono.Android. Here every handle is a stable entry of the
// in-process object table (see JavaHeap), so the ownership flag changes nothing.
namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
	}
}
