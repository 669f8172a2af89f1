/*
 * Fills the program list with one row per tuple: the first item is the program name, the second is
 * the image resource id for the icon, and the third says whether the checkmark shows. A shared app
 * flag switches every row between a read-only label and an edit field holding the same name. In
 * edit mode the checkmark is hidden, and the first row takes focus and opens the soft keyboard.
 * Each GetView inflates a new row instead of reusing convertView.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Threading;

namespace SOLDAFEN.AndroidApp
{
    public class ProgramSelectListAdapter : ArrayAdapter<Tuple<string, int, bool>>
    {
        private Activity context;
        private ImageView _imgProgramIcon;
        private TextView _txtProgramName;
        private ImageView _imgProgramCheck;
        private EditText _editTextProgramName;

        public ProgramSelectListAdapter(Activity context, IList<Tuple<string, int, bool>> objects)
            : base (context, Resource.Id.ProgramNameTextView, objects)
        {
            this.context = context;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            // View representing the controls for the program select item in the list view.
            View view = context.LayoutInflater.Inflate(Resource.Layout.ProgramSelectRow, null);

            // Get the data item for the given position.
            Tuple<string, int, bool> item = this.GetItem (position);

            // Find our views.
            _txtProgramName = view.FindViewById<TextView> (Resource.Id.ProgramNameTextView);
            _txtProgramName.Typeface = RCFontManager.Body;
            _imgProgramIcon = view.FindViewById<ImageView> (Resource.Id.ProgramIconImageView);
            _imgProgramCheck = view.FindViewById<ImageView> (Resource.Id.ProgramCheckImageView);
            _editTextProgramName = view.FindViewById<EditText> (Resource.Id.ProgramNameEditText);
            _editTextProgramName.Typeface = RCFontManager.Body;
         
            // Populate them with the data from the item.
            _editTextProgramName.Text = item.Item1;
            _txtProgramName.Text = item.Item1; 
            // The label itself is kept read-only; editing happens only in the EditText shown in
            // edit mode.
            _txtProgramName.InputType = Android.Text.InputTypes.Null;
         
            _imgProgramIcon.SetImageResource(item.Item2);

            // Handle the Check image and whether it is visible or not.
            if(item.Item3)
            {
                _imgProgramCheck.Visibility = ViewStates.Visible;
            }
            else
            {
                _imgProgramCheck.Visibility = ViewStates.Invisible;
            }

            if(SOLDAFENApp.AppInstance.IsProgramNameEditting)
            {
                _editTextProgramName.Visibility = ViewStates.Visible;
                _txtProgramName.Visibility = ViewStates.Gone;

                // Hide the check image when editting or the two look overlayed.
                _imgProgramCheck.Visibility = ViewStates.Invisible;
                // Only the first row requests focus, so a single field receives the keyboard.
                if(position == 0)
                {
                    _editTextProgramName.RequestFocus();
                    _editTextProgramName.SetCursorVisible(true);
                    ShowSoftKeyboard(_editTextProgramName);
                }
            }
            else
            {
                _editTextProgramName.Visibility = ViewStates.Gone;
                _txtProgramName.Visibility = ViewStates.Visible;
            }

            return view;
        }

        private void ShowSoftKeyboard(View input)
        {
            // Waits about 100 ms on a pool thread, then shows the keyboard on the UI thread via
            // RunOnUiThread; ShowFlags.Forced keeps it open until the user closes it.
            ThreadPool.QueueUserWorkItem(s =>
                {
                    Thread.Sleep(100);
                    context.RunOnUiThread(() => ((InputMethodManager)context.GetSystemService(Context.InputMethodService)).ShowSoftInput(input, ShowFlags.Forced));
                });
        }
    }
}
