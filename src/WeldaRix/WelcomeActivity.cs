/*
 * Runs a swipeable introduction of four slide layouts on the launcher activity, or skips it when a
 * stored boolean preference says it has already been shown. OnCreate reads that flag, which
 * defaults to true, and either builds the pager, dot indicators and buttons, or goes straight to
 * LaunchHomeScreen. The nested pager adapter and page listener share the activity's layouts, dots
 * and button fields, so those must be set before the adapter and listener are attached. Both exit
 * paths go through LaunchHomeScreen, which writes false to the flag so later launches skip the
 * slides.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using System.Timers;

namespace WeldaRix
{
    [Activity(Label = "Customer Display", MainLauncher = true, Icon = "@mipmap/ic_launcher", Theme = "@style/AppBaseTheme")]
    public class WelcomeActivity : Activity
    {
        ViewPager viewPager;
        SlidePagerAdapter myViewPagerAdapter;
        LinearLayout dotsLayout;
        private TextView[] dots;
        int[] layouts;
        private Button btnSkip, btnNext;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Dialogs.DialogHelper.ShowDialog(this);
            base.OnCreate(savedInstanceState);

            var prefs = GetAppPreferences();
            // The key is read from payload entry 4508, the same key LaunchHomeScreen writes. The
            // default of true means a fresh install, with nothing stored yet, shows the slides.
            if (prefs.GetBoolean(Licensing.LicenseData.ReadPayloadString(4508), true))
            {
                //Run this activity for hide Status Bar.

                if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop)
                {
                    // LayoutStable with LayoutFullscreen lets the slide content draw under the
                    // status bar. Older SDKs skip this and keep the normal layout.
                    Window.DecorView.SystemUiVisibility =
                        (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen);
                }

                ActionBar.Hide();

                // Launch welcome activity
                //Run this activity for show welcome page.
                SetContentView(Resource.Layout.activity_welcome);

                viewPager = (ViewPager)FindViewById(Resource.Id.view_pager);
                dotsLayout = (LinearLayout)FindViewById(Resource.Id.layoutDots);
                btnSkip = (Button)FindViewById(Resource.Id.btn_skip);
                btnNext = (Button)FindViewById(Resource.Id.btn_next);

                // The order of this array is the page order. Its length drives the adapter's
                // Count, the number of dots, and the last-page checks in OnPageSelected and
                // BtnNext_Click.
                layouts = new int[]{
                    Resource.Layout.welcome_slide1,
                    Resource.Layout.welcome_slide2,
                    Resource.Layout.welcome_slide3,
                    Resource.Layout.welcome_slide4};

                // adding bottom dots
                AddBottomDots(0);

                myViewPagerAdapter = new SlidePagerAdapter(this);
                viewPager.Adapter = myViewPagerAdapter;
                viewPager.AddOnPageChangeListener(new PageChangeListener(this));

                btnSkip.Click += BtnSkip_Click;
                btnNext.Click += BtnNext_Click;
                return;

            }
            else
            {
                //Goto mainActivity if you already see the welcome page

                LaunchHomeScreen();
            }
        }

        private ISharedPreferences GetAppPreferences()
        {
            return GetSharedPreferences(Licensing.LicenseData.ReadPayloadString(1736), FileCreationMode.Private);
        }

        /// <summary>
        /// Commit writes synchronously, so the flag is stored before LaunchHomeScreen starts the
        /// next activity.
        /// </summary>
        private void SavePreference(string key, bool isFirstTimeLaunch)
        {
            var prefs = GetAppPreferences();
            var editor = prefs.Edit();
            editor.PutBoolean(key, isFirstTimeLaunch);
            editor.Commit();
        }

        /// <summary>
        /// The dots are rebuilt from scratch on every call rather than recoloured. Both colour
        /// arrays are indexed by currentPage, so each needs at least layouts.Length entries. For
        /// example, on page 2 every dot takes inactive colour [2], then dot 2 is overwritten with
        /// active colour [2].
        /// </summary>
        private void AddBottomDots(int currentPage)
        {
            dots = new TextView[layouts.Length];

            int[] colorsActive = Resources.GetIntArray(Resource.Array.array_dot_active);
            int[] colorsInactive = Resources.GetIntArray(Resource.Array.array_dot_inactive);

            // Clearing the layout first keeps repeated calls from piling up extra dots.
            dotsLayout.RemoveAllViews();
            for (int i = 0; i < dots.Length; i++)
            {
                dots[i] = new TextView(this);
                dots[i].SetText(Html.FromHtml(Licensing.LicenseData.ReadPayloadString(4530)), TextView.BufferType.Spannable);
                dots[i].SetTextSize(ComplexUnitType.Sp, 35);
                dots[i].SetTextColor(new Color(colorsInactive[currentPage]));
                dotsLayout.AddView(dots[i]);
            }


            if (dots.Length > 0)
                dots[currentPage].SetTextColor(new Color(colorsActive[currentPage]));
        }

        /// <summary>
        /// Returns an index relative to the visible page. getItem(+1) on page 3 of 4 gives 4, which
        /// is past the end and is handled by BtnNext_Click.
        /// </summary>
        private int getItem(int i)
        {
            return viewPager.CurrentItem + i;
        }

        private void LaunchHomeScreen()
        {
            // Writing false here is what makes the check in OnCreate skip the slides on every
            // later launch.
            SavePreference(Licensing.LicenseData.ReadPayloadString(4508), false);
            StartActivity(new Intent(this, typeof(MainActivity)));

            // close this activity
            Finish();
        }

        private class PageChangeListener : Java.Lang.Object, ViewPager.IOnPageChangeListener
        {
            public PageChangeListener(WelcomeActivity context)
            {
                activity = context;
            }
            public void OnPageScrolled(int position,
                                                         float positionOffset,
                                                         int positionOffsetPixels)
            { }

            public void OnPageScrollStateChanged(int state)
            { }

            /// <summary>
            /// On the last index, layouts.Length - 1 (3 for four slides), Next takes the start text
            /// and Skip is removed. Other pages restore the next text and show Skip.
            /// </summary>
            public void OnPageSelected(int position)
            {
                activity.AddBottomDots(position);


                // changing the next button text 'NEXT' / 'GOT IT'

                if (position == activity.layouts.Length - 1)
                {
                    // last page. make button text to GOT IT
                    activity.btnNext.Text = activity.GetString(Resource.String.start);
                    activity.btnSkip.Visibility = Android.Views.ViewStates.Gone;
                }
                else
                {
                    // still pages are left
                    activity.btnNext.Text = activity.GetString(Resource.String.next);
                    activity.btnSkip.Visibility = Android.Views.ViewStates.Visible;
                }
            }

            private WelcomeActivity activity;
        }

        private class SlidePagerAdapter : Android.Support.V4.View.PagerAdapter
        {
            public SlidePagerAdapter(WelcomeActivity context)
            {
                activity = context;
            }

            public override int Count
            {
                get
                {
                    return activity.layouts.Length;
                }
            }

            /// <summary>
            /// The inflated view is both added to the container and returned as the page's key
            /// object. IsViewFromObject and DestroyItem rely on that identity. Inflate is passed
            /// false so the view is attached only once, by AddView.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                Android.Views.View view;
                // The service name comes from payload entry 5730, and the result is cast to
                // LayoutInflater. It is fetched again for every page.
                layoutInflater = (LayoutInflater)activity.GetSystemService(Licensing.LicenseData.ReadPayloadString(5730));

                view = layoutInflater.Inflate(activity.layouts[position], container, false);
                container.AddView(view);

                return view;
            }

            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objekt)
            {
                // The cast holds because InstantiateItem returned the View itself.
                View view = (View)objekt;
                container.RemoveView(view);
            }

            public override Boolean IsViewFromObject(View view, Java.Lang.Object obj)
            {
                // Reference equality works because the key object and the page view are the same
                // instance.
                return view == obj;
            }

            private WelcomeActivity activity;
            private LayoutInflater layoutInflater;
        }

        //set onclick listener for button skip
        private void BtnSkip_Click(object sender, EventArgs e)
        {
            LaunchHomeScreen();
        }

        //set onclick listener for button next
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // checking for last page
            // if last page home screen will be launched
            int current = getItem(+1);
            // From the last page, current equals layouts.Length. That case falls through to
            // LaunchHomeScreen, which is why this button's label changes to the start text there.
            if (current < layouts.Length)
            {
                // move to next screen
                viewPager.CurrentItem = current;
            }
            else
            {
                LaunchHomeScreen();
            }
        }
    }
}
