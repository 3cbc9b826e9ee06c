/*
 * Keeps finished campaigns as JSON in history.bin in the program's startup folder. LoadData reads
 * the whole list and SaveData rewrites the file with the whole list, so a caller loads the list,
 * changes it and saves it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>One row of a campaign's report: how the message and the attachment went.</summary>
    public class ReportModel
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public string Attachment { get; set; }
        public string Time { get; set; }
    }

    /// <summary>A finished campaign, kept in history.bin beside the program.</summary>
    public class History
    {
        public string CampaignName { get; set; }
        public int TotalNumbers { get; set; }
        public DateTime Date { get; set; }
        public List<ReportModel> Reports { get; set; }

        private static string HistoryFile => Application.StartupPath + "\\history.bin";

        public static List<History> LoadData()
        {
            // With no file yet, the history is an empty list, not null.
            if (!File.Exists(HistoryFile))
            {
                return new List<History>();
            }
            return JsonConvert.DeserializeObject<List<History>>(File.ReadAllText(HistoryFile));
        }

        public static void SaveData(List<History> histories)
        {
            // The file is fully replaced each time, so saving a partial list drops the campaigns
            // left out of it.
            File.WriteAllText(HistoryFile, JsonConvert.SerializeObject(histories));
        }
    }
}
