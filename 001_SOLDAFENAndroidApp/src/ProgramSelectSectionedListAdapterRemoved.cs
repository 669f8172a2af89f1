/*
 * Maps a flat list position to either a section header or an item of one section by walking the
 * base adapter's sections. Each section occupies its item count plus one slot for its header. Item
 * views come from the section's own adapter. A shared program-name editing flag then switches each
 * item view between a label and an edit field, and in edit mode the first item requests focus.
 */
using Android.App;
using Android.Views;
using Android.Widget;

namespace SOLDAFEN.AndroidApp
{
    public class ProgramSelectSectionedListAdapterRemoved : SectionedListAdapter
    {
        private Activity _context;
        private ImageView _imgProgramIcon;
        private TextView _txtProgramName;
        private ImageView _imgProgramCheck;
        private EditText _editTextProgramName;

        public ProgramSelectSectionedListAdapterRemoved(Activity context) : base(context)
        {
            this._context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            int sectionnum = 0;

            // Sections are visited in the order sections.Keys yields them, and that order defines
            // the positions.
            foreach (int sectionId in sections.Keys)
            {
                IAdapter adapter;
                sections.TryGetValue(sectionId, out adapter);
                // For example, with sections of 2 and 3 items, position 0 is header 0, 1 and 2 are
                // items 0 and 1, 3 is header 1, and 4 to 6 are items 0 to 2 of the second section.
                int size = adapter.Count + 1;
                if (position == 0)
                {
                    return _headers.GetView(sectionnum, convertView, parent);
                }

                else if (position < size)
                {
                    View view = adapter.GetView(position - 1, convertView, parent);

                    this.GetItem(position);

                    // Find our views.
                    _txtProgramName = view.FindViewById<TextView>(Resource.Id.ProgramNameTextView);
                    _txtProgramName.Typeface = RCFontManager.Body;
                    _imgProgramIcon = view.FindViewById<ImageView>(Resource.Id.ProgramIconImageView);
                    _imgProgramCheck = view.FindViewById<ImageView>(Resource.Id.ProgramCheckImageView);
                    _editTextProgramName = view.FindViewById<EditText>(Resource.Id.ProgramNameEditText);
                    _editTextProgramName.Typeface = RCFontManager.Body;

                    
                    if (SOLDAFENApp.AppInstance.IsProgramNameEditting)
                    {
                        _editTextProgramName.Visibility = ViewStates.Visible;
                        _txtProgramName.Visibility = ViewStates.Gone;
                        // position is relative to the current section at this point, so the first
                        // item of each section requests focus.
                        if(position == 1)
                        {
                            _editTextProgramName.RequestFocus();
                            _editTextProgramName.SetCursorVisible(true);
                        }
                    }
                    else
                    {
                        _editTextProgramName.Visibility = ViewStates.Gone;
                        _txtProgramName.Visibility = ViewStates.Visible;
                    }

                    return view;
                }

                position -= size;
                sectionnum++;
            
            }
            // Reached only when the position lies beyond the last section.
            return null;


        }
    }
}
