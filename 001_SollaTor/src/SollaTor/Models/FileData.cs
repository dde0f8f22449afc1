/*
 * Ties a file path to a company, an agent and an int transaction id, on top of Result.
 */
namespace SollaTor.Models
{
    public class FileData : Result
    {
        /// <summary>
        /// There is no parameterless constructor, so every instance gets all four values at
        /// creation. xactID goes to xact_id, and each other argument goes to the property of the
        /// same name.
        /// </summary>
        public FileData(string companyCode, string agentID, string filePath, int xactID)
        {
            xact_id = xactID;
            this.filePath = filePath;
            this.companyCode = companyCode;
            this.agentID = agentID;
        }
        public string companyCode { get; set; }
        public string agentID { get; set; }
        public string filePath { get; set; }

        public int xact_id { get; set; }
    }
}
