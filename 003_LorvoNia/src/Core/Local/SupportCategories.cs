/*
 * Loads support categories from an embedded XML resource when constructed. XmlSerializer parses
 * the resource into a list, and its items are appended to this instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class SupportCategories : List<SupportCategory>
    {
        public SupportCategories()
        {
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;
            string resourceName = null;
            resourceName = "Lorvonia.Core.Data.SupportCategories.xml";
            // The resource is read from the assembly that holds Titles, and a wrong name gives a
            // null stream, which makes the StreamReader below throw uncaught.
            var stream = thisAssembly.GetManifestResourceStream(resourceName);
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<SupportCategory>));
                }
                catch { }

                try
                {

                    this.AddRange((List<SupportCategory>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
