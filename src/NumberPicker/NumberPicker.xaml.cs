/*
 * Shows one of two loop selectors and passes the chosen number back to the calling page through
 * PhoneApplicationService state under "selectednumber", then navigates back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Controls.Primitives;
using System.Xml.Serialization;

namespace PokerBlindTimer1.NumberPicker
{
    public partial class NumberPicker : PhoneApplicationPage
    {
        public NumberPicker()
        {
            InitializeComponent();

            // Only a stored "tbxMaxLevel" under "selectedobject" swaps in the levels selector;
            // ContainsKey keeps the indexer from throwing on a missing key.
            if ( PhoneApplicationService.Current.State.ContainsKey("selectedobject") && PhoneApplicationService.Current.State["selectedobject"].ToString() == "tbxMaxLevel")
            {
                NumberLoopSelector.Visibility = System.Windows.Visibility.Collapsed;
                NumberLoopSelectorLevels.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // The visibility set in the constructor decides which selector's value is saved.
            if (NumberLoopSelector.Visibility == System.Windows.Visibility.Visible)
            {
                PhoneApplicationService.Current.State["selectednumber"] = NumberLoopSelector.DataSource.SelectedItem.ToString();
            }
            else
            {
                PhoneApplicationService.Current.State["selectednumber"] = NumberLoopSelectorLevels.DataSource.SelectedItem.ToString();
            }
            NavigationService.GoBack();
        }

        /// <summary>
        /// Cancel leaves "selectednumber" as it was, so the caller sees the previous value.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            NavigationService.GoBack();
        }

    }
}
