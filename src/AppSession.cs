/*
 * Holds the mutable state of one collecting session. The constructor fills in defaults and empty
 * lists, so callers can add to them straight away. SetData later swaps in whole result and log
 * lists and refreshes the update time.
 */
using System;
using System.Collections.Generic;
using Obsalin.Entities;

namespace Obsalin
{
    public class AppSession
    {
        #region properties

        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }


        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }

        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }

        public int Page { get; set; }
        public int ScrollKe { get; set; }

        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }

        public AppSettings Cfg { get; set; }
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }

        public List<Log> Logs { get; set; }

        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }

        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }

        public DateTime LastUpdate { get; set; }

        #endregion

        /// <summary>
        /// cfg is stored as given, with no null check, and every list starts empty rather than
        /// null.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";

            SearchKeyword = "";
            Category = "";
            // Defaults to ten targets until the caller sets another limit.
            TargetLimit = 10;
            IsDebug = false;
            IsLoadImage = false;

            // Page and scroll counters both start at one, not zero.
            Page = 1;
            ScrollKe = 1;

            IsProcessing = false;
            IsStopScroll = false;

            Cfg = cfg;
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            // Kept in UTC, so convert it before showing it as local time.
            LastUpdate = DateTime.UtcNow;

        }

        /// <summary>
        /// Stores the passed list references without copying them, so later changes to those lists
        /// show up here; Targets, ids and counters stay untouched.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }

    }
}
