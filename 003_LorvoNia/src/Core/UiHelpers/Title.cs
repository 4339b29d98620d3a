/*
 * Title lookup entry with an id and a Name. ToString returns Name, which is null after the
 * parameterless constructor.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
	public class Title
	{
		public int TitleId { get; set; }
		public string Name { get; set; }

		public Title(int titleId, string name)
		{
			this.TitleId = titleId;
			this.Name = name;
        }

		public Title()
		{
		}


        public override String ToString()
        {
            return this.Name;
        }
	}
}
