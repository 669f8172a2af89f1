/*
 * Row model for the app's list screens: main text, optional right-hand text and image id, a
 * selection flag, a row id and a row type. It derives from Java.Lang.Object so instances can be
 * handed to Android APIs that take Java objects.
 */
using System;
using Android.Graphics;
using Java.Lang;

namespace SOLDAFEN.AndroidApp
{
	public class ListViewItem : Java.Lang.Object
	{
		/// <summary>
		/// Each constructor sets text, row id and type plus its own extra fields. Fields a
		/// constructor skips keep C# defaults: RightText null, ImageId 0, IsSelected false.
		/// </summary>
		public ListViewItem(string itemText, int rowId, ListViewItemType type)
		{
			ItemText = itemText;
			 RowId = rowId;
			 Type = type;
		}

		public ListViewItem(string itemText, int rowId, ListViewItemType type, bool isSelected)
		{
			IsSelected = isSelected;
			ItemText = itemText;
			RowId = rowId;
			Type = type;
		}

		public ListViewItem(string itemText, int rowId, ListViewItemType type, string rightText)
		{
			RightText = rightText;
			ItemText = itemText;
			 RowId = rowId;
			 Type = type;
		}

		public ListViewItem(string itemText, int rowId, ListViewItemType type, int imageId)
		{
			ImageId = imageId;
			ItemText = itemText;
			 RowId = rowId;
			 Type = type;
		}

		public ListViewItem(string itemText, int rowId, ListViewItemType type, string rightText, int imageId)
		{
			RightText = rightText;
			ImageId = imageId;
			ItemText = itemText;
			RowId = rowId;
			Type = type;
		}

		public string ItemText { get; set; }
		public string RightText { get; set; }
		public int ImageId { get; set; }
		public ListViewItemType Type { get; set; }
		public bool IsSelected { get; set; }
		public int RowId { get; set; }
	}
}
