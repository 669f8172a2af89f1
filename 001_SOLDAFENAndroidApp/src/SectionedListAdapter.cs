/*
 * Shows several adapters as one list, each section being a separator row at its first position
 * followed by its adapter's rows. Positions and view types are mapped through Find, which walks
 * the sections in the dictionary's enumeration order and subtracts each section's size until the
 * position falls inside one. Separator views come from _headers, whose entry n belongs to the n-th
 * section walked. For that reason addSection adds exactly one header per section, and Clear
 * empties both collections together.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// List of sections, each a separator row followed by the rows of its own adapter, in the
    /// order the sections were added.
    /// </summary>
    public class SectionedListAdapter : BaseAdapter
    {
        /// <summary>
        /// Only the Values are read when positions are mapped; the keys are used by nothing here
        /// beyond the assignment in addSection.
        /// </summary>
        protected IDictionary<int, IAdapter> sections = new Dictionary<int, IAdapter>();
        protected ListSeperatorAdapter<ListViewItem> _headers;

        public SectionedListAdapter(Activity context)
        {
            _headers = new ListSeperatorAdapter<ListViewItem>(context, Resource.Layout.ListSeperator);
        }

        public void addSection(int sectionId, ListViewItemAdapter adapter)
        {
            _headers.Add(new ListViewItem("", ListViewItemsId.SeperatorSection, ListViewItemType.WithHeader));
            sections[sectionId] = adapter;
        }

        public void Clear()
        {
            _headers.Clear();
            sections.Clear();
        }

        // Finds the section of a list position: the adapter and the position inside it, -1 for
        // the separator row.
        private IAdapter Find(ref int position, out int section, out int typeOffset)
        {
            section = 0;
            // View type 0 is kept for separators, so the first section's types start at 1.
            typeOffset = 1;
            foreach (IAdapter adapter in sections.Values)
            {
                // Each section takes its adapter's rows plus one separator row.
                int size = adapter.Count + 1;
                if (position < size)
                {
                    // Position 0 of a section, its separator, becomes -1, and row k of the adapter
                    // becomes k. Example: with a first section of 3 rows, position 5 is past its 4
                    // slots, so it becomes 1 in the second section and then 0, that section's
                    // first row.
                    position--;
                    return adapter;
                }
                position -= size;
                section++;
                typeOffset += adapter.ViewTypeCount;
            }
            return null;
        }

        public override int Count
        {
            get
            {
                int count = 0;
                foreach (IAdapter adapter in sections.Values)
                    count += adapter.Count + 1;
                return count;
            }
        }

        public override int ViewTypeCount
        {
            get
            {
                int count = 1;
                foreach (IAdapter adapter in sections.Values)
                    count += adapter.ViewTypeCount;
                return count;
            }
        }

        public override int GetItemViewType(int position)
        {
            int section, typeOffset;
            IAdapter adapter = Find(ref position, out section, out typeOffset);
            // A row's type is offset by the type counts of the sections before it, so types of
            // different adapters never overlap and stay below ViewTypeCount. Example: a first
            // section with 1 type and a second with 2 gives the second's rows types 2 and 3, with
            // ViewTypeCount 4.
            return position < 0 ? 0 : typeOffset + adapter.GetItemViewType(position);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            int section, typeOffset;
            IAdapter adapter = Find(ref position, out section, out typeOffset);
            // Separators are looked up by section index, which is the number of sections walked
            // before the match.
            return position < 0 ? _headers.GetItem(section) : adapter.GetItem(position);
        }

        public override long GetItemId(int position)
        {
            // The id is the list position itself, so a row's id changes when rows are added before
            // it.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int section, typeOffset;
            IAdapter adapter = Find(ref position, out section, out typeOffset);
            return position < 0 ? _headers.GetView(section, convertView, parent) : adapter.GetView(position, convertView, parent);
        }
    }

    /// <summary>
    /// The sectioned list of the system information screen.
    /// </summary>
    public class SectionedListAdapterVersion : SectionedListAdapter
    {
        public SectionedListAdapterVersion(Activity context) : base(context) { }
    }
}
