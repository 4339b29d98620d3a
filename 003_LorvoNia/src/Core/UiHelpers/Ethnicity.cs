/*
 * Id-and-name lookup entry. ToString returns Name, so it displays by name. Name stays null after
 * the parameterless constructor.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
	public class Ethnicity
	{
		public int EthnicityId { get; set; }
		public string Name { get; set; }

		public Ethnicity(int ethnicityId, string name)
		{
			this.EthnicityId = ethnicityId;
			this.Name = name;
        }

		public Ethnicity()
		{
		}


        public override String ToString()
        {
            return this.Name;
        }
	}
}
