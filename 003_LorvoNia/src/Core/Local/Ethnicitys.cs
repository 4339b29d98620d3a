/*
 * Builds the ethnicity list inside its constructor from an embedded XML resource, deserialized
 * with XmlSerializer and appended to itself.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class Ethnicitys : List<Ethnicity>
    {
        public Ethnicitys()
        {
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;

            // If the resource is absent, this returns null and the StreamReader below throws,
            // because that call sits outside both catch blocks.
            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.Ethnicitys.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<Ethnicity>));
                }
                catch { }

                try
                {

                    this.AddRange((List<Ethnicity>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
