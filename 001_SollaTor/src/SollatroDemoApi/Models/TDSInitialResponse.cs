using SollaTor.Models;

namespace SollatroDemoApi.Models
{
    public class TDSInitialResponse : Result
    {
        public TDSInitialResponse()
        {
            token_id = string.Empty;
            session_id = string.Empty;
            post_url = string.Empty;
            html_content = string.Empty;
            object_name = string.Empty;
        }

        /// <summary>
        /// TDS sonrası kullanılacak token bilgisi
        /// </summary>
        public string token_id { get; set; }

        /// <summary>
        /// TDS sonrası kullanılacak session bilgisi
        /// </summary>
        public string session_id { get; set; }

        /// <summary>
        /// Ön yetki için kullanılacak butonun tetiklenmesiyle submit edilecek URL 
        /// </summary>
        public string post_url { get; set; }

        /// <summary>
        /// Düzenleme yapılmadan sayfaya basılacak TDS form içeriği
        /// </summary>
        public string html_content { get; set; }
    }
}
