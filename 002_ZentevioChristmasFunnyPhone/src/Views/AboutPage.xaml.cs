/*
 * Handles the about page's two actions: one opens the Marketplace review task for the app, the
 * other opens an e-mail draft with a fixed Chinese subject and greeting, addressed to
 * ZentevioConfig.EMAIL.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using Zentevio.Christmas.Funny.Core;
using Zentevio.Christmas.Funny.Core.ViewModels;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone
{
    public partial class AboutPage : PhoneApplicationPage
    {
        public AboutPage()
        {
            InitializeComponent();
        }

        private void OnComment(object sender, EventArgs e)
        {
            MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
            marketplaceReviewTask.Show();
        }

        private void OnFeedback(object sender, EventArgs e)
        {
            string subject = "关于短信传情的建议";
            string emailBody = "你好，\n\n我是【短信传情】用户，下面是我的一些建议：";
            // Show hands over to the phone's mail composer, where the user can still edit or
            // discard the draft, so nothing is sent from this code.
            EmailComposeTask emailComposeTask = new EmailComposeTask();
            emailComposeTask.Subject = subject;
            emailComposeTask.Body = emailBody;
 			emailComposeTask.To = ZentevioConfig.EMAIL;
            emailComposeTask.Show();
        }
    }
}
