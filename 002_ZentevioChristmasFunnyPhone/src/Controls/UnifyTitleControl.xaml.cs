/*
 * A user control whose PageTitle property reads and writes the Text of the TbPageTitle text block
 * directly, so the title has no separate backing state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Zentevio.Christmas.Funny.Phone.Controls
{
    public partial class UnifyTitleControl : UserControl
    {
        public UnifyTitleControl()
        {
            InitializeComponent();
        }

        public String PageTitle
        {
            get
            {
                return this.TbPageTitle.Text;
            }
            set
            {
                this.TbPageTitle.Text = value;
            }
        }
    }
}
