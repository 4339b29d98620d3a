// Stand-in: the Android.Runtime members of Mono.Android that the app's generated code uses
// (ResourceIdManager, called by the Resource designer classes, and GeneratedEnumAttribute).
using System;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>The app's resource ids are the designer's constants as they stand: nothing to update.</summary>
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}
