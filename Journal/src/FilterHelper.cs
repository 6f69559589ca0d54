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
    /// <summary>
    /// Case-insensitive title filter over the list it was given at construction.
    /// </summary>
    public class FilterHelper : Filter
    {
        private EntryRecyclerviewAdapter adapter;

        private JavaList<Entry> filteredentries;

        public FilterHelper(EntryRecyclerviewAdapter adapter,JavaList<Entry> entries)
        {
            this.adapter = adapter;
            filteredentries = entries;
        }
        protected override FilterResults PerformFiltering(ICharSequence constraint)
        {
            var returnObj = new FilterResults();

            // A null or empty constraint returns the whole source list unchanged.
            if (constraint != null && constraint.Length() > 0)
            {
                // Both sides are upper-cased, so "trip" matches "Road TRIP". A null Title would
                // throw here.
                string searchText = constraint.ToString().ToUpper();
                JavaList<Entry> EntryList = new JavaList<Entry>();
                for (int i = 0; i < filteredentries.Count; i++)
                {
                    var data = filteredentries[i].Title;
                    if (data.ToUpper().Contains(searchText))
                    {
                        EntryList.Add(filteredentries[i]);

                    }

                }

                returnObj.Count = EntryList.Size();
                returnObj.Values = EntryList;
            }
            else
            {
                returnObj.Count = filteredentries.Size();
                returnObj.Values = filteredentries;
            }

            return returnObj;


        }

        protected override void PublishResults(ICharSequence constraint, FilterResults results)
        {
            var filteredentry = ((JavaList<Entry>)results.Values);

            // The JavaList is copied into a new List before it replaces the adapter's shared
            // entries.
            adapter.SetEntries(new List<Entry>(filteredentry));
            
        }
    }

}
