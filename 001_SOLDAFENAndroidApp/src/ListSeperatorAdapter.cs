/*
 * Draws every position as the same separator layout, ignoring the item and convertView, and
 * reports 0 as the id of every item.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace SOLDAFEN.AndroidApp
{
    public class ListSeperatorAdapter<T> : ArrayAdapter<T>
    {
        private Context context = null;

        public ListSeperatorAdapter(Context context, int resource)
            : base(context, resource)
        {
            this.context = context;
        }

        public override long GetItemId(int position)
        {
            return 0;
        }

        /// <summary>
        /// The context passed to the constructor must be an Activity, because its LayoutInflater is
        /// used here; the cast throws for any other Context.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // View representing the separator item in the list view.
            View view = ((Activity)this.context).LayoutInflater.Inflate(Resource.Layout.ListSeperator, null);

            return view;
        }

    }
}
