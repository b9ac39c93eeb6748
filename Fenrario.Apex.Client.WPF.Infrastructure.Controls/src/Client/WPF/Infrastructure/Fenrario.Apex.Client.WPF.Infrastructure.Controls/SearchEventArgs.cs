/*
 * Event data for SearchBox.Search, carrying the text that was searched for.
 */
using System;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class SearchEventArgs : EventArgs
    {
        public SearchEventArgs(string searchString)
        {
            SearchString = searchString;
        }

        public string SearchString { get; set; }
    }
}
