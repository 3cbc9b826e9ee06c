using System.Collections.Generic;

namespace Selenium_WhatsApp_Bulk_Sender
{
    /// <summary>A saved campaign (.wbc file).</summary>
    public class Project
    {
        public string CampaignName { get; set; }
        public int MessageTimeout { get; set; }
        public int AttachmentTimeout { get; set; }
        public Settings browserSettings { get; set; }
        public List<CampaignData> CampaignDatas { get; set; }
    }

    /// <summary>One row of the numbers table; Columns holds the extra columns Col1..ColN.</summary>
    public class CampaignData
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public string Message { get; set; }
        public string Attachment { get; set; }
        public string AttachType { get; set; }
        public List<string> Columns { get; set; }
    }
}
