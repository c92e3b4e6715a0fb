/*
 * Holds the mutable state of one collecting session. The constructor fills in defaults and empty
 * lists, so callers can add to them straight away. SetData later swaps in whole result and log
 * lists and refreshes the update time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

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

        public string ProcessInfo { get; set; }
        public string UserId { get; set; }
        [JsonIgnore]
        public string Token { get; set; }
        public string CurrentLink { get; set; } = "";

        /// <summary>The current page still yields links; set when a range is handed out, cleared when the page gives none.</summary>
        [JsonIgnore]
        public bool Working { get; set; }

        /// <summary>A save to the server has been taken up since the last Reset.</summary>
        [JsonIgnore]
        public bool occupied { get; set; }

        private int rangeFrom;

        [JsonIgnore]
        public bool IsDataAvailable => !Working || Results.Count > rangeFrom;

        /// <summary>The page is done: it gave no more links, the user stopped, or the limit is reached.</summary>
        [JsonIgnore]
        public bool IsComplete => !Working || IsStopScroll || Results.Count >= TargetLimit;

        [JsonIgnore]
        public string FileName => Path.Combine(App.PathSessions, Code + "_" + UserId + ".json");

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

        public void Reset()
        {
            Working = false;
            occupied = false;
            rangeFrom = Results.Count;
        }

        /// <summary>How many links to take from the page now: the required number, or none once the user stopped.</summary>
        public int GetRangeLinks(int required)
        {
            if (required <= 0 || IsStopScroll) return 0;
            rangeFrom = Results.Count;
            Working = true;
            return required;
        }

        /// <summary>Writes the session to FileName: settings always, results and logs only with saveData.</summary>
        public async Task Save(bool saveData)
        {
            var json = JObject.FromObject(this);
            if (!saveData)
            {
                json.Remove(nameof(Results));
                json.Remove(nameof(Logs));
            }
            Directory.CreateDirectory(App.PathSessions);
            using (var writer = new StreamWriter(FileName))
                await writer.WriteAsync(json.ToString());
        }

        /// <summary>Reads the session saved under FileName, if any, into this one.</summary>
        public void Load()
        {
            if (File.Exists(FileName)) JsonConvert.PopulateObject(File.ReadAllText(FileName), this);
        }

        /// <summary>
        /// Posts the new leads (only those with a phone when Cfg.IsSaveOnlyHasPhone) to the lists of ListIds,
        /// adds the server's counts and marks them saved; on an error they stay new for the next save.
        /// </summary>
        public async Task SaveToMyObsaLin()
        {
            occupied = true;
            var leads = Results.Where(x => x.Progres == 0 && (!Cfg.IsSaveOnlyHasPhone || !string.IsNullOrEmpty(x.Phone))).ToList();
            if (leads.Count == 0) return;
            leads.ForEach(x => x.Progres = 1);
            try
            {
                var answer = await ObsalinHttp.SaveLeads(UserId, Token, ListIds, ListIdsStr, leads);
                JmlInsert += (int)answer["inserted"];
                JmlUpdate += (int)answer["updated"];
                JmlIgnored += (int)answer["ignored"];
                leads.ForEach(x => x.Progres = 2);
            }
            catch (Exception ex)
            {
                leads.ForEach(x => x.Progres = 0);
                App.Debug("AppSession.SaveToMyObsaLin: " + ex.Message, "App");
            }
        }

    }
}
