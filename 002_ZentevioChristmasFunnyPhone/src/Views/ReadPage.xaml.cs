/*
 * Shows one message at a time from either a category or the saved favourites, chosen by the
 * categoryID query value, and lets the user flick between messages, toggle a favourite, and share
 * by SMS or e-mail. Page_Loaded fills stories and viewModel.Category, then TransitPage starts a
 * rotate animation and calls ShowContent, which draws stories[current] and syncs the favourite
 * button. The favourite and share handlers act on story, the item ShowContent last drew.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.Models;
using Zentevio.Christmas.Funny.Core.ViewModels;
using Zentevio.Christmas.Framework.Phone;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class ReadPage : PhoneApplicationPage
    {
        /// <summary>
        /// Favourite flags are strings on Story and are passed to DoFavorite as they are: "1" for
        /// saved and "0" for not saved.
        /// </summary>
        private static readonly String isFavorited = "1";
        private static readonly String noFavorited = "0";

        private ReadViewModel viewModel;
        private List<Story> stories;
        private int current;
        /// <summary>
        /// Set only by ShowContent for a non-empty list; the button handlers read it.
        /// </summary>
        private Story story;

        public ReadPage()
        {
            InitializeComponent();
            this.viewModel = new ReadViewModel();
            this.LayoutRoot.DataContext = viewModel;
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            String categoryID = NavigationContext.QueryString["categoryID"];
            if (categoryID != null)
            {
                int cid = int.Parse(categoryID);
                // An ID above zero loads that category's details and stories; zero or below takes
                // the favourites branch, as MainPage does by passing 0.
                if (cid > 0)
                {
                    viewModel.LoadCategory(cid);  // load category
                    stories = viewModel.LoadStories(cid);
                }
                else // set favorotes
                {
                    stories = viewModel.LoadFavorites();
                    // Favourites have no stored category, so one is built in memory with ID 0,
                    // which ShowContent checks for the empty-favourites text, and TotalCount equal
                    // to the list size for the counter.
                    Category favoriteCategory = new Category
                    {
                        CategoryID = 0,
                        Name = "我的收藏",
                        TotalCount = stories.Count
                    };
                    viewModel.Category = favoriteCategory;
                }
            }
            // viewModel.Category must be set by this point, by LoadCategory or the favourites
            // branch. A reload may bring a shorter list, so current is kept inside it.
            current = Math.Min(current, Math.Max(stories.Count - 1, 0));
            TbPageTitle.Text = viewModel.Category.Name;
            TransitPage(RotateTransitionMode.In90Counterclockwise);
        }

        private void ShowContent()
        {
            // The favourite button is found by position, so it must stay first in the application
            // bar's Buttons.
            ApplicationBarIconButton btnFavorite = (ApplicationBarIconButton)ApplicationBar.Buttons[0];
            if (stories.Count > 0)
            {
                story = stories[current];
                TbContent.Text = story.Content;
                // The counter is one-based, e.g. current 2 in a 10-message category shows "3/10".
                TbReadCount.Text = (current + 1) + "/" + viewModel.Category.TotalCount;
                // The icon follows the stored flag; passing false for isShowMessage keeps the
                // confirmation text for user taps only, and any flag other than "1" is rewritten
                // to "0".
                if (story.IsFavorite == ReadPage.isFavorited)
                {
                    // 已收藏
                    ReadPage.SetFavoriteState(btnFavorite, true, false);
                    story.IsFavorite = ReadPage.isFavorited;
                }
                else
                {
                    // 未收藏
                    ReadPage.SetFavoriteState(btnFavorite, false, false);
                    story.IsFavorite = ReadPage.noFavorited;
                }
            }
            else
            {
                // An empty list hides the application bar, so the favourite, SMS and e-mail
                // handlers cannot run while story is still null. An empty real category shows no
                // text.
                if (viewModel.Category.CategoryID == 0)
                {
                    TbContent.Text = "您还没有收藏任何短信";
                    TbReadCount.Text = "0";
                }
                ApplicationBar.IsVisible = false;
            }
        }

        private void ShowNext()
        {
            // Stops at the last message, so a flick past the end plays no transition; e.g. with 5
            // stories current stays at 4.
            if (current >= stories.Count - 1)
            {
                return;
            }
            current++;
            TransitPage(RotateTransitionMode.Out90Counterclockwise);
        }

        private void ShowPrev()
        {
            if (current < 1)
            {
                return;
            }
            current--;
            TransitPage(RotateTransitionMode.In90Counterclockwise);
        }

        private void OnFlick(object sender, FlickGestureEventArgs e)
        {
            Orientation direction = e.Direction;
            if (direction == Orientation.Horizontal)
            {
                // A flick to the left faster than 1000 advances and one to the right goes back;
                // slower horizontal flicks and all vertical flicks are ignored.
                if (e.HorizontalVelocity < -1000)
                {
                    ShowNext();
                }
                else if (e.HorizontalVelocity > 1000)
                {
                    ShowPrev();
                }
            }
        }

        private void TransitPage(RotateTransitionMode mode)
        {
            // A new RotateTransition is built on each call and applied to ContentPanel; the
            // Completed handler stops it once it finishes.
            TransitionElement transitionElement = RotateTransitionElement(mode);
            ITransition transition = transitionElement.GetTransition(ContentPanel);
            transition.Completed += (object o, EventArgs e) =>
            {
                transition.Stop();
            };
            transition.Begin();
            // ShowContent runs right after Begin, so the new text is set while the rotation plays
            // rather than after it ends.
            ShowContent();
        }

        private SlideTransition SlideTransitionElement(SlideTransitionMode mode)
        {
            SlideTransition slideTransition = new SlideTransition();
            slideTransition.Mode = mode;
            return slideTransition;
        }

        private RotateTransition RotateTransitionElement(RotateTransitionMode mode)
        {
            RotateTransition rotateTransition = new RotateTransition();
            rotateTransition.Mode = mode;
            return rotateTransition;
        }

        private void BtnFavorite_Click(object sender, EventArgs e)
        {
            ApplicationBarIconButton btn = (ApplicationBarIconButton)ApplicationBar.Buttons[0];
            // Toggles against the flag ShowContent normalised: the new value is saved through
            // DoFavorite, then the icon and message are updated and the in-memory story changed to
            // match, so the next tap reverses it.
            if (story.IsFavorite == ReadPage.isFavorited)
            {
                // 取消收藏
                viewModel.DoFavorite(story.StoryID, ReadPage.noFavorited);
                ReadPage.SetFavoriteState(btn, false, true);
                story.IsFavorite = ReadPage.noFavorited;
            }
            else
            {
                // 收藏
                viewModel.DoFavorite(story.StoryID, ReadPage.isFavorited);
                ReadPage.SetFavoriteState(btn, true, true);
                story.IsFavorite = ReadPage.isFavorited;
            }
        }

        private void BtnSendSms_Click(object sender, EventArgs e)
        {
            // The shared text is the message, a blank line, then FunnyConstants.ShareFrom; the
            // e-mail handler builds the same body.
            string smsBody = story.Content + "\n\n" + FunnyConstants.ShareFrom;
            SmsComposeTask smsComposeTask = new SmsComposeTask();
            smsComposeTask.Body = smsBody;
            smsComposeTask.Show();
        }

        private void BtnSendEmail_Click(object sender, EventArgs e)
        {
            string subject = FunnyConstants.ShareTitle;
            string emailBody = story.Content + "\n\n" + FunnyConstants.ShareFrom;
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            emailComposeTask.Subject = subject;
            emailComposeTask.Body = emailBody;
            emailComposeTask.Show();
        }

        /// <summary>
        /// Swaps the icon between the saved image and the add-to-favourites image and, when
        /// isShowMessage is true, shows a message through GlobalIndicator, which App ties to the
        /// root frame.
        /// </summary>
        public static void SetFavoriteState(ApplicationBarIconButton btn, bool isFavorite, bool isShowMessage)
        {
            if (isFavorite)
            {
                btn.IconUri = new Uri("/Assets/Images/appbar.favs.rest.png", UriKind.Relative);
                if (isShowMessage) GlobalIndicator.Instance.ShowMessage("\t\t收藏成功", 2);
            }
            else
            {
                btn.IconUri = new Uri("/Assets/Images/appbar.favs.addto.rest.png", UriKind.Relative);
                if (isShowMessage) GlobalIndicator.Instance.ShowMessage("\t\t取消收藏", 2);
            }
        }
    }
}
