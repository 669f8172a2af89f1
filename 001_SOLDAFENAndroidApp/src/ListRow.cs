/*
 * Declares the list row kinds and the IListRow contract, under which each row builds or reuses its
 * view from convertView and reports its view type, item and id.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	public enum ListViewItemType
	{
		WithSingleText,
		WithTwoText,
		WithSoundBalance,
		WithProgramSelect,
		WithArrow,
		WithImage,
		WithToggle,
		WithImageAndArrow,
		WithHeader,
		WithFooter
	}

	public interface IListRow
	{
		View GetView(View convertView);
		int GetViewType();
		ListViewItem GetItem();
		int GetItemId();
	}
}
