using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obsalin;

public class AppSession
{
    public string Code { get; set; }
    public string Name { get; set; }
    public string LastProcess { get; set; }
    public string SearchKeyword { get; set; }
    public string Category { get; set; }
    public int TargetLimit { get; set; }
    public bool IsDebug { get; set; }
    public bool IsLoadImage { get; set; }
    /// <summary>
    /// Hides the backing fields in the debugger so each value shows once, through its property.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int page,scrollKe;
    public int Page { get => page; set => page = value; }
    public int ScrollKe { get => scrollKe; set => scrollKe = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isProcessing,isStopScroll;
    public bool IsProcessing { get => isProcessing; set => isProcessing = value; }
    public bool IsStopScroll { get => isStopScroll; set => isStopScroll = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private AppSettings cfg;
    public AppSettings Cfg { get => cfg; set => cfg = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<LeadTarget> targets;
    public List<LeadTarget> Targets { get => targets; set => targets = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<Lead> results;
    public List<Lead> Results { get => results; set => results = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<Log> logs;
    public List<Log> Logs { get => logs; set => logs = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private List<string> listIds,listIdsStr;
    public List<string> ListIds { get => listIds; set => listIds = value; }
    public List<string> ListIdsStr { get => listIdsStr; set => listIdsStr = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int jmlInsert, jmlUpdate, jmlIgnored;
    public int JmlInsert { get => jmlInsert; set => jmlInsert = value; }
    public int JmlUpdate { get => jmlUpdate; set => jmlUpdate = value; }
    public int JmlIgnored { get => jmlIgnored; set => jmlIgnored = value; }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime lastUpdate;
    public DateTime LastUpdate { get => lastUpdate; set => lastUpdate = value; }

    /// <summary>
    /// Every list starts empty rather than null, so callers can add without checks. Counters start
    /// at zero. cfg is stored as given.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        TargetLimit = 10;
        IsDebug = false;
        IsLoadImage = false;
        // Paging and scroll position are both 1-based.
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
        // Kept in UTC, as SetData also uses.
        LastUpdate = DateTime.UtcNow;
    }


    /// <summary>
    /// Swaps in the caller's lists themselves rather than copies, so later changes by the caller
    /// show up here. Null is not rejected and would replace the empty lists. LastUpdate moves
    /// forward on every call.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs)
    {
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }
}
