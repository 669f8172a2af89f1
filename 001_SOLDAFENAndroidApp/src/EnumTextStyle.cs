/*
 * Lists four text styles: Normal, Heading, Title and BulletPoint, which take the default values 0
 * to 3.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    public enum EnumTextStyle
    {
        Normal,
        Heading,
        Title,                
        BulletPoint
    }        
}
