/*
 * Groups five yes-or-no permissions for a user in one object, each of them false until set.
 */
namespace SollaTor.Models
{
    public class UserAuthorizationContainer
    {
        /// <summary>
        /// Setting each flag to false matches the bool default, so a new container grants none of
        /// the five until a caller sets them.
        /// </summary>
        public UserAuthorizationContainer()
        {
            TransactionAuthorization = false;
            ReportAuthorization = false;
            MasterUserAuthorization = false;
            AllUserReportAuthorization = false;
            ReverseTransactionAuthorization = false;
        }

        public bool TransactionAuthorization
        {
            set;
            get;
        }
        public bool ReportAuthorization
        {
            set;
            get;
        }
        public bool MasterUserAuthorization
        {
            set;
            get;
        }
        public bool AllUserReportAuthorization
        {
            set;
            get;
        }
        public bool ReverseTransactionAuthorization
        {
            set;
            get;
        }
    }
}
