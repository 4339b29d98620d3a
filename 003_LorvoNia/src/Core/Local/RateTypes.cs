/*
 * Creates the rate-type list by deserializing an embedded XML resource into itself during
 * construction. Each new instance repeats the read.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Lorvonia.Core.UiHelpers;

namespace Lorvonia.Core.Local
{
    public class RateTypes : List<RateType>
    {
        public RateTypes()
        {
            // The assembly comes from this type itself, so the resource name below must be
            // embedded in the same assembly as RateTypes.
            var thisAssembly = typeof (RateTypes).GetTypeInfo().Assembly;

            var stream = thisAssembly.GetManifestResourceStream("Lorvonia.Core.Data.RateTypes.xml");
            XmlSerializer serializer = null;
            using (var reader = new StreamReader(stream))
            {
                try
                {
                    serializer = new XmlSerializer(typeof(List<RateType>));
                }
                catch { }

                try
                {
                    
                    this.AddRange((List<RateType>)serializer.Deserialize(reader));
                }
                catch
                {
                }
            }
        }
    }
}
