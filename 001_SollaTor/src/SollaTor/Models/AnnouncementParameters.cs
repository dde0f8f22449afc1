/*
 * The outer class has no members; only the nested type carries the AnnouncementIdEnc value.
 */
namespace SollaTor.Models
{
    public class AnnouncementParameters
    {
        public class AnnouncementIdRequestParam
        {
            public string AnnouncementIdEnc { get; set; }
        }
    }
}
