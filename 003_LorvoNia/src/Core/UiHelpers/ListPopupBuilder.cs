/*
 * Describes a list popup and its items, and the selection the popup reports back.
 */
using System;
using System.Collections.Generic;
using Lorvonia.Core.Enums;

namespace Lorvonia.Core.UiHelpers
{
    public class ListPopupResult
    {
        public DateTime CompletedDateTime { get; set; }
        public int itemSelected { get; set; }
        public long idSelected { get; set; }
        public List<long> multiItemsSelected { get; set; }
        public List<long> multiIdsSelected { get; set; }

        /// <summary>
        /// itemSelected and idSelected start at -1 and both multi-selection lists start empty, so a
        /// result with nothing chosen holds no nulls.
        /// </summary>
        public ListPopupResult()
        {
            this.CompletedDateTime = new DateTime();
            this.itemSelected = -1;
            this.idSelected = -1;
            this.multiItemsSelected = new List<long>();
            this.multiIdsSelected = new List<long>();
        }
    }

    public class ListItem
    {
        public string Title { get; set; }
        public long Id { get; set; }
        public bool Selected { get; set; }
        public Enums.IconTypes IconId { get; set; }

        /// <summary>
        /// The icon defaults to IconTypes.None and Selected defaults to false.
        /// </summary>
        public ListItem(string title, long id, IconTypes iconId = IconTypes.None, bool selected = false)
        {
            this.Title = title;
            this.Id = id;
            this.IconId = iconId;
            this.Selected = selected;
        }
    }

    public class ListPopupBuilder
    {
        public string Title { get; set; }
        public List<ListItem> ListItems { get; set; }
        public bool Centred { get; set; }

        public int Width { get; set; }
        public int Height { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        public int NumberLabelRows { get; set; }

        /// <summary>
        /// Centred defaults to true and NumberLabelRows to 1. Width, Height, X and Y stay 0 unless
        /// set.
        /// </summary>
        public ListPopupBuilder()
        {
            this.Title = string.Empty;
            this.ListItems = new List<ListItem>();
            this.Centred = true;

            this.NumberLabelRows = 1;
        }
    }

}
