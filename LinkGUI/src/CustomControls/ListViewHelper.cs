using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public static class ListViewHelper
    {
        /// <summary>
        /// Finds and selects an item in a listview based on unique id. Returns false if the id isnt found or if its 0.
        /// </summary>
        public static bool SelectUniqueId(this ListView listView, int uniqueId)
        {
            if (uniqueId != 0)
            {
                foreach (IUniqueId item in listView.Items)
                {
                    if (item.UniqueId == uniqueId)
                    {
                        listView.SelectedItem = item;
                        listView.ScrollIntoView(listView.SelectedItem);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
