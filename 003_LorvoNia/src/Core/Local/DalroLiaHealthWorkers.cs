/*
 * Loads the health-worker entries from an embedded XML resource into the list during construction.
 * It runs XmlSerializer over a StreamReader and appends the result.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class DalroLiaHealthWorkers : List<DalroLiaHealthWorker>
    {
        public DalroLiaHealthWorkers()
        {
            // The resource is looked up in the assembly that holds Titles, so the name below must
            // match a resource embedded in that assembly.
            var thisAssembly = typeof(Titles).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.DalroLiaHealthWorkers.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<DalroLiaHealthWorker>));
                }
                catch { }

                try
                {

                    this.AddRange((List<DalroLiaHealthWorker>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }

    }
}
