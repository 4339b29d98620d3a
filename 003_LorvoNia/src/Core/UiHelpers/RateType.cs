/*
 * Rate type lookup entry with an id and a Name. ToString returns Name, which is null after the
 * parameterless constructor.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
	public class RateType
	{
		public int RateTypeId { get; set; }
		public string Name { get; set; }

		public RateType(int rateTypeId, string name)
		{
			this.RateTypeId = rateTypeId;
			this.Name = name;
        }

		public RateType()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}
}
