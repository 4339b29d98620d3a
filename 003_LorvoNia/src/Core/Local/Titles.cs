/*
 * Builds the title list by reading an embedded XML resource and deserializing it into itself
 * inside the constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class Titles : List<Title>
    {
        public Titles()
        {
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.Titles.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<Title>));
                }
                catch { }

                try
                {

                    // A failure here, or a null serializer from the step above, is swallowed, so
                    // callers get an empty list and must not rely on it having entries.
                    this.AddRange((List<Title>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
