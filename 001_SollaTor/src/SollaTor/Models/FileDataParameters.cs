/*
 * Carries a file for transaction xact_id as base64 text in pars_base64, with the file's name in
 * pars_file_name.
 */
namespace SollaTor.Models
{
    public class FileDataParameters
    {
        public string xact_id { get; set; }

        public string pars_base64 { get; set; }

        public string pars_file_name { get; set; }
    }
}
