/*
 * Holds every user-facing string as a settable property with an English default. The forms read
 * them through BaseConfig<CT>.Current, so after the values are replaced, a call to TranslateForm
 * shows the new texts. Label, button, menu, tab and grid header texts all come from here.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The tool's texts, in English.</summary>
    public class CT : BaseConfig<CT>
    {
        public string Actions { get; set; } = "Actions";
        public string Address { get; set; } = "Address";
        /// <summary>
        /// Contains a {0} placeholder, so it must be formatted before it is shown.
        /// </summary>
        public string BtnRun { get; set; } = "Collecting up to {0} leads";
        /// <summary>
        /// Time, Category and Message are also the log grid's column headers, and Name, Phone,
        /// Address and Url are the results grid's, so changing them renames those columns on
        /// Translate.
        /// </summary>
        public string Category { get; set; } = "Category";
        public string CategoryNotSelected { get; set; } = "Select a category first.";
        public string ClearCache { get; set; } = "Clear cache";
        public string Continue { get; set; } = "Continue";
        public string Data { get; set; } = "Data";
        public string Done { get; set; } = "Done";
        public string ErrorUpdate { get; set; } = "Error";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string Filters { get; set; } = "Filters";
        public string GetDetail { get; set; } = "Get detail";
        public string GetList { get; set; } = "Get list";
        public string Interval { get; set; } = "Interval";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string LimitResults { get; set; } = "Limit results";
        public string Loading { get; set; } = "Loading...";
        public string Login { get; set; } = "Login";
        public string Logs { get; set; } = "Logs";
        public string Message { get; set; } = "Message";
        public string Name { get; set; } = "Name";
        public string NextPage { get; set; } = "Next page";
        public string Options { get; set; } = "Options";
        public string OtherOptions { get; set; } = "Other options";
        public string Password { get; set; } = "Password";
        public string Phone { get; set; } = "Phone";
        public string PhoneInitial { get; set; } = "Phone initials";
        public string Process { get; set; } = "Process";
        public string ProcessInfo { get; set; } = "Results";
        public string ReadyToStart { get; set; } = "Ready to start";
        public string ResetDefault { get; set; } = "Reset default";
        public string Results { get; set; } = "Results";
        public string Run { get; set; } = "Run";
        public string SaveToList { get; set; } = "Save to list";
        public string Seconds { get; set; } = "seconds";
        public string SelectListBeforeStart { get; set; } = "Select a list to save to before starting.";
        /// <summary>
        /// StartSession replaces a marker in this text with the tool name before asking, so a
        /// translation may include that marker.
        /// </summary>
        public string SessionNotCompleted { get; set; } = "The last session was not completed. Continue it?";
        /// <summary>
        /// Start and StartScrape share a default but are separate keys, so each can be translated
        /// on its own; the same holds for Stop and StopScrape, and for Results and ProcessInfo.
        /// </summary>
        public string Start { get; set; } = "Start";
        public string StartScrape { get; set; } = "Start";
        public string Starting { get; set; } = "Starting...";
        public string Stop { get; set; } = "Stop";
        public string StopByUser { get; set; } = "Stopped by the user";
        public string StopScrape { get; set; } = "Stop";
        public string Test { get; set; } = "Test";
        public string Time { get; set; } = "Time";
        /// <summary>
        /// Defaults to the same text as Category.
        /// </summary>
        public string tShortData { get; set; } = "Category";
        public string Url { get; set; } = "Url";
        public string Username { get; set; } = "Username";
        public string Warning { get; set; } = "Warning";
    }
}
