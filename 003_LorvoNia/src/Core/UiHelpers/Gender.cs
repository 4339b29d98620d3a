/*
 * Gender lookup entry with an id and a Name. ToString returns Name, which is null if the entry was
 * built without arguments.
 */
using System;

namespace Lorvonia.Core.UiHelpers
{
	public class Gender
	{
		public int GenderId { get; set; }
		public string Name { get; set; }

		public Gender(int genderId, string name)
		{
			this.GenderId = genderId;
			this.Name = name;
        }

		public Gender()
		{
		}

        public override String ToString()
        {
            return this.Name;
        }
	}
}
