/*
 * Support category lookup entry with an id and a Name. ToString returns Name, so it displays by
 * name; Name is null when built without arguments.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
	public class SupportCategory
	{
		public int SupportCategoryId { get; set; }
		public string Name { get; set; }

		public SupportCategory(int supportCategoryId, string name)
		{
			this.SupportCategoryId = supportCategoryId;
			this.Name = name;
        }

		public SupportCategory()
		{
		}

		public override String ToString()
		{
			return this.Name;
		}
	}
}
