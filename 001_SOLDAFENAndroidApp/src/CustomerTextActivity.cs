/*
 * Shows one of several static text screens, chosen by the integer string-resource id passed in the
 * launching intent under the key "TITLE". OnCreate uses that id for the action bar title and to
 * pick a Set...Text method, then reports a page view to OmnitureTracker tagged "demo" or
 * "connected" according to the application mode. Each Set...Text method inflates a layout and gets
 * an ordered list of (string resource id, EnumTextStyle) pairs, which AddTextViewsToLinearLayout
 * turns into styled TextViews in the same order. The corporate screen joins two such lists with a
 * divider between them and an image at the end. Navigating up or pressing back finishes the
 * activity.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Widget;
using System.Collections.Generic;
using Android.Views;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Portrait-only. Declaring ScreenSize in ConfigurationChanges tells Android not to restart the
    /// activity for that change, so the content built in OnCreate is not rebuilt when the screen
    /// size changes.
    /// </summary>
    [Activity(Label = "CustomerTextActivity", 
        Theme = "@style/Theme.Default", 
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, 
        ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize)]
    public class CustomerTextActivity : AppBaseActivity
    {
        /// <summary>
        /// Everything is built once here from the intent extra; nothing later in the activity
        /// changes which screen is shown.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The action bar is set up from the extra before the extra is checked, so a missing
            // extra (read as the default 0) still reaches InitializeActionBar.
            InitializeActionBar(Intent.GetIntExtra("TITLE", 0), true);

            // The same extra is read again. 0 is the fallback GetIntExtra returns when no "TITLE"
            // value was put into the intent.
            var titleId = this.Intent.GetIntExtra("TITLE", 0);
            // check for empty data
            if (titleId == 0)
            {
                // The missing extra is only logged; execution continues into the switch, which
                // matches no case.
                SOLDAFEN.Core.SoldafenTracer.Instance.Log(Common.Core.LogLevel.Error, "fileTitle is not available");
            }

            // Case labels must be compile-time constants, so each one is a generated
            // Resource.String id. An id that matches no case leaves the activity with only what
            // InitializeActionBar set up: no content view is set and no page is tracked.
            switch (titleId)
            {
                // The FAQ title id is used both to choose this branch and as the first entry of
                // the FAQ list.
                case Resource.String.sTitle132FAQ:
                    SetFaqText();

                    // set omniture
                    if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                        OmnitureTracker.TrackPage("FAQ", "demo");
                    else
                        OmnitureTracker.TrackPage("FAQ", "connected");

                    break;
                // This is the only branch whose text list comes from ApplicationUtils rather than
                // from a method in this class.
                case Resource.String.sTitle129ApplicationInfo:
                    SetApplicationInfoText();

                    // set omniture
                    if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                        OmnitureTracker.TrackPage("App Info", "demo");
                    else
                        OmnitureTracker.TrackPage("App Info", "connected");
                    break;

                // Reached from LegalScreen's Privacy row, which puts this id into the intent.
                case Resource.String.sTitle131PrivacyPolicy:
                    SetPrivacyPolicyText();

                    // set omniture
                    if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                        OmnitureTracker.TrackPage("Privacy Policy", "demo");
                    else
                        OmnitureTracker.TrackPage("Privacy Policy", "connected");
                    break;

                // Reached from LegalScreen's Corporate row. It is tracked under the page name
                // "Imprint", the same name LegalScreen reports from OnResume.
                case Resource.String.sTitle130CorporateInformation:
                    SetCorporateInformationText();

                    // set omniture
                    if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                        OmnitureTracker.TrackPage("Imprint", "demo");
                    else
                        OmnitureTracker.TrackPage("Imprint", "connected");
                    break;

                // Reached from LegalScreen's Term row and tracked as "Terms & Conditions".
                case Resource.String.sTitle133TermsOfUse:
                    SetTermOfUseText();

                    // set omniture
                    if (Core.AppStatus.AppMode == Core.ApplicationMode.Demo)
                        OmnitureTracker.TrackPage("Terms & Conditions", "demo");
                    else
                        OmnitureTracker.TrackPage("Terms & Conditions", "connected");
                    break;
            }
        }//EoF

        /// <summary>
        /// SetContentView has to come first: FindViewById searches the view hierarchy just set, so
        /// calling it earlier would not find llTextLayout.
        /// </summary>
        private void SetFaqText()
        {
            this.SetContentView(Resource.Layout.CustomerTextLayout);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.llTextLayout);

            var faqText = GetFAQText();
            AddTextViewsToLinearLayout(faqText, layout);
        }

        /// <summary>
        /// Uses the credits layout instead of the plain text layout, so the container id is ll01
        /// rather than llTextLayout.
        /// </summary>
        private void SetApplicationInfoText()
        {
            this.SetContentView(Resource.Layout.CustomerCreditsLayout);

            Button btcCredits = FindViewById<Button>(Resource.Id.btnCredits);
            // Gone removes the button from layout as well as hiding it, so the text views below
            // take up its space.
            btcCredits.Visibility = ViewStates.Gone;
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.ll01);
            var appInfoText = ApplicationUtils.GetAppInfoText();
            AddTextViewsToLinearLayout(appInfoText, layout);
        }

        private void SetPrivacyPolicyText()
        {
            this.SetContentView(Resource.Layout.CustomerTextLayout);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.llTextLayout);

            var privacyText = GetPrivacyPolicyText();
            AddTextViewsToLinearLayout(privacyText, layout);
        }

        private void SetCorporateInformationText()
        {
            this.SetContentView(Resource.Layout.CustomerTextLayout);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.llTextLayout);

            var corporateInfoTextCopyright = GetCorporateInfoText(true);
            AddTextViewsToLinearLayout(corporateInfoTextCopyright, layout);

            // The text-line layout is reused as a divider: an empty TextView whose look comes from
            // its background colour and the explicit size below. Inflating with a null root drops
            // the layout_* attributes of the XML root, so the LayoutParams passed to AddView are
            // the ones that apply.
            var viewDivider = (TextView)LayoutInflater.Inflate(Resource.Layout.CustomerTextLine, null);
            // LayoutParams sizes are in pixels, so the divider is exactly 1 px tall at any density
            // and as wide as the container.
            LinearLayout.LayoutParams viewDividerParam = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, 1);
            // GetDimension returns a float already converted to pixels. The cast truncates it, so
            // 7.5 px becomes a 7 px top margin.
            viewDividerParam.SetMargins(0, (int)Resources.GetDimension(Resource.Dimension.simpleMarginExtraSmall), 0, 0);
            viewDivider.SetBackgroundColor(Resources.GetColor(Resource.Color.rcGreyColor));
            layout.AddView(viewDivider, viewDividerParam);


            // The false branch of GetCorporateInfoText builds a separate list, and its views are
            // appended to the same layout after the divider.
            var corporateInfoText = GetCorporateInfoText(false);
            AddTextViewsToLinearLayout(corporateInfoText, layout);

            // The image is created in code rather than inflated. It is square, with
            // corporateImgSize pixels per side, and has the same small top margin as the divider.
            ImageView img = new ImageView(this);
            img.SetImageDrawable(Resources.GetDrawable(Resource.Drawable.HomeFlagNotSelected));
            LinearLayout.LayoutParams paramsImg = new LinearLayout.LayoutParams((int)Resources.GetDimension(Resource.Dimension.corporateImgSize), (int)Resources.GetDimension(Resource.Dimension.corporateImgSize));
            paramsImg.SetMargins(0, (int)Resources.GetDimension(Resource.Dimension.simpleMarginExtraSmall), 0, 0);
            layout.AddView(img, paramsImg);

        }

        private void SetTermOfUseText()
        {
            this.SetContentView(Resource.Layout.CustomerTextLayout);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.llTextLayout);

            var termOfUserText = GetTermOfUseText();
            AddTextViewsToLinearLayout(termOfUserText, layout);
        }

        /// <summary>
        /// Adds the text views to linear layout.
        /// </summary>
        /// <param name="list">List.</param>
        /// <param name="layout">Layout.</param>
        private void AddTextViewsToLinearLayout(List<Tuple<int, EnumTextStyle>> list, LinearLayout layout)
        {
            // The list must not be null. An empty list adds nothing and leaves the layout as
            // inflated.
            int count = list.Count;

            for (int i = 0; i < count; i++)
            {
                var resId = list[i].Item1;

                var style = list[i].Item2;

                // Resources.GetString throws Resources.NotFoundException for an id with no string
                // resource. A string that resolves to empty in the current locale gets no view, so
                // it leaves no blank row on screen.
                string res = Resources.GetString(resId);

                if (res != string.Empty)
                {
                    // Each line is a fresh inflation of the same layout with a null root. Its size
                    // comes from the LinearLayout's defaults because AddView below passes no
                    // LayoutParams.
                    var textView = (TextView)LayoutInflater.Inflate(Resource.Layout.CustomerTextLine, null);
                    // SetText(int) resolves the resource id again, so the text shown is the same
                    // string that was checked for emptiness.
                    textView.SetText(list[i].Item1);
                    // SetPadding replaces all four padding values from the inflated layout. For
                    // example, a Heading gets a small top padding and zero on the other three
                    // sides. A style not listed here keeps the layout's own padding and typeface.
                    switch (style)
                    {
                        case EnumTextStyle.Normal:
                            textView.Typeface = RCFontManager.Body;
                            break;
                        case EnumTextStyle.Heading:
                            textView.SetPadding(0, (int)Resources.GetDimension(Resource.Dimension.simpleMarginExtraSmall), 0, 0);
                            textView.Typeface = RCFontManager.BodyBold;
                            break;
                        case EnumTextStyle.Title:
                            // GetDimension has already converted to pixels, so the size is applied
                            // in Px. With the default sp unit it would be scaled a second time: a
                            // 20dp dimension at density 2 gives 40 px, which Px keeps at 40.
                            textView.SetTextSize(ComplexUnitType.Px, (int)Resources.GetDimension(Resource.Dimension.simpleTextSizeLarge));
                            // A Title gets a top padding and a larger bottom padding, which
                            // separates it from the line that follows.
                            textView.SetPadding(0, (int)Resources.GetDimension(Resource.Dimension.simpleMarginExtraSmall), 0, (int)Resources.GetDimension(Resource.Dimension.customMargin));
                            textView.Typeface = RCFontManager.BodyBold;
                            break;
                        case EnumTextStyle.BulletPoint:
                            // A BulletPoint gets only a left indent. No bullet character is added
                            // here, so any marker has to come from the string itself.
                            textView.SetPadding((int)Resources.GetDimension(Resource.Dimension.simpleMarginExtraSmall), 0, 0, 0);
                            textView.Typeface = RCFontManager.Body;
                            break;
                    }
                    // The colour is set after the switch so that it applies to every style alike.
                    textView.SetTextColor(Resources.GetColor(Resource.Color.rcGreyColor));
                    // AddView appends to the end of the layout, so the on-screen order is exactly
                    // the list order.
                    layout.AddView(textView);
                }
            }
        }

        /// <summary>
        /// Returns a new list on every call. Each entry's style is taken as written, not from its
        /// resource name: for example, sFAQQ2 renders as Normal body text and sFAQA3 as a bold
        /// Heading. The Version title resource also sits in the middle of the list.
        /// </summary>
        private List<Tuple<int, EnumTextStyle>> GetFAQText()
        {
            List<Tuple<int, EnumTextStyle>> faqTextList = new List<Tuple<int, EnumTextStyle>>();
            // The screen's own title id is repeated as the first Heading, so the title shows both
            // in the action bar and at the top of the text.
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTitle132FAQ, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ1, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA1, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ2, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA2, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ3, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTitle108Version, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA3, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ4, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA4, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ5, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA5, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ6, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA6, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ7, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA7, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ8, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA8, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ9, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA9, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ10, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA10, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ11, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA11, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ12, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA12, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ13, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA13, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ14, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA14, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ15, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA15, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ16, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA16, EnumTextStyle.Normal));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQQ17, EnumTextStyle.Heading));
            faqTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sFAQA17, EnumTextStyle.Normal));

            return faqTextList;
        }//Eof

        /// <summary>
        /// Starts with one Title entry followed by the thirty sTLPp resources, 31 entries in all.
        /// Consecutive Normal entries run together as paragraphs under the preceding Heading.
        /// </summary>
        private List<Tuple<int, EnumTextStyle>> GetPrivacyPolicyText()
        {
            List<Tuple<int, EnumTextStyle>> privacyPolicyTitleTextList = new List<Tuple<int, EnumTextStyle>>();
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPrivacyPolicy, EnumTextStyle.Title));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp1, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp2, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp3, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp4, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp5, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp6, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp7, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp8, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp9, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp10, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp11, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp12, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp13, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp14, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp15, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp16, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp17, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp18, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp19, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp20, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp21, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp22, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp23, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp24, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp25, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp26, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp27, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp28, EnumTextStyle.Normal));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp29, EnumTextStyle.Heading));
            privacyPolicyTitleTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLPp30, EnumTextStyle.Normal));

            return privacyPolicyTitleTextList;
        }

        private List<Tuple<int, EnumTextStyle>> GetCorporateInfoText(bool isCopyrightText)
        {
            List<Tuple<int, EnumTextStyle>> corporateInfoTextList = new List<Tuple<int, EnumTextStyle>>();

            if (isCopyrightText)
            {
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLCopyright, EnumTextStyle.Title));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCop1, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCopyRightPng, EnumTextStyle.Normal));
            }
            else
            {
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLContact, EnumTextStyle.Title));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO1, EnumTextStyle.Heading));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO2, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO3, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO4, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sPO5, EnumTextStyle.Heading));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO6, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO7, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO8, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO9, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO10, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO11, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO12, EnumTextStyle.Normal));
                // A Title in the middle of a list is styled the same as one at the top: larger
                // text, and padding above and below.
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sPO6, EnumTextStyle.Title));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO13, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO14, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO15, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO16, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO17, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO18, EnumTextStyle.Normal));
                corporateInfoTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sCoO19, EnumTextStyle.Normal));
            }
            return corporateInfoTextList;
        }

        /// <summary>
        /// Starts with a Title and is divided into sections by Headings. Runs of BulletPoint
        /// entries are indented by the small margin and placed between Normal paragraphs.
        /// </summary>
        private List<Tuple<int, EnumTextStyle>> GetTermOfUseText()
        {
            List<Tuple<int, EnumTextStyle>> termOfUseTextList = new List<Tuple<int, EnumTextStyle>>();
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTLTermsConditions, EnumTextStyle.Title));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCHeader, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC1, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC2, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC3, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCLicence, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC4, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC5, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCLicenceSoft, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC6, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC7, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC8, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC9, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC10, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC11, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC12, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC13, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC14, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC15, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCServiceAgreement, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC16, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC17, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC18, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC19, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC20, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCProhibitedActitivity, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC21, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC22, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC23, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC24, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC25, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC26, EnumTextStyle.Normal));
            // This BulletPoint run interleaves named resources such as sTCBackgroundChecks with
            // numbered ones. The list order, not the numbering, decides where each line appears.
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC27, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC28, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC29, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCBackgroundChecks, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC30, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCThirdPartyOffers, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC31, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCFeedbackSubmissions, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC32, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC33, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC34, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC35, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC36, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC37, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC38, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC39, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC40, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC41, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC42, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC43, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC44, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC45, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCTermination, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC46, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC47, EnumTextStyle.BulletPoint));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC48, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC49, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC50, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC51, EnumTextStyle.Heading));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC52, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC53, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTC54, EnumTextStyle.Normal));
            termOfUseTextList.Add(new Tuple<int, EnumTextStyle>(Resource.String.sTCLimitationsOfLiability, EnumTextStyle.Normal));

            return termOfUseTextList;
        }

        #region Base Method Overrides
        /// <summary>
        /// Finishing here closes this screen and returns to the activity below it in the back
        /// stack. Returning true reports the up navigation as handled.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
           
            Finish();
            return true;
        }


        /// <summary>
        /// The base handling runs first, and Finish then closes the activity.
        /// </summary>
        public override void OnBackPressed()
        {           
            base.OnBackPressed();
            Finish();
        }
        #endregion
    }
}
