/*
 * Filters entries by title for the adapter. PerformFiltering keeps titles that contain the search
 * text regardless of case, and PublishResults hands the result to SetEntries, which redraws the
 * list.
 */
using Android.Graphics;
using Android.Runtime;
using Android.Widget;
using Java.Lang;
using Journal.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Journal
{
    public class FilterHelper : Filter
    {
        private EntryRecyclerviewAdapter adapter;

        private JavaList<Entry> entries;

        public FilterHelper(EntryRecyclerviewAdapter adapter,JavaList<Entry> entries)
        {
            this.adapter = adapter;
            this.entries = entries;
        }
        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {
            var returnObj = new FilterResults();

            // A null or empty constraint returns every entry unfiltered.
            if (constraint != null && constraint.Length() > 0)
            {
                // Both sides are upper-cased, so searching "trip" matches a title "Road Trip".
                string searchText = constraint.ToString().ToUpper();
                JavaList<Entry> matches = new JavaList<Entry>();
                for (int i = 0; i < entries.Count; i++)
                {
                    var title = entries[i].Title;
                    if (title.ToUpper().Contains(searchText))
                    {
                        matches.Add(entries[i]);

                    }

                }

                returnObj.Count = matches.Size();
                returnObj.Values = matches;
            }
            else
            {
                returnObj.Count = entries.Size();
                returnObj.Values = entries;
            }

            return returnObj;


        }

        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            // Copies the filtered JavaList into a new List, so the adapter never holds the
            // helper's own entries collection.
            adapter.SetEntries(new List<Entry>((JavaList<Entry>)results.Values));
            
        }
    }

}
