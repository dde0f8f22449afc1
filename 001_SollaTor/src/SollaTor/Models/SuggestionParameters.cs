namespace SollaTor.Models
{
    public class SuggestionParameters
    {
        public string name_surname { get; set; }
        public string message { get; set; }
        public string phone { get; set; }
        public string mail { get; set; }
    }
}
