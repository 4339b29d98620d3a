/*
 * Fills itself with currencies on construction. It opens an embedded XML resource, deserializes it
 * as a list of Currency and appends every item to itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class Currencies : List<Currency>
    {
        public Currencies()
        {
            var thisAssembly = typeof (Currencies).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.Currencies.xml");
            XmlSerializer serializer = null;
            // A missing resource gives a null stream, and StreamReader then throws outside both
            // catches, so construction fails instead of yielding an empty list.
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<Currency>));
                }
                catch { }

                try
                {
                    
                    this.AddRange((List<Currency>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }

    }
}
