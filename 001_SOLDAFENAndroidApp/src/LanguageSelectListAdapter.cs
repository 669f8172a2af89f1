/*
 * Fills a list view with one row per language tuple. The first item is shown as the name, and a
 * checkmark is visible only when the third item is true. Each GetView inflates a fresh row without
 * reusing convertView, so the view fields only ever refer to the most recently built row.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace SOLDAFEN.AndroidApp
{
    public class LanguageSelectListAdapter : ArrayAdapter<Tuple<string, int, bool>>
    {
        private Activity context;
        private TextView _txtLanguageName;
        private ImageView _imgLanguageCheck;

        public LanguageSelectListAdapter(Activity context, IList<Tuple<string, int, bool>> objects)
            : base (context, Resource.Id.LanguageNameTextView, objects)
        {
            this.context = context;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            var view = context.LayoutInflater.Inflate(Resource.Layout.LanguageSelectRow, null);
            var item = this.GetItem(position);

            // Find our views.
            _txtLanguageName = view.FindViewById<TextView>(Resource.Id.LanguageNameTextView);
            _txtLanguageName.Typeface = RCFontManager.Body;
            _txtLanguageName.Text = item.Item1;
            // A null input type keeps the shown name from being edited.
            _txtLanguageName.InputType = Android.Text.InputTypes.Null;

            // Populate them with the data from the item.
            _imgLanguageCheck = view.FindViewById<ImageView> (Resource.Id.LanguageCheckImageView);
            _imgLanguageCheck.SetImageResource(Resource.Drawable.checkmark);

            // Handle the Check image and whether it is visible or not.
            if(item.Item3)
            {
                _imgLanguageCheck.Visibility = ViewStates.Visible;
            }
            else
            {
                // Invisible rather than Gone keeps the space for the checkmark, so checked and
                // unchecked rows lay out the same.
                _imgLanguageCheck.Visibility = ViewStates.Invisible;
            }


            return view;
        
        }
    }

        
}
