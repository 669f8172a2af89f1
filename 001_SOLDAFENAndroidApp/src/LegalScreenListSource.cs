/*
 * Builds the one list of legal-screen rows from the LegalGroupNames string array. It works the
 * same way as the help list source and reads resources once, at construction.
 */
using System;
using System.Collections.Generic;
using Android.Content;

namespace SOLDAFEN.AndroidApp
{
	public class LegalScreenListSource
	{
		private IList<ListViewItem> listSection1;

        Context _context;

		public LegalScreenListSource (Context context)
		{
            _context = context;
			InitSectionLists ();
		}
		private void InitSectionLists()
		{
            string[] groupsNames = _context.Resources.GetStringArray(Resource.Array.LegalGroupNames);
			
		    listSection1 = new List<ListViewItem>();
            // Every row shares row id 0 and the single-text type. An empty array leaves an empty
            // list that a caller can still read.
            foreach (string groupName in groupsNames)
		    {
                listSection1.Add(new ListViewItem(groupName, 0, ListViewItemType.WithSingleText));
		    }
		}

		public IList<ListViewItem> ListSection1
		{
			get { return listSection1; }
			set { listSection1 = value; }
		}
	}
}
