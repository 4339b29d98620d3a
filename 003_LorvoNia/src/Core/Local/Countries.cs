/*
 * Builds the country list by reading an XML file embedded in the assembly and deserializing it
 * with XmlSerializer straight into the list itself. The read happens inside the constructor, so
 * each new instance reads and parses the resource again.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class Countries : List<Country>
    {
        public Countries()
        {
            var thisAssembly = typeof (Countries).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.Countries.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<Country>));
                }
                catch { }

                try
                {
                    
                    // If the serializer failed to build, it is still null here, so this line
                    // throws and the empty catch leaves the list with no items.
                    this.AddRange((List<Country>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
