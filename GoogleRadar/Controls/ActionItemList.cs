using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using AntiBrowserSpyLibrary.BrowserMask;

namespace GoogleRadar.Controls
{
    /// <summary>
    /// Shows the texts of its Items in their order; the view model keeps the newest item first and
    /// assigns the list again after each change.
    /// </summary>
    public class ActionItemList : UserControl
    {
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(List<ActionItem>), typeof(ActionItemList),
            new PropertyMetadata(null, (d, e) => ((ActionItemList)d).mList.ItemsSource = (List<ActionItem>)e.NewValue));

        private readonly ItemsControl mList = new ItemsControl { DisplayMemberPath = "Text" };

        public ActionItemList()
        {
            Content = new ScrollViewer { Content = mList, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
        }

        public List<ActionItem> Items
        {
            get { return (List<ActionItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }
    }
}
