/*
 * Builds a mixed list view from sections of ListViewItem by wrapping each item in a row object
 * chosen by its Type. View type, item and view creation are then delegated to that row. Sections
 * are appended in call order to one flat list, so positions count across all sections.
 * ViewTypeCount is the number of ListViewItemType names, and the platform requires it to exceed
 * every value GetItemViewType returns.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Lang.Reflect;

namespace SOLDAFEN.AndroidApp
{
    public class ListViewItemAdapter : BaseAdapter
    {
        private List<IListRow> rows;
        private Activity context;

        public ListViewItemAdapter(Activity context)
        {
            this.context = context;

            this.rows = new List<IListRow>();
        }

        public void AddSectionList(IList<ListViewItem> listSection)
        {
            foreach (ListViewItem item in listSection)
            {
                // An item whose Type matches none of these branches is skipped and gets no
                // position.
                if(item.Type == ListViewItemType.WithImage)
                {
                    this.rows.Add(new ListRowImage(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithToggle)
                {
                    this.rows.Add(new ListRowToggle(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithImageAndArrow)
                {
                    this.rows.Add(new ListRowImageArrow(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithArrow)
                {
                    this.rows.Add(new ListRowArrow(this.context, item));     
                }
                else if(item.Type == ListViewItemType.WithSingleText)
                {
                    this.rows.Add(new ListRowSingleText(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithTwoText)
                {
                    this.rows.Add(new ListRowTwoText(this.context, item)); 
                }
                else if(item.Type == ListViewItemType.WithSoundBalance)
                {
                    this.rows.Add(new ListRowSoundBalance(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithProgramSelect)
                {
                    this.rows.Add(new ListRowProgramSelect(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithHeader)
                {
                    this.rows.Add(new ListRowHeader(this.context, item));
                }
                else if(item.Type == ListViewItemType.WithFooter)
                {
                    this.rows.Add(new ListRowFooter(this.context, item));
                }
            }
        }

        public override int ViewTypeCount
        {
            get
            {
                // For example, if the enum had ten names this returns 10, and each row's
                // GetViewType must then lie in 0 to 9 for view recycling to work.
                return Enum.GetNames(typeof(ListViewItemType)).Length;
            }
        }

        public override int GetItemViewType(int position)
        {
            return this.rows[position].GetViewType();
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return this.rows[position].GetItem();
        }

        public override long GetItemId(int position)
        {
            // Ids are just positions, so they shift whenever AddSectionList adds rows.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {        
            // convertView is passed on so the row can reuse a recycled view of its own type;
            // parent is not used.
            return this.rows[position].GetView(convertView);
        }

        public override int Count
        {
            get
            {
                return this.rows.Count;
            }
        }
    }
}
