using System;
using System.Windows.Controls;
using Microsoft.Phone.Controls.Primitives;
using Microsoft.Phone.Shell;

namespace PokerBlindTimer1.NumberPicker
{
    /// <summary>
    /// The whole numbers of a number picker wheel, from Minimum to Maximum. It loops as a wheel
    /// does: after Maximum comes Minimum, and before Minimum comes Maximum.
    /// </summary>
    public class NumberDataSource : ILoopingSelectorDataSource
    {
        private object selectedItem;

        public int Minimum { get; set; }
        public int Maximum { get; set; }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public object GetNext(object relativeTo)
        {
            return (int)relativeTo == Maximum ? Minimum : (int)relativeTo + 1;
        }

        public object GetPrevious(object relativeTo)
        {
            return (int)relativeTo == Minimum ? Maximum : (int)relativeTo - 1;
        }

        /// <summary>
        /// The wheel starts at the number that the previous page left in "currentnumber", or at
        /// Minimum when that one is missing or off the wheel.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                if (selectedItem == null)
                {
                    object current;
                    int number;
                    if (PhoneApplicationService.Current.State.TryGetValue("currentnumber", out current) && int.TryParse(current.ToString(), out number) && number >= Minimum && number <= Maximum)
                        selectedItem = number;
                    else
                        selectedItem = Minimum;
                }
                return selectedItem;
            }
            set
            {
                object oldItem = SelectedItem;
                if (oldItem.Equals(value))
                    return;
                selectedItem = value;
                if (SelectionChanged != null)
                    SelectionChanged(this, new SelectionChangedEventArgs(new[] { oldItem }, new[] { value }));
            }
        }
    }
}
