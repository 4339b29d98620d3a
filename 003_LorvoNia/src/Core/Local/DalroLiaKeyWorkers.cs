/*
 * Reads the key-worker entries from an embedded XML resource when constructed. It deserializes
 * them with XmlSerializer and adds them to this list, so a new instance is filled as soon as it
 * exists.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class DalroLiaKeyWorkers : List<DalroLiaKeyWorker>
    {
        public DalroLiaKeyWorkers()
        {
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.DalroLiaKeyWorkers.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<DalroLiaKeyWorker>));
                }
                catch { }

                try
                {

                    // When building the serializer threw, the serializer is null, and calling
                    // Deserialize on it fails. That failure is caught below, giving an empty list.
                    this.AddRange((List<DalroLiaKeyWorker>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }

    }
}
