using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using SOLDAFEN.Core;
using System.Collections.Generic;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Transmitter rows, each showing an SRSource by its Name.
    /// </summary>
    public class TekTransmitterListAdapter : ArrayAdapter<SRSource>
    {
        private Activity context;
        private ImageView _imgTekTransmitterIcon;
        private TextView  _txtTekTransmitterName;

        public TekTransmitterListAdapter(Activity context, IList<SRSource> objects)
            : base (context, Resource.Id.TekTransmitterNameTextView, objects)
        {
            this.context = context;
        }

        public override View GetView (int position, View convertView, ViewGroup parent)
        {
            // View representing the controls for the tek transmitter item in the list view.
            View view = context.LayoutInflater.Inflate(Resource.Layout.TekTransmitterRow, null);

            // Get the data item for the given position.
            SRSource item = this.GetItem (position);

            // Find our views.
            _txtTekTransmitterName = view.FindViewById<TextView> (Resource.Id.TekTransmitterNameTextView);
            _txtTekTransmitterName.Typeface = RCFontManager.Body;
            _imgTekTransmitterIcon = view.FindViewById<ImageView> (Resource.Id.TekTransmitterIConImageView);

            // Populate them with the data from the item.
            _txtTekTransmitterName.Text = item.Name;
            // The icon is always the same logo; nothing in the item selects it.
            _imgTekTransmitterIcon.SetImageResource(Resource.Drawable.teklogo);

            return view;
        
        }
    }
}
