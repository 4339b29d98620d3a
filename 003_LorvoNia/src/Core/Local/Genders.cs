/*
 * Fills the gender list from an embedded XML resource on construction. It deserializes the
 * resource as a list of Gender and adds every entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class Genders : List<Gender>
    {
        public Genders()
        {
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.Genders.xml");
            XmlSerializer serializer = null;
            // Both the serializer setup and the parse are wrapped in empty catches, so a bad
            // resource yields an empty list rather than an exception.
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<Gender>));
                }
                catch { }

                try
                {

                    this.AddRange((List<Gender>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
