/*
 * Builds the one list of help-screen rows from the helpGroupNames string array. The list is filled
 * once, in the constructor, from the given context's resources.
 */
using System;
using System.Collections.Generic;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
	public class HelpScreenListSource
	{
		private IList<ListViewItem> listSection1;

        Context _context;

		public HelpScreenListSource (Context context)
		{
            _context = context;
			InitSectionLists ();
		}
		private void InitSectionLists()
		{
            string[] groupsNames = _context.Resources.GetStringArray(Resource.Array.helpGroupNames);
			
		    listSection1 = new List<ListViewItem>();
            // Each name becomes one single-text row with row id 0, so rows differ only by text and
            // position. An empty array gives an empty list, never null.
            foreach (string groupName in groupsNames)
		    {
                listSection1.Add(new ListViewItem(groupName, 0, ListViewItemType.WithSingleText));
		    }
		}

		public IList<ListViewItem> ListSection1
		{
			get { return listSection1; }
			// The setter replaces the whole list, and nothing rebuilds it from resources
			// afterwards.
			set { listSection1 = value; }
		}
	}
}
